/*
 * Defines the user data objects sent to and from a remote user service, and the client that calls
 * that service by operation name. Each data object overrides the DTO hooks OnXmlSerialize and
 * OnXmlDeserialize. It writes one child element per property and reads each back with a default
 * when the element is missing. The element names must match on both sides, and several of them
 * differ from the property names. UserQueryClient registers the data types it exchanges, and their
 * array forms, in its static constructor. It then forwards each method's arguments in order
 * through Invoke_ or InvokeAsync_, and a few methods check their input locally first and throw
 * BusinessException.
 */
using System;
using System.Threading.Tasks;
using System.Xml.Linq;
using System.Web;
using Zenlanix;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.User {
	/// <summary>
	/// Ordering uses ID, while equality uses UID with case ignored, so two users can compare as
	/// equal in order without being Equals, or the reverse.
	/// </summary>
	public class UserInfo : DTO, IComparable<UserInfo>, IEquatable<UserInfo> {
		/// <summary>
		/// The three phone backing fields start empty and are changed only through their setters,
		/// which pass each value through PhoneNumber.PreparePhonenumber. A stored phone therefore
		/// always holds the prepared form.
		/// </summary>
		string _TextAddress = string.Empty;
		string _Mobile = string.Empty;
		string _BusinessPhone = string.Empty;
	
		public string UID { get; set; }
		public string ID { get; set; }
		public string Name { get; set; }
		public string Email { get; set; }
		public string FirstName { get; set; }
		public string LastName { get; set; }
		public string CompanyID { get; set; }
		public string CompanyName { get; set; }
		public string CompanyType { get; set; }
		public string Remark { get; set; }
		public string TextAddress { 
			get
			{
				return _TextAddress;
			}
			set
			{
				_TextAddress = PhoneNumber.PreparePhonenumber(value);
			}
		}
		public bool IsUser { get; set; } = true;
		public bool Active { get; set; }
		public string Mobile {
			get
			{
				return _Mobile;
			}
			set
			{
				_Mobile = PhoneNumber.PreparePhonenumber(value); 
			}
		}
		public string BusinessPhone {
			get
			{
				return _BusinessPhone;
			}
			set
			{
				_BusinessPhone = PhoneNumber.PreparePhonenumber(value);
			}
		}
		/// <summary>
		/// The display properties format the stored prepared value on each read and store nothing.
		/// </summary>
		public string TextAddressDisplayText
		{
			get
			{
				return PhoneNumber.FormatPhoneNumber(this.TextAddress);
			}
		}
		public string BusinessPhoneDisplayText
		{
			get
			{
				return PhoneNumber.FormatPhoneNumber(this.BusinessPhone);
			}
		}
		public string MobilePhoneDisplayText
		{
			get
			{
				return PhoneNumber.FormatPhoneNumber(this.Mobile);
			}
		}
		public UserTypes UserType { get; set; }
		public ContactTypes ContactType { get; set; } = ContactTypes.Other;
		public string ManagerIID { get; set; }
		public string ManagerName { get; set; }
		public bool AssignedWorkOrders { get; set; }
		public bool EmailOptOut { get; set; }
		public int SiteTitleStyleID { get; set; }
		public string FOB { get; set; }
		public decimal HourlyRate { get; set; }
		public bool InspectEmailList { get; set; }
		public bool TeamIntelligenceUser { get; set; }
		public bool PrimaryContact { get; set; }
		/// <summary>
		/// This is true when either CompanyType or CompanyID matches the fixed company name, with
		/// case ignored. string.Compare treats null as a value, so a null field does not throw
		/// here.
		/// </summary>
		public bool IsZenlanixUser
		{
			get
			{
				return string.Compare(this.CompanyType, "Zenlanix", true) == 0 || string.Compare(this.CompanyID, "Zenlanix", true) == 0;
			}
		}
		/// <summary>
		/// CompanyID and CompanyType are checked the same way as above, against a different fixed
		/// literal.
		/// </summary>
		public bool IsExternalUser
		{
			get
			{
				return string.Compare(this.CompanyID, "External", true) == 0 || string.Compare(this.CompanyType, "External", true) == 0;
			}
		}
		public bool AllowLoginIntoPC { get; set; }
		public bool AllowLoginIntoFleetMobile { get; set; }
		public bool AllowLoginIntoInspectMobile { get; set; }
		public bool AllowMobileBarcodeScanning { get; set; }
		public string PreferredLanguage { get; set; }
		public string TimeZone { get; set; }
		/// <summary>
		/// A new object starts at OrganizationSetting. Reading a node with no LoginVerifyType
		/// element gives (LoginVerifyTypes)0 instead, and IsUser and ContactType behave the same
		/// way.
		/// </summary>
		public LoginVerifyTypes LoginVerifyType { get; set; } = LoginVerifyTypes.OrganizationSetting;
		public string TimeZoneInfo { get; set; }

		protected override void OnXmlSerialize(System.Xml.Linq.XElement node) {
			base.OnXmlSerialize(node);

			WriteString(node, "UID", this.UID);
			WriteString(node, "ID", this.ID);
			WriteString(node, "Name", this.Name);
			WriteString(node, "Email", this.Email);
			WriteString(node, "CompanyID", this.CompanyID);
			WriteString(node, "CompanyName", this.CompanyName);
			WriteString(node, "CompanyType", this.CompanyType);
			// Remark is Base64-encoded before writing, so any text it holds survives as element
			// content. OnXmlDeserialize reverses this with FromBase64String.
			WriteString(node, "Remark", ToBase64String(this.Remark));
			WriteString(node, "Mobile", this.Mobile);
			WriteString(node, "BusinessPhone", this.BusinessPhone);
			// Flags are written as the integers 1 or 0, and the reader counts any value above 0 as
			// true.
			WriteInteger(node, "Active", this.Active ? 1 : 0);
			WriteInteger(node, "UserType", (int)this.UserType);
			WriteInteger(node, "IsUser", this.IsUser ? 1 : 0);
			WriteInteger(node, "ContactType", (int)this.ContactType);
			WriteString(node, "TextAddress", this.TextAddress);
			WriteString(node, "ManagerIID", this.ManagerIID);
			WriteString(node, "ManagerName", this.ManagerName);
			WriteInteger(node, "AssignedWorkOrders", this.AssignedWorkOrders ? 1 : 0);
			WriteInteger(node, "EmailOptOut", this.EmailOptOut ? 1 : 0);
			WriteInteger(node, "SiteTitleStyleID", this.SiteTitleStyleID);
			WriteString(node, "FOB", this.FOB);
			// Written and read back under the invariant culture, so the decimal separator does not
			// depend on the culture of the client or the server.
			WriteString(node, "HourlyRate", this.HourlyRate.ToString(System.Globalization.CultureInfo.InvariantCulture));
			// Several element names are shortened or renamed here (InsEmailList, TeamIntelli,
			// LANGID, TIMEZONE). Renaming one means changing both the writer and the reader.
			WriteInteger(node, "InsEmailList", this.InspectEmailList ? 1 : 0);
			WriteInteger(node, "TeamIntelli", this.TeamIntelligenceUser ? 1 : 0);
			WriteInteger(node, "PrimaryContact", this.PrimaryContact ? 1 : 0);
			WriteInteger(node, "AllowLoginIntoPC", this.AllowLoginIntoPC ? 1 : 0);
			WriteInteger(node, "AllowLoginIntoFleetMobile", this.AllowLoginIntoFleetMobile ? 1 : 0);
			WriteInteger(node, "AllowLoginIntoInspectMobile", this.AllowLoginIntoInspectMobile ? 1 : 0);
			WriteInteger(node, "AllowMobileBarcodeScanning", this.AllowMobileBarcodeScanning ? 1 : 0);
			WriteString(node, "LANGID", this.PreferredLanguage);
			WriteString(node, "TIMEZONE", this.TimeZone);
			WriteInteger(node, "LoginVerifyType", (int)this.LoginVerifyType);
			WriteString(node, "FirstName", this.FirstName);
			WriteString(node, "LastName", this.LastName);
			WriteString(node, "TimeZoneInfo", this.TimeZoneInfo);
		}

		/// <summary>
		/// Every property is overwritten. A missing string element becomes the empty string, not
		/// null, and a missing integer or flag becomes 0 or false.
		/// </summary>
		protected override void OnXmlDeserialize(System.Xml.Linq.XElement node) {
			base.OnXmlDeserialize(node);

			this.UID = ReadSubnode(node, "UID", string.Empty);
			this.ID = ReadSubnode(node, "ID", string.Empty);
			this.Name = ReadSubnode(node, "Name", string.Empty);
			this.Email = ReadSubnode(node, "Email", string.Empty);
			this.CompanyID = ReadSubnode(node, "CompanyID", string.Empty);
			this.CompanyName = ReadSubnode(node, "CompanyName", string.Empty);
			this.CompanyType = ReadSubnode(node, "CompanyType", string.Empty);
			this.Remark = FromBase64String(ReadSubnode(node, "Remark", string.Empty));
			// These go through the property setters, so values read back are prepared again by
			// PhoneNumber.PreparePhonenumber.
			this.Mobile = ReadSubnode(node, "Mobile", string.Empty);
			this.BusinessPhone = ReadSubnode(node, "BusinessPhone", string.Empty);
			this.Active = ReadSubnode(node, "Active", 0) > 0;
			// The integer is cast to the enum without a range check, so an unknown number is kept
			// as an undefined enum value.
			this.UserType = (UserTypes)ReadSubnode(node, "UserType", 0);
			this.ContactType = (ContactTypes)ReadSubnode(node, "ContactType", 0);
			// A missing IsUser element reads as false, even though a new object starts with IsUser
			// set to true.
			this.IsUser = ReadSubnode(node, "IsUser", 0) > 0;
			this.TextAddress = ReadSubnode(node, "TextAddress", string.Empty);
			this.ManagerIID = ReadSubnode(node, "ManagerIID", string.Empty);
			this.ManagerName = ReadSubnode(node, "ManagerName", string.Empty);
			this.AssignedWorkOrders = ReadSubnode(node, "AssignedWorkOrders", 0) > 0;
			this.EmailOptOut = ReadSubnode(node, "EmailOptOut", 0) > 0;
			this.SiteTitleStyleID = ReadSubnode(node, "SiteTitleStyleID", 0);
			this.FOB = ReadSubnode(node, "FOB", string.Empty);
			// Throws if the element holds text that is not a number under the invariant culture;
			// only a missing element falls back to "0".
			this.HourlyRate = decimal.Parse(ReadSubnode(node, "HourlyRate", "0"), System.Globalization.CultureInfo.InvariantCulture);
			this.InspectEmailList = ReadSubnode(node, "InsEmailList", 0) > 0;
			this.TeamIntelligenceUser = ReadSubnode(node, "TeamIntelli", 0) > 0;
			this.PrimaryContact = ReadSubnode(node, "PrimaryContact", 0) > 0;
			this.AllowLoginIntoPC = ReadSubnode(node, "AllowLoginIntoPC", 0) > 0;
			this.AllowLoginIntoFleetMobile = ReadSubnode(node, "AllowLoginIntoFleetMobile", 0) > 0;
			this.AllowLoginIntoInspectMobile = ReadSubnode(node, "AllowLoginIntoInspectMobile", 0) > 0;
			this.AllowMobileBarcodeScanning = ReadSubnode(node, "AllowMobileBarcodeScanning", 0) > 0;
			this.PreferredLanguage = ReadSubnode(node, "LANGID", string.Empty);
			this.TimeZone = ReadSubnode(node, "TIMEZONE", string.Empty);
			this.LoginVerifyType = (LoginVerifyTypes)ReadSubnode(node, "LoginVerifyType", 0);
			this.FirstName = ReadSubnode(node, "FirstName", string.Empty);
			this.LastName = ReadSubnode(node, "LastName", string.Empty);
			this.TimeZoneInfo = ReadSubnode(node, "TimeZoneInfo", string.Empty);
		}
		#region IComparable Members

		/// <summary>
		/// This orders by ID using the culture-sensitive string.CompareTo. It throws
		/// NullReferenceException when this object's ID is null, and again when other is null. A
		/// null other.ID sorts first.
		/// </summary>
		public int CompareTo(UserInfo other) {
			return this.ID.CompareTo(other.ID);
		}
		#endregion

		#region IEquatable Members

		/// <summary>
		/// Only UID is compared, with case ignored. A null other gives false, and two null UIDs
		/// compare as equal.
		/// </summary>
		public bool Equals(UserInfo other) {
			if ((object)other == null) return false;

			return string.Compare(this.UID, other.UID, true) == 0;
		}
		#endregion
	}

	/// <summary>
	/// A lighter user record that also carries a display language and time zone, and converts times
	/// between UTC and that zone.
	/// </summary>
	public class UserNameInfo : DTO {
		public string IID { get; set; }
		public string ID { get; set; }
		public string Name { get; set; }
		public string CompanyId { get; set; }
		public string OriginalName { get; set; }
		public string DisplayLanguageId { get; set; }
		public TimeZoneInfo DisplayTimeZone { get; set; }
		public bool Active { get; set; }
		public bool IsUser { get; set; }
		public string Mobile { get; set; }
		public bool IsZenlanixUser
		{
			get
			{
				return String.Equals(this.CompanyId, "Zenlanix", StringComparison.OrdinalIgnoreCase);
			}
		}

		protected override void OnXmlDeserialize(XElement node) {
			base.OnXmlDeserialize(node);

			this.IID = ReadSubnode(node, "IID", string.Empty);
			this.ID = ReadSubnode(node, "ID", string.Empty);
			this.Name = ReadSubnode(node, "Name", string.Empty);
			// CompanyId travels as the CustId element, in both this class and UserNameItem.
			this.CompanyId = ReadSubnode(node, "CustId", string.Empty);
			this.OriginalName = ReadSubnode(node, "OriginalName", string.Empty);
			this.DisplayLanguageId = ReadSubnode(node, "DisplayLanguageId", string.Empty);
			// The time zone travels as its system Id. An empty value leaves DisplayTimeZone null.
			// A non-empty Id that this machine does not know makes FindSystemTimeZoneById throw,
			// which stops deserialization.
			string timezone = ReadSubnode(node, "DisplayTimeZone", string.Empty);
			if (!string.IsNullOrEmpty(timezone))
			{
				this.DisplayTimeZone = TimeZoneInfo.FindSystemTimeZoneById(timezone);
			}
			// Unlike UserInfo, these flags are stored as the strings "1" and "0", and only an
			// exact "1" reads as true.
			this.Active = ReadSubnode(node, "Active", string.Empty) == "1";
			this.IsUser = ReadSubnode(node, "IsUser", string.Empty) == "1";
			this.Mobile = ReadSubnode(node, "Mobile", string.Empty);
		}

		protected override void OnXmlSerialize(XElement node) {
			base.OnXmlSerialize(node);

			WriteString(node, "IID", this.IID);
			WriteString(node, "ID", this.ID);
			WriteString(node, "Name", this.Name);
			WriteString(node, "CustId", this.CompanyId);
			WriteString(node, "OriginalName", this.OriginalName);
			WriteString(node, "DisplayLanguageId", DisplayLanguageId);
			// A null zone is written as an empty string, which the reader turns back into null.
			WriteString(node, "DisplayTimeZone", this.DisplayTimeZone == null ? "" : this.DisplayTimeZone.Id);
			WriteString(node, "Active", Active ? "1" : "0");
			WriteString(node, "IsUser", IsUser ? "1" : "0");
			// A null Mobile is written as an empty string.
			WriteString(node, "Mobile", this.Mobile == null ? string.Empty : this.Mobile);
		}

		/// <summary>
		/// Rebuilding the DateTime from its ticks sets Kind to Unspecified, so a value marked Local
		/// is treated as UTC instead of being rejected by ConvertTimeFromUtc. Example: 10:00 with a
		/// fixed UTC+2 zone gives 12:00. A null DisplayTimeZone makes the call throw.
		/// </summary>
		public DateTime ConvertToUserTimeFromUtc(DateTime utctime)
		{
			return TimeZoneInfo.ConvertTimeFromUtc(new DateTime(utctime.Ticks), DisplayTimeZone);
		}
		/// <summary>
		/// This uses the same ticks reset as the method above. It is computed on each read and
		/// throws when DisplayTimeZone is null.
		/// </summary>
		public DateTime LocalNow
		{
			get
			{
				return TimeZoneInfo.ConvertTimeFromUtc(new DateTime(DateTime.UtcNow.Ticks), DisplayTimeZone);
			}
		}
		/// <summary>
		/// The ticks reset makes the value Unspecified, so it is read as a time in DisplayTimeZone
		/// whatever its original Kind. Example: 12:00 with a fixed UTC+2 zone gives 10:00 UTC. A
		/// time that does not exist in that zone, such as one inside a daylight-saving gap, makes
		/// ConvertTimeToUtc throw.
		/// </summary>
		public DateTime ConvertToUtcFromUserTime(DateTime usertime)
		{
			return TimeZoneInfo.ConvertTimeToUtc(new DateTime(usertime.Ticks), DisplayTimeZone);
		}
	}
	/// <summary>
	/// The smallest user record, with only identity, name and company. It uses the same CustId
	/// element name as UserNameInfo.
	/// </summary>
	public class UserNameItem : DTO {
		public string IID { get; set; }

		public string ID { get; set; }

		public string Name { get; set; }

		public string CompanyId { get; set; }
		public bool IsZenlanixUser
		{
			get
			{
				return String.Equals(this.CompanyId, "Zenlanix", StringComparison.OrdinalIgnoreCase);
			}
		}

		protected override void OnXmlDeserialize(System.Xml.Linq.XElement node) {
			base.OnXmlDeserialize(node);

			this.IID = ReadSubnode(node, "IID", string.Empty);
			this.ID = ReadSubnode(node, "ID", string.Empty);
			this.Name = ReadSubnode(node, "Name", string.Empty);
			this.CompanyId = ReadSubnode(node, "CustId", string.Empty);
		}

		protected override void OnXmlSerialize(System.Xml.Linq.XElement node) {
			base.OnXmlSerialize(node);

			WriteString(node, "IID", this.IID);
			WriteString(node, "ID", this.ID);
			WriteString(node, "Name", this.Name);
			WriteString(node, "CustId", this.CompanyId);
		}
	}

	/// <summary>
	/// A saved grid layout for a user. The Layout string is stored as given, and the flags are
	/// written as the integers 1 or 0.
	/// </summary>
	public class UserGridLayoutInfo : DTO {
		public int ID { get; set; }
		public string LayoutId { get; set; }
		public string UserIID { get; set; }
		public string LayoutName { get; set; }
		public string Layout { get; set; }
		public bool IsPublic { get; set; }
		public bool IsDefault { get; set; }

		protected override void OnXmlSerialize(XElement node) {
			base.OnXmlSerialize(node);

			WriteInteger(node, "ID", this.ID);
			WriteString(node, "LayoutId", this.LayoutId);
			WriteString(node, "UserIID", this.UserIID);
			WriteString(node, "LayoutName", this.LayoutName);
			WriteString(node, "Layout", this.Layout);
			WriteInteger(node, "IsPublic", this.IsPublic ? 1 : 0);
			WriteInteger(node, "IsDefault", this.IsDefault ? 1 : 0);
		}

		protected override void OnXmlDeserialize(XElement node) {
			base.OnXmlDeserialize(node);

			this.ID = ReadSubnode(node, "ID", 0);
			this.LayoutId = ReadSubnode(node, "LayoutId", string.Empty);
			this.UserIID = ReadSubnode(node, "UserIID", string.Empty);
			this.LayoutName = ReadSubnode(node, "LayoutName", string.Empty);
			this.Layout = ReadSubnode(node, "Layout", string.Empty);
			this.IsPublic = ReadSubnode(node, "IsPublic", 0) > 0;
			this.IsDefault = ReadSubnode(node, "IsDefault", 0) > 0;
		}
	}
	/// <summary>
	/// A user's widget entry, with its visibility flag written as 1 or 0 and its integer Position
	/// written as given.
	/// </summary>
	public class UserWidgetInfo : DTO {
		public int ID { get; set; }
		public string WidgetId { get; set; }
		public string UserIID { get; set; }
		public string Category { get; set; }
		public string Layout { get; set; }
		public bool Visible { get; set; }
		public int Position { get; set; }

		protected override void OnXmlSerialize(XElement node) {
			base.OnXmlSerialize(node);

			WriteInteger(node, "ID", this.ID);
			WriteString(node, "WidgetId", this.WidgetId);
			WriteString(node, "UserIID", this.UserIID);
			WriteString(node, "Category", this.Category);
			WriteString(node, "Layout", this.Layout);
			WriteInteger(node, "Visible", this.Visible ? 1 : 0);
			WriteInteger(node, "Position", this.Position);
		}

		protected override void OnXmlDeserialize(XElement node) {
			base.OnXmlDeserialize(node);

			this.ID = ReadSubnode(node, "ID", 0);
			this.WidgetId = ReadSubnode(node, "WidgetId", string.Empty);
			this.UserIID = ReadSubnode(node, "UserIID", string.Empty);
			this.Category = ReadSubnode(node, "Category", string.Empty);
			this.Layout = ReadSubnode(node, "Layout", string.Empty);
			this.Visible = ReadSubnode(node, "Visible", 0) > 0;
			this.Position = ReadSubnode(node, "Position", 0);
		}
	}
}

namespace Zenlanix.Fleet.Services.User {
	/// <summary>
	/// Interface with generated client class
	/// </summary>
	public class UserQueryClient : RemoteClientBase, IUserQuery {
		/// <summary>
		/// The full name of the IUserQuery interface, returned as ServiceTypeClassName so the base
		/// class can name the remote service.
		/// </summary>
		static readonly string CLASS_NAME = typeof(IUserQuery).FullName;
		
		public UserQueryClient(string[] servers) : base(servers) { }
		public UserQueryClient(string[] servers, TransferChannelBase channel) : base(servers, channel) { }
		
		/// <summary>
		/// Constant of the service interface name
		/// </summary>
		protected override string ServiceTypeClassName { get { return CLASS_NAME; } }

		/// <summary>
		/// Required include data types
		/// </summary>
		public static readonly Type[] DataTypes = new Type[] {
			typeof(UserInfo),
			typeof(UserInfo[]),
			typeof(LoginSession),
			typeof(LoginSession[]),
			typeof(LoginToken),
			typeof(LoginToken[]),
			typeof(UserNameInfo),
			typeof(UserNameInfo[]),
			typeof(UserNameItem),
			typeof(UserNameItem[]),
			typeof(UserGroupInfo),
			typeof(UserGroupInfo[]),
			typeof(PermissionItem),
			typeof(PermissionItem[]),
			typeof(LoginResult),
			typeof(LoginResult[]),
			typeof(LoginResult2),
			typeof(LoginResult2[]),
			typeof(ExternalUserInfo),
			typeof(ExternalUserInfo[]),
			typeof(CompanyAccessInfo),
			typeof(CompanyAccessInfo[]),
			typeof(ExternalUserAccessLogInfo),
			typeof(ExternalUserAccessLogInfo[]),
			typeof(UserAdditionalAttribute),
			typeof(UserAdditionalAttribute[]),
			typeof(UserGridLayoutInfo),
			typeof(UserGridLayoutInfo[]),
			typeof(UserWidgetInfo),
			typeof(UserWidgetInfo[])
		};
		/// <summary>
		/// This runs once, before the first use of the class, so every type in DataTypes is
		/// registered before any call can send or receive one. A new data type, or its array form,
		/// must be added to DataTypes to take part.
		/// </summary>
		static UserQueryClient() {
			RegisterKnownTypes(DataTypes);
		}
		
		/// <summary>
		/// Auto generated client method for "AddNewUser"
		/// </summary>
		public UserInfo AddNewUser(
			UserInfo user			, string pwd			, string createdby			) {
			// This first makes a separate remote UserIDExists call with user.ID and throws
			// BusinessException if the ID is taken, so the add is never sent in that case. A null
			// user throws NullReferenceException here.
			if (this.UserIDExists(user.ID))
			{
				throw new BusinessException("Email must be unique. This email address is already in use.");
			}
			// The arguments are passed in the order the remote AddNewUser operation expects them.
			return Invoke_<UserInfo>("AddNewUser", user, pwd, createdby);
		}
		
		/// <summary>
		/// Auto generated client method for "GetLoginSession"
		/// </summary>
		public LoginSession GetLoginSession(
			string sessionid			) {
			return Invoke_<LoginSession>("GetLoginSession", sessionid);
		}
		/// <summary>
		/// This calls the same remote operation as GetLoginSession, without blocking the caller.
		/// </summary>
		public async Task<LoginSession> GetLoginSessionAsync(
			string sessionid			) {
			return await InvokeAsync_<LoginSession>("GetLoginSession", sessionid);
		}
		
		/// <summary>
		/// Auto generated client method for "GetUserByIID"
		/// </summary>
		public UserInfo GetUserByIID(
			string iid			) {
			return Invoke_<UserInfo>("GetUserByIID", iid);
		}
		
		/// <summary>
		/// Auto generated client method for "GetUserByUserID"
		/// </summary>
		public UserInfo GetUserByUserID(
			string userid			) {
			return Invoke_<UserInfo>("GetUserByUserID", userid);
		}
		
		/// <summary>
		/// Auto generated client method for "GetUserNamesList"
		/// </summary>
		public UserNameInfo[] GetUserNamesList(
			string custid			) {
			return Invoke_<UserNameInfo[]>("GetUserNamesList", custid);
		}
		
		/// <summary>
		/// Auto generated client method for "GetUsersByCustomerID"
		/// </summary>
		public UserInfo[] GetUsersByCustomerID(
			string custid			, string filter			) {
			return Invoke_<UserInfo[]>("GetUsersByCustomerID", custid, filter);
		}
		
		/// <summary>
		/// Auto generated client method for "UpdateUser"
		/// </summary>
		public void UpdateUser(
			UserInfo user			, string updatedby			) {
			Invoke_("UpdateUser", user, updatedby);
		}
		
		/// <summary>
		/// Auto generated client method for "UserIDExists"
		/// </summary>
		public bool UserIDExists(
			string userid			) {
			return Invoke_<bool>("UserIDExists", userid);
		}
		
		/// <summary>
		/// Auto generated client method for "ResetPassword"
		/// </summary>
		public void ResetPassword(
			string uid			, string newpwd			, bool istemppwd			, string resetby			) {
			Invoke_("ResetPassword", uid, newpwd, istemppwd, resetby);
		}
		
		/// <summary>
		/// Auto generated client method for "ChangePassword"
		/// </summary>
		public void ChangePassword(
			string uid			, string oldpwd			, string newpwd			, string loginsession			) {
			Invoke_("ChangePassword", uid, oldpwd, newpwd, loginsession);
		}
		
		/// <summary>
		/// Auto generated client method for "GetLoginToken"
		/// </summary>
		public LoginToken GetLoginToken(
			string userid			, string password			, string appname			) {
			return Invoke_<LoginToken>("GetLoginToken", userid, password, appname);
		}
		
		/// <summary>
		/// Auto generated client method for "LoginByToken"
		/// </summary>
		public LoginSession LoginByToken(
			string token			, string appname			) {
			return Invoke_<LoginSession>("LoginByToken", token, appname);
		}
		
		/// <summary>
		/// Auto generated client method for "GetNewLoginSession"
		/// </summary>
		public LoginSession GetNewLoginSession(
			string sessionid			, string appname			) {
			return Invoke_<LoginSession>("GetNewLoginSession", sessionid, appname);
		}
		
		/// <summary>
		/// Auto generated client method for "ChangePasswordByToken"
		/// </summary>
		public void ChangePasswordByToken(
			string token			, string newpwd			, string appname			) {
			Invoke_("ChangePasswordByToken", token, newpwd, appname);
		}
		
		/// <summary>
		/// Auto generated client method for "GetTermofuseNeedAccept"
		/// </summary>
		public int GetTermofuseNeedAccept(
			string uid			) {
			return Invoke_<int>("GetTermofuseNeedAccept", uid);
		}
		
		/// <summary>
		/// Auto generated client method for "AcceptTermofuse"
		/// </summary>
		public void AcceptTermofuse(
			string uid			, int termofuseid			) {
			Invoke_("AcceptTermofuse", uid, termofuseid);
		}
		
		/// <summary>
		/// Auto generated client method for "DeleteToken"
		/// </summary>
		public void DeleteToken(
			string token			) {
			Invoke_("DeleteToken", token);
		}
		
		/// <summary>
		/// Auto generated client method for "CanEnterSite"
		/// </summary>
		public bool CanEnterSite(
			string sessionid			, string companyid			) {
			return Invoke_<bool>("CanEnterSite", sessionid, companyid);
		}
		
		/// <summary>
		/// Auto generated client method for "LogoutWithSessionID"
		/// </summary>
		public void LogoutWithSessionID(
			string sessionid			) {
			Invoke_("LogoutWithSessionID", sessionid);
		}
		
		/// <summary>
		/// Auto generated client method for "DeleteUser"
		/// </summary>
		public void DeleteUser(
			string useriid			, string deleteby			, string reason			) {
			Invoke_("DeleteUser", useriid, deleteby, reason);
		}
		
		/// <summary>
		/// Auto generated client method for "VerifyUserPassword"
		/// </summary>
		public UserInfo VerifyUserPassword(
			string userid			, string pwd			) {
			return Invoke_<UserInfo>("VerifyUserPassword", userid, pwd);
		}
		
		/// <summary>
		/// Auto generated client method for "ForgetPassword"
		/// </summary>
		public void ForgetPassword(
			string userid			) {
			Invoke_("ForgetPassword", userid);
		}
		
		/// <summary>
		/// Auto generated client method for "Login"
		/// </summary>
		public LoginResult Login(
			string username			, string password			, string appname			, string deviceid			) {
			// An empty, null or whitespace password is rejected locally with the same message as a
			// failed login, so no remote call is made. The username is not checked here.
			if (string.IsNullOrWhiteSpace(password)) {
				throw new BusinessException("Invalid username or password");
			}
			return Invoke_<LoginResult>("Login", username, password, appname, deviceid);
		}
		public async Task<LoginResult> LoginAsync(
			string username			, string password			, string appname			, string deviceid			) {
			// This is the same local password check as Login, so the async and blocking paths
			// reject the same input.
			if (string.IsNullOrWhiteSpace(password)) {
				throw new BusinessException("Invalid username or password");
			}
			return await InvokeAsync_<LoginResult>("Login", username, password, appname, deviceid);
		}
		
		/// <summary>
		/// Auto generated client method for "GetUserPreferredLanguageByIID"
		/// </summary>
		public string GetUserPreferredLanguageByIID(
			string iid			) {
			return Invoke_<string>("GetUserPreferredLanguageByIID", iid);
		}
		
		/// <summary>
		/// Auto generated client method for "UpdateUserPreferredLanguage"
		/// </summary>
		public void UpdateUserPreferredLanguage(
			string iid			, string language			) {
			Invoke_("UpdateUserPreferredLanguage", iid, language);
		}
		
		/// <summary>
		/// Auto generated client method for "GetUserLanguages"
		/// </summary>
		public StringKeyValue[] GetUserLanguages(
			) {
			// This takes no arguments, so only the operation name is sent.
			return Invoke_<StringKeyValue[]>("GetUserLanguages" );
		}
		
		/// <summary>
		/// Auto generated client method for "SetUserAvatar"
		/// </summary>
		public void SetUserAvatar(
			string useriid			, Byte[] avatar			) {
			Invoke_("SetUserAvatar", useriid, avatar);
		}
		
		/// <summary>
		/// Auto generated client method for "GetUserAvatar"
		/// </summary>
		public Byte[] GetUserAvatar(
			string useriid			) {
			return Invoke_<Byte[]>("GetUserAvatar", useriid);
		}
		
		/// <summary>
		/// Auto generated client method for "CopyUser"
		/// </summary>
		public string CopyUser(
			string custid			, string copyuseriid			, string userid			, string username			, string pwd			, string mobile			, string fob			, string createdby			) {
			// The eight arguments are sent in this exact order. Reordering the parameters changes
			// which value the remote operation receives in each position.
			return Invoke_<string>("CopyUser", custid, copyuseriid, userid, username, pwd, mobile, fob, createdby);
		}
		
		/// <summary>
		/// Auto generated client method for "GetUserAdditionalAttribute"
		/// </summary>
		public UserAdditionalAttribute GetUserAdditionalAttribute(
			string useriid			) {
			return Invoke_<UserAdditionalAttribute>("GetUserAdditionalAttribute", useriid);
		}
		
		/// <summary>
		/// Auto generated client method for "GetUserAdditionalAttributeByCustomer"
		/// </summary>
		public UserAdditionalAttribute[] GetUserAdditionalAttributeByCustomer(
			string custid			) {
			return Invoke_<UserAdditionalAttribute[]>("GetUserAdditionalAttributeByCustomer", custid);
		}
		
		/// <summary>
		/// Auto generated client method for "UpdateUserAdditionalAttribute"
		/// </summary>
		public void UpdateUserAdditionalAttribute(
			string useriid			, UserAdditionalAttribute attribute			) {
			Invoke_("UpdateUserAdditionalAttribute", useriid, attribute);
		}
		
		/// <summary>
		/// Auto generated client method for "UpdateUserTimeZone"
		/// </summary>
		public void UpdateUserTimeZone(
			string iid			, string timezone			) {
			Invoke_("UpdateUserTimeZone", iid, timezone);
		}
		
		/// <summary>
		/// Auto generated client method for "GetUserTimeZoneByIID"
		/// </summary>
		public string GetUserTimeZoneByIID(
			string iid			) {
			return Invoke_<string>("GetUserTimeZoneByIID", iid);
		}
		
		/// <summary>
		/// Auto generated client method for "SetUserPrimary"
		/// </summary>
		public void SetUserPrimary(
			string custid			, string useriid			, bool primary			) {
			Invoke_("SetUserPrimary", custid, useriid, primary);
		}
		
		/// <summary>
		/// Auto generated client method for "SetSiteHederStyle"
		/// </summary>
		public void SetSiteHederStyle(
			string custid			, string useriid			, int styleid			) {
			// The operation name is sent as spelled here, so it has to match the remote
			// operation's name exactly.
			Invoke_("SetSiteHederStyle", custid, useriid, styleid);
		}
	}
}

/*
 * Declares the user query service. It covers user lookup, creation, copying and deletion,
 * passwords, login tokens and sessions, terms of use, preferred language, time zone, avatar,
 * additional attributes and per-customer user flags. Four members have no action key attribute:
 * CanEnterSite, LogoutWithSessionID, VerifyUserPassword and Login. The file also defines four
 * enums whose numbers are fixed explicitly in code.
 */
using Zenlanix;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.User
{
    public interface IUserQuery
    {
        [ZenlanixServiceActionKey("48a3f6a2-9747-48bd-8e81-02af254f9fec")]
        UserInfo GetUserByIID(string iid);
        [ZenlanixServiceActionKey("577ec3a1-b155-467f-8ada-10589a1fa265")]
        UserInfo GetUserByUserID(string userid);
        [ZenlanixServiceActionKey("d769c8c5-b00d-40ef-a37a-b74e6c2f45d3")]
        UserInfo[] GetUsersByCustomerID(string custid, string filter);
        [ZenlanixServiceActionKey("07b8ad79-7d42-4e79-99bf-47c34656a5e2")]
        LoginSession GetLoginSession(string sessionid);
        [ZenlanixServiceActionKey("58719b55-1358-4662-8d80-a23293421f74")]
        UserNameInfo[] GetUserNamesList(string custid);
        [ZenlanixServiceActionKey("7ec90b5b-2f19-4add-9539-fe01e11e1b52")]
        bool UserIDExists(string userid);
        [ZenlanixServiceActionKey("6597d742-0621-4310-80b6-37c27219049d")]
        UserInfo AddNewUser(UserInfo user, string pwd, string createdby);
        [ZenlanixServiceActionKey("49e76116-79d9-46e9-a093-496b228ff581")]
        void UpdateUser(UserInfo user, string updatedby);
        [ZenlanixServiceActionKey("57e1b1e1-488e-4b03-8ca5-ce6e6a600346")]
        void ForgetPassword(string userid);
        [ZenlanixServiceActionKey("87cd053f-1819-477d-8a52-cc6d0462e1e5")]
        void ResetPassword(string uid, string newpwd, bool istemppwd, string resetby);
        [ZenlanixServiceActionKey("e61cf9df-bd91-4e9f-80e7-9fb14858cef9")]
        void ChangePassword(string uid, string oldpwd, string newpwd, string loginsession);
        /// <summary>
        /// GetLoginToken builds a LoginToken from user id, password and appname. LoginByToken and
        /// ChangePasswordByToken then take a token string together with an appname.
        /// </summary>
        [ZenlanixServiceActionKey("f880f38c-f5c7-49b7-952d-e075d73db694")]
        LoginToken GetLoginToken(string userid, string password, string appname);
        [ZenlanixServiceActionKey("7954b8ff-b16f-4cec-8c99-b89d224bfb42")]
        LoginSession LoginByToken(string token, string appname);
        [ZenlanixServiceActionKey("4bc79ca6-0341-49c0-8f02-e5fb51cf9344")]
        LoginSession GetNewLoginSession(string sessionid, string appname);
        [ZenlanixServiceActionKey("19ec4a7a-af75-41eb-a789-2a4f15dcaee0")]
        void ChangePasswordByToken(string token, string newpwd, string appname);
        /// <summary>
        /// Returns an int, the same type as the termofuseid passed to AcceptTermofuse.
        /// </summary>
        [ZenlanixServiceActionKey("437309bc-191d-45d6-8d15-71b8f9c9ec62")]
        int GetTermofuseNeedAccept(string uid);
        [ZenlanixServiceActionKey("bcce8e98-4da1-4b52-8cd3-ce707c3db938")]
        void AcceptTermofuse(string uid, int termofuseid);
        [ZenlanixServiceActionKey("2a0befd8-414c-437c-9c2c-e1eb8730959b")]
        void DeleteToken(string token);

        [ZenlanixServiceActionKey("9debf2af-d5fd-4692-94a5-424e09ab7d97")]
        void DeleteUser(string useriid, string deleteby, string reason);

        bool CanEnterSite(string sessionid, string companyid);

        void LogoutWithSessionID(string sessionid);

        UserInfo VerifyUserPassword(string userid, string pwd);

        /// <summary>
        /// This Login takes a single deviceid where IAuthentication.Login takes devicetype and
        /// devicetoken, and it returns LoginResult rather than LoginResult2.
        /// </summary>
        LoginResult Login(string username, string password, string appname, string deviceid);

        [ZenlanixServiceActionKey("51967e99-9aa0-4166-a07d-05c91f63a770")]
        string GetUserPreferredLanguageByIID(string iid);
        [ZenlanixServiceActionKey("3b125dfc-f400-49b0-97be-d575456b6dc5")]
        void UpdateUserPreferredLanguage(string iid, string language);
        [ZenlanixServiceActionKey("790be81b-fd8a-4abf-aef3-abda62267b75")]
        StringKeyValue[] GetUserLanguages();

        /// <summary>
        /// Avatar data goes in and comes out as a raw byte array keyed by useriid.
        /// </summary>
        [ZenlanixServiceActionKey("2be203b7-861b-4c2c-88c4-2f5eb906b50d")]
        void SetUserAvatar(string useriid, byte[] avatar);

        [ZenlanixServiceActionKey("8dfff969-5120-4ad8-9a01-2476b109c98b")]
        byte[] GetUserAvatar(string useriid);

        /// <summary>
        /// Takes the iid of the user to copy plus the new user's id, name, password, mobile and
        /// fob, and returns a string.
        /// </summary>
        [ZenlanixServiceActionKey("cfd5fc30-3cda-42dc-8ced-f2ff0d4e3d89")]
        string CopyUser(string custid, string copyuseriid, string userid, string username, string pwd, string mobile, string fob, string createdby);

        [ZenlanixServiceActionKey("0bc74e80-1091-46a8-95d3-48fb8b9dda86")]
        UserAdditionalAttribute GetUserAdditionalAttribute(string useriid);

        [ZenlanixServiceActionKey("101a2623-4741-48da-8890-e28fc87da8e1")]
        UserAdditionalAttribute[] GetUserAdditionalAttributeByCustomer(string custid);

        [ZenlanixServiceActionKey("1c5d1318-983d-4afb-8997-0c7ccbb52335")]
        void UpdateUserAdditionalAttribute(string useriid, UserAdditionalAttribute attribute);

        [ZenlanixServiceActionKey("ed894cd5-5de3-4d9b-906c-c35689be4a0f")]
        void UpdateUserTimeZone(string iid, string timezone);

        [ZenlanixServiceActionKey("28a8f71c-f54a-4476-98f2-fba4e301b611")]
        string GetUserTimeZoneByIID(string iid);

        [ZenlanixServiceActionKey("cabf635e-0965-4254-bec3-df7c90058db3")]
        void SetUserPrimary(string custid, string useriid, bool primary);

        [ZenlanixServiceActionKey("bc286ef6-ca11-4cbe-a08c-1c333c66553c")]
        void SetSiteHederStyle(string custid, string useriid, int styleid);

    }
    /// <summary>
    /// Values are explicit from 0 to 3, so stored numbers stay fixed even if members are reordered.
    /// </summary>
    public enum UserTypes
    {
        Readonly = 0,
        Common = 1,
        Admin = 2,
        SupperAdmin = 3
    }

    /// <summary>
    /// Values 0 to 2 are set explicitly, with All as the highest.
    /// </summary>
    public enum Visibilities
    {
        Contractor = 0,
        Dealer = 1,
        All = 2
    }

    /// <summary>
    /// The numbers are explicit and not contiguous. A numeric comparison therefore ranks
    /// FullControl (99999) above every other member, and RequestOnly (10) above MyWorkOrders (2).
    /// </summary>
    public enum Permissions
    {
        None = 0,
        ReadOnly = 1,
        MyWorkOrders = 2,
        RequestOnly = 10,
        MyLocationOrDepartment = 11,
        MyWorkOrdersAndLocationOrDepartment = 99,
        FullControl = 99999
    }

    /// <summary>
    /// Only three levels, with gaps: Common is 0, Admin is 100 and SupperAdmin is 99999.
    /// SupperAdmin here shares its number with Permissions.FullControl, while UserTypes gives
    /// SupperAdmin the value 3.
    /// </summary>
    public enum SecurityLevels
    {
        Common = 0,
        Admin = 100,
        SupperAdmin = 99999
    }
}

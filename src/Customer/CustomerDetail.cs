/*
 * Extends the basic customer record with database strings, display units, a time zone and
 * base64-encoded note texts, and converts between UTC and the customer's local time. The XML
 * methods call the base first, so the inherited customer elements are read and written before
 * these. Each element name written here must match the one read back, including the short AU, VU,
 * WU, ISA and CSA names.
 */
using Zenlanix.Standard;
using Zenlanix.Standard.Units;
using System;
using System.Xml.Linq;

namespace Zenlanix.Fleet.Services.Customer
{
	public class CustomerDetail : CustomerInfo
	{
		public string MasterDataDbString { get; set; }
		public string ReportDataDbString { get; set; }
		public string AdminUserId { get; set; }
		public TimeZoneInfo TimeZone { get; set; }
		public DistanceUnits OdometerUnit { get; set; }
		public AreaUnits AreaUnit { get; set; }
		public VolumnUnits VolumnUnit { get; set; }
		public WeightUnits WeightUnit { get; set; }
		public int MainStyleID { get; set; }
		public string Notes { get; set; }
		public string SiteHeaderNotes { get; set; }
		public string InternalSiteAddress { get; set; }
		public string CustomerSiteAddress { get; set; }

		/// <summary>
		/// Without a TimeZone the value passes through unchanged, so callers get the UTC value back
		/// instead of an exception.
		/// </summary>
		public DateTime UtcToCustomerTime(DateTime utctime)
		{
			if (this.TimeZone == null)
				return utctime;
			return TimeZoneInfo.ConvertTimeFromUtc(utctime, this.TimeZone);
		}

		public DateTime CustomerTimeToUtc(DateTime localtime)
		{
			if (this.TimeZone == null)
				return localtime;
			return DateTimeUtility.ConvertTimeToUtc(localtime, this.TimeZone);
		}

		/// <summary>
		/// Rebuilding the value from ticks gives it Unspecified kind, which ConvertTimeFromUtc
		/// treats as UTC. TimeZone must be set here, because unlike the two converters above this
		/// property has no null fallback.
		/// </summary>
		public DateTime LocalNow { get { return TimeZoneInfo.ConvertTimeFromUtc(new DateTime(DateTime.UtcNow.Ticks), this.TimeZone); } }

		protected override void OnXmlDeserialize(XElement node)
		{
			base.OnXmlDeserialize(node);
			this.MasterDataDbString = ReadSubnode(node, "MasterDataDbString", string.Empty);
			this.ReportDataDbString = ReadSubnode(node, "ReportDataDbString", string.Empty);
			// The zone is stored by its Id and looked up again on the host, so the Id must exist
			// in the system time zone list or FindSystemTimeZoneById throws.
			this.TimeZone = TimeZoneInfo.FindSystemTimeZoneById(ReadSubnode(node, "TimeZone", string.Empty));
			this.AdminUserId = ReadSubnode(node, "AdminUserId", string.Empty);
			this.MainStyleID = ReadSubnode(node, "MainStyleID", 0);
			this.Notes = DTO.FromBase64String(ReadSubnode(node, "Notes", string.Empty));
			this.SiteHeaderNotes = DTO.FromBase64String(ReadSubnode(node, "SiteHeaderNotes", string.Empty));
			// Units are stored as their integer values and cast back without range checks, so a
			// number with no named member still becomes an enum value.
			this.OdometerUnit = (DistanceUnits)ReadSubnode(node, "OdometerUnit", 0);
			this.AreaUnit = (AreaUnits)ReadSubnode(node, "AU", 0);
			this.VolumnUnit = (VolumnUnits)ReadSubnode(node, "VU", 0);
			this.WeightUnit = (WeightUnits)ReadSubnode(node, "WU", 0);
			this.InternalSiteAddress = DTO.FromBase64String(ReadSubnode(node, "ISA", string.Empty));
			this.CustomerSiteAddress = DTO.FromBase64String(ReadSubnode(node, "CSA", string.Empty));
		}

		protected override void OnXmlSerialize(XElement node)
		{
			base.OnXmlSerialize(node);
			WriteString(node, "MasterDataDbString", this.MasterDataDbString);
			WriteString(node, "ReportDataDbString", this.ReportDataDbString);
			WriteString(node, "AdminUserId", this.AdminUserId);
			WriteString(node, "TimeZone", this.TimeZone.Id);
			WriteString(node, "MainStyleID", MainStyleID.ToString());
			WriteString(node, "Notes", ToBase64String(this.Notes));
			WriteString(node, "SiteHeaderNotes", ToBase64String(this.SiteHeaderNotes));
			WriteInteger(node, "OdometerUnit", (int)this.OdometerUnit);
			WriteInteger(node, "AU", (int)this.AreaUnit);
			WriteInteger(node, "VU", (int)this.VolumnUnit);
			WriteInteger(node, "WU", (int)this.WeightUnit);
			WriteString(node, "ISA", ToBase64String(this.InternalSiteAddress));
			WriteString(node, "CSA", ToBase64String(this.CustomerSiteAddress));
		}
	}
}

/*
 * Four text-transport records. Each one turns itself into a single delimited line and back again.
 * In every class, LoadText splits the line on that class's separator and assigns properties by
 * position. ToString(StringBuilder) writes the properties out in the same positional order, so the
 * two methods must always be changed together. LoadText checks p.Length before reading the
 * trailing fields, so a shorter line still loads and leaves those later properties at their
 * defaults. Contacts, asset groups and job sites are packed inside one field each, using secondary
 * separators.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.AssetHealth.WorkOrder
{
	public class WorkOrderListItem : TextableDTO
	{
		/// <summary>
		/// Top-level field separator. Any value containing this character would split into extra
		/// fields on load and shift every later position.
		/// </summary>
		private const char SPLITCHAR = 'ª';
		/// <summary>
		/// Separates serialized ContactInfo entries inside field 42.
		/// </summary>
		private const char SPLIT_CHAR1 = '«';
		/// <summary>
		/// Separates the array items inside fields 61 (asset groups) and 62 (job sites).
		/// </summary>
		private const char SPLIT_CHAR2 = '¬';

		public long Id { get; set; }
		public string WorkOrderType { get; set; }
		public string WorkOrderNumber { get; set; }
		public string AssignedTo { get; set; }
		public string AssignedToName { get; set; }
		public int Status { get; set; }
		public string StatusName { get; set; }
		public string StatusColor { get; set; }
		public int StatusType { get; set; }
		public long AssetId { get; set; }
		public string AssetName { get; set; }
		public string Description { get; set; }
		public string InvoiceNumber { get; set; }
		public string CustomerName { get; set; }
		public DateTime? DueDate { get; set; }
		public DateTime? CompleteDate { get; set; }
		public DateTime? NextFollowUpDate { get; set; }
		/// <summary>
		/// Written at position 14. It is distinct from CreationDate, which travels at optional
		/// position 50.
		/// </summary>
		public DateTime? CreateDate { get; set; }
		public DateTime? CreationDate { get; set; }
		public string CustomerCode { get; set; }
		public int CustomerId { get; set; }
		public string Notes { get; set; }
		public string CurrentJobsites { get; set; }
		public string Make { get; set; }
		public string Model { get; set; }
		public int LocationId { get; set; }
		public string Location { get; set; }
		public int DepartmentId { get; set; }
		public string Department { get; set; }
		public string AdvisorId { get; set; }
		public string AdvisorName { get; set; }
		public string LastCommunication { get; set; }
		public DateTime? LastCommunicationDate { get; set; }
		public string LastCommunicationBy { get; set; }
		public string VIN { get; set; }
		public int InspectionCount { get; set; }
		public string MeterType { get; set; }
		public double HourMeter { get; set; }
		public double Odometer { get; set; }
		public string OdometerUnits { get; set; }
		public DateTime? PartsExpectedDate { get; set; }
		public DateTime? LastLaborDate { get; set; }
		public decimal HoursToComplete { get; set; }
		public bool InspectionRequired { get; set; }
		public string AlternateStatus { get; set; }
		/// <summary>
		/// Travels as its integer value (position 44) and is cast back on load. An older line
		/// without that field keeps None.
		/// </summary>
		public WorkOrderEstimateStatus EstimateStatus { get; set; } = WorkOrderEstimateStatus.None;
		public int PublishedEstimates { get; set; }
		public int ApprovedEstimates { get; set; }
		public int RejectedEstimates { get; set; }
		public int PendingEstimates { get; set; }
		public bool CommunicationAcknowledged { get; set; }
		/// <summary>
		/// True when either the status id or the status type equals 100. For example, Status 7 with
		/// StatusType 100 counts as completed.
		/// </summary>
		public bool Completed { get { return this.Status == 100 || this.StatusType == 100; } }
		public bool AutoText { get; set; }
		public string Component { get; set; }
		public bool Billable { get; set; }
		public long BillToJob { get; set; }
		public string BillToJobName { get; set; }
		public string AddedBy { get; set; }
		public string PartsOrderNumber { get; set; }
		public string PartsStatus { get; set; }
		/// <summary>
		/// Defaults to 1, which is kept when a loaded line stops before position 59.
		/// </summary>
		public int TextMessageStatus { get; set; } = 1;
		/// <summary>
		/// Starts as an empty list, so ToString can read Count without a null check. LoadText
		/// replaces it only when field 42 has content.
		/// </summary>
		public List<ContactInfo> Contacts { get; set; } = new List<ContactInfo>();
		public bool EstimateAcknowledged { get; set; }
		public string[] AssetGroups { get; set; }
		public string[] JobSites { get; set; }
		public string SalespersonId { get; set; }
		public string SalespersonName { get; set; }
		public long InspectionTemplateId { get; set; }
		public string InspectionTemplateName { get; set; }
		public bool RequiredInspectionCompleted { get; set; }
		public string LastInternalCommunication { get; set; }
		public DateTime? LastInternalCommunicationDate { get; set; }
		public string LastInternalCommunicationBy { get; set; }
		public bool CanClose { get; set; }
		public bool CanDeleteAndRestore { get; set; }
		public string PONumber { get; set; }
		///<summary>Parses a delimited string to initialize this object's data.</summary>
		///<param name="txt">A delimited collection of data to load into this object</param>
		public override void LoadText(string txt)
		{
			// Positions 0 through 42 are read unconditionally, so txt must carry at least 43
			// fields. Anything shorter makes an index lookup fail before the optional section is
			// reached.
			string[] p = txt.Split(SPLITCHAR);
			this.Id = ParseInt64(p[0]);
			this.WorkOrderType = p[1];
			this.AssignedToName = p[2];
			this.Status = ParseInt32(p[3]);
			this.AssetId = ParseInt64(p[4]);
			this.AssetName = p[5];
			this.Description = p[6];
			this.InvoiceNumber = p[7];
			this.CustomerName = p[8];
			this.DueDate = ParseDateTime(p[9]);
			this.CompleteDate = ParseDateTime(p[10]);
			this.NextFollowUpDate = ParseDateTime(p[11]);
			this.StatusName = p[12];
			this.StatusColor = p[13];
			this.CreateDate = ParseDateTime(p[14]);
			this.CustomerCode = p[15];
			this.Notes = p[16];
			this.CurrentJobsites = p[17];
			this.Make = p[18];
			this.Model = p[19];
			this.Location = p[20];
			this.Department = p[21];
			this.AdvisorId = p[22];
			this.LastCommunication = p[23];
			this.LastCommunicationDate = ParseDateTime(p[24]);
			this.LastCommunicationBy = p[25];
			this.VIN = p[26];
			this.InspectionCount = ParseInt32(p[27]);
			this.AssignedTo = p[28];
			this.MeterType = p[29];
			this.HourMeter = ParseDouble(p[30]);
			this.Odometer = ParseDouble(p[31]);
			this.OdometerUnits = p[32];
			this.WorkOrderNumber = p[33];
			this.PartsExpectedDate = ParseDateTime(p[34]);
			this.LastLaborDate = ParseDateTime(p[35]);
			this.HoursToComplete = ParseDecimal(p[36]);
			this.StatusType = ParseInt32(p[37]);
			// Flags are read as integers and compared to 1, matching the "1"/"0" that ToString
			// writes. Any other number loads as false.
			this.InspectionRequired = ParseInt32(p[38]) == 1;
			this.LocationId = ParseInt32(p[39]);
			this.DepartmentId = ParseInt32(p[40]);
			this.AlternateStatus = p[41];
			// An empty or whitespace field 42 means no contacts and leaves the default empty list
			// in place. Otherwise each «-separated segment is parsed by ContactInfo.LoadText in
			// order.
			if (string.IsNullOrWhiteSpace(p[42]) == false)
			{
				string[] segs = p[42].Split(SPLIT_CHAR1);
				List<ContactInfo> lst = new List<ContactInfo>(segs.Length);
				foreach (string s in segs)
				{
					ContactInfo ci = new ContactInfo();
					ci.LoadText(s);
					lst.Add(ci);
				}
				this.Contacts = lst;
			}
			// From here on, each field is read only if the line is long enough, so lines that stop
			// early still load. The guard for index N checks p.Length > N, meaning at least N+1
			// fields.
			if (p.Length > 43)
				this.AdvisorName = p[43];
			if (p.Length > 44)
				this.EstimateStatus = (WorkOrderEstimateStatus)ParseInt32(p[44]);
			if (p.Length > 45)
				this.PublishedEstimates = ParseInt32(p[45]);
			if (p.Length > 46)
				this.ApprovedEstimates = ParseInt32(p[46]);
			if (p.Length > 47)
				this.RejectedEstimates = ParseInt32(p[47]);
			if (p.Length > 48)
				this.PendingEstimates = ParseInt32(p[48]);
			if (p.Length > 49)
				this.CommunicationAcknowledged = ParseInt32(p[49]) == 1;
			if (p.Length > 50)
				this.CreationDate = ParseDateTime(p[50]);
			if (p.Length > 51)
				this.AutoText = ParseInt32(p[51]) == 1;
			if (p.Length > 52)
				this.Component = p[52];
			if (p.Length > 53)
				this.Billable = ParseInt32(p[53]) == 1;
			if (p.Length > 54)
				this.BillToJob = ParseInt64(p[54]);
			if (p.Length > 55)
				this.BillToJobName = p[55];
			if (p.Length > 56)
				this.AddedBy = p[56];
			if (p.Length > 57)
				this.PartsOrderNumber = p[57];
			if (p.Length > 58)
				this.PartsStatus = p[58];
			if (p.Length > 59)
				this.TextMessageStatus = ParseInt32(p[59]);
			if (p.Length > 60)
				this.EstimateAcknowledged = ParseInt32(p[60]) == 1;
			// Splitting an empty field yields a one-element array holding "", not an empty array.
			// So an item saved with no asset groups comes back with AssetGroups.Length == 1.
			if (p.Length > 61)
				this.AssetGroups = p[61].Split(SPLIT_CHAR2);
			if (p.Length > 62)
				this.JobSites = p[62].Split(SPLIT_CHAR2);
			if (p.Length > 63)
				this.SalespersonId = p[63];
			if (p.Length > 64)
				this.SalespersonName = p[64];
			// Positions 65 to 67 are read as one group, but only index 65 is checked. A line that
			// reaches index 65 must therefore also carry 66 and 67, which ToString always writes
			// together.
			if (p.Length > 65)
			{
				this.InspectionTemplateId = ParseInt64(p[65]);
				this.InspectionTemplateName = p[66];
				this.RequiredInspectionCompleted = ParseInt32(p[67]) == 1;
			}
			// Positions 68 to 70 form another block guarded only by its first index, so all three
			// must be present together.
			if (p.Length > 68)
			{
				this.LastInternalCommunication = p[68];
				this.LastInternalCommunicationDate = ParseDateTime(p[69]);
				this.LastInternalCommunicationBy = p[70];
			}
			// Positions 71 and 72 are read as a pair under a single length check.
			if (p.Length > 71)
			{
				this.CanClose = ParseInt32(p[71]) == 1;
				this.CanDeleteAndRestore = ParseInt32(p[72]) == 1;
			}

			if (p.Length > 73)
				this.CustomerId = ParseInt32(p[73]);

			if (p.Length > 74)
				this.PONumber = p[74];

		}

		///<summary>Appends the content of this object to a string builder.</summary>
		///<param name="sb">The string builder to write to</param>
		public override void ToString(StringBuilder sb)
		{
			// Id is written with no leading separator, and every later Append prefixes SPLITCHAR.
			// The order of these calls therefore defines the field index LoadText uses, for
			// example the 34th call lands at p[33].
			Append(sb, this.Id);
			Append(sb, SPLITCHAR, this.WorkOrderType);
			Append(sb, SPLITCHAR, this.AssignedToName);
			Append(sb, SPLITCHAR, this.Status);
			Append(sb, SPLITCHAR, this.AssetId);
			Append(sb, SPLITCHAR, this.AssetName);
			Append(sb, SPLITCHAR, this.Description);
			Append(sb, SPLITCHAR, this.InvoiceNumber);
			Append(sb, SPLITCHAR, this.CustomerName);
			Append(sb, SPLITCHAR, this.DueDate);
			Append(sb, SPLITCHAR, this.CompleteDate);
			Append(sb, SPLITCHAR, this.NextFollowUpDate);
			Append(sb, SPLITCHAR, this.StatusName);
			Append(sb, SPLITCHAR, this.StatusColor);
			Append(sb, SPLITCHAR, this.CreateDate);
			Append(sb, SPLITCHAR, this.CustomerCode);
			Append(sb, SPLITCHAR, this.Notes);
			Append(sb, SPLITCHAR, this.CurrentJobsites);
			Append(sb, SPLITCHAR, this.Make);
			Append(sb, SPLITCHAR, this.Model);
			Append(sb, SPLITCHAR, this.Location);
			Append(sb, SPLITCHAR, this.Department);
			Append(sb, SPLITCHAR, this.AdvisorId);
			Append(sb, SPLITCHAR, this.LastCommunication);
			Append(sb, SPLITCHAR, this.LastCommunicationDate);
			Append(sb, SPLITCHAR, this.LastCommunicationBy);
			Append(sb, SPLITCHAR, this.VIN);
			Append(sb, SPLITCHAR, this.InspectionCount);
			Append(sb, SPLITCHAR, this.AssignedTo);
			Append(sb, SPLITCHAR, this.MeterType);
			Append(sb, SPLITCHAR, this.HourMeter);
			Append(sb, SPLITCHAR, this.Odometer);
			Append(sb, SPLITCHAR, this.OdometerUnits);
			Append(sb, SPLITCHAR, this.WorkOrderNumber);
			Append(sb, SPLITCHAR, this.PartsExpectedDate);
			Append(sb, SPLITCHAR, this.LastLaborDate);
			Append(sb, SPLITCHAR, this.HoursToComplete);
			Append(sb, SPLITCHAR, this.StatusType);
			// Booleans are written as "1"/"0" so LoadText can turn them back with ParseInt32(...)
			// == 1.
			Append(sb, SPLITCHAR, this.InspectionRequired ? "1" : "0");
			Append(sb, SPLITCHAR, this.LocationId);
			Append(sb, SPLITCHAR, this.DepartmentId);
			Append(sb, SPLITCHAR, this.AlternateStatus);
			// This writes only the separator for field 42. The contacts follow it directly, with
			// the first one unprefixed and the rest prefixed by «. For contacts A and B this gives
			// "ªA«B", and with no contacts the field is empty.
			sb.Append(SPLITCHAR);
			if (this.Contacts.Count > 0)
			{
				for (int i = 0; i < this.Contacts.Count; i++)
				{
					ContactInfo ci = this.Contacts[i];
					if (i == 0)
					{
						Append(sb, ci.ToString());
					}
					else
					{
						Append(sb, SPLIT_CHAR1, ci.ToString());
					}
				}
			}
			Append(sb, SPLITCHAR, this.AdvisorName);
			// The enum is written as its integer so the cast in LoadText at position 44 restores
			// the same member.
			Append(sb, SPLITCHAR, (int)this.EstimateStatus);
			Append(sb, SPLITCHAR, this.PublishedEstimates);
			Append(sb, SPLITCHAR, this.ApprovedEstimates);
			Append(sb, SPLITCHAR, this.RejectedEstimates);
			Append(sb, SPLITCHAR, this.PendingEstimates);
			Append(sb, SPLITCHAR, this.CommunicationAcknowledged ? "1" : "0");
			Append(sb, SPLITCHAR, this.CreationDate);
			Append(sb, SPLITCHAR, this.AutoText ? "1" : "0");
			Append(sb, SPLITCHAR, this.Component);
			Append(sb, SPLITCHAR, this.Billable ? "1" : "0");
			Append(sb, SPLITCHAR, this.BillToJob);
			Append(sb, SPLITCHAR, this.BillToJobName);
			Append(sb, SPLITCHAR, this.AddedBy);
			Append(sb, SPLITCHAR, this.PartsOrderNumber);
			Append(sb, SPLITCHAR, this.PartsStatus);
			Append(sb, SPLITCHAR, this.TextMessageStatus);
			Append(sb, SPLITCHAR, this.EstimateAcknowledged ? "1" : "0");
			// Writes the separator for field 61 with an empty value, then appends the joined asset
			// groups raw. A null or empty array leaves the field empty. Otherwise, groups X and Y
			// become "X¬Y".
			Append(sb, SPLITCHAR, "");
			if (this.AssetGroups != null && this.AssetGroups.Length > 0)
				sb.Append(string.Join(SPLIT_CHAR2.ToString(), this.AssetGroups));
			// Same pattern for field 62, the job sites.
			Append(sb, SPLITCHAR, "");
			if (this.JobSites != null && this.JobSites.Length > 0)
				sb.Append(string.Join(SPLIT_CHAR2.ToString(), this.JobSites));
			Append(sb, SPLITCHAR, this.SalespersonId);
			Append(sb, SPLITCHAR, this.SalespersonName);
			Append(sb, SPLITCHAR, this.InspectionTemplateId);
			Append(sb, SPLITCHAR, this.InspectionTemplateName);
			Append(sb, SPLITCHAR, this.RequiredInspectionCompleted?"1":"0");
			Append(sb, SPLITCHAR, this.LastInternalCommunication);
			Append(sb, SPLITCHAR, this.LastInternalCommunicationDate);
			Append(sb, SPLITCHAR, this.LastInternalCommunicationBy);
			Append(sb, SPLITCHAR, this.CanClose ? "1" : "0");
			Append(sb, SPLITCHAR, this.CanDeleteAndRestore ? "1" : "0");
			// CustomerId and PONumber are the final positions, 73 and 74. Any new field has to be
			// appended after them, with a matching length-guarded read in LoadText.
			Append(sb, SPLITCHAR, this.CustomerId);
			Append(sb, SPLITCHAR, this.PONumber);
		}
	}

	/// <summary>
	/// A shorter list record with 22 positional fields and no optional section. LoadText reads p[0]
	/// through p[21] unconditionally, so every line must carry all of them.
	/// </summary>
	public class WorkOrderListItemMobile : TextableDTO
	{
		private const char SPLITCHAR = 'ª';
		private const char SPLIT_CHAR2 = '¬';

		public long Id { get; set; }
		public string WorkOrderType { get; set; }
		public string WorkOrderNumber { get; set; }
		public long AssetId { get; set; }
		public string AssetName { get; set; }
		public string AssignedToName { get; set; }
		public string CustomerName { get; set; }
		public string Description { get; set; }
		public DateTime? DueDate { get; set; }
		public DateTime? CompleteDate { get; set; }
		public int LocationId { get; set; }
		public string Location { get; set; }
		public int DepartmentId { get; set; }
		public string Make { get; set; }
		public string Model { get; set; }
		public int Status { get; set; }
		public int StatusType { get; set; }
		public string StatusColor { get; set; }
		public string StatusName { get; set; }
		public string InvoiceNumber { get; set; }
		public string[] JobSites { get; set; }
		public string[] AssetGroups { get; set; }
		/// <summary>
		/// Uses the same rule as the full list item: status or status type equal to 100.
		/// </summary>
		public bool Completed { get { return this.Status == 100 || this.StatusType == 100; } }
		///<summary>Parses a delimited string to initialize this object's data.</summary>
		///<param name="txt">A delimited collection of data to load into this object</param>
		public override void LoadText(string txt)
		{
			// The field order here differs from WorkOrderListItem (for example, WorkOrderNumber
			// sits at position 2), so the two line formats cannot be exchanged.
			string[] p = txt.Split(SPLITCHAR);
			this.Id = ParseInt64(p[0]);
			this.WorkOrderType = p[1];
			this.WorkOrderNumber = p[2];
			this.AssetId = ParseInt64(p[3]);
			this.AssetName = p[4];
			this.AssignedToName = p[5];
			this.CustomerName = p[6];
			this.Description = p[7];
			this.DueDate = ParseDateTime(p[8]);
			this.CompleteDate = ParseDateTime(p[9]);
			this.LocationId = ParseInt32(p[10]);
			this.Location = p[11];
			this.DepartmentId = ParseInt32(p[12]);
			this.Make = p[13];
			this.Model = p[14];
			this.Status = ParseInt32(p[15]);
			this.StatusType = ParseInt32(p[16]);
			this.StatusName = p[17];
			this.StatusColor = p[18];
			this.InvoiceNumber = p[19];
			// JobSites comes before AssetGroups here (positions 20, 21), which is the reverse of
			// the full list item. As there, an empty field splits into a single "" entry.
			this.JobSites = p[20].Split(SPLIT_CHAR2);
			this.AssetGroups = p[21].Split(SPLIT_CHAR2);
		}

		///<summary>Appends the content of this object to a string builder.</summary>
		///<param name="sb">The string builder to write to</param>
		public override void ToString(StringBuilder sb)
		{
			// Each Append after the first prefixes SPLITCHAR, so the call order must match the
			// indices read in LoadText.
			Append(sb, this.Id);
			Append(sb, SPLITCHAR, this.WorkOrderType);
			Append(sb, SPLITCHAR, this.WorkOrderNumber);
			Append(sb, SPLITCHAR, this.AssetId);
			Append(sb, SPLITCHAR, this.AssetName);
			Append(sb, SPLITCHAR, this.AssignedToName);
			Append(sb, SPLITCHAR, this.CustomerName);
			Append(sb, SPLITCHAR, this.Description);
			Append(sb, SPLITCHAR, this.DueDate);
			Append(sb, SPLITCHAR, this.CompleteDate);
			Append(sb, SPLITCHAR, this.LocationId);
			Append(sb, SPLITCHAR, this.Location);
			Append(sb, SPLITCHAR, this.DepartmentId);
			Append(sb, SPLITCHAR, this.Make);
			Append(sb, SPLITCHAR, this.Model);
			Append(sb, SPLITCHAR, this.Status);
			Append(sb, SPLITCHAR, this.StatusType);
			Append(sb, SPLITCHAR, this.StatusName);
			Append(sb, SPLITCHAR, this.StatusColor);
			Append(sb, SPLITCHAR, this.InvoiceNumber);
			// Writes the separator for field 20 with an empty value, then the ¬-joined job sites.
			// A null or empty array produces an empty field.
			Append(sb, SPLITCHAR, "");
			if (this.JobSites != null && this.JobSites.Length > 0)
				sb.Append(string.Join(SPLIT_CHAR2.ToString(), this.JobSites));
			Append(sb, SPLITCHAR, "");
			if (this.AssetGroups != null && this.AssetGroups.Length > 0)
				sb.Append(string.Join(SPLIT_CHAR2.ToString(), this.AssetGroups));
		}
	}

	/// <summary>
	/// A work-order segment record separated by ©. Positions 0 through 12 are required, while
	/// Billable (13) and SegmentType (14) are optional.
	/// </summary>
	public class WorkOrderSegmentInfo : TextableDTO
	{
		private const char SPLIT_CHAR = '©';

		public long Id { get; set; }
		public long WorkOrderID { get; set; }
		public long JobsiteID { get; set; }
		public string JobsiteName { get; set; }
		public string UserIID { get; set; }
		public string UserName { get; set; }
		public decimal Cost { get; set; }
		public decimal Hours { get; set; }
		public string Description { get; set; }
		public string Notes { get; set; }
		public bool Completed { get; set; }
		public DateTime? CompletedDate { get; set; }
		public string Component { get; set; }
		public bool Billable { get; set; }
		public string SegmentType { get; set; }

		///<summary>Parses a delimited string to initialize this object's data.</summary>
		///<param name="txt">A delimited collection of data to load into this object</param>
		public override void LoadText(string txt)
		{
			// Reading p[12] unconditionally means the line must hold at least 13 fields.
			string[] p = txt.Split(SPLIT_CHAR);
			this.Id = ParseInt64(p[0]);
			this.WorkOrderID = ParseInt64(p[1]);
			this.JobsiteID = ParseInt64(p[2]);
			this.JobsiteName = p[3];
			this.UserIID = p[4];
			this.UserName = p[5];
			this.Cost = ParseDecimal(p[6]);
			this.Hours = ParseDecimal(p[7]);
			this.Description = p[8];
			this.Notes = p[9];
			this.Component = p[10];
			// Completed needs the exact text "1", while Billable below is parsed as an integer and
			// compared to 1. ToString writes "1"/"0" for both, so both round-trip.
			this.Completed = p[11] == "1";
			this.CompletedDate = ParseDateTime(p[12]);
			// Lines without position 13 or 14 leave Billable false and SegmentType null.
			if (p.Length > 13)
				this.Billable = ParseInt32(p[13]) == 1;
			if (p.Length > 14)
				this.SegmentType = p[14];
		}

		///<summary>Appends the content of this object to a string builder.</summary>
		///<param name="sb">The string builder to write to</param>
		public override void ToString(StringBuilder sb)
		{
			// Component is written at position 10, before Completed at 11, matching the read order
			// in LoadText.
			Append(sb, this.Id);
			Append(sb, SPLIT_CHAR, this.WorkOrderID);
			Append(sb, SPLIT_CHAR, this.JobsiteID);
			Append(sb, SPLIT_CHAR, this.JobsiteName);
			Append(sb, SPLIT_CHAR, this.UserIID);
			Append(sb, SPLIT_CHAR, this.UserName);
			Append(sb, SPLIT_CHAR, this.Cost);
			Append(sb, SPLIT_CHAR, this.Hours);
			Append(sb, SPLIT_CHAR, this.Description);
			Append(sb, SPLIT_CHAR, this.Notes);
			Append(sb, SPLIT_CHAR, this.Component);
			Append(sb, SPLIT_CHAR, this.Completed ? "1" : "0");
			Append(sb, SPLIT_CHAR, this.CompletedDate);
			Append(sb, SPLIT_CHAR, this.Billable?"1":"0");
			Append(sb, SPLIT_CHAR, this.SegmentType);
		}
	}

	/// <summary>
	/// A status definition separated by |. Positions 0 to 7 are required, and 8 to 13 are read only
	/// when present.
	/// </summary>
	public class WorkOrderStatus : TextableDTO
	{
		private const char SPLIT_CHAR = '|';

		public int Id { get; set; }
		public string Name { get; set; }
		public string StatusCode { get; set; }
		public string Color { get; set; }
		public bool TechniciansAvailable { get; set; }
		public bool AutoText { get; set; }
		public string Message { get; set; }
		public int StatusType { get; set; }
		public bool DefaultOnOpen { get; set; }
		/// <summary>
		/// Unlike the list items, this checks Id rather than Status. A status with Id 100, or with
		/// any Id and StatusType 100, counts as completed.
		/// </summary>
		public bool Completed { get { return this.Id == 100 || this.StatusType == 100; } }
		public bool InUse { get; set; }
		public string FollowUpMessage { get; set; }
		public int WaitingPeriod { get; set; }
		public string WaitingPeriodUom { get; set; }
		public int Repeating { get; set; }

		///<summary>Parses a delimited string to initialize this object's data.</summary>
		///<param name="txt">A delimited collection of data to load into this object</param>
		public override void LoadText(string txt)
		{
			// The line must carry at least 8 fields, because p[7] is read unconditionally.
			string[] p = txt.Split(SPLIT_CHAR);
			this.Id = ParseInt32(p[0]);
			this.Color = p[1];
			this.Name = p[2];
			// The statement order is irrelevant here. AutoText is at position 4 and
			// TechniciansAvailable at position 3, matching ToString.
			this.AutoText = IsTrue(p[4]);
			this.TechniciansAvailable = IsTrue(p[3]);
			this.Message = p[5];
			this.StatusType = ParseInt32(p[6]);
			this.DefaultOnOpen = IsTrue(p[7]);
			// Optional trailing fields keep their defaults when absent: false, null or 0.
			if (p.Length > 8)
				this.InUse = IsTrue(p[8]);
			if (p.Length > 9)
				this.StatusCode = p[9];
			if (p.Length > 10)
				this.FollowUpMessage = p[10];
			if (p.Length > 11)
				this.WaitingPeriod = ParseInt32(p[11]);
			if (p.Length > 12)
				this.WaitingPeriodUom = p[12];
			if (p.Length > 13)
				this.Repeating = ParseInt32(p[13]);
		}

		///<summary>Appends the content of this object to a string builder.</summary>
		///<param name="sb">The string builder to write to</param>
		public override void ToString(StringBuilder sb)
		{
			// Position 3 is TechniciansAvailable and position 4 is AutoText. Swapping these calls
			// would swap the two flags on the next load.
			Append(sb, this.Id);
			Append(sb, SPLIT_CHAR, this.Color);
			Append(sb, SPLIT_CHAR, this.Name);
			Append(sb, SPLIT_CHAR, this.TechniciansAvailable ? "1" : "0");
			Append(sb, SPLIT_CHAR, this.AutoText ? "1" : "0");
			Append(sb, SPLIT_CHAR, this.Message);
			Append(sb, SPLIT_CHAR, this.StatusType);
			Append(sb, SPLIT_CHAR, this.DefaultOnOpen ? "1" : "0");
			Append(sb, SPLIT_CHAR, this.InUse ? "1" : "0");
			Append(sb, SPLIT_CHAR, this.StatusCode);
			Append(sb, SPLIT_CHAR, this.FollowUpMessage);
			// WaitingPeriod and Repeating are written as integers and read back with ParseInt32 at
			// positions 11 and 13.
			Append(sb, SPLIT_CHAR, this.WaitingPeriod);
			Append(sb, SPLIT_CHAR, this.WaitingPeriodUom);
			Append(sb, SPLIT_CHAR, this.Repeating);
		}
	}
}

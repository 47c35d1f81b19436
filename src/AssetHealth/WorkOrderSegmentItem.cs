/*
 * One segment of a work order, with its cost, hours and completion, written to XML and read back
 * as one named element per property. IDs travel as longs, Cost and Hours as invariant-culture
 * decimals, and Description, Notes and Component as Base64. Completed is stored as 1 or 0, and
 * CompletedDate goes through the base class's nullable date helpers. A value survives a round trip
 * only when both methods use the same element name for it.
 */
#region using;

using System;
using System.Globalization;
using Zenlanix.Standard;

using System.Xml.Linq;

#endregion


namespace Zenlanix.Fleet.Services.AssetHealth
{
	public class WorkOrderSegmentItem : DTO
	{
		// DO NOT Change the following line.  It is used in the build script.
		#region members
		public long SegmentID { get; set; }

		public long WorkOrderID { get; set; }

		/// <summary>
		/// deprecated
		/// </summary>
		public long JobsiteID { get; set; }

		/// <summary>
		/// job site name
		/// </summary>
		public string JobsiteName { get; set; }

		/// <summary>
		/// coder iid
		/// </summary>
		public string UserIID { get; set; }

		/// <summary>
		/// coder name
		/// </summary>
		public string UserName { get; set; }

		public decimal Cost { get; set; }

		public decimal Hours { get; set; }

		public string Description { get; set; }

		public string Notes { get; set; }


		public bool Completed { get; set; }

		public DateTime? CompletedDate { get; set; }

		public string Component { get; set; }

		#endregion


		#region methods
		protected override void OnXmlDeserialize(XElement node)
		{
			base.OnXmlDeserialize(node);
			// Missing ID elements fall back to "0" and give 0. JobsiteID is still written and read
			// even though its summary marks it deprecated.
			this.SegmentID = Convert.ToInt64(ReadSubnode(node, "SegmentID", "0"));
			this.WorkOrderID = Convert.ToInt64(ReadSubnode(node, "WorkOrderID", "0"));
			this.JobsiteID = Convert.ToInt64(ReadSubnode(node, "JobsiteID", "0"));
			this.JobsiteName = ReadSubnode(node, "JobsiteName", string.Empty);
			this.UserIID = ReadSubnode(node, "UserIID", string.Empty);
			this.UserName = ReadSubnode(node, "UserName", string.Empty);
			// decimal.Parse uses the invariant culture on both ends, so writer and reader always
			// agree on the decimal separator.
			this.Cost = decimal.Parse(ReadSubnode(node, "Cost", "0"), CultureInfo.InvariantCulture);
			this.Hours = decimal.Parse(ReadSubnode(node, "Hours", "0"), CultureInfo.InvariantCulture);
			this.Description = FromBase64String(ReadSubnode(node, "Description", string.Empty));
			this.Notes = FromBase64String(ReadSubnode(node, "Notes", string.Empty));
			// Any stored value above zero is true, and the writer only ever emits "1" or "0".
			this.Completed = ReadSubnode(node, "Completed", 0) > 0;
			// CompletedDate is read independently of Completed, so a segment can come back marked
			// complete with no date, or with a date while not complete.
			this.CompletedDate = ReadNullableDatetime(node, "CompletedDate");
			this.Component = FromBase64String(ReadSubnode(node, "Component", string.Empty));
		}

		protected override void OnXmlSerialize(XElement node)
		{
			base.OnXmlSerialize(node);
			WriteString(node, "SegmentID", this.SegmentID.ToString());
			WriteString(node, "WorkOrderID", this.WorkOrderID.ToString());
			WriteString(node, "JobsiteID", this.JobsiteID.ToString());
			WriteString(node, "JobsiteName", this.JobsiteName);
			WriteString(node, "UserIID", this.UserIID);
			WriteString(node, "UserName", this.UserName);
			// Example: Cost 12.50m is written as "12.50", because decimal keeps its scale, and the
			// parse on read restores 12.50 exactly. A missing element falls back to "0".
			WriteString(node, "Cost", this.Cost.ToString(CultureInfo.InvariantCulture));
			WriteString(node, "Hours", this.Hours.ToString(CultureInfo.InvariantCulture));
			WriteString(node, "Description", ToBase64String(Description));
			WriteString(node, "Notes", ToBase64String(Notes));
			WriteString(node, "Completed", this.Completed ? "1" : "0");
			WriteDateTime(node, "CompletedDate", this.CompletedDate);
			WriteString(node, "Component", ToBase64String(Component));

		}
		#endregion





	}
}

/*
 * Work order summary DTO with a compact XML form. ID, AssetID and both optional dates are packed
 * into one comma-separated "A1" element, and the other strings go under single-letter elements,
 * with Description and InvoiceNumber stored in Base64. Completed is computed from Status and is
 * never stored. WorkOrderDetail derives from this class and calls these methods before handling
 * its own fields.
 */
#region using;

using System;
using Zenlanix.Standard;

using System.Xml.Linq;
using Zenlanix.Fleet.Services.AssetHealth;

#endregion


namespace Zenlanix.Fleet.Services.AssetHealth
{
	public class WorkOrderItem : DTO
	{
		// DO NOT Change the following line.  It is used in the build script.
		#region members
		public long ID { get; set; }

		public string WorkOrderType { get; set; }

		/// <summary>
		/// user's iid
		/// </summary>
		public string AssignedTo { get; set; }

		/// <summary>
		/// user's name
		/// </summary>
		public string AssignedToName { get; set; }

		public string Status { get; set; }

		/// <summary>
		/// asset id
		/// </summary>
		public long AssetID { get; set; }

		/// <summary>
		/// asset name
		/// </summary>
		public string AssetName { get; set; }

		public string VIN { get; set; }

		public string Description { get; set; }

		public DateTime? DueDate { get; set; }

		public DateTime? CompleteDate { get; set; }

		public string InvoiceNumber { get; set; }

		private const string COMPLETED = "Completed";

		/// <summary>
		/// True only when Status equals "Completed" with case ignored, so "COMPLETED" counts; a
		/// null or empty Status gives false.
		/// </summary>
		public bool Completed
		{
			get {
				return string.Equals(Status, COMPLETED, StringComparison.OrdinalIgnoreCase);
			}
		}

		#endregion


		#region methods

		protected override void OnXmlDeserialize(XElement node)
		{
			base.OnXmlDeserialize(node);
			// Fields are taken by position, so the order must match the format string in
			// OnXmlSerialize. A missing "A1" gives the array [""], and Convert.ToInt64 throws
			// FormatException on d1[0].
			string[] d1 = ReadSubnode(node, "A1", string.Empty).Split(new char[] { ',' });
			ID = Convert.ToInt64(d1[0]);
			AssetID = Convert.ToInt64(d1[1]);

			// A value of -1 marks a null date. Any value of zero or more becomes a DateTime, so
			// DateTime.MinValue (0 ticks) comes back as a date and not as null. A negative value
			// leaves DueDate as it was.
			long d2 = Convert.ToInt64(d1[2]);
			if (d2 >= 0)
			{
				DueDate = new DateTime(d2);
			}

			long d3 = Convert.ToInt64(d1[3]);
			if (d3 >= 0)
			{
				CompleteDate = new DateTime(d3);
			}

			WorkOrderType =  ReadSubnode(node, "A", string.Empty);
			AssignedTo =  ReadSubnode(node, "B", string.Empty);
			AssignedToName = ReadSubnode(node, "C", string.Empty);
			Status = ReadSubnode(node, "D", string.Empty);
			AssetName = ReadSubnode(node, "E", string.Empty);
			VIN = ReadSubnode(node, "F", string.Empty);
			Description = FromBase64String(ReadSubnode(node, "G", string.Empty));
			InvoiceNumber =FromBase64String( ReadSubnode(node, "H", string.Empty));


		}

		protected override void OnXmlSerialize(XElement node)
		{
			base.OnXmlSerialize(node);
			// Example: ID 12, AssetID 7, no due date and a CompleteDate of T ticks gives
			// "12,7,-1,T". Only the ticks are kept, so the DateTimeKind is lost.
			WriteString(node, "A1", string.Format("{0},{1},{2},{3}", ID, AssetID, DueDate == null ? -1 : DueDate.Value.Ticks, CompleteDate == null ? -1 : CompleteDate.Value.Ticks));
			WriteString(node, "A", WorkOrderType);
			WriteString(node, "B", AssignedTo);
			WriteString(node, "C", AssignedToName);
			WriteString(node, "D", Status);
			WriteString(node, "E", AssetName);
			WriteString(node, "F", VIN);
			WriteString(node, "G", ToBase64String(Description));
			WriteString(node, "H", ToBase64String(InvoiceNumber));
		}
		#endregion

	}
}

/*
 * General attachment DTO linked to its owner through the Source and SourceID strings, with its XML
 * round trip in OnXmlSerialize and OnXmlDeserialize. Both methods use the same element names.
 * Notes goes through the base Base64 helpers, AddedOn travels as ticks, and the file bytes are
 * written as Base64 only when present. It carries the same data as the asset attachment type plus
 * StringID, Source and SourceID, and it has no work-order visibility flag.
 */
#region using;

using System;

using System.Xml.Linq;

using Zenlanix.Standard;

#endregion



namespace Zenlanix.Fleet.Services.Attachment
{
	public class AttachmentInfo : Zenlanix.Standard.DTO
	{
		#region members
		public long ID { get; set; }

		/// <summary>
		/// will be use after data base migration
		/// </summary>
		public string StringID { get; set; }

		public string FileName { get; set; }

		public string Notes { get; set; } = string.Empty;

		/// <summary>
		/// Legacy Attachment SP "Asset", "WorkOrder"
		/// AttachmentManagement SP: "JobsiteID:Asset:5[:Maintenance]"
		///								"JobsiteID:Maintenance:ID"
		/// </summary>
		public string Source { get; set; }


		/// <summary>
		/// Legacy Attachment SP: AssetID/JobsiteID
		/// AttachmentManagement SP: assetid/maintenanceid
		/// </summary>
		public string SourceID { get; set; }


		public string AddedByUserIID { get; set; }

		public string AddedByUserName { get; set; }

		public DateTime AddedOn { get; set; }

		/// <summary>
		/// base 64 string
		/// </summary>
		public byte[] FileData { get; set; }

		#endregion


		// DO NOT Change the following line.  It is used in the build script.

		#region methods

		protected override void OnXmlSerialize(XElement node)
		{
			base.OnXmlSerialize(node);
			WriteString(node, "ID", ID.ToString());
			WriteString(node, "StringID", StringID);
			WriteString(node, "FileName", FileName);
			WriteString(node, "Source", Source);
			WriteString(node, "SourceID", SourceID);
			WriteString(node, "AddedByUserIID", AddedByUserIID);
			WriteString(node, "AddedByUserName", AddedByUserName);
			WriteString(node, "Notes", ToBase64String(Notes));
			WriteString(node, "AddedOn", AddedOn.Ticks.ToString());
			// Null or zero-length FileData writes no element, so on read FileData keeps its
			// current value, which is null on a new instance.
			if (FileData != null && FileData.Length > 0)
			{
				WriteString(node, "FileData", Convert.ToBase64String(FileData));
			}
		}

		protected override void OnXmlDeserialize(XElement node)
		{
			base.OnXmlDeserialize(node);
			// A missing "ID" element gives 0, and non-numeric text makes Convert.ToInt64 throw
			// FormatException.
			ID = Convert.ToInt64(ReadSubnode(node, "ID", "0"));
			StringID = ReadSubnode(node, "StringID", string.Empty);
			FileName = ReadSubnode(node, "FileName", string.Empty);
			// Source and SourceID are stored as plain strings; nothing here splits the
			// colon-separated forms described in the Source summary.
			Source = ReadSubnode(node, "Source", string.Empty);
			SourceID = ReadSubnode(node, "SourceID", string.Empty);
			AddedByUserIID = ReadSubnode(node, "AddedByUserIID", string.Empty);
			AddedByUserName = ReadSubnode(node, "AddedByUserName", string.Empty);
			Notes = FromBase64String(ReadSubnode(node, "Notes", string.Empty));
			// The value is rebuilt from ticks alone, so it comes back with
			// DateTimeKind.Unspecified, and a missing element gives DateTime.MinValue.
			AddedOn = new DateTime(Convert.ToInt64(ReadSubnode(node, "AddedOn", "0")));
			string d2 = ReadSubnode(node, "FileData", string.Empty);
			if (string.IsNullOrWhiteSpace(d2) == false)
			{
				FileData = Convert.FromBase64String(d2);
			}

		}
		#endregion

	}
}

/*
 * Carries one attachment of an asset as a DTO and converts it to and from XML child elements.
 * OnXmlSerialize writes each value under its own element name and OnXmlDeserialize reads the same
 * names back, so the two lists must stay in step. Notes goes through the base class's Base64
 * helpers, AddedOn travels as its tick count, the flag travels as 1 or 0, and the file bytes are
 * written as Base64 only when there are any.
 */
#region using;

using System;

using System.Xml.Linq;

using Zenlanix.Standard;

#endregion



namespace Zenlanix.Fleet.Services.Asset
{
	public class AssetAttachmentInfo : Zenlanix.Standard.DTO
	{
		#region members
		public long ID { get; set; }

		/// <summary>
		/// asset id
		/// </summary>
		public long AssetId { get; set; }

		public string FileName { get; set; }

		public string Notes { get; set; } = string.Empty;

		public string AddedByUserIID { get; set; }

		public string AddedByUserName { get; set; }

		public bool VisibleOnWorkOrder { get; set; }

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
			WriteString(node, "AssetId", AssetId.ToString());
			WriteString(node, "FileName", FileName);
			WriteString(node, "AddedByUserIID", AddedByUserIID);
			WriteString(node, "AddedByUserName", AddedByUserName);
			WriteString(node, "Notes", ToBase64String(Notes));
			// Only the tick count is stored, so the DateTimeKind is lost and the value comes back
			// as Unspecified.
			WriteString(node, "AddedOn", AddedOn.Ticks.ToString());
			WriteInteger(node, "VisibleOnWorkOrder", VisibleOnWorkOrder ? 1 : 0);
			// A null or empty array writes no element at all, so on read FileData keeps its
			// current value, which is null on a new instance.
			if (FileData != null && FileData.Length > 0)
			{
				WriteString(node, "FileData", Convert.ToBase64String(FileData));
			}
		}

		protected override void OnXmlDeserialize(XElement node)
		{
			base.OnXmlDeserialize(node);
			// A missing element falls back to "0" and gives 0, while non-numeric text makes
			// Convert.ToInt64 throw FormatException.
			ID = Convert.ToInt64(ReadSubnode(node, "ID", "0"));
			AssetId = Convert.ToInt64(ReadSubnode(node, "AssetId", "0"));
			FileName = ReadSubnode(node, "FileName", string.Empty);
			AddedByUserIID = ReadSubnode(node, "AddedByUserIID", string.Empty);
			AddedByUserName = ReadSubnode(node, "AddedByUserName", string.Empty);
			Notes = FromBase64String(ReadSubnode(node, "Notes", string.Empty));
			AddedOn = new DateTime(Convert.ToInt64(ReadSubnode(node, "AddedOn", "0")));
			// Any stored value above zero counts as true, so the 1 or 0 written above round-trips
			// exactly.
			VisibleOnWorkOrder = ReadSubnode(node, "VisibleOnWorkOrder", 0) > 0;
			string d2 = ReadSubnode(node, "FileData", string.Empty);
			if(string.IsNullOrWhiteSpace(d2)==false)
			{
				FileData = Convert.FromBase64String(d2);
			}

		}
		#endregion
	}
}

/*
 * Carries a device source's code, display name and image URL, serialized under the single-letter
 * elements A, B and C. Reading and writing must keep the same letter for each property.
 */
using Zenlanix.Standard;
using System.Xml.Linq;

namespace Zenlanix.Fleet.Services.Device
{
	public class DeviceSourceInfo : DTO
	{
		public string Code { get; set; }
		public string Name { get; set; }
		public string ImageUrl { get; set; }

		protected override void OnXmlDeserialize(XElement node)
		{
			base.OnXmlDeserialize(node);
			this.Code = ReadSubnode(node, "A", string.Empty);
			this.Name = ReadSubnode(node, "B", string.Empty);
			this.ImageUrl = ReadSubnode(node, "C", string.Empty);
		}

		protected override void OnXmlSerialize(XElement node)
		{
			base.OnXmlSerialize(node);
			WriteString(node, "A", this.Code);
			WriteString(node, "B", this.Name);
			WriteString(node, "C", this.ImageUrl);
		}
	}
}

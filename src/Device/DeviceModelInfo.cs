/*
 * Carries a device model name and image URL, serialized under the one-letter elements A and B,
 * whose letters must match between reading and writing.
 */
using Zenlanix.Standard;
using System.Xml.Linq;

namespace Zenlanix.Fleet.Services.Device
{
	public class DeviceModelInfo : DTO
	{
		public string Model { get; set; }
		public string ImageUrl { get; set; }

		protected override void OnXmlDeserialize(XElement node)
		{
			base.OnXmlDeserialize(node);
			this.Model = ReadSubnode(node, "A", string.Empty);
			this.ImageUrl = ReadSubnode(node, "B", string.Empty);
		}

		protected override void OnXmlSerialize(XElement node)
		{
			base.OnXmlSerialize(node);
			WriteString(node, "A", this.Model);
			WriteString(node, "B", this.ImageUrl);
		}
	}
}

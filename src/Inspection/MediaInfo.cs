using System.Xml.Linq;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.Inspection
{
    /// <summary>
    /// A media file of an inspection; Content may be left out and filled later.
    /// </summary>
    public class MediaInfo : DTO
    {
        public byte[] Content { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            var c = node.Element("C");
            Content = c == null ? null : ReadBytes(c);
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            if (Content != null)
            {
                WriteBytes(node, "C", Content);
            }
        }
    }
}

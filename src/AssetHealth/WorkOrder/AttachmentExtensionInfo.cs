using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.AssetHealth.WorkOrder
{
    /// <summary>
    /// An extension of a work-order attachment; an attachment carries its list as one XML field.
    /// </summary>
    public class AttachmentExtensionInfo : DTO
    {
        /// <summary>
        /// Adds to the list one item for each child of the root that ToXml writes.
        /// </summary>
        public static void FromXml(string xml, List<AttachmentExtensionInfo> list)
        {
            foreach (XElement node in XElement.Parse(xml).Elements())
            {
                AttachmentExtensionInfo item = new AttachmentExtensionInfo();
                item.FillFromXml(node);
                list.Add(item);
            }
        }

        /// <summary>
        /// A document whose root holds each item's XML, in the list's order.
        /// </summary>
        public static XmlDocument ToXml(List<AttachmentExtensionInfo> list)
        {
            XElement root = new XElement("Extensions");
            foreach (AttachmentExtensionInfo item in list)
                root.Add(item.ToXml());
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(root.ToString(SaveOptions.DisableFormatting));
            return doc;
        }
    }
}

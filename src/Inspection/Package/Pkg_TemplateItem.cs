using System.Xml;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.Inspection.Package
{
    /// <summary>
    /// A global item of a package, keyed by ItemId.
    /// </summary>
    public class Pkg_TemplateItem : InspectPackageBase
    {
        public string ItemId { get; set; }

        public override void ToXml(XmlNode parentnode)
        {
            base.ToXml(parentnode);

            AppendChild(parentnode, "ItemId", this.ItemId);
        }

        public override void FromXml(XmlNode parentnode)
        {
            base.FromXml(parentnode);

            this.ItemId = ReadString(parentnode, "ItemId");
        }
    }

    /// <summary>
    /// A row of the created packages list.
    /// </summary>
    public class InspectPackageItem : DTO
    {
    }
}

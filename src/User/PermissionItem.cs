/*
 * Carries one permission row, made up of an ID, a display name and an allowed flag, through the
 * DTO base class's XML serialization, writing and reading the same three subnodes.
 */
using System.Xml.Linq;

namespace Zenlanix.Fleet.Services.User
{
    public class PermissionItem : Zenlanix.Standard.DTO
    {
        public int ID { get; set; }

        public string DisplayName { get; set; }

        public bool IsAllowed { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            ID = ReadSubnode(node, "ID", 0);
            DisplayName = ReadSubnode(node, "DisplayName", string.Empty);
            // IsAllowed is written as 1 or 0. On read, any positive number counts as allowed, and
            // 0 or a negative value means denied.
            IsAllowed = ReadSubnode(node, "IsAllowed", 0) > 0;
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteInteger(node, "ID", this.ID);
            WriteString(node, "DisplayName", this.DisplayName);
            WriteInteger(node, "IsAllowed", this.IsAllowed ? 1 : 0);
        }
    }
}

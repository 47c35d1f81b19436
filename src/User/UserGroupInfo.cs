/*
 * Serializes a user group's ID, Name and Notes as XML subnodes through the DTO base class. Only
 * Notes is Base64-wrapped, encoded on write and decoded on read.
 */
using System.Xml.Linq;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.User
{
    public class UserGroupInfo : DTO
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string Notes { get; set; }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "ID", this.ID);
            WriteString(node, "Name", this.Name);
            // OnXmlDeserialize reverses this encoding, so changing one side alone breaks the round
            // trip for Notes.
            WriteString(node, "Notes", ToBase64String( this.Notes));
        }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            this.ID = ReadSubnode(node, "ID", string.Empty);
            this.Name = ReadSubnode(node, "Name", string.Empty);
            this.Notes = FromBase64String(ReadSubnode(node, "Notes", string.Empty) );
        }
    }
}

/*
 * Holds one email recipient's user id, name, address and contact type, each in its own XML subnode
 * and read with an empty default when absent. FormTemplateInfo keeps a list of these under its EL
 * element, one child element per recipient.
 */
using System;
using System.Xml.Linq;

namespace Zenlanix.Fleet.Services.Inspection
{
    public class UserEmailInfo : Zenlanix.Standard.DTO
    {
        public String UserIID { get; set; }
        public String UserName { get; set; }
        public String Email { get; set; }
        public String ContactType { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            UserIID = ReadSubnode(node, "A", String.Empty);
            UserName = ReadSubnode(node, "B", String.Empty);
            Email = ReadSubnode(node, "C", String.Empty);
            ContactType = ReadSubnode(node, "D", String.Empty);
        }
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            WriteString(node, "A", UserIID);
            WriteString(node, "B", UserName);
            WriteString(node, "C", Email);
            WriteString(node, "D", ContactType);
        }
    }
}

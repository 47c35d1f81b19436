/*
 * Holds one named integer report parameter with a current value, a default value and notes,
 * written to and read from XML sub-nodes through the DTO hooks. Notes is Base64-encoded on write
 * and decoded on read through the base class helpers.
 */
using Zenlanix.Standard;
using System.Xml.Linq;

namespace Zenlanix.Fleet.Services.SystemOption
{
    public class ReportParamInfo : DTO
    {
        public string Name { get; set; }

        public int Value { get; set; }

        public int DefaultValue { get; set; }

        public string Notes { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            this.Name = ReadSubnode(node, "Name", string.Empty);
            // A missing Value or DefaultValue node reads as 0 through the int overload of
            // ReadSubnode.
            this.Value = ReadSubnode(node, "Value", 0);
            this.DefaultValue =  ReadSubnode(node, "DefaultValue", 0);
            this.Notes = FromBase64String(ReadSubnode(node, "Notes", string.Empty));
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            WriteString(node, "Name", this.Name);
            // Both values are written with int.ToString and read back by the int overload of
            // ReadSubnode.
            WriteString(node, "Value", this.Value.ToString());
            WriteString(node, "DefaultValue", this.DefaultValue.ToString());
            WriteString(node, "Notes", ToBase64String(this.Notes));
        }
    }
}

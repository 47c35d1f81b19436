/*
 * Holds one named harsh-driving parameter with a current value, a default value and notes, written
 * to and read from XML sub-nodes through the DTO hooks. Both numbers are written with the
 * invariant culture and read back through the typed ReadSubnode overload. Notes is Base64-encoded
 * on write and decoded on read through the base class helpers, so both directions must use the
 * matching pair.
 */
using Zenlanix.Standard;
using System.Xml.Linq;
using System.Globalization;

namespace Zenlanix.Fleet.Services.SystemOption
{
    public class HarshDrivingParamInfo : DTO
    {
        public string Name { get; set; }

        public double Value { get; set; }

        public double DefaultValue { get; set; }

        public string Notes { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            this.Name = ReadSubnode(node, "Name", string.Empty);
            // A missing Value or DefaultValue node reads as 0.0 through the double overload of
            // ReadSubnode.
            this.Value = ReadSubnode(node, "Value", 0.0);
            this.DefaultValue = ReadSubnode(node, "DefaultValue", 0.0);
            // Notes is stored Base64-encoded and decoded here with the counterpart of the
            // ToBase64String call in OnXmlSerialize.
            this.Notes = FromBase64String(ReadSubnode(node, "Notes", string.Empty));
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            WriteString(node, "Name", this.Name);
            // Written with the invariant culture's ToString, the format ReadSubnode parses.
            WriteString(node, "Value", this.Value.ToString(CultureInfo.InvariantCulture));
            WriteString(node, "DefaultValue", this.DefaultValue.ToString(CultureInfo.InvariantCulture));
            WriteString(node, "Notes", ToBase64String(this.Notes));
        }
    }
}

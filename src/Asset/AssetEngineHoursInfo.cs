/*
 * Adds engine hours, a corrected value and a primary flag to the shared asset attribute fields.
 * They are written and read as XML subnodes after the base class handles its own part.
 */
using Zenlanix.Standard;
using System.Xml.Linq;
using System.Globalization;

namespace Zenlanix.Fleet.Services.Asset
{
    public class AssetEngineHoursInfo : AssetAttributeInfoBase
    {
        public double Hours { get; set; }
        public double Corrected { get; set; }
        public bool IsPrimary { get; set; }
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            Hours = ReadSubnode(node, "Hours", 0.0);
            Corrected = ReadSubnode(node, "Corrected", 0.0);
            // The flag is written as 1 or 0; on read, any positive number counts as primary.
            IsPrimary = ReadSubnode(node, "IsPrimary", 0) > 0;
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            // Uses the invariant culture's ToString, the number format ReadSubnode parses.
            WriteString(node, "Hours", Hours.ToString(CultureInfo.InvariantCulture));
            WriteString(node, "Corrected", Corrected.ToString(CultureInfo.InvariantCulture));
            WriteInteger(node, "IsPrimary", IsPrimary ? 1 : 0);
        }
    }
}

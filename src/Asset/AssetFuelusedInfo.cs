/*
 * Adds a fuel amount, a percentage, a unit of measure and a primary flag to the shared asset
 * attribute fields. They are mapped to and from XML subnodes after the base class handles its own
 * part.
 */
using Zenlanix.Standard;
using System.Xml.Linq;
using System.Globalization;

namespace Zenlanix.Fleet.Services.Asset
{
    public class AssetFuelusedInfo : AssetAttributeInfoBase
    {
        public double Amount { get; set; }
        public double Percent { get; set; }
        public string UOM { get; set; }
        public bool IsPrimary { get; set; }
        /// <summary>
        /// Returns "0" for a zero percentage and otherwise the number followed by " %", formatted
        /// with the current culture; for example, 12.5 gives "12.5 %" where '.' is the decimal
        /// separator.
        /// </summary>
        public string PercentText
        {
            get
            {
                if (Percent == 0)
                    return "0";
                else
                    return Percent.ToString() + " %";
            }
        }
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            this.UOM = ReadSubnode(node, "UOM", string.Empty);
            this.Amount = ReadSubnode(node, "Amount", 0.0);
            this.Percent = ReadSubnode(node, "Percent", 0.0);
            // Any positive stored value counts as primary; OnXmlSerialize writes 1 or 0.
            IsPrimary = ReadSubnode(node, "IsPrimary", 0) > 0;
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "UOM",this.UOM );
            // Numbers use the invariant culture's ToString, the number format ReadSubnode parses.
            WriteString(node, "Amount", this.Amount.ToString(CultureInfo.InvariantCulture));
            WriteString(node, "Percent", this.Percent.ToString(CultureInfo.InvariantCulture));
            WriteInteger(node, "IsPrimary", IsPrimary ? 1 : 0);
        }
    }
}

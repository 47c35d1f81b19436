/*
 * Adds an odometer reading, its corrected value, its unit and a primary flag to the asset
 * attribute XML. The base class is called first in both directions.
 */
namespace Zenlanix.Fleet.Services.Asset
{
  using Zenlanix.Standard;
  using System.Xml.Linq;
  using System.Globalization;

  public class AssetOdometerInfo : AssetAttributeInfoBase
  {
    public string UOM { get; set; }
    public double Odometer { get; set; }
    public double Corrected { get; set; }
    public bool IsPrimary { get; set; }

    protected override void OnXmlDeserialize(XElement node)
    {
      base.OnXmlDeserialize(node);
      this.UOM = ReadSubnode(node, "UOM", string.Empty);
      this.Odometer = ReadSubnode(node, "Odometer", 0d);
      this.Corrected = ReadSubnode(node, "Corrected", 0d);
      this.IsPrimary = ReadSubnode(node, "IsPrimary", 0) > 0;
    }

    protected override void OnXmlSerialize(XElement node)
    {
      base.OnXmlSerialize(node);
      WriteString(node, "UOM", this.UOM);
      WriteString(node, "Odometer", this.Odometer.ToString(CultureInfo.InvariantCulture));
      WriteString(node, "Corrected", this.Corrected.ToString(CultureInfo.InvariantCulture));
      // IsPrimary is written as 1 or 0, and on reading any value above zero counts as true, so a
      // stored 2 also loads as primary.
      WriteInteger(node, "IsPrimary", this.IsPrimary ? 1 : 0);
    }
  }
}

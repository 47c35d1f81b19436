/*
 * Stores one manual odometer adjustment in XML under short element names. The ids, timestamps and
 * reading are packed into a single comma-separated "I" element, with unit, notes and user name in
 * "U", "N" and "M". OnXmlDeserialize splits "I" and reads the seven values back by the same
 * positions.
 */
namespace Zenlanix.Fleet.Services.Asset
{
  using Zenlanix.Standard;
  using System;
  using System.Xml.Linq;
  using System.Globalization;

  public class AssetOdometerAdjustInfo : DTO
  {
    public long LogId { get; set; }
    public long AssetId { get; set; }
    public DateTime AdjustmentTime { get; set; }
    public DateTime OdometerTime { get; set; }
    public DateTime AdjustmentLocalTime { get; set; }
    public DateTime OdometerLocalTime{ get; set; }
    public double Odometer { get; set; }
    public string UOM { get; set; }
    public string Notes { get; set; }
    public string UserName { get; set; }

    protected override void OnXmlSerialize(XElement node)
    {
      base.OnXmlSerialize(node);
      // Timestamps are written as raw Ticks, so they come back exact but with
      // DateTimeKind.Unspecified. The order here must match indexes 0 to 6 in OnXmlDeserialize.
      WriteString(node, "I", string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3},{4},{5},{6}", this.LogId, this.AssetId, this.AdjustmentTime.Ticks, this.OdometerTime.Ticks, this.AdjustmentLocalTime.Ticks, this.OdometerLocalTime.Ticks, this.Odometer));
      WriteString(node, "U", this.UOM);
      // Notes go through ToBase64String and come back through FromBase64String, so the two calls
      // must stay paired.
      WriteString(node, "N", ToBase64String(this.Notes));
      WriteString(node, "M", this.UserName);
    }

    protected override void OnXmlDeserialize(XElement node)
    {
      base.OnXmlDeserialize(node);
      // If "I" yields the empty fallback, the split gives one empty entry, and Convert.ToInt64 on
      // it throws before any field is set.
      string[] ss = ReadSubnode(node, "I", string.Empty).Split(',');
      this.LogId = Convert.ToInt64(ss[0]);
      this.AssetId = Convert.ToInt64(ss[1]);
      this.AdjustmentTime = new DateTime(Convert.ToInt64(ss[2]));
      this.OdometerTime = new DateTime(Convert.ToInt64(ss[3]));
      this.AdjustmentLocalTime = new DateTime(Convert.ToInt64(ss[4]));
      this.OdometerLocalTime = new DateTime(Convert.ToInt64(ss[5]));
      // The reading is formatted with the invariant culture, so its decimal separator is never a
      // comma and the value stays whole in ss[6].
      this.Odometer = Convert.ToDouble(ss[6], CultureInfo.InvariantCulture);
      this.UOM = ReadSubnode(node, "U", string.Empty);
      this.Notes = FromBase64String(ReadSubnode(node, "N", string.Empty));
      this.UserName = ReadSubnode(node, "M", string.Empty);
    }
  }
}

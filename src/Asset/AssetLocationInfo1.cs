/*
 * Carries a compact asset position as one line of text. ToString writes the id, name, latitude and
 * longitude separated by 'ª'. LoadText splits on that character and reads the four values back by
 * position, in the order they were written.
 */
namespace Zenlanix.Fleet.Services.Asset
{
  using System;
  using System.Text;
  using Zenlanix.Standard;

  public class AssetLocationInfo1 : TextableDTO
  {
    private const char SPLIT = 'ª';

    public long AssetId { get; set; }
    public string AssetName { get; set; }
    public double Latitude { get; set; }
    public double Longitude { get; set; }

    public override void LoadText(string txt)
    {
      var parts = txt.Split(SPLIT);
      this.AssetId = ParseInt64(parts[0]);
      this.AssetName = parts[1];
      this.Latitude = ParseDouble(parts[2]);
      this.Longitude = ParseDouble(parts[3]);
    }

    public override void ToString(StringBuilder sb)
    {
      Append(sb, AssetId);
      Append(sb, SPLIT, AssetName);
      Append(sb, SPLIT, Latitude);
      Append(sb, SPLIT, Longitude);
    }
  }
}

/*
 * Holds one on/off time pair as two 'ª'-separated fields. Either time may be null, and ToString
 * always writes the separator, so LoadText finds both fields.
 */
namespace Zenlanix.Fleet.Services.Asset
{
  using Zenlanix.Standard;
  using System;
  using System.Text;

  public class AssetOnOffEvent : TextableDTO
  {
    private const char SPLIT_CHAR = 'ª';

    public DateTime? On { get; set; }
    public DateTime? Off { get; set; }

    public override void LoadText(string txt)
    {
      var ss = txt.Split(SPLIT_CHAR);
      this.On = ParseDateTime(ss[0]);
      this.Off = ParseDateTime(ss[1]);
    }

    public override void ToString(StringBuilder sb)
    {
      Append(sb, this.On);
      Append(sb, SPLIT_CHAR, this.Off);
    }
  }
}

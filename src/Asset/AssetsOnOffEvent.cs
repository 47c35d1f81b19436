/*
 * Groups all on/off events of one asset. The asset id and the events are separated by '¬', and the
 * events are joined with '«'; neither is the 'ª' used inside each event, so the nested text splits
 * cleanly.
 */
namespace Zenlanix.Fleet.Services.Asset
{
  using Zenlanix.Standard;
  using System;
  using System.Collections.Generic;
  using System.Text;

  public class AssetsOnOffEvent : TextableDTO
  {
    private const char SPLIT_CHAR = '¬';
    private const char COL_CHAR = '«';

    public long AssetId { get; set; }
    public List<AssetOnOffEvent> Events { get; private set; }

    public AssetsOnOffEvent()
    {
      this.Events = new List<AssetOnOffEvent>();
    }

    public override void LoadText(string txt)
    {
      var ss = txt.Split(SPLIT_CHAR);
      this.AssetId = ParseInt64(ss[0]);
      // A blank events field means no events; ToString writes an empty field for an empty list, so
      // this round-trips. Loaded events are added to the existing list without clearing it.
      if (!string.IsNullOrWhiteSpace(ss[1]))
      {
        foreach (var s in ss[1].Split(COL_CHAR))
        {
          var v = new AssetOnOffEvent();
          v.LoadText(s);
          this.Events.Add(v);
        }
      }
    }

    public override void ToString(StringBuilder sb)
    {
      Append(sb, this.AssetId);
      if (this.Events.Count == 0)
        Append(sb, SPLIT_CHAR, string.Empty);
      else
      {
        var sb1 = new StringBuilder();
        foreach (var ev in this.Events)
        {
          if (sb1.Length > 0)
            sb1.Append(COL_CHAR);
          sb1.Append(ev.ToString());
        }
        Append(sb, SPLIT_CHAR, sb1.ToString());
      }
    }
  }
}

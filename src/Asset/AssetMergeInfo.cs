/*
 * Records a merge of one asset into another as 'ª'-separated text: who merged it, when, whether it
 * completed, and notes. LoadText reads nine fields by position, in the order ToString writes them.
 * The from and to assets are nested as their own text in the last two fields.
 */
namespace Zenlanix.Fleet.Services.Asset
{
  using System;
  using Zenlanix.Standard;

  public class AssetMergeInfo : TextableDTO
  {
    private const char SPLITCHAR = 'ª';

    public long ID { get; set; }
    public DateTime MergeOn { get; set; }
    public string MergeBy { get; set; }
    public string MergeByName { get; set; }
    public bool Completed { get; set; }
    public DateTime CompletedOn { get; set; }
    public string Notes { get; set; }
    public AssetBasicInfo FromAsset { get; set; }
    public AssetBasicInfo ToAsset { get; set; }

    public override void LoadText(string txt)
    {
      var ss = txt.Split(SPLITCHAR);
      this.ID = ParseInt64(ss[0]);
      // If ParseDateTime yields no date, MergeOn is left at DateTime.MinValue instead of failing.
      this.MergeOn = ParseDateTime(ss[1]).HasValue ? ParseDateTime(ss[1]).Value : DateTime.MinValue;
      this.MergeBy = ss[2];
      this.MergeByName = ss[3];
      this.Completed = ParseInt32(ss[4]) == 1;
      this.CompletedOn = ParseDateTime(ss[5]).HasValue ? ParseDateTime(ss[5]).Value : DateTime.MinValue;
      this.Notes = ss[6];

      // An empty or blank field leaves FromAsset null; ToString writes an empty field for a null
      // asset, so null survives a round trip.
      if (!string.IsNullOrWhiteSpace(ss[7]))
      {
        this.FromAsset = new AssetBasicInfo();
        this.FromAsset.LoadText(ss[7]);
      }
      
      if (!string.IsNullOrWhiteSpace(ss[8]))
      {
        this.ToAsset = new AssetBasicInfo();
        this.ToAsset.LoadText(ss[8]);
      }
    }

    public override void ToString(System.Text.StringBuilder sb)
    {
      Append(sb, this.ID);
      Append(sb, SPLITCHAR, this.MergeOn);
      Append(sb, SPLITCHAR, this.MergeBy);
      Append(sb, SPLITCHAR, this.MergeByName);
      // Completed is stored as "1" or "0"; LoadText treats only 1 as true.
      Append(sb, SPLITCHAR, (this.Completed ? "1" : "0"));
      Append(sb, SPLITCHAR, this.CompletedOn);
      Append(sb, SPLITCHAR, this.Notes);

      Append(sb, SPLITCHAR, this.FromAsset == null ? string.Empty : this.FromAsset.ToString());
      Append(sb, SPLITCHAR, this.ToAsset == null ? string.Empty : this.ToAsset.ToString());
    }
  }
}

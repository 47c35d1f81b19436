namespace Zenlanix.Fleet.Services.Asset
{
  using Zenlanix.Standard;
  using System;
  using System.Collections.Generic;
  using System.Text;
  
  /// <summary>
  /// Location event for one asset, exchanged as 22 fields joined by 'ª' in a fixed order. LoadText
  /// and ToString must keep that same order.
  /// </summary>
  public class AssetLocationInfo : TextableDTO
  {
    public AssetLocationInfo()
    {
      // The list is created here and its setter is private, so LoadText adds to this list rather
      // than replacing it.
      SmartWitnessVideoUrl = new List<KeyValuePair<string, string>>();
    }

    private const char SPLIT = 'ª';
    private const char KV_SPLITCHAR = '«';

    public const string CALAMP = "Calamp";
    public const string CALAMP_VBUS = "VBUS";
    public const string CALAMP_GPS = "GPS";
    public const string CALAMP_ACCU = "Accu";

    /// <summary>
    /// Asset Event log ID (or negative if from asset config).
    /// </summary>
    public long LogId { get; set; } = -1;

    /// <summary>
    /// Asset ID.
    /// </summary>
    public long AssetID { get; set; }

    /// <summary>
    /// Location timestamp.
    /// </summary>
    public DateTime AsofTime { get; set; }

    /// <summary>
    /// Data source (e.g. CalAmp, Pedigree).
    /// </summary>
    public string DataSource { get; set; }

    /// <summary>
    /// Data source sub-source (e.g. VBUS, Accumulation for CalAmp).
    /// </summary>
    public string SubSource { get; set; }

    /// <summary>
    /// Data source user friendly name (e.g. CalAmp - VBUS, CalAmp - GPS).
    /// </summary>
    public virtual string DataSourceName
    {
      get
      {
        // A record with neither a source nor a sub-source gets an empty name instead of going to
        // the display-text lookup.
        if (string.IsNullOrWhiteSpace(this.DataSource) && string.IsNullOrWhiteSpace(this.SubSource))
          return string.Empty;

        // The CalAmp names are built here. A blank sub-source, "GPS" and "Accu" all show as
        // "Calamp - GPS", and the comparisons ignore case.
        if (string.Compare(this.DataSource, CALAMP, true) == 0)
        {
          if (string.Compare(this.SubSource, CALAMP_VBUS, true) == 0)
            return "Calamp - VBUS";
          else if (string.IsNullOrWhiteSpace(this.SubSource) || string.Compare(this.SubSource, CALAMP_GPS, true) == 0 || string.Compare(this.SubSource, CALAMP_ACCU, true) == 0)
            return "Calamp - GPS";
          else
            return "Calamp - " + this.SubSource;
        }
        else
        {
          return Zenlanix.Fleet.Services.Device.DataSourceName.GetDisplayText(this.DataSource, this.SubSource);
        }
      }
    }

    /// <summary>
    /// Event latitude.
    /// </summary>
    public double Latitude { get; set; }

    /// <summary>
    /// Event longitude.
    /// </summary>
    public double Longitude { get; set; }

    /// <summary>
    /// Heading.
    /// </summary>
    public int Heading { get; set; }

    /// <summary>
    /// Event type.
    /// </summary>
    public string EventType { get; set; }

    /// <summary>
    /// Move status.
    /// </summary>
    public AssetMoveStatus MoveStatus { get; set; }

    /// <summary>
    /// Asset speed
    /// </summary>
    public double Speed { get; set; }

    /// <summary>
    /// Speed units of measure.
    /// </summary>
    public string SpeedUnits { get; set; }

    /// <summary>
    /// Posted speed limit.
    /// </summary>
    public double PostedSpeedLimit { get; set; }

    /// <summary>
    /// Speed limit units of measure.
    /// </summary>
    public string SpeedLimitUnits { get; set; }

    /// <summary>
    /// Closest street address.
    /// </summary>
    public string Street { get; set; }

    /// <summary>
    /// Driver behavior: hard driving (braking, acceleration)
    /// </summary>
    public HarshDrivingEvents HarshDringEvent { get; set; }

    /// <summary>
    /// Driver behavior: speeding
    /// </summary>
    public SpeedingBehaviors SpeedingBehavior { get; set; }

    /// <summary>
    /// Driver behavior: seat belt use
    /// </summary>
    public SeatBeltStatus SeatBelt { get; set; }

    /// <summary>
    /// Driver behavior: insight.
    /// </summary>
    public DriverInsights DriverInsight { get; set; }

    /// <summary>
    /// Duration.
    /// </summary>
    public double Duration { get; set; }

    /// <summary>
    /// Acceleration magnitude.
    /// </summary>
    public double AccelerationMagnitude { get; set; }

    /// <summary>
    /// Location timestamp in the asset's local time.
    /// </summary>
    public DateTime AsofTimeLocal { get; set; }

    public bool IsPrimary { get; set; }

    /// <summary>
    /// The three source checks ignore case, so "calamp" and "CALAMP" both count as CalAmp.
    /// </summary>
    public bool IsCalamp => (string.Compare(this.DataSource, CALAMP, true) == 0);

    public bool IsPedigree => (string.Compare(this.DataSource, "Pedigree", true) == 0);

    public bool IsSmartWitness => (string.Compare(this.DataSource, "SmartWitness", true) == 0);

    public List<KeyValuePair<string, string>> SmartWitnessVideoUrl { get; private set; }

    public override void LoadText(string txt)
    {
      // The text is expected to hold at least 22 fields. A shorter string throws
      // IndexOutOfRangeException at the first index it lacks.
      var parts = txt.Split(SPLIT);
      this.LogId = ParseInt64(parts[0]);
      this.AssetID = ParseInt64(parts[1]);
      // Both timestamps are read with .Value, so an empty or unparsable time throws instead of
      // giving a default.
      this.AsofTime = ParseDateTime(parts[2]).Value;
      this.AsofTimeLocal = ParseDateTime(parts[3]).Value;
      this.DataSource = parts[4];
      this.SubSource = parts[5];
      this.Latitude = ParseDouble(parts[6]);
      this.Longitude = ParseDouble(parts[7]);
      this.Heading = ParseInt32(parts[8]);
      this.EventType = parts[9];
      this.MoveStatus = (AssetMoveStatus)ParseInt32(parts[10]);
      this.Speed = ParseDouble(parts[11]);
      this.SpeedUnits = parts[12];
      this.PostedSpeedLimit = ParseDouble(parts[13]);
      this.SpeedLimitUnits = parts[14];
      this.Street = parts[15];
      this.HarshDringEvent = (HarshDrivingEvents)ParseInt32(parts[16]);
      this.SpeedingBehavior = (SpeedingBehaviors)ParseInt32(parts[17]);
      this.SeatBelt = (SeatBeltStatus)ParseInt32(parts[18]);
      this.DriverInsight = (DriverInsights)ParseInt32(parts[19]);
      // Only "1" marks the primary record. Any other number reads as false.
      this.IsPrimary = (ParseInt32(parts[20]) == 1);
      // The list is only added to, so loading twice into one instance repeats the URLs.
      if (!string.IsNullOrWhiteSpace(parts[21]))
        FillKeyValues(parts[21], this.SmartWitnessVideoUrl);
    }

    public override void ToString(StringBuilder sb)
    {
      Append(sb, this.LogId);
      Append(sb, SPLIT, this.AssetID);
      Append(sb, SPLIT, this.AsofTime);
      Append(sb, SPLIT, this.AsofTimeLocal);
      Append(sb, SPLIT, this.DataSource);
      Append(sb, SPLIT, this.SubSource);
      Append(sb, SPLIT, this.Latitude);
      Append(sb, SPLIT, this.Longitude);
      Append(sb, SPLIT, this.Heading);
      Append(sb, SPLIT, this.EventType);
      Append(sb, SPLIT, (int)this.MoveStatus);
      Append(sb, SPLIT, this.Speed);
      Append(sb, SPLIT, this.SpeedUnits);
      Append(sb, SPLIT, this.PostedSpeedLimit);
      Append(sb, SPLIT, this.SpeedLimitUnits);
      Append(sb, SPLIT, this.Street);
      Append(sb, SPLIT, (int)this.HarshDringEvent);
      Append(sb, SPLIT, (int)this.SpeedingBehavior);
      Append(sb, SPLIT, (int)this.SeatBelt);
      Append(sb, SPLIT, (int)this.DriverInsight);
      Append(sb, SPLIT, (this.IsPrimary ? "1" : "0"));
      // The URL pairs go last as one field. Keys and values must not contain 'ª' or '«', or the
      // field splitting breaks on reload.
      Append(sb, SPLIT, KeyValuesToString(this.SmartWitnessVideoUrl));
    }

    /// <summary>
    /// Joins pairs as "key=value" separated by '«'. For example, two pairs give "a=1«b=2", and an
    /// empty list gives an empty string.
    /// </summary>
    private static string KeyValuesToString(List<KeyValuePair<string, string>> items)
    {
      var sb = new StringBuilder();
      foreach (KeyValuePair<string, string> pair in items)
      {
        if (sb.Length > 0)
          sb.Append(KV_SPLITCHAR);
        sb.Append(string.Format("{0}={1}", pair.Key, pair.Value));
      }
      return sb.ToString();
    }

    private static void FillKeyValues(string s, List<KeyValuePair<string, string>> items)
    {
      var parts = s.Split(KV_SPLITCHAR);
      foreach (string part in parts)
      {
        // Each piece is split at its first '=', so a value may contain '='. A piece with no '='
        // makes IndexOf return -1 and Substring throw.
        int i = part.IndexOf('=');
        string key = part.Substring(0, i);
        string value = part.Substring(i + 1);
        items.Add(new KeyValuePair<string, string>(key, value));
      }
    }
  }
}

/*
 * Maps one completed maintenance record of an asset to and from XML child elements. OnXmlSerialize
 * writes each property as a named element after the base class writes its own, and
 * OnXmlDeserialize reads the same names back. The nullable readings (hours, odometer, alert hours
 * and alert odometer) are written only when set and read only when present, so an unset value
 * round-trips as a missing element.
 */
namespace Zenlanix.Fleet.Services.Asset
{
  using Zenlanix.Standard;
  using System;
  using System.Xml.Linq;
  using System.Globalization;

  public class AssetMaintenanceRecordInfo : DTO
  {
    public string ID { get; set; }
    public long AssetID { get; set; }
    public double? Hours { get; set; }
    public double? Odometer { get; set; }
    public string OdometerUom { get; set; }
    public DateTime CompetedTime { get; set; }
    public DateTime CompetedLocalTime { get; set; }
    public string AlertType { get; set; }
    public double? AlertHours { get; set; }
    public double? AlertOdometer { get; set; }
    public DateTime AlertTime { get; set; }
    public string CompletedByUserIID { get; set; }
    public string CompletedByUserName { get; set; }
    public string PMPlanName { get; set; }

    protected override void OnXmlDeserialize(XElement node)
    {
      base.OnXmlDeserialize(node);
      this.ID = ReadSubnode(node, "ID", string.Empty);
      // With "0" as the fallback, a missing AssetID loads as 0; text that is not a whole number
      // makes Convert.ToInt64 throw.
      this.AssetID = Convert.ToInt64(ReadSubnode(node, "AssetID", "0"));
      var xHours = node.Element("Hours");
      if (xHours != null)
        this.Hours = Convert.ToDouble(xHours.Value, CultureInfo.InvariantCulture);
      var xOdoemter = node.Element("Odometer");
      if (xOdoemter != null)
        this.Odometer = Convert.ToDouble(xOdoemter.Value, CultureInfo.InvariantCulture);
      this.OdometerUom = ReadSubnode(node, "OdometerUom", string.Empty);
      // DateTime.MinValue is the fallback for this time; the local completion time and AlertTime
      // use the same.
      this.CompetedTime = ReadSubnode(node, "CompetedTime", DateTime.MinValue);
      this.CompetedLocalTime = ReadSubnode(node, "CompetedLocalTime", DateTime.MinValue);
      this.AlertType = ReadSubnode(node, "AlertType", string.Empty);
      var xAlertHours = node.Element("AlertHours");
      if (xAlertHours != null)
        this.AlertHours = Convert.ToDouble(xAlertHours.Value, CultureInfo.InvariantCulture);
      var xAlertOdometer = node.Element("AlertOdometer");
      if (xAlertOdometer != null)
        this.AlertOdometer = Convert.ToDouble(xAlertOdometer.Value, CultureInfo.InvariantCulture);
      this.AlertTime = ReadSubnode(node, "AlertTime", DateTime.MinValue);
      this.CompletedByUserIID = ReadSubnode(node, "CompletedByUserIID", string.Empty);
      this.CompletedByUserName = ReadSubnode(node, "CompletedByUserName", string.Empty);
      this.PMPlanName = ReadSubnode(node, "PMPlanName", string.Empty);
    }

    protected override void OnXmlSerialize(XElement node)
    {
      base.OnXmlSerialize(node);
      WriteString(node, "ID", this.ID);
      WriteString(node, "AssetID", this.AssetID.ToString());
      // Skipping the element when Hours is null is what lets the reader leave Hours null; an empty
      // element would make the reader throw instead.
      if (this.Hours.HasValue)
        WriteString(node, "Hours", this.Hours.Value.ToString(CultureInfo.InvariantCulture));
      if (this.Odometer.HasValue)
        WriteString(node, "Odometer", this.Odometer.Value.ToString(CultureInfo.InvariantCulture));
      WriteString(node, "OdometerUom", this.OdometerUom);
      WriteDateTime(node, "CompetedTime", this.CompetedTime);
      WriteDateTime(node, "CompetedLocalTime", this.CompetedLocalTime);
      WriteString(node, "AlertType", this.AlertType);
      if (this.AlertHours.HasValue)
        WriteString(node, "AlertHours", this.AlertHours.Value.ToString(CultureInfo.InvariantCulture));
      if (this.AlertOdometer.HasValue)
        WriteString(node, "AlertOdometer", this.AlertOdometer.Value.ToString(CultureInfo.InvariantCulture));
      WriteDateTime(node, "AlertTime", this.AlertTime);
      WriteString(node, "CompletedByUserIID", this.CompletedByUserIID);
      WriteString(node, "CompletedByUserName", this.CompletedByUserName);
      WriteString(node, "PMPlanName", this.PMPlanName);
    }
  }
}

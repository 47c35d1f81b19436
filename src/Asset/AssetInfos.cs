/*
 * Carries fleet asset data between layers: a base record for timestamped per-asset attributes with
 * an XML form, a comparer that orders those records by time, a basic asset record that round-trips
 * through one delimited text line, and a current-state record of optional readings stored as XML
 * subnodes. The attribute base packs its ids and both timestamps into one comma-separated subnode
 * as tick counts. AssetBasicInfo writes its fields in a fixed positional order that LoadText reads
 * back by index, so those two methods must change together. AssetCurrentStateInfo writes only the
 * readings that have values and reads back whichever element names it finds.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Linq;
using System.Xml.Linq;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.Asset {
    /// <summary>
    /// Defines basic asset data
    /// </summary>
    public abstract class AssetAttributeInfoBase : DTO, IComparable<AssetAttributeInfoBase> {
        /// <summary>
        /// CALAMP, CALAMP_VBUS and PEDIGREE are the values the Is... properties below compare
        /// against, ignoring case.
        /// </summary>
        public const string FITRACKER = "FITRACKER";
        public const string CALAMP = "Calamp";
        public const string CALAMP_VBUS = "VBUS";
        public const string CALAMP_ACCU = "Accu";
        public const string CALAMP_GPS = "GPS";
        public const string ACCUMULATOR = "Accumulator";
        public const string PEDIGREE = "Pedigree";
        public const string SMARTWITNESS = "SmartWitness";

        /// <summary>
        /// Stays -1 until it is set or read back from XML.
        /// </summary>
        public long LogId { get; set; } = -1;
        public Int64 AssetID { get; set; }
        public DateTime AsofTime { get; set; }
        public DateTime AsofTimeLocal { get; set; }
        public string DataSource { get; set; }
        public string SubSource { get; set; }

      
        /// <summary>
        /// String.Compare with ignoreCase true treats "calamp" and "CALAMP" alike. A null
        /// DataSource compares as less than any string, so the result is false rather than an
        /// exception.
        /// </summary>
        public Boolean IsCalamp => String.Compare(this.DataSource, AssetAttributeInfoBase.CALAMP, true) == 0;
        public Boolean IsPedigree => String.Compare(this.DataSource, AssetAttributeInfoBase.PEDIGREE, true) == 0;
        /// <summary>
        /// Both parts must match. For example, DataSource "calamp" with SubSource "vbus" gives
        /// true, while DataSource "Calamp" with SubSource "GPS" gives false.
        /// </summary>
        public Boolean IsVBUS => (String.Compare(this.DataSource, AssetAttributeInfoBase.CALAMP, true) == 0 && String.Compare(this.SubSource, AssetAttributeInfoBase.CALAMP_VBUS, true) == 0);
        /// <summary>
        /// The null check is needed because StartsWith on a null DataSource would throw. Any value
        /// with the prefix counts, such as "aemp" or "AEMP2".
        /// </summary>
        public Boolean IsAEMP => (this.DataSource == null) ? false : this.DataSource.StartsWith("AEMP", StringComparison.OrdinalIgnoreCase);
        /// <summary>
        /// The display text depends on both DataSource and SubSource. Subclasses can override it.
        /// </summary>
        public virtual string DataSourceName { get => Device.DataSourceName.GetDisplayText(this.DataSource, this.SubSource); }

        /// <summary>
        /// Orders by AssetID only, so two records for the same asset compare equal whatever their
        /// times.
        /// </summary>
        public int CompareTo(AssetAttributeInfoBase other) {
            return this.AssetID.CompareTo(other.AssetID);
        }

        protected override void OnXmlDeserialize(XElement node) {
            base.OnXmlDeserialize(node);

            // The "A" subnode must hold LogId, AssetID, AsofTime ticks and AsofTimeLocal ticks, in
            // that order, as OnXmlSerialize writes them. If the node is missing, the split yields
            // a single empty element, and Convert.ToInt64 on that empty string throws a
            // FormatException.
            String[] a = DTO.ReadSubnode(node, "A", string.Empty).Split(',');
            this.LogId = Convert.ToInt64(a[0]);
            this.AssetID = Convert.ToInt64(a[1]);
            // A DateTime built from ticks has Kind Unspecified, so UTC or local meaning is not
            // kept. A value of 0 ticks gives DateTime.MinValue.
            this.AsofTime = new DateTime(Convert.ToInt64(a[2]));
            this.AsofTimeLocal = new DateTime(Convert.ToInt64(a[3]));
            this.DataSource = DTO.ReadSubnode(node, "DS", string.Empty);
            this.SubSource = DTO.ReadSubnode(node, "SS", string.Empty);
        }

        protected override void OnXmlSerialize(XElement node) {
            base.OnXmlSerialize(node);
            // Produces text such as "-1,42,<ticks>,<ticks>". The order must match the indexes
            // OnXmlDeserialize reads.
            DTO.WriteString(node, "A", $"{this.LogId},{this.AssetID},{this.AsofTime.Ticks},{this.AsofTimeLocal.Ticks}");
            DTO.WriteString(node, "DS", this.DataSource);
            DTO.WriteString(node, "SS", this.SubSource);
        }
    }

    /// <summary>
    /// Gives a chronological order by AsofTime, as an alternative to the AssetID order of
    /// CompareTo.
    /// </summary>
    public class AssetAttributeAsofTimeComparer : IComparer<AssetAttributeInfoBase> {
        /// <summary>
        /// Compares by recording time
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int Compare(AssetAttributeInfoBase x, AssetAttributeInfoBase y) {
            return x.AsofTime.CompareTo(y.AsofTime);
        }
    }

    /// <summary>
    /// Defines basic asset data
    /// </summary>
    public class AssetBasicInfo : TextableDTO, IComparable<AssetBasicInfo> {
        /// <summary>
        /// Field separator for the text form. A field value that contains this character would
        /// shift every later field when read back.
        /// </summary>
        private const Char SPLITCHAR = '¯';
        /// <summary>
        /// Public nullable fields rather than properties. A null value is written and parsed back
        /// through the TextableDTO helpers.
        /// </summary>
        public Double? EngineHours;
        public Double? Odometer;

        public Int64 ID { get; set; }
        public string Name { get; set; }
        public string Name2 { get; set; }
        public string VIN { get; set; }
        public Int32 MakeID { get; set; }
        public Int32 TypeID { get; set; }
        public Int32 ModelID { get; set; }

        public string MakeName { get; set; }
        public string ModelName { get; set; }
        public string TypeName { get; set; }

        public String ContractorID { get; set; } = String.Empty;
        public String DealerID { get; set; } = String.Empty;

        public Int32 MakeYear { get; set; }

        public Boolean OnRoad { get; set; }

        public Boolean Hide { get; set; }

        public Boolean TelematicsEnabled { get; set; }

        public String CalampDeviceAirID { get; set; }

        public DateTime? EngineHoursDate { get; set; }

        public bool Attachment { get; set; }

        public AssetShareStatus ShareStatus { get; set; }

        public DateTime? AddedTime { get; set; }
        public DateTime? AddedLocalTime { get; set; }

        public string OdometerUOM { get; set; }
        public DateTime? OdometerDate { get; set; }

        public string Description { get; set; }
        public string AcquisitionType { get; set; }
        public string PMPlans { get; set; }
        public string AssetGroups { get; set; }
        public string AssetGroupIds { get; set; }
        public string Jobsites { get; set; }

        public AssetCustomStatus CustomStatus { get; set; }

        public bool Preloaded { get; set; }

        /// <summary>
        /// Falls back in this order: Name2, then Name, then VIN, then ID if it is positive, else an
        /// empty string. For example, a Name2 of only spaces with Name "Dozer 5" returns "Dozer 5".
        /// </summary>
        public String DisplayName {
            get {
                if (!String.IsNullOrWhiteSpace(this.Name2)) return this.Name2;
                if (!String.IsNullOrWhiteSpace(this.Name)) return this.Name;
                if (!String.IsNullOrWhiteSpace(this.VIN)) return this.VIN;
                if (this.ID > 0) return this.ID.ToString();
                return "";
            }
        }

        /// <summary>
        /// Orders by ID alone.
        /// </summary>
        public int CompareTo(AssetBasicInfo other) {
            return this.ID.CompareTo(other.ID);
        }

        public override void LoadText(string txt) {
            // Fields 0 to 22 are required, and fewer than 23 parts throws an
            // IndexOutOfRangeException. Note that ModelID sits at index 5 and TypeID at index 6,
            // which matches ToString but not the order the properties are declared in.
            var l = txt.Split(AssetBasicInfo.SPLITCHAR);
            this.ID = ParseInt64(l[0]);
            this.Name = l[1];
            this.Name2 = l[2];
            this.VIN = l[3];
            this.MakeID = ParseInt32(l[4]);
            this.ModelID = ParseInt32(l[5]);
            this.TypeID = ParseInt32(l[6]);
            this.MakeName = l[7];
            this.ModelName = l[8];
            this.TypeName = l[9];
            this.ContractorID = l[10];
            this.DealerID = l[11];
            this.MakeYear = ParseInt32(l[12]);
            // Only the exact text "1" sets a flag; any other text leaves it false.
            this.OnRoad = (l[13] == "1");
            this.Hide = (l[14] == "1");
            this.TelematicsEnabled = (l[15] == "1");
            this.CalampDeviceAirID = l[16];
            this.EngineHours = ParseNullableDouble(l[17]);
            this.EngineHoursDate = ParseDateTime(l[18]);
            this.Attachment = (l[19] == "1");
            // Reads the numeric enum value that ToString writes and casts it back.
            this.ShareStatus = (AssetShareStatus)Convert.ToInt32(l[20]);
            this.AddedTime = ParseDateTime(l[21]);
            this.AddedLocalTime = ParseDateTime(l[22]);
            // Fields 23 to 30 form one block. Once a line has more than 23 parts, all eight must
            // be present.
            if (l.Length > 23) {
                this.Odometer = ParseNullableDouble(l[23]);
                this.OdometerUOM = l[24];
                this.OdometerDate = ParseDateTime(l[25]);
                this.Description = l[26];
                this.AcquisitionType = l[27];
                this.PMPlans = l[28];
                this.AssetGroups = l[29];
                this.Jobsites = l[30];
            }
            // Each trailing field is checked on its own, so a shorter line leaves CustomStatus,
            // Preloaded and AssetGroupIds at their defaults.
            if (l.Length > 31) this.CustomStatus = (AssetCustomStatus)ParseInt32(l[31]);
            // Any positive integer reads as true, while ToString writes only "1" or "0".
            if (l.Length > 32) this.Preloaded = (ParseInt32(l[32]) > 0);
            if (l.Length > 33) this.AssetGroupIds = l[33];
        }

        /// <summary>
        /// Writes ID with no leading separator and each later field prefixed by SPLITCHAR, giving
        /// 34 fields at indexes 0 to 33. This is the exact layout LoadText expects.
        /// </summary>
        public override void ToString(StringBuilder sb) {
            TextableDTO.Append(sb, this.ID);
            TextableDTO.Append(sb, SPLITCHAR, this.Name);
            TextableDTO.Append(sb, SPLITCHAR, this.Name2);
            TextableDTO.Append(sb, SPLITCHAR, this.VIN);
            TextableDTO.Append(sb, SPLITCHAR, this.MakeID);
            TextableDTO.Append(sb, SPLITCHAR, this.ModelID);
            TextableDTO.Append(sb, SPLITCHAR, this.TypeID);
            TextableDTO.Append(sb, SPLITCHAR, this.MakeName);
            TextableDTO.Append(sb, SPLITCHAR, this.ModelName);
            TextableDTO.Append(sb, SPLITCHAR, this.TypeName);
            TextableDTO.Append(sb, SPLITCHAR, this.ContractorID);
            TextableDTO.Append(sb, SPLITCHAR, this.DealerID);
            TextableDTO.Append(sb, SPLITCHAR, this.MakeYear);
            TextableDTO.Append(sb, SPLITCHAR, this.OnRoad ? "1" : "0");
            TextableDTO.Append(sb, SPLITCHAR, this.Hide ? "1" : "0");
            TextableDTO.Append(sb, SPLITCHAR, this.TelematicsEnabled ? "1" : "0");
            TextableDTO.Append(sb, SPLITCHAR, this.CalampDeviceAirID);
            TextableDTO.Append(sb, SPLITCHAR, this.EngineHours);
            TextableDTO.Append(sb, SPLITCHAR, this.EngineHoursDate);
            TextableDTO.Append(sb, SPLITCHAR, this.Attachment ? "1" : "0");
            TextableDTO.Append(sb, SPLITCHAR, (Int32)this.ShareStatus);
            TextableDTO.Append(sb, SPLITCHAR, this.AddedTime);
            TextableDTO.Append(sb, SPLITCHAR, this.AddedLocalTime);
            // Odometer lands at index 23 and starts the optional block that LoadText guards with a
            // length check.
            TextableDTO.Append(sb, SPLITCHAR, this.Odometer);
            TextableDTO.Append(sb, SPLITCHAR, this.OdometerUOM);
            TextableDTO.Append(sb, SPLITCHAR, this.OdometerDate);
            TextableDTO.Append(sb, SPLITCHAR, this.Description);
            TextableDTO.Append(sb, SPLITCHAR, this.AcquisitionType);
            TextableDTO.Append(sb, SPLITCHAR, this.PMPlans);
            TextableDTO.Append(sb, SPLITCHAR, this.AssetGroups);
            TextableDTO.Append(sb, SPLITCHAR, this.Jobsites);
            TextableDTO.Append(sb, SPLITCHAR, (Int32)this.CustomStatus);
            TextableDTO.Append(sb, SPLITCHAR, this.Preloaded ? "1" : "0");
            // AssetGroupIds is written last, at index 33, apart from AssetGroups, so that it
            // matches the last guarded read in LoadText.
            TextableDTO.Append(sb, SPLITCHAR, this.AssetGroupIds);
        }
    }

    /// <summary>
    /// Holds the latest readings for an asset. Every numeric and date value is nullable, and a null
    /// means the reading is absent.
    /// </summary>
    public class AssetCurrentStateInfo : DTO {
        #region Values

        /// <summary>
        /// Uses the invariant culture, so 1234.5 is written as "1234.5" even where the current
        /// culture uses a decimal comma. A null value writes no node at all.
        /// </summary>
        private static void WriteValue(XElement node, String nodename, double? val) {
            if (val.HasValue) DTO.WriteString(node, nodename, val.Value.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Stores the date as a tick count, which OnXmlDeserialize turns back into a DateTime of
        /// Kind Unspecified.
        /// </summary>
        private static void WriteValue(XElement node, String nodename, DateTime? val) {
            if (val.HasValue) DTO.WriteString(node, nodename, val.Value.Ticks.ToString());
        }

        public double? EngineHours { get; set; }

        public DateTime? EngineHoursDate { get; set; }

        public double? Odometer { get; set; }
        public String OdometerUnits { get; set; }

        public DateTime? OdometerDate { get; set; }

        public DateTime? LocationDate { get; set; }

        public double? Latitude { get; set; }

        public double? Longitude { get; set; }
        public String Street { get; set; }

        public double? Speed { get; set; }
        public String SpeedUnits { get; set; }

        public double? PostedSpeedLimit { get; set; }
        public String SpeedLimitUnits { get; set; }
        #endregion

        protected override void OnXmlDeserialize(XElement node) {
            base.OnXmlDeserialize(node);
            // Matches each child element by name, so the order of the elements does not matter.
            // Unknown names are ignored, a repeated name keeps its last value, and an absent name
            // leaves its property null.
            foreach (XElement e in node.Elements()) {
                string key = e.Name.ToString();

                // Parses with the same invariant culture WriteValue used, so the decimal separator
                // written is the one read back.
                if (DTO.IsEqual(key, "EngineHours")) this.EngineHours = Double.Parse(e.Value, CultureInfo.InvariantCulture);
                else if (DTO.IsEqual(key, "EngineHoursDate")) this.EngineHoursDate = new DateTime(Convert.ToInt64(e.Value));
                else if (DTO.IsEqual(key, "Odometer")) this.Odometer = Double.Parse(e.Value, CultureInfo.InvariantCulture);
                else if (DTO.IsEqual(key, "OdometerDate")) this.OdometerDate = new DateTime(Convert.ToInt64(e.Value));
                else if (DTO.IsEqual(key, "LocationDate")) this.LocationDate = new DateTime(Convert.ToInt64(e.Value));
                else if (DTO.IsEqual(key, "OdometerUnits")) this.OdometerUnits = e.Value;
                else if (DTO.IsEqual(key, "Latitude")) this.Latitude = Double.Parse(e.Value, CultureInfo.InvariantCulture);
                else if (DTO.IsEqual(key, "Longitude")) this.Longitude = Double.Parse(e.Value, CultureInfo.InvariantCulture);
                else if (DTO.IsEqual(key, "Street")) this.Street = e.Value;
                else if (DTO.IsEqual(key, "Speed")) this.Speed = Double.Parse(e.Value, CultureInfo.InvariantCulture);
                else if (DTO.IsEqual(key, "PostedSpeedLimit")) this.PostedSpeedLimit = Double.Parse(e.Value, CultureInfo.InvariantCulture);
                else if (DTO.IsEqual(key, "SpeedUnits")) this.SpeedUnits = e.Value;
                else if (DTO.IsEqual(key, "SpeedLimitUnits")) this.SpeedLimitUnits = e.Value;
            }
        }

        /// <summary>
        /// The order of the writes here need not match OnXmlDeserialize, since the reader looks up
        /// each element by its name.
        /// </summary>
        protected override void OnXmlSerialize(XElement node) {
            base.OnXmlSerialize(node);
            WriteValue(node, "EngineHours", this.EngineHours);
            WriteValue(node, "EngineHoursDate", this.EngineHoursDate);
            WriteValue(node, "Odometer", this.Odometer);
            WriteValue(node, "OdometerDate", this.OdometerDate);
            DTO.WriteString(node, "OdometerUnits", this.OdometerUnits);
            WriteValue(node, "LocationDate", this.LocationDate);
            WriteValue(node, "Latitude", this.Latitude);
            WriteValue(node, "Longitude", this.Longitude);
            DTO.WriteString(node, "Street", this.Street);
            WriteValue(node, "Speed", this.Speed);
            WriteValue(node, "PostedSpeedLimit", this.PostedSpeedLimit);
            DTO.WriteString(node, "SpeedUnits", this.SpeedUnits);
            DTO.WriteString(node, "SpeedLimitUnits", this.SpeedLimitUnits);
        }
    }
}

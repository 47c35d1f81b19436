/*
 * Carries asset summaries between client and server in two compact encodings. AssetItemNearJobSite
 * uses the DTO XML hooks. It packs three scalar values into one comma-joined subnode and writes
 * each string to its own subnode. DispatchAssetInfo writes itself as one delimited string with
 * fields separated by Latin-1 characters, and it nests AssetScheduleInfo records and other
 * DispatchAssetInfo objects inside that string by changing the field separator at each nesting
 * level. Every LoadText reads its fields by position, so each one must stay in step with the
 * matching ToString.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.JobSite {
    /// <summary>
    /// Reads and writes eight XML subnodes named A to H. A holds AssetId, DistanceFromSite and
    /// Suggested together, and each of the others holds one string.
    /// </summary>
    public class AssetItemNearJobSite : DTO {
        #region gen properties

        public long AssetId {get; set; }
        public string VIN {get; set; }
        public string AssetName {get; set; }
        public string AssetName2 {get; set; }
        public string MakeName {get; set; }
        public string ModelName {get; set; }
        public string TypeName {get; set; }
        public double DistanceFromSite {get; set; }
        public string DistanceUnits{ get; set;} 
        public bool Suggested { get; set; }

        #endregion

        #region overridden

        protected override void OnXmlDeserialize(XElement node) {
            base.OnXmlDeserialize(node);
            // Subnode A is expected to hold the three comma-joined parts written by
            // OnXmlSerialize. For example, "42,3.5,1" gives AssetId 42, DistanceFromSite 3.5 and
            // Suggested true. The string subnodes are read with an empty-string default.
            string[] sa = ReadSubnode(node, "A",string.Empty).Split(new[] { ',' });

            AssetId = Convert.ToInt64(sa[0]);
            // Parsed with the invariant culture to match the writer, so "3.5" still reads as 3.5
            // on a machine whose culture uses a decimal comma.
            DistanceFromSite = Convert.ToDouble(sa[1], CultureInfo.InvariantCulture);
            // Only the exact text "1" means true; "0", "true" or anything else reads as false.
            Suggested = (sa[2] == "1");

            VIN = ReadSubnode(node, "B",string.Empty);
            AssetName = ReadSubnode(node, "C",string.Empty);
            AssetName2 = ReadSubnode(node, "D",string.Empty);
            MakeName = ReadSubnode(node, "E",string.Empty);
            ModelName = ReadSubnode(node, "F",string.Empty);
            TypeName = ReadSubnode(node, "G",string.Empty);
            DistanceUnits = ReadSubnode(node,"H",string.Empty);
        }
        /// <summary>
        /// Writes the same eight subnodes that OnXmlDeserialize reads, after whatever the base
        /// class writes.
        /// </summary>
        protected override void OnXmlSerialize(XElement node) {
            base.OnXmlSerialize(node);

            // Order here must match the reads in OnXmlDeserialize. The distance is formatted with
            // the invariant culture, so its decimal separator never adds a comma-separated field.
            WriteString(node, "A", 
                string.Format(CultureInfo.InvariantCulture, "{0},{1},{2}",
                    AssetId, DistanceFromSite,Suggested ? 1 : 0));
            WriteString(node, "B", VIN);
            WriteString(node, "C", AssetName);
            WriteString(node, "D", AssetName2);
            WriteString(node, "E", MakeName);
            WriteString(node, "F", ModelName);
            WriteString(node, "G", TypeName);
            WriteString(node, "H", DistanceUnits);
        }

        #endregion
    }

    /// <summary>
    /// The summary of machine for dispatcher to select.
    /// </summary>
    public class DispatchAssetInfo : TextableDTO {

        /// <summary>
        /// The properties below are fields 0 to 10 of the text form, in declaration order. The
        /// exception is TypeId, which is written as field 12, after the schedules.
        /// </summary>
        public long AssetId { get; set; }
        public string AssetName { get; set; }
        public string MakeName { get; set; }
        public string ModelName { get; set; }
        public long TypeId { get; set; }
        public string TypeName { get; set; }
        public string AssetGroups { get; set; }
        public string AquisitionType { get; set; }
        public double? EngineHours { get; set; }

        public string CurrentJobSite { get; set; }
        public double? DistanceToDestJobSite { get; set; }
        public string DistanceUnit { get; set; }

        /// <summary>
        /// Written as field 11. Each schedule is prefixed with SCHE_ITEMS_SPLIT, and its own fields
        /// are separated by SCHE_FIELDS_SPLIT. LoadText only appends to this list, so loading into
        /// an instance that already has schedules adds to them.
        /// </summary>
        public List<AssetScheduleInfo> Schedules{ get ; } = new List<AssetScheduleInfo>();
        
        /// <summary>
        /// Field 13. When this is null, the field is written from an empty StringBuilder, and on
        /// load a blank field leaves this null.
        /// </summary>
        public DispatchAssetInfo AttachedToAsset { get; set; }
        /// <summary>
        /// Field 14. Each attached asset is prefixed with SCHE_ITEMS_SPLIT, the same character that
        /// prefixes schedules, which is why loading goes through SplitAssets.
        /// </summary>
        public List<DispatchAssetInfo> AttachedAssets { get; } = new List<DispatchAssetInfo>();




        #region customize serializer
        /// <summary>
        /// Field separator for a top-level DispatchAssetInfo.
        /// </summary>
        const char SPLITCHAR = '\x00AA'; //ª
        /// <summary>
        /// Prefixes each schedule and each attached asset inside a list field, at every nesting
        /// level.
        /// </summary>
        const char SCHE_ITEMS_SPLIT = '\x00AB'; //«
        /// <summary>
        /// Separates the fields of one AssetScheduleInfo. It is the same character that
        /// AssetScheduleInfo uses as its default split char.
        /// </summary>
        const char SCHE_FIELDS_SPLIT = '\x00AC'; //¬

        /// <summary>
        /// Field separator for assets nested one level down, held in AttachedToAsset and
        /// AttachedAssets of a top-level asset.
        /// </summary>
        const char SCHE_FIELDS_SUB = '\x00AF'; //¯
        /// <summary>
        /// Field separator that the splitchar overloads of LoadText and ToString pass to the assets
        /// attached below them.
        /// </summary>
        const char SCHE_FIELDS_SUB1 = '\x00B0'; //°

        /// <summary>
        /// Parses the top-level form written by ToString(StringBuilder). The text is split on
        /// SPLITCHAR into positional fields 0 to 14, and nested assets go to the splitchar overload
        /// with SCHE_FIELDS_SUB. Text with fewer fields throws IndexOutOfRangeException when a
        /// missing index is read.
        /// </summary>
        public override void LoadText(string txt) {
            string[] sa = txt.Split(new[] { SPLITCHAR });
            AssetId = TextableDTO.ParseInt64(sa[0]);
            AssetName = sa[1];
            MakeName = sa[2];
            ModelName = sa[3];
            TypeName = sa[4];
            AssetGroups = sa[5];
            AquisitionType = sa[6];
            EngineHours = TextableDTO.ParseNullableDouble(sa[7]);
            CurrentJobSite = sa[8];
            DistanceToDestJobSite = TextableDTO.ParseNullableDouble(sa[9]);
            DistanceUnit = sa[10];
            if (!string.IsNullOrWhiteSpace(sa[11])) {
                // Field 11 starts with SCHE_ITEMS_SPLIT because ToString prefixes every schedule.
                // The split therefore yields an empty first item, which the blank check skips.
                foreach (var item in sa[11].Split(new[] { SCHE_ITEMS_SPLIT })) {
                    if (!string.IsNullOrWhiteSpace(item)) {
                        AssetScheduleInfo s = new AssetScheduleInfo();
                        s.LoadText(item, SCHE_FIELDS_SPLIT);
                        Schedules.Add(s);
                    }
                }
            }
            TypeId = TextableDTO.ParseInt64(sa[12]);

            // The attached-to asset was written with SCHE_FIELDS_SUB, so it is read back with that
            // same separator.
            if (!string.IsNullOrWhiteSpace(sa[13])) {
                AttachedToAsset = new DispatchAssetInfo();
                AttachedToAsset.LoadText(sa[13], SCHE_FIELDS_SUB);
            }
            if (!string.IsNullOrWhiteSpace(sa[14])) {
                // A plain split would cut each nested asset apart wherever its own schedules or
                // attached assets begin, because they also start with SCHE_ITEMS_SPLIT.
                foreach (var item in SplitAssets(sa[14], SCHE_FIELDS_SUB)) {
                    if (!string.IsNullOrWhiteSpace(item)) {
                        DispatchAssetInfo a = new DispatchAssetInfo();
                        a.LoadText(item, SCHE_FIELDS_SUB);
                        AttachedAssets.Add(a);
                    }
                }
            }
        }
        /// <summary>
        /// Same layout as the top-level LoadText, but fields are split on the given splitchar and
        /// any assets nested in this one are read with SCHE_FIELDS_SUB1.
        /// </summary>
        public void LoadText(string txt, char splitchar) {
            string[] sa = txt.Split(new[] { splitchar });
            AssetId = TextableDTO.ParseInt64(sa[0]);
            AssetName = sa[1];
            MakeName = sa[2];
            ModelName = sa[3];
            TypeName = sa[4];
            AssetGroups = sa[5];
            AquisitionType = sa[6];
            EngineHours = TextableDTO.ParseNullableDouble(sa[7]);
            CurrentJobSite = sa[8];
            DistanceToDestJobSite = TextableDTO.ParseNullableDouble(sa[9]);
            DistanceUnit = sa[10];
            if (!string.IsNullOrWhiteSpace(sa[11])) {
                foreach (var item in sa[11].Split(new[] { SCHE_ITEMS_SPLIT })) {
                    if (!string.IsNullOrWhiteSpace(item)) {
                        AssetScheduleInfo s = new AssetScheduleInfo();
                        s.LoadText(item, SCHE_FIELDS_SPLIT);
                        Schedules.Add(s);
                    }
                }
            }
            TypeId = TextableDTO.ParseInt64(sa[12]);

            if (!string.IsNullOrWhiteSpace(sa[13])) {
                AttachedToAsset = new DispatchAssetInfo();
                AttachedToAsset.LoadText(sa[13], SCHE_FIELDS_SUB1);
            }
            if (!string.IsNullOrWhiteSpace(sa[14])) {
                foreach (var item in SplitAssets(sa[14], SCHE_FIELDS_SUB1)) {
                    if (!string.IsNullOrWhiteSpace(item)) {
                        DispatchAssetInfo a = new DispatchAssetInfo();
                        a.LoadText(item, SCHE_FIELDS_SUB1);
                        AttachedAssets.Add(a);
                    }
                }
            }
        }

        /// <summary>
        /// Splits the attached assets at SCHE_ITEMS_SPLIT. An asset's own schedules and attached
        /// assets are opened with it too, so a part that lacks the asset's first 11 fields and their
        /// closing splitchar is joined back onto the asset before it.
        /// </summary>
        static List<string> SplitAssets(string txt, char splitchar) {
            var items = new List<string>();
            foreach (var part in txt.Split(new[] { SCHE_ITEMS_SPLIT })) {
                // Example with splitchar ¯ and one asset that has one schedule:
                // "«7¯a¯…¯km¯«s¬…¬u¯12¯¯" splits into "", "7¯a¯…¯km¯" and "s¬…¬u¯12¯¯". The empty
                // part is added because the list is still empty. The second part splits into 12
                // pieces on ¯, so it starts a new item. The third gives only 4 pieces, so it is
                // joined back, which restores the asset's whole text.
                if (items.Count > 0 && part.Split(new[] { splitchar }).Length < 12) items[items.Count - 1] += SCHE_ITEMS_SPLIT + part;
                else items.Add(part);
            }
            return items;
        }

        /// <summary>
        /// Writes fields 0 to 10 joined by SPLITCHAR, then a SPLITCHAR that opens the schedules
        /// field, then TypeId, the attached-to asset and, after one more SPLITCHAR, the attached
        /// assets. The separators are written even when the lists are empty, so LoadText still
        /// finds every index.
        /// </summary>
        public override void ToString(System.Text.StringBuilder sb) {
            TextableDTO.Append(sb, AssetId);
            TextableDTO.Append(sb, SPLITCHAR, AssetName);
            TextableDTO.Append(sb, SPLITCHAR, MakeName);
            TextableDTO.Append(sb, SPLITCHAR, ModelName);
            TextableDTO.Append(sb, SPLITCHAR, TypeName);
            TextableDTO.Append(sb, SPLITCHAR, AssetGroups);
            TextableDTO.Append(sb, SPLITCHAR, AquisitionType);
            TextableDTO.Append(sb, SPLITCHAR, EngineHours);
            TextableDTO.Append(sb, SPLITCHAR, CurrentJobSite);
            TextableDTO.Append(sb, SPLITCHAR, DistanceToDestJobSite);
            TextableDTO.Append(sb, SPLITCHAR, DistanceUnit);
            // Opens field 11. Schedules follow directly, each with its own prefix, so an asset
            // without schedules leaves this field empty.
            sb.Append(SPLITCHAR);
            //child
            if (this.Schedules.Count > 0) {
                foreach (var item in Schedules) {
                    sb.Append(SCHE_ITEMS_SPLIT);
                    item.ToString(sb, SCHE_FIELDS_SPLIT);
                }
            }
            TextableDTO.Append(sb, SPLITCHAR, TypeId);

            // Built in a separate builder so that a null attached-to asset still produces an empty
            // field 13.
            var ata = new System.Text.StringBuilder();
            if (AttachedToAsset != null) AttachedToAsset.ToString(ata, SCHE_FIELDS_SUB);
            TextableDTO.Append(sb, SPLITCHAR, ata.ToString());
            // Opens field 14. Attached assets follow directly, each prefixed with SCHE_ITEMS_SPLIT
            // and written with SCHE_FIELDS_SUB.
            sb.Append(SPLITCHAR);

            if(this.AttachedAssets.Count > 0){
                foreach (var item in AttachedAssets) {
                    sb.Append(SCHE_ITEMS_SPLIT);
                    item.ToString(sb, SCHE_FIELDS_SUB);
                }
            }
        }
        /// <summary>
        /// Nested counterpart of the top-level ToString and mirror of LoadText(string, char). It
        /// puts splitchar between fields and writes the assets nested inside this one with
        /// SCHE_FIELDS_SUB1.
        /// </summary>
        public void ToString(System.Text.StringBuilder sb, char splitchar) {
            TextableDTO.Append(sb, AssetId);
            TextableDTO.Append(sb, splitchar, AssetName);
            TextableDTO.Append(sb, splitchar, MakeName);
            TextableDTO.Append(sb, splitchar, ModelName);
            TextableDTO.Append(sb, splitchar, TypeName);
            TextableDTO.Append(sb, splitchar, AssetGroups);
            TextableDTO.Append(sb, splitchar, AquisitionType);
            TextableDTO.Append(sb, splitchar, EngineHours);
            TextableDTO.Append(sb, splitchar, CurrentJobSite);
            TextableDTO.Append(sb, splitchar, DistanceToDestJobSite);
            TextableDTO.Append(sb, splitchar, DistanceUnit);
            sb.Append(splitchar);
            //child
            if (this.Schedules.Count > 0) {
                foreach (var item in Schedules) {
                    sb.Append(SCHE_ITEMS_SPLIT);
                    item.ToString(sb, SCHE_FIELDS_SPLIT);
                }
            }
            TextableDTO.Append(sb, splitchar, TypeId);

            var ata = new System.Text.StringBuilder();
            if (AttachedToAsset != null) AttachedToAsset.ToString(ata, SCHE_FIELDS_SUB1);
            TextableDTO.Append(sb, splitchar, ata.ToString());
            sb.Append(splitchar);

            if (this.AttachedAssets.Count > 0) {
                foreach (var item in AttachedAssets) {
                    sb.Append(SCHE_ITEMS_SPLIT);
                    item.ToString(sb, SCHE_FIELDS_SUB1);
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// One scheduled dispatch of an asset, written as nine fields separated by the given char.
    /// DispatchAssetInfo passes SCHE_FIELDS_SPLIT, which is the same character as DefaultSplitChar.
    /// </summary>
    public class AssetScheduleInfo : CustomizeTextableDTO {
        #region generic properties
        public long DispatchId { get; set; }
        public long JobSiteId { get; set; }
        public string JobSiteName { get; set; }
        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }
        public string Color { get; set; }
        public bool Completed { get; set; }
        public string PointOfContact { get; set; }
        public string Creator { get; set; }
        #endregion
        
        #region overrided
        const char SPLITCHAR = '\x00AC';  //¬
        protected override char DefaultSplitChar {
            get { return SPLITCHAR; }
        }
        public override void LoadText(string s, char splitchar) {
            string[] sa = s.Split(new[] { splitchar });
            DispatchId = TextableDTO.ParseInt64(sa[0]);
            JobSiteId = TextableDTO.ParseInt64(sa[1]);
            JobSiteName = sa[2];
            // Both dates are required, because .Value is taken from ParseDateTime's result without
            // a null check.
            BeginDate = TextableDTO.ParseDateTime(sa[3]).Value;
            EndDate = TextableDTO.ParseDateTime(sa[4]).Value;
            Color = sa[5];
            // Completed round-trips as "1" or "0", and any other number reads as false.
            Completed = TextableDTO.ParseInt32(sa[6]) == 1;
            PointOfContact = sa[7];
            Creator = sa[8];
        }
        /// <summary>
        /// Writes no leading separator; DispatchAssetInfo adds the SCHE_ITEMS_SPLIT prefix before
        /// calling this.
        /// </summary>
        public override void ToString(System.Text.StringBuilder sb, char splitchar) {
            TextableDTO.Append(sb, DispatchId);
            TextableDTO.Append(sb, splitchar, JobSiteId);
            TextableDTO.Append(sb, splitchar, JobSiteName);
            TextableDTO.Append(sb, splitchar, BeginDate);
            TextableDTO.Append(sb, splitchar, EndDate);
            TextableDTO.Append(sb, splitchar, Color);
            TextableDTO.Append(sb, splitchar, Completed ? "1" : "0");
            TextableDTO.Append(sb, splitchar, PointOfContact);
            TextableDTO.Append(sb, splitchar, Creator);

        }
        #endregion
    }
}

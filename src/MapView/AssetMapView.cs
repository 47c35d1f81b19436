/*
 * Defines the map view's asset and pin records, two comparers and a customer location. The asset
 * and pin classes serialize to a single line of text, with fields joined by the ª character at
 * fixed positions. LoadText reads by index in the same order ToString writes. Asset groups and job
 * sites are nested inside one field each as comma-separated lists. CustomerLocation uses XML
 * instead: it packs its id and coordinates into one subnode and base64-encodes its notes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Linq;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.MapView
{
    public class MapViewAssetItem : TextableDTO
    {
        #region Text serialization
        /// <summary>
        /// Field separator. A value containing this character would shift every later index on
        /// load.
        /// </summary>
        private const char SPLIT = 'ª';
        public override void LoadText(string txt)
        {
            // Expects ten fields in write order: id, VIN, name, make, model, type, on-road flag,
            // attachment flag, groups and job sites.
            string[] ss = txt.Split(SPLIT);

            this.Id = TextableDTO.ParseInt64(ss[0]);
            this.VIN = ss[1];
            this.Name = ss[2];
            this.MakeName = ss[3];
            this.ModelName = ss[4];
            this.TypeName = ss[5];
            this.OnRoad = ss[6] == "1";
            this.Attachment = ss[7] == "1";

            // An empty groups field means no groups. Without this check, splitting it would add
            // one empty string.
            if (!string.IsNullOrWhiteSpace(ss[8]))
            {
                this.AssetGroups.AddRange(ss[8].Split(','));
            }

            if (!string.IsNullOrWhiteSpace(ss[9]))
            {
                // Each job site id is parsed with Convert.ToInt64; for example, "12,40" adds 12
                // and 40.
                foreach (string p in ss[9].Split(','))
                {
                    this.JobSites.Add(Convert.ToInt64(p));
                }
            }
        }

        private const string COMMA_S = ",";
        public override void ToString(StringBuilder sb)
        {
            // Id is appended with no leading separator. Each later field is prefixed with ª.
            TextableDTO.Append(sb, this.Id);
            TextableDTO.Append(sb, SPLIT, this.VIN);
            TextableDTO.Append(sb, SPLIT, this.Name);
            TextableDTO.Append(sb, SPLIT, this.MakeName);
            TextableDTO.Append(sb, SPLIT, this.ModelName);
            TextableDTO.Append(sb, SPLIT, this.TypeName);
            TextableDTO.Append(sb, SPLIT, this.OnRoad ? "1" : "0");
            TextableDTO.Append(sb, SPLIT, this.Attachment ? "1" : "0");
            // Lists are joined with commas, the inverse of Split(',') in LoadText. An empty list
            // writes an empty field.
            TextableDTO.Append(sb, SPLIT, string.Join<string>(COMMA_S, this.AssetGroups));
            TextableDTO.Append(sb, SPLIT, string.Join<Int64>(COMMA_S, this.JobSites));
        }
        #endregion

        public Int64 Id { get; set; }
        public string VIN { get; set; }
        public string Name { get; set; }
        public string MakeName { get; set; }
        public string ModelName { get; set; }
        public string TypeName { get; set; }
        public bool OnRoad { get; set; }
        public bool Attachment { get; set; }
        public List<string> AssetGroups { get; private set; } = new List<string>();
        public List<Int64> JobSites { get; private set; } = new List<Int64>();
    }
    public class AssetMapViewPinItem : TextableDTO
    {
        #region Text based serialization
        private const char SPLITCHAR = 'ª';
        public override void LoadText(string s)
        {
            // Reads seven fields: id, latitude, longitude, icon URL, alert tips, priority and
            // alert types. AssetTypeId and DisplayName are not part of the text form.
            string[] ss = s.Split(SPLITCHAR);
            this.ID = TextableDTO.ParseInt64(ss[0]);
            this.Latitude = TextableDTO.ParseDouble(ss[1]);
            this.Longitude = TextableDTO.ParseDouble(ss[2]);
            this.IconUrl = ss[3];
            this.AlertTips = ss[4];
            this.Priority = TextableDTO.ParseInt32(ss[5]);
            this.ViewAlertTypes = ss[6];
        }
        public override void ToString(StringBuilder sb)
        {
            TextableDTO.Append(sb, this.ID);
            TextableDTO.Append(sb, SPLITCHAR, this.Latitude);
            TextableDTO.Append(sb, SPLITCHAR, this.Longitude);
            TextableDTO.Append(sb, SPLITCHAR, this.IconUrl);
            TextableDTO.Append(sb, SPLITCHAR, this.AlertTips);
            TextableDTO.Append(sb, SPLITCHAR, this.Priority);
            TextableDTO.Append(sb, SPLITCHAR, this.ViewAlertTypes);
        }
        #endregion

        public Int64 ID { get; set; }
        /// <summary>
        /// Priority used when no value is set.
        /// </summary>
        public int Priority { get; set; } = 1000;
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public string IconUrl { get; set; }
        public string AlertTips { get; set; }
        public string ViewAlertTypes { get; set; }
        public int AssetTypeId { get; set; }
        public string DisplayName { get; set; }
    }
    public class AssetMapViewPinItemIdComparer : IComparer<AssetMapViewPinItem>
    {
        public int Compare(AssetMapViewPinItem x, AssetMapViewPinItem y)
        {
            // Orders pins by numeric ID, ascending.
            return x.ID.CompareTo(y.ID);
        }
    }
    public class MapViewAssetItemComparer : IComparer<MapViewAssetItem>
    {
        public int Compare(MapViewAssetItem x, MapViewAssetItem y)
        {
            // Orders assets by Name using string.Compare's default culture-sensitive comparison. A
            // null name sorts before any string.
            return string.Compare(x.Name, y.Name);
        }
    }
    public class CustomerLocation : DTO
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public string Notes { get; set; }
        public string IconUrl { get; set; }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            // Id, latitude and longitude share subnode A as "id,lat,lon". OnXmlDeserialize splits
            // it by comma and reads those three positions.
            DTO.WriteString(node, "A", DTO.StringFormat("{0},{1},{2}", this.ID, this.Latitude, this.Longitude));
            DTO.WriteString(node, "B", this.Name);
            // Notes are base64-encoded so arbitrary text fits in the subnode. They are read back
            // with FromBase64String.
            DTO.WriteString(node, "C", DTO.ToBase64String(this.Notes));
            DTO.WriteString(node, "D", this.IconUrl);
        }
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            string[] ss = DTO.ReadSubnode(node, "A", string.Empty).Split(',');
            this.ID = DTO.ParseInt32(ss[0]);
            this.Latitude = DTO.ParseDouble(ss[1]);
            this.Longitude = DTO.ParseDouble(ss[2]);
            this.Name = DTO.ReadSubnode(node, "B", string.Empty);
            this.Notes = DTO.FromBase64String(DTO.ReadSubnode(node, "C", string.Empty));
            this.IconUrl = DTO.ReadSubnode(node, "D", string.Empty);
        }
    }
}

/*
 * Extends a fuel record with audit details: a log entry ID and time, who added and last updated
 * the record, and when, in both plain and _Local form. Each XML method calls the FuelRecord
 * version first. All fuel fields and these audit fields then sit side by side as subnodes of one
 * node, so their element names must not overlap.
 */
namespace Zenlanix.Fleet.Services.AssetHealth {
    using System;
    using System.Xml.Linq;
    /// <summary>
    /// Inherits every FuelRecord property, including IsComesFromAPI, so an audit item can be used
    /// wherever a FuelRecord is expected.
    /// </summary>
    public class FuelRecordAuditInfo : FuelRecord {
        public long LogID {
            get;
            set;
        }
        public DateTime LogTime {
            get;
            set;
        }
        public string AddedByName {
            get;
            set;
        }
        public string AddedBy {
            get;
            set;
        }
        public string LasetUpdatedBy {
            get;
            set;
        }
        public string LasetUpdatedByName {
            get;
            set;
        }
        public DateTime AddedOn {
            get;
            set;
        }
        public DateTime AddedOn_Local {
            get;
            set;
        }
        public DateTime LastUpdatedOn {
            get;
            set;
        }
        public DateTime LastUpdatedOn_Local {
            get;
            set;
        }
        protected override void OnXmlDeserialize(XElement node) {
            base.OnXmlDeserialize(node);
            // A missing log ID defaults to -1, matching the ID defaults in FuelRecord.
            this.LogID = Convert.ToInt64(Zenlanix.Standard.DTO.ReadSubnode(node, "LogID", "-1"));
            // Dates are rebuilt from tick counts, as in FuelRecord, so a missing node gives
            // DateTime.MinValue with DateTimeKind.Unspecified.
            this.LogTime = new DateTime(Convert.ToInt64(Zenlanix.Standard.DTO.ReadSubnode(node, "LogTime", "0")));
            this.AddedBy = Zenlanix.Standard.DTO.ReadSubnode(node, "AddedBy", string.Empty);
            this.AddedByName = Zenlanix.Standard.DTO.ReadSubnode(node, "AddedByName", string.Empty);
            this.LasetUpdatedBy = Zenlanix.Standard.DTO.ReadSubnode(node, "LasetUpdatedBy", string.Empty);
            this.LasetUpdatedByName = Zenlanix.Standard.DTO.ReadSubnode(node, "LasetUpdatedByName", string.Empty);
            this.AddedOn = new DateTime(Convert.ToInt64(Zenlanix.Standard.DTO.ReadSubnode(node, "AddedOn", "0")));
            this.LastUpdatedOn = new DateTime(Convert.ToInt64(Zenlanix.Standard.DTO.ReadSubnode(node, "LastUpdatedOn", "0")));
            this.AddedOn_Local = new DateTime(Convert.ToInt64(Zenlanix.Standard.DTO.ReadSubnode(node, "AddedOn_Local", "0")));
            this.LastUpdatedOn_Local = new DateTime(Convert.ToInt64(Zenlanix.Standard.DTO.ReadSubnode(node, "LastUpdatedOn_Local", "0")));
        }
        protected override void OnXmlSerialize(XElement node) {
            base.OnXmlSerialize(node);
            // Values are written in a different order than they are read. Each value is tied to
            // its reader only by the element name string, which must match on both sides.
            Zenlanix.Standard.DTO.WriteString(node, "LogID", this.LogID.ToString());
            Zenlanix.Standard.DTO.WriteString(node, "LogTime", this.LogTime.Ticks.ToString());
            Zenlanix.Standard.DTO.WriteString(node, "AddedByName", this.AddedByName);
            Zenlanix.Standard.DTO.WriteString(node, "LasetUpdatedByName", this.LasetUpdatedByName);
            Zenlanix.Standard.DTO.WriteString(node, "AddedBy", this.AddedBy);
            Zenlanix.Standard.DTO.WriteString(node, "LasetUpdatedBy", this.LasetUpdatedBy);
            // Writing Ticks keeps the exact value, which the new DateTime(ticks) calls in
            // OnXmlDeserialize restore.
            Zenlanix.Standard.DTO.WriteString(node, "AddedOn", this.AddedOn.Ticks.ToString());
            Zenlanix.Standard.DTO.WriteString(node, "LastUpdatedOn", this.LastUpdatedOn.Ticks.ToString());
            Zenlanix.Standard.DTO.WriteString(node, "AddedOn_Local", this.AddedOn_Local.Ticks.ToString());
            Zenlanix.Standard.DTO.WriteString(node, "LastUpdatedOn_Local", this.LastUpdatedOn_Local.Ticks.ToString());
        }
    }
}

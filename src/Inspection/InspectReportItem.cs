/*
 * Lightweight inspection report record that writes itself to XML as two subnodes: A, a comma list
 * of the id, the asset id and four tick counts, and B, the template name.
 */
using System;
using Zenlanix.Standard;
using System.Xml.Linq;

namespace Zenlanix.Fleet.Services.Inspection
{
    public class InspectReportItem : DTO
    {
        public string Id { get; set; }
        public Int64 AssetId { get; set; }
        public DateTime CommitTime { get; set; }
        public DateTime LastUpdatedTime { get; set; }
        public String TemplateName { get; set; }
        public DateTime? LocalCommitTime { get; set; }
        public DateTime? LocalLastUpdatedTime { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            // Shorter A values are accepted: with only three values, LastUpdatedTime falls back to
            // CommitTime, so "r1,7,500" gives both times 500 ticks.
            var values = ReadSubnode(node, "A", string.Empty).Split(',');
            Id = values[0];
            AssetId = ParseInt64(values[1]);
            CommitTime = new DateTime(ParseInt64(values[2]));
            LastUpdatedTime = CommitTime;
            if (values.Length > 3)
                LastUpdatedTime = new DateTime(ParseInt64(values[3]));
            if (values.Length > 4)
            {
                // Local times are written as 0 ticks when null, so only a positive count sets them
                // and anything else leaves them null.
                var tt = ParseInt64(values[4]);
                if (tt > 0)
                    LocalCommitTime = new DateTime(tt);
                var t2 = ParseInt64(values[5]);
                if (t2 > 0)
                    LocalLastUpdatedTime = new DateTime(t2);
            }
            TemplateName = ReadSubnode(node, "B", "");
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            // Always writes all six values, so output from this method reads back through the
            // longest branch of OnXmlDeserialize.
            WriteString(node, "A", StringFormat("{0},{1},{2},{3},{4},{5}",
                Id,
                AssetId,
                CommitTime.Ticks,
                LastUpdatedTime.Ticks,
                LocalCommitTime == null ? 0 : LocalCommitTime.Value.Ticks,
                LocalLastUpdatedTime == null ? 0 : LocalLastUpdatedTime.Value.Ticks));
            WriteString(node, "B", TemplateName == null ? string.Empty : TemplateName);
        }
    }
}

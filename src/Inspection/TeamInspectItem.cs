using System;
using Zenlanix.Standard;
using System.Xml.Linq;

namespace Zenlanix.Fleet.Services.Inspection
{
    public class TeamInspectItem : DTO
    {
        public string Id { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }

        public long TemplateId { get; set; }

        public string TemplateName { get; set; }

        public InspectReportStatus Status { get; set; }

        /// <summary>
        /// When first committed, view read only, 2nd time edit status 
        /// </summary>
        public DateTime CommitTime { get; set; }

        public DateTime CommitTimeLocal { get; set; }

        public string CommitedByUserIID { get; set; }

        public string CommitedByUserName { get; set; }

        public DateTime LastUpdatedTime { get; set; }

        public DateTime LastUpdatedTimeLocal { get; set; }

        public string LastUpdatedByUserIID { get; set; }

        public string LastUpdatedByUserName { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            // Fields 0 to 7 are required, and no stored value may contain a comma, or every later
            // position shifts.
            string[] ss = DTO.ReadSubnode(node, "A", string.Empty).Split(',');

            Id = ss[0];
            Latitude = DTO.ParseDouble(ss[1]);
            Longitude = DTO.ParseDouble(ss[2]);
            TemplateId = Convert.ToInt64(ss[3]);
            Status = (InspectReportStatus)Convert.ToInt32(ss[4]);
            // Times are stored as tick counts, so each one comes back with Kind Unspecified.
            CommitTime = new DateTime(Convert.ToInt64(ss[5]));
            CommitTimeLocal = new DateTime(Convert.ToInt64(ss[6]));
            CommitedByUserIID = ss[7];

            // Data with only eight fields leaves the last-update user and times at their defaults;
            // when more fields are present, all eleven are expected.
            if (ss.Length > 8)
            {
                LastUpdatedByUserIID = ss[8];
                LastUpdatedTime = new DateTime(Convert.ToInt64(ss[9]));
                LastUpdatedTimeLocal = new DateTime(Convert.ToInt64(ss[10]));
            }

            // sub items:
            TemplateName = DTO.ReadSubnode(node, "G", string.Empty);
            // User names are kept outside the packed A field, so names containing commas do not
            // disturb its positions.
            CommitedByUserName = DTO.ReadSubnode(node, "H", string.Empty);
            LastUpdatedByUserName = DTO.ReadSubnode(node, "I", string.Empty);
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            // Always writes eleven fields, so the last-update part is always included; an unset
            // time is written as 0 ticks, which reads back as DateTime.MinValue.
            DTO.WriteString(node, "A", DTO.StringFormat("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10}", Id, Latitude, Longitude, TemplateId, (int)Status, CommitTime.Ticks, CommitTimeLocal.Ticks, CommitedByUserIID, LastUpdatedByUserIID, LastUpdatedTime.Ticks, LastUpdatedTimeLocal.Ticks));
            DTO.WriteString(node, "G", TemplateName);
            DTO.WriteString(node, "H", CommitedByUserName);
            DTO.WriteString(node, "I", LastUpdatedByUserName);
        }
    }

    public class WorkOrderItem : XmlDTO
    {
        public long Id { get; set; }
        public long AssetId { get; set; }
        public string CustomerName { get; set; }
        public int StatusCode { get; set; }
        public string StatusName { get; set; }
        public string WorkOrderType { get; set; }
        public DateTime CreationTimeUTC { get; set; }

        public string WorkOrderNumber { get; set; }

        public string DisplayNumber
        {
            get
            {
                // Prefers a non-blank WorkOrderNumber and otherwise shows the numeric Id, e.g. Id
                // 42 with no number gives "42".
                if (!string.IsNullOrWhiteSpace(WorkOrderNumber))
                {
                    return WorkOrderNumber;
                }
                return Id.ToString();
            }
        }

        /// <summary>
        /// True only when StatusCode is exactly 100.
        /// </summary>
        public bool Completed { get { return this.StatusCode == 100; } }

        public override void FromXml(System.Xml.XmlNode parentnode)
        {
            // Child names are matched through IsEqual and unknown names are ignored; if a name
            // repeats, its last occurrence wins.
            foreach (System.Xml.XmlNode n in parentnode.ChildNodes)
            {
                if (IsEqual(n.Name, "Id"))
                {
                    Id = ParseInt64(n.InnerText);
                }
                else if (IsEqual(n.Name, "AssetId"))
                {
                    AssetId = ParseInt64(n.InnerText);
                }
                else if (IsEqual(n.Name, "StatusCode"))
                {
                    StatusCode = ParseInt32(n.InnerText);
                }
                else if (IsEqual(n.Name, "CustomerName"))
                {
                    CustomerName = n.InnerText;
                }
                else if (IsEqual(n.Name, "StatusName"))
                {
                    StatusName = n.InnerText;
                }
                else if (IsEqual(n.Name, "WorkOrderType"))
                {
                    WorkOrderType = n.InnerText;
                }
                else if (IsEqual(n.Name, "CreationTimeUTC"))
                {
                    // CreationTimeUTC takes the Value of the parsed nullable result, so this node
                    // must hold parseable date text.
                    CreationTimeUTC = ParseDateTime(n.InnerText).Value;
                }
                else if (IsEqual(n.Name, "WorkOrderNumber"))
                {
                    WorkOrderNumber = n.InnerText;
                }
            }
        }

        public override void ToXml(System.Xml.XmlNode parentnode)
        {
            // Numbers and the creation time are written through AppendChild and the strings
            // through AppendChildNode; FromXml reads back the same eight names.
            XmlDTO.AppendChild(parentnode, "Id", Id);
            XmlDTO.AppendChild(parentnode, "AssetId", AssetId);
            XmlDTO.AppendChild(parentnode, "StatusCode", StatusCode);
            XmlDTO.AppendChild(parentnode, "CreationTimeUTC", CreationTimeUTC);
            XmlDTO.AppendChildNode(parentnode, "CustomerName", CustomerName);
            XmlDTO.AppendChildNode(parentnode, "StatusName", StatusName);
            XmlDTO.AppendChildNode(parentnode, "WorkOrderType", WorkOrderType);
            XmlDTO.AppendChildNode(parentnode, "WorkOrderNumber", WorkOrderNumber);
        }
    }
}

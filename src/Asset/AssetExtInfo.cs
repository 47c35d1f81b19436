/*
 * Bundles an asset's alerts, inspection item, PM plans, maintenance record, statuses and current
 * operator into one XML element. Serialization writes each part under a single-letter child node
 * and skips parts that are null or empty. Deserialization walks the child nodes and fills only the
 * parts whose names it finds. Each nested object writes itself through ToXml and reads itself back
 * through FillFromXml, so this class only decides the node layout. Because empty arrays are not
 * written, an empty array reloads as null.
 */
using System;
using System.Collections.Generic;
using Zenlanix.Standard;
using System.Xml.Linq;
using Zenlanix.Fleet.Services.Inspection;

namespace Zenlanix.Fleet.Services.Asset
{
    public class AssetExtInfo : DTO
    {
        public long Id { get; set; }
        public AssetAlertsInfo[] Alerts { get; set; }
        public AssetMaintenanceRecordInfo AssetMaintenanceRecord { get; set; }
        public InspectReportItem InspectReportItem { get; set; }
        public AssetPMPlanInfo[] PMPlanInfos { get; set; }
        public AssetStatusInfo[] AssetStatus { get; set; }
        public string CurrentOperator { get; set; }
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            // Id is always written, so "A" is present in every serialized element.
            WriteString(node, "A", Id.ToString());
            if(Alerts != null && Alerts.Length > 0)
            {
                // Array sections use a container node holding one "Item" child per entry, each
                // filled by that entry's own ToXml; entry order is kept on reload.
                XElement node1 = WriteString(node, "B", string.Empty);
                foreach(AssetAlertsInfo info in Alerts)
                {
                    XElement itemNode = WriteString(node1, "Item", string.Empty);
                    info.ToXml(itemNode);
                }
            }

            if( InspectReportItem != null )
            {
                // Single nested objects write directly into their lettered node, with no Item
                // wrapper.
                var node1 = WriteString(node, "C", string.Empty);
                InspectReportItem.ToXml(node1);
            }

            //***** PMPlanInfo *****
            if (PMPlanInfos != null && PMPlanInfos.Length > 0)
            {
                XElement node1 = WriteString(node, "D", string.Empty);
                foreach (AssetPMPlanInfo info in PMPlanInfos)
                {
                    XElement itemNode = WriteString(node1, "Item", string.Empty);
                    info.ToXml(itemNode);
                }
            }

            if(AssetMaintenanceRecord != null)
            {
                XElement node2 = WriteString(node, "E", string.Empty);
                AssetMaintenanceRecord.ToXml(node2);
            }

            if (AssetStatus != null && AssetStatus.Length > 0)
            {

                XElement node1 = WriteString(node, "F", string.Empty);
                foreach (AssetStatusInfo info in AssetStatus)
                {
                    XElement itemNode = WriteString(node1, "Item", String.Empty);
                    info.ToXml(itemNode);
                }
            }

            // Null, empty or whitespace-only operator names produce no "G" node, so they reload as
            // null.
            WriteStringWithoutEmpty(node, "G", CurrentOperator);
        }

        /// <summary>
        /// Skips the write when the value is null, empty or whitespace, leaving no node at all
        /// rather than an empty one.
        /// </summary>
        private void WriteStringWithoutEmpty(XElement parentnode, string nodename, string value)
        {
            if (!string.IsNullOrWhiteSpace(value))
                WriteString(parentnode, nodename, value);
        }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            // Child nodes are matched by name, so their order does not matter and unrecognized
            // names are ignored; any part whose node is absent keeps its current value.
            foreach (var element in node.Elements())
            {
                string name = element.Name.ToString();
                // Convert.ToInt64 throws FormatException if the "A" text is not a number.
                if (IsEqual(name, "A"))
                    Id = Convert.ToInt64(element.Value);
                else if (IsEqual(name, "B"))
                {
                    if (element != null)
                    {
                        List<AssetAlertsInfo> li = new List<AssetAlertsInfo>();
                        // A container with no Item children yields an empty array rather than
                        // null.
                        foreach (XElement itemNode in element.Elements("Item"))
                        {
                            AssetAlertsInfo info = new AssetAlertsInfo();
                            info.FillFromXml(itemNode);
                            li.Add(info);
                        }
                        Alerts = li.ToArray();
                    }
                }
                else if (IsEqual(name, "C"))
                {
                    // A fresh instance is created for each single nested object and filled from
                    // the lettered node itself.
                    InspectReportItem = new InspectReportItem();
                    InspectReportItem.FillFromXml(element);
                }
                else if (IsEqual(name, "D"))
                {
                    if (element != null)
                    {
                        List<AssetPMPlanInfo> li = new List<AssetPMPlanInfo>();
                        foreach (XElement itemNode in element.Elements("Item"))
                        {
                            AssetPMPlanInfo info = new AssetPMPlanInfo();
                            info.FillFromXml(itemNode);
                            li.Add(info);
                        }
                        PMPlanInfos = li.ToArray();
                    }
                }
                else if (IsEqual(name, "E"))
                {
                    AssetMaintenanceRecord = new AssetMaintenanceRecordInfo();
                    AssetMaintenanceRecord.FillFromXml(element);
                }
                else if (IsEqual(name, "F"))
                {
                    if (element != null)
                    {
                        List<AssetStatusInfo> li = new List<AssetStatusInfo>();
                        foreach (XElement itemNode in element.Elements("Item"))
                        {
                            AssetStatusInfo info = new AssetStatusInfo();
                            info.FillFromXml(itemNode);
                            li.Add(info);
                        }
                        AssetStatus = li.ToArray();
                    }
                }
                else if(IsEqual(name, "G"))
                {
                    // The element's text is taken as is, so a name written under "G" reloads
                    // unchanged.
                    CurrentOperator = element.Value;
                }
            }

        }
    }
}

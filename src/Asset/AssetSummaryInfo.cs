/*
 * Holds one asset's summary and moves it to and from XML using single-letter element names, A
 * through V. OnXmlSerialize writes scalar fields as text, skips blank strings and null parts, and
 * nests each child object or list under its own element, which the child fills through ToXml.
 * OnXmlDeserialize walks the child elements in any order and rebuilds each part with FillFromXml.
 * MoveStatus is not stored but computed from Location on each read. Each field's letter must match
 * in both methods, so renaming or adding an element means changing both.
 */
namespace Zenlanix.Fleet.Services.Asset
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Xml.Linq;
    using Zenlanix.Fleet.Services.Device;
    using Zenlanix.Standard;
    using Zenlanix.Fleet.Services.Inspection;

    /// <summary>
    /// class: AssetSummaryInfo
    /// </summary>
    public class AssetSummaryInfo : DTO
    {
        /// <summary>
        /// write null or non empty value
        /// </summary>
        private void WriteStringWithoutEmpty(XElement parentnode, string nodename, string value)
        {
            // Null, empty and whitespace-only strings are all skipped, so no element is written.
            // On load the property then keeps its initial value, which is string.Empty for the
            // text fields initialized below, so "  " comes back as "".
            if (!string.IsNullOrWhiteSpace(value))
            {
                WriteString(parentnode, nodename, value);
            }
        }

        /// <summary>
        /// Gets or sets asset id
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// Gets or sets display name
        /// </summary>
        public string DisplayName { get; set; } = string.Empty;

        /// <summary>
        /// Vin
        /// </summary>
        public string VIN { get; set; } = string.Empty;

        /// <summary>
        /// asset make
        /// </summary>
        public string MakeName { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets asset model name
        /// </summary>
        public string ModelName { get; set; } = string.Empty;

        /// <summary>
        /// asset type name
        /// </summary>
        public string TypeName { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets asset groups
        /// </summary>
        public string Groups { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets asset jobsites
        /// </summary>
        public string Jobsites { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets description
        /// </summary>
        public string Description { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets fuel level
        /// </summary>
        public double? FuelLevel { get; set; }

        /// <summary>
        /// Gets or sets if it is on road 
        /// </summary>
        public bool OnRoad { get; set; }

        /// <summary>
        /// Gets or sets TelematicsEnabled
        /// </summary>
        public bool TelematicsEnabled { get; set; }

        /// <summary>
        /// Gets or sets AssetIconUrl
        /// </summary>
        public string AssetIconUrl { get; set; }

        /// <summary>
        /// Gets or sets asset share status
        /// </summary>
        public AssetShareStatus ShareStatus { get; set; }

        /// <summary>
        /// Gets or sets odometer
        /// </summary>
        public AssetOdometerInfo Odometer { get; set; }

        /// <summary>
        /// Gets or sets address
        /// </summary>
        public AssetAddressInfo Location { get; set; }

        /// <summary>
        /// Gets or sets engine hours
        /// </summary>
        public AssetEngineHoursInfo EngineHours { get; set; }


        /// <summary>
        /// Gets or sets alerts
        /// </summary>
        public AssetAlertsInfo[] Alerts { get; set; }

        /// <summary>
        /// Gets asset move status
        /// </summary>
        public AssetMoveStatus MoveStatus
        {
            get
            {
                // Without a location there is no data source, event type or speed to judge by, so
                // the status is Unknown and the helper is not called.
                if (this.Location == null)
                {
                    return AssetMoveStatus.Unknown;
                }

                // Recomputed on every get from the current Location, so it follows any change to
                // Location or its fields and is never written to XML.
                AssetMoveStatus moveStatus = AssetHelper.DetermineMoveStatus(
                    this.Location.DataSource, this.Location.EventType, this.Location.Speed);
                return moveStatus;
            }
        }

        /// <summary>
        /// Gets or sets asset's latest maintenance record.
        /// </summary>
        public AssetMaintenanceRecordInfo AssetMaintenanceRecord { get; set; }

        /// <summary>
        /// Gets or sets InspectReportItem
        /// </summary>
        public InspectReportItem InspectReportItem { get; set; }

        /// <summary>
        /// Gets or sets pm plan info
        /// </summary>
        public AssetPMPlanInfo[] PMPlanInfos { get; set; }

        /// <summary>
        /// Gets or sets attachment count
        /// </summary>
        public int AttachmentCount { get; set; }

        /// <summary>
        /// write xml node
        /// </summary>
        protected override void OnXmlSerialize(XElement node)
        {
            // Lets the base class handle the node before the asset elements are appended to it.
            base.OnXmlSerialize(node);

            // A, N, O, U and V are written unconditionally, even for zero or false values, so a
            // reader always finds them.
            WriteString(node, "A", this.Id.ToString());
            this.WriteStringWithoutEmpty(node, "B", this.DisplayName);
            this.WriteStringWithoutEmpty(node, "C", this.VIN);
            this.WriteStringWithoutEmpty(node, "D", this.MakeName);
            this.WriteStringWithoutEmpty(node, "E", this.ModelName);
            this.WriteStringWithoutEmpty(node, "F", this.TypeName);
            this.WriteStringWithoutEmpty(node, "G", this.Groups);
            this.WriteStringWithoutEmpty(node, "H", this.Jobsites);
            this.WriteStringWithoutEmpty(node, "I", this.Description);
            // Flags are stored as "1" or "0" and read back through IsTrue in OnXmlDeserialize.
            WriteString(node, "N", this.OnRoad ? "1" : "0");
            WriteString(node, "O", this.TelematicsEnabled ? "1" : "0");
            // AssetIconUrl has no initializer, so when it is blank here and skipped, a loaded copy
            // holds null rather than an empty string.
            this.WriteStringWithoutEmpty(node, "P", this.AssetIconUrl);

            if (this.FuelLevel != null)
            {
                // Uses the invariant culture, so the decimal separator does not depend on the
                // culture of the writer or the reader.
                WriteString(node, "J", this.FuelLevel.Value.ToString(CultureInfo.InvariantCulture));
            }

            // WriteString with an empty value creates an empty child element and returns it. That
            // element is the container the odometer writes itself into, and L, M, R and T use the
            // same pattern.
            if (this.Odometer != null)
            {
                XElement xmlNode = WriteString(node, "K", string.Empty);
                this.Odometer.ToXml(xmlNode);
            }

            if (this.Location != null)
            {
                XElement xmlNode = WriteString(node, "L", string.Empty);
                this.Location.ToXml(xmlNode);
            }

            if (this.EngineHours != null)
            {
                XElement xmlnode = WriteString(node, "M", string.Empty);
                this.EngineHours.ToXml(xmlnode);
            }

            // A null Alerts array and an empty one both write nothing, so after a round trip both
            // read back as null. Each alert gets its own Item element under Q.
            if (this.Alerts != null && this.Alerts.Length > 0)
            {
                XElement xmlNodeList = WriteString(node, "Q", string.Empty);
                foreach (AssetAlertsInfo item in this.Alerts)
                {
                    XElement xmlnode = WriteString(xmlNodeList, "Item", string.Empty);
                    item.ToXml(xmlnode);
                }
            }

            if (this.InspectReportItem != null)
            {
                XElement xmlNode = WriteString(node, "R", string.Empty);
                this.InspectReportItem.ToXml(xmlNode);
            }

            // Same list layout as Q: one Item per plan under S, and nothing at all for a null or
            // empty array.
            if (this.PMPlanInfos != null && this.PMPlanInfos.Length > 0)
            {
                XElement xmlNodeList = WriteString(node, "S", string.Empty);
                foreach (AssetPMPlanInfo item in this.PMPlanInfos)
                {
                    XElement xmlnode = WriteString(xmlNodeList, "Item", string.Empty);
                    item.ToXml(xmlnode);
                }
            }

            if (this.AssetMaintenanceRecord != null)
            {
                XElement xmlNode = WriteString(node, "T", string.Empty);
                this.AssetMaintenanceRecord.ToXml(xmlNode);
            }

            // The enum is stored as its integer value, so a member with value 2 becomes "2".
            // Renumbering AssetShareStatus members would change how stored values load.
            WriteString(node, "U", ((int)this.ShareStatus).ToString());
            WriteString(node, "V", this.AttachmentCount.ToString());
        }

        /// <summary>
        /// Deserialize from xml node
        /// </summary>
        protected override void OnXmlDeserialize(XElement node)
        {
            // Base deserialization runs first, in the same order as serialization.
            base.OnXmlDeserialize(node);

            // Elements are matched by name, so their order does not matter. Names not listed here
            // are ignored, a repeated name overwrites the value set by the earlier one, and
            // properties whose element is absent keep their current values.
            foreach (XElement subnode in node.Elements())
            {
                string nodename = subnode.Name.ToString();

                if (IsEqual(nodename, "A"))
                {
                    // Convert.ToInt64 throws FormatException on an empty or non-numeric A, which
                    // stops the rest of the load.
                    this.Id = Convert.ToInt64(subnode.Value);
                }
                else if (IsEqual(nodename, "B"))
                {
                    this.DisplayName = subnode.Value;
                }
                else if (IsEqual(nodename, "C"))
                {
                    this.VIN = subnode.Value;
                }
                else if (IsEqual(nodename, "D"))
                {
                    this.MakeName = subnode.Value;
                }
                else if (IsEqual(nodename, "E"))
                {
                    this.ModelName = subnode.Value;
                }
                else if (IsEqual(nodename, "F"))
                {
                    this.TypeName = subnode.Value;
                }
                else if (IsEqual(nodename, "G"))
                {
                    this.Groups = subnode.Value;
                }
                else if (IsEqual(nodename, "H"))
                {
                    this.Jobsites = subnode.Value;
                }
                else if (IsEqual(nodename, "I"))
                {
                    this.Description = subnode.Value;
                }
                else if (IsEqual(nodename, "J"))
                {
                    // Reads with the invariant culture, matching how the writer formats it.
                    this.FuelLevel = Convert.ToDouble(subnode.Value, CultureInfo.InvariantCulture);
                }
                else if (IsEqual(nodename, "K"))
                {
                    // A fresh object replaces any previous one and is filled from the element
                    // itself, which is the container that Odometer.ToXml wrote into.
                    this.Odometer = new AssetOdometerInfo();
                    this.Odometer.FillFromXml(subnode);
                }
                else if (IsEqual(nodename, "L"))
                {
                    this.Location = new AssetAddressInfo();
                    this.Location.FillFromXml(subnode);
                }
                else if (IsEqual(nodename, "M"))
                {
                    this.EngineHours = new AssetEngineHoursInfo();
                    this.EngineHours.FillFromXml(subnode);
                }
                else if (IsEqual(nodename, "N"))
                {
                    this.OnRoad = IsTrue(subnode.Value);
                }
                else if (IsEqual(nodename, "O"))
                {
                    this.TelematicsEnabled = IsTrue(subnode.Value);
                }
                else if (IsEqual(nodename, "P"))
                {
                    this.AssetIconUrl = subnode.Value;
                }
                else if (IsEqual(nodename, "Q"))
                {
                    //// Alerts
                    if (subnode != null)
                    {
                        List<AssetAlertsInfo> temp = new List<AssetAlertsInfo>();
                        // Only children named Item are read, in document order, so the array keeps
                        // the order in which the alerts were written.
                        foreach (XElement subItem in subnode.Elements("Item"))
                        {
                            AssetAlertsInfo item = new AssetAlertsInfo();
                            item.FillFromXml(subItem);

                            temp.Add(item);
                        }

                        this.Alerts = temp.ToArray();
                    }
                }
                else if (IsEqual(nodename, "R"))
                {
                    this.InspectReportItem = new InspectReportItem();
                    this.InspectReportItem.FillFromXml(subnode);
                }
                else if (IsEqual(nodename, "S"))
                {
                    //// PM plans
                    if (subnode != null)
                    {
                        List<AssetPMPlanInfo> temp = new List<AssetPMPlanInfo>();
                        foreach (XElement subItem in subnode.Elements("Item"))
                        {
                            AssetPMPlanInfo item = new AssetPMPlanInfo();
                            item.FillFromXml(subItem);

                            temp.Add(item);
                        }

                        this.PMPlanInfos = temp.ToArray();
                    }
                }
                else if (IsEqual(nodename, "T"))
                {
                    this.AssetMaintenanceRecord = new AssetMaintenanceRecordInfo();
                    this.AssetMaintenanceRecord.FillFromXml(subnode);
                }
                else if (IsEqual(nodename, "U"))
                {
                    // The integer is cast without checking that it is a defined AssetShareStatus
                    // member, so an unknown number loads as that raw value.
                    this.ShareStatus = (AssetShareStatus)Convert.ToInt32(subnode.Value);
                }
                else if (IsEqual(nodename, "V"))
                {
                    this.AttachmentCount = Convert.ToInt32(subnode.Value);
                }
            }
        }
    }
}

/*
 * Holds one fuel transaction, with its asset, retailer, odometer, fuel and cost details, and maps
 * it to and from the subnodes of an XML node. OnXmlSerialize writes every value as a string
 * element, and OnXmlDeserialize reads the same element names back with defaults for missing ones,
 * so the two lists must be kept in step. Dates travel as tick counts, decimals and the odometer as
 * invariant-culture text, and Notes in Base64 form. IsComesFromAPI is derived from DataSource and
 * is not serialized.
 */
namespace Zenlanix.Fleet.Services.AssetHealth {
    using Zenlanix.Standard;
    using System;
    using System.Xml.Linq;
    using System.Globalization;

    public class FuelRecord : DTO {
        public long FuelID {
            get;
            set;
        }
        public long AssetID {
            get;
            set;
        }
        public string AssetName {
            get;
            set;
        }
        public string VIN {
            get;
            set;
        }
        public string AssetType {
            get;
            set;
        }
        public string AssetMake {
            get;
            set;
        }
        public string AssetModel {
            get;
            set;
        }
        public DateTime TransactionDate {
            get;
            set;
        }
        public DateTime TransactionLocalDate {
            get;
            set;
        }
        public string TicketNumber {
            get;
            set;
        }
        public string DriverName {
            get;
            set;
        }
        public string RetailerName {
            get;
            set;
        }
        public string RetailerAddress {
            get;
            set;
        }
        public string RetailerCity {
            get;
            set;
        }
        public string RetailerState {
            get;
            set;
        }
        public string RetailerZip {
            get;
            set;
        }
        public double Odomerter {
            get;
            set;
        }
        public string OdometerUnits {
            get;
            set;
        }
        public string FuelType {
            get;
            set;
        }
        /// <summary>
        /// FuelTypeName is stored on its own; nothing in this class derives it from FuelType.
        /// </summary>
        public string FuelTypeName {
            get;
            set;
        }
        public string Uom {
            get;
            set;
        }
        /// <summary>
        /// Quantity, UnitCost and TotalCost are independent values; no property here computes
        /// TotalCost from the other two.
        /// </summary>
        public decimal Quantity {
            get;
            set;
        }
        public decimal UnitCost {
            get;
            set;
        }
        public decimal TotalCost {
            get;
            set;
        }
        public string Notes {
            get;
            set;
        }
        public string DataSource {
            get;
            set;
        }
        public string BrandName {
            get;
            set;
        }
        public string RefId {
            get;
            set;
        }
        public int DistributedBy {
            get;
            set;
        }
        public long FuelingAsset {
            get;
            set;
        }
        public string FuelingAssetName {
            get;
            set;
        }

        /// <summary>
        /// True only when DataSource is non-blank and differs, ignoring case, from "CustomerInput".
        /// For example, "customerinput" gives false, "ImportFeed" gives true, and an empty or
        /// whitespace source gives false.
        /// </summary>
        public bool IsComesFromAPI {
            get {
                // IsNullOrWhiteSpace comes first, so a null DataSource returns false instead of
                // reaching the comparison.
                if (!string.IsNullOrWhiteSpace(this.DataSource))
                    return string.Compare(this.DataSource, "CustomerInput", true) != 0;
                return false;
            }
        }

        protected override void OnXmlDeserialize(XElement node) {
            base.OnXmlDeserialize(node);
            // Missing IDs default to -1, while DistributedBy further down defaults to 0. Text that
            // is not a number makes Convert.ToInt64 throw FormatException.
            this.FuelID = Convert.ToInt64(ReadSubnode(node, "FuelID", "-1"));
            this.AssetID = Convert.ToInt64(ReadSubnode(node, "AssetID", "-1"));
            this.AssetName = ReadSubnode(node, "AssetName", string.Empty);
            this.VIN = ReadSubnode(node, "VIN", string.Empty);
            this.AssetType = ReadSubnode(node, "AssetType", string.Empty);
            this.AssetMake = ReadSubnode(node, "AssetMake", string.Empty);
            this.AssetModel = ReadSubnode(node, "AssetModel", string.Empty);
            // The date is rebuilt from its tick count, so the value comes back exactly but with
            // DateTimeKind.Unspecified. A missing node gives tick 0, which is DateTime.MinValue.
            this.TransactionDate = new DateTime(Convert.ToInt64(ReadSubnode(node, "TransactionDate", "0")));
            this.TransactionLocalDate = new DateTime(Convert.ToInt64(ReadSubnode(node, "TransactionLocalDate", "0")));
            this.TicketNumber = ReadSubnode(node, "TicketNumber", string.Empty);
            this.DriverName = ReadSubnode(node, "DriverName", string.Empty);
            this.RetailerName = ReadSubnode(node, "RetailerName", string.Empty);
            this.RetailerAddress = ReadSubnode(node, "RetailerAddress", string.Empty);
            this.RetailerCity = ReadSubnode(node, "RetailerCity", string.Empty);
            this.RetailerState = ReadSubnode(node, "RetailerState", string.Empty);
            this.RetailerZip = ReadSubnode(node, "RetailerZip", string.Empty);
            // Read through the double overload of ReadSubnode, with 0.0 as the default. The
            // element name here must match the one written in OnXmlSerialize.
            this.Odomerter = ReadSubnode(node, "Odomerter", 0.0);
            this.FuelType = ReadSubnode(node, "FuelType", string.Empty);
            this.FuelTypeName = ReadSubnode(node, "FuelTypeName", string.Empty);
            this.Uom = ReadSubnode(node, "Uom", string.Empty);
            // decimal.Parse uses the invariant culture, and the writer's ToString does too, so the
            // text reads the same on any machine, e.g. "1.5".
            this.Quantity = decimal.Parse(ReadSubnode(node, "Quantity", "0"), CultureInfo.InvariantCulture);
            this.UnitCost = decimal.Parse(ReadSubnode(node, "UnitCost", "0"), CultureInfo.InvariantCulture);
            this.TotalCost = decimal.Parse(ReadSubnode(node, "TotalCost", "0"), CultureInfo.InvariantCulture);
            // Notes are stored in Base64 form, so FromBase64String here has to stay paired with
            // ToBase64String in OnXmlSerialize. A missing node passes an empty string to
            // FromBase64String.
            this.Notes = FromBase64String(ReadSubnode(node, "Notes", string.Empty));
            this.DataSource = ReadSubnode(node, "DataSource", string.Empty);
            this.BrandName = ReadSubnode(node, "BrandName", string.Empty);
            this.RefId = ReadSubnode(node, "RefId", string.Empty);
            // OdometerUnits is stored under the element name ODOUNITS, not its property name, both
            // here and in OnXmlSerialize.
            this.OdometerUnits = ReadSubnode(node, "ODOUNITS", string.Empty);
            this.DistributedBy = Convert.ToInt32(ReadSubnode(node, "DistributedBy", "0"));
            // A missing fueling asset defaults to -1, like FuelID and AssetID.
            this.FuelingAsset = Convert.ToInt64(ReadSubnode(node, "FuelingAsset", "-1"));
            this.FuelingAssetName = ReadSubnode(node, "FuelingAssetName", string.Empty);
        }

        protected override void OnXmlSerialize(XElement node) {
            // The base class writes its own content first, mirroring the base call at the start of
            // OnXmlDeserialize.
            base.OnXmlSerialize(node);
            // Integers are written with their default ToString, which Convert.ToInt64 and
            // Convert.ToInt32 read back on deserialization.
            WriteString(node, "FuelID", this.FuelID.ToString());
            WriteString(node, "AssetID", this.AssetID.ToString());
            WriteString(node, "AssetName", this.AssetName);
            WriteString(node, "VIN", this.VIN);
            WriteString(node, "AssetType", this.AssetType);
            WriteString(node, "AssetMake", this.AssetMake);
            WriteString(node, "AssetModel", this.AssetModel);
            // Writing Ticks keeps the value to 100-nanosecond precision with no culture-dependent
            // formatting. The DateTimeKind is not written.
            WriteString(node, "TransactionDate", this.TransactionDate.Ticks.ToString());
            WriteString(node, "TransactionLocalDate", this.TransactionLocalDate.Ticks.ToString());
            WriteString(node, "TicketNumber", this.TicketNumber);
            WriteString(node, "DriverName", this.DriverName);
            WriteString(node, "RetailerName", this.RetailerName);
            WriteString(node, "RetailerAddress", this.RetailerAddress);
            WriteString(node, "RetailerCity", this.RetailerCity);
            WriteString(node, "RetailerState", this.RetailerState);
            WriteString(node, "RetailerZip", this.RetailerZip);
            // Uses the invariant culture, like the quantity and cost values, so the value reads
            // back the same under any culture.
            WriteString(node, "Odomerter", this.Odomerter.ToString(CultureInfo.InvariantCulture));
            WriteString(node, "FuelType", this.FuelType);
            WriteString(node, "FuelTypeName", this.FuelTypeName);
            WriteString(node, "Uom", this.Uom);
            WriteString(node, "Quantity", this.Quantity.ToString(CultureInfo.InvariantCulture));
            WriteString(node, "UnitCost", this.UnitCost.ToString(CultureInfo.InvariantCulture));
            WriteString(node, "TotalCost", this.TotalCost.ToString(CultureInfo.InvariantCulture));
            // Encoded with ToBase64String and decoded by FromBase64String in OnXmlDeserialize, so
            // changing one side alone would make stored notes unreadable.
            WriteString(node, "Notes", ToBase64String(this.Notes));
            WriteString(node, "DataSource", this.DataSource);
            WriteString(node, "BrandName", this.BrandName);
            WriteString(node, "RefId", this.RefId);
            WriteString(node, "ODOUNITS", this.OdometerUnits);
            WriteString(node, "DistributedBy", this.DistributedBy.ToString());
            WriteString(node, "FuelingAsset", this.FuelingAsset.ToString());
            WriteString(node, "FuelingAssetName", this.FuelingAssetName);
        }
    }
}

/*
 * Exposes the fuel record operations of IFuelManagement by handing each call to the inherited
 * Invoke_ helper, together with an operation name and the caller's arguments. The constructors
 * only pass the server list, and optionally a transfer channel, to AssetHealthClientBase.
 * ServiceTypeClassName gives the base the interface's full type name. Apart from the static fuel
 * type table and class name, the class keeps no state of its own.
 */
namespace Zenlanix.Fleet.Services.AssetHealth {
    using Zenlanix.Standard;
    using System;
    using System.Collections.Generic;

    public class FuelManagementClient : AssetHealthClientBase, IFuelManagement {
        /// <summary>
        /// Maps short fuel type codes to display names, with the code as Key and the name as Value.
        /// This class never looks anything up in the table, so lookups are left to callers.
        /// </summary>
        public static readonly KeyValuePair<string, string>[] FuelTypes = new KeyValuePair<string, string>[]
        {
          new KeyValuePair<string, string>("BIOD", "B20 Diesel 20% Biodiesel"),
          new KeyValuePair<string, string>("DEF", "Diesel Exhaust Fluid"),
          new KeyValuePair<string, string>("DS+", "Premium Diesel #2"),
          new KeyValuePair<string, string>("DSL", "Diesel #1"),
          new KeyValuePair<string, string>("DSL2", "Regular Diesel #2"),
          new KeyValuePair<string, string>("ETH-S", "Super Unleaded Ethanol (10% blend)"),
          new KeyValuePair<string, string>("ETH", "Unleaded Ethanol (10% blend)"),
          new KeyValuePair<string, string>("FRM", "Diesel Off Road (#1 and #2 non"),
          new KeyValuePair<string, string>("FUL", "Miscellaneous Fuel"),
          new KeyValuePair<string, string>("FUL-", "Other Fuel (Non-Taxable)"),
          new KeyValuePair<string, string>("KERO", "Kerosene - Low Sulfur"),
          new KeyValuePair<string, string>("MOT", "Motor Oil"),
          new KeyValuePair<string, string>("OTH", "General Merchandise"),
          new KeyValuePair<string, string>("SUP4", "Unleaded 4"),
          new KeyValuePair<string, string>("SUP", "Unleaded Super"),
          new KeyValuePair<string, string>("SVC", "Repairs"),
          new KeyValuePair<string, string>("ULSD", "Ultra Low Sulfur #2"),
          new KeyValuePair<string, string>("UN+", "Unleaded Plus"),
          new KeyValuePair<string, string>("UNL", "Unleaded Regular"),
          new KeyValuePair<string, string>("WASH", "Car Wash"),
          new KeyValuePair<string, string>("HYD", "Hydraulic"),
          new KeyValuePair<string, string>("SHY", "Synthetic Hydraulic"),
          new KeyValuePair<string, string>("GRO", "Gear Oil")
        };
        /// <summary>
        /// Computed once, when the type is initialized, from the interface's full name, and
        /// returned by ServiceTypeClassName.
        /// </summary>
        private static string CLASSNAME = typeof(IFuelManagement).FullName;

        public FuelManagementClient(string[] servers)
          : base(servers) {
        }

        public FuelManagementClient(string[] servers, TransferChannelBase channel)
          : base(servers, channel) {
        }

        protected override string ServiceTypeClassName {
            get {
                return CLASSNAME;
            }
        }

        public FuelRecord GetFuelRecord(string customerid, long fuelid) {
            // The operation name is a string literal, so renaming a C# method leaves the name
            // passed to Invoke_ unchanged. The arguments follow the same order as the parameters.
            return Invoke_<FuelRecord>("GetFuelRecord", customerid, fuelid);
        }

        public FuelRecord[] GetFuelRecords(string customerid, long assettype, DateTime starttime, DateTime endtime, string filter) {
            return Invoke_<FuelRecord[]>("GetFuelRecords", customerid, assettype, starttime, endtime, filter);
        }

        /// <summary>
        /// Returns the FuelRecord obtained from Invoke_ rather than the record passed in, so
        /// callers work with the returned object.
        /// </summary>
        public FuelRecord AddNewFuelRecord(string customerid, FuelRecord record, string useriid) {
            return Invoke_<FuelRecord>("AddNewFuelRecord", customerid, record, useriid);
        }

        public void UpdateFuelRecord(string customerid, FuelRecord record, string useriid) {
            // Uses the non-generic Invoke_, because no result is read back.
            Invoke_("UpdateFuelRecord", customerid, record, useriid);
        }

        public void DeleteFuelRecord(string customerid, long fuelid, string useriid) {
            Invoke_("DeleteFuelRecord", customerid, fuelid, useriid);
        }

        public FuelRecordAuditInfo[] GetFuelRecordAuditItems(string customerid, long fuelid) {
            return Invoke_<FuelRecordAuditInfo[]>("GetFuelRecordAuditItems", customerid, fuelid);
        }
    }
}

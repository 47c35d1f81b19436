/*
 * Client-side proxy for IAlertProvider. Each public method passes a name string equal to its own
 * name, followed by its arguments in declared order, to the inherited Invoke_ helper, and returns
 * whatever Invoke_ yields, typed as the method's result. No state is kept here beyond what
 * AssetHealthClientBase holds from the server list and the optional TransferChannelBase given to
 * the constructors. The calls therefore have no required order. The methods cover alert
 * descriptions and grids, unassigned and acknowledged alerts, alert types, comments, and alert
 * mappings with their items and sources.
 */
using System;
using Zenlanix.Standard;
using Zenlanix.Fleet.Services.AssetHealth.WorkOrder;
using Zenlanix.Fleet.Services.Asset;

namespace Zenlanix.Fleet.Services.AssetHealth
{
    public class AlertProvider : AssetHealthClientBase, IAlertProvider
    {
        /// <summary>
        /// Holds the full name of the IAlertProvider interface, not of this class, and
        /// ServiceTypeClassName hands it out.
        /// </summary>
        private static readonly string CLASSNAME = typeof(IAlertProvider).FullName;

        public AlertProvider(string[] servers) : base(servers) { }

        public AlertProvider(string[] servers, TransferChannelBase channel) : base(servers, channel) { }

        protected override string ServiceTypeClassName => CLASSNAME;

        #region IAlertProvider 成员

        public AlertServiceDescription[] GetAlertServiceDescriptions(string contractorid, long[] alerts)
        {
            // Invoke_ receives the string, not the C# method name. Renaming the method leaves the
            // call unchanged, but changing the string changes which operation is requested.
            return Invoke_<AlertServiceDescription[]>("GetAlertServiceDescriptions", contractorid, alerts);
        }

        public AssetAlertGridViewItem[] GetAssetAlertGridViewItems(string contractorid, DateTime startdate, DateTime enddate, string[] alerttypes, string[] assetgroups, string[] jobsites, int assigned, int completed, string filter, string useriid, bool includeuncompleted, string[] category)
        {
            // Twelve values follow the name in the same order as the parameters. Invoke_ receives
            // them by position, so inserting or reordering one here shifts every later value.
            return Invoke_<AssetAlertGridViewItem[]>("GetAssetAlertGridViewItems", contractorid, startdate, enddate, alerttypes, assetgroups, jobsites, assigned, completed, filter, useriid, includeuncompleted, category);
        }

        public AssetAlertItem[] GetNoneAssignedAlerts(string custid, long assetid)
        {
            return Invoke_<AssetAlertItem[]>("GetNoneAssignedAlerts", custid, assetid);
        }

        public AcknowledgedAlertItem[] GetAcknowledgedAlerts(string custid, DateTime startdate, DateTime enddate, string[] alerttypes, string[] assetgroups, string filter)
        {
            return Invoke_<AcknowledgedAlertItem[]>("GetAcknowledgedAlerts", custid, startdate, enddate, alerttypes, assetgroups, filter);
        }

        public StringKeyValue[] GetAlertTypes(string custid)
        {
            return Invoke_<StringKeyValue[]>("GetAlertTypes", custid);
        }

        public AlertMappingInfo[] GetAlertMappings(string custid, string filter, bool includeitems)
        {
            return Invoke_<AlertMappingInfo[]>("GetAlertMappings", custid, filter, includeitems);
        }

        public AlertMappingInfo GetAlertMappingInfo(string custid, long id)
        {
            return Invoke_<AlertMappingInfo>("GetAlertMappingInfo", custid, id);
        }

        public AlertMappingItem[] GetAlertMappingItems(string custid, long mappingid)
        {
            return Invoke_<AlertMappingItem[]>("GetAlertMappingItems", custid, mappingid);
        }

        public long SaveAlertMapping(string custid, AlertMappingInfo mappinginfo)
        {
            // Returns the long that Invoke_<long> yields, as do the other Save and Add methods,
            // while the Delete methods use the non-generic Invoke_ and return nothing.
            return Invoke_<long>("SaveAlertMapping", custid, mappinginfo);
        }

        public void DeleteAlertMapping(string custid, long id)
        {
            Invoke_("DeleteAlertMapping", custid, id);
        }

        public long SaveAlertMappingItem(string custid, AlertMappingItem mappingitem)
        {
            return Invoke_<long>("SaveAlertMappingItem", custid, mappingitem);
        }

        public void DeleteAlertMappingItem(string custid, long id)
        {
            Invoke_("DeleteAlertMappingItem", custid, id);
        }

        public AlertMappingSourceInfo[] GetAlertMappingSource(string custid, int type)
        {
            return Invoke_<AlertMappingSourceInfo[]>("GetAlertMappingSource", custid, type);
        }

        public long AddAlertMappingSource(string custid, AlertMappingSourceInfo mappintsource)
        {
            return Invoke_<long>("AddAlertMappingSource", custid, mappintsource);
        }

        public void SetAlertComment(string custid, long[] alerts, string comment)
        {
            // The whole alerts array goes as one argument, next to a single comment string applied
            // to the call.
            Invoke_("SetAlertComment", custid, alerts, comment);
        }

        #endregion
    }
}

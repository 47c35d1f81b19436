/*
 * Declares queries over asset alerts and over the alert mapping tables, all keyed by a customer or
 * contractor id string. Mappings hold items and draw on sources. Mappings and items are saved and
 * deleted by long id, while sources are listed by an int type and added one at a time.
 */
namespace Zenlanix.Fleet.Services.AssetHealth
{
    using Zenlanix.Standard;
    using System;

    public interface IAlertProvider
    {
        /// <summary>
        /// assigned and completed are ints rather than bools. They sit beside string arrays for
        /// alert types, groups, jobsites and categories.
        /// </summary>
        AssetAlertGridViewItem[] GetAssetAlertGridViewItems(string contractorid, DateTime startdate, DateTime enddate, string[] alerttypes, string[] assetgroups, string[] jobsites, int assigned, int completed, string filter, string useriid, bool includeuncompleted, string[] category);
        AlertServiceDescription[] GetAlertServiceDescriptions(string contractorid, long[] alerts);

        AssetAlertItem[] GetNoneAssignedAlerts(string custid, long assetid);

        AcknowledgedAlertItem[] GetAcknowledgedAlerts(string custid, DateTime startdate, DateTime enddate, string[] alerttypes, string[] assetgroups, string filter);

        Zenlanix.Standard.StringKeyValue[] GetAlertTypes(string custid);

        AlertMappingInfo[] GetAlertMappings(string custid, string filter, bool includeitems);

        AlertMappingInfo GetAlertMappingInfo(string custid, long id);

        AlertMappingItem[] GetAlertMappingItems(string custid, long mappingid);

        /// <summary>
        /// Save returns a long for both mappings and items, and delete takes a long id of the same
        /// type.
        /// </summary>
        long SaveAlertMapping(string custid, AlertMappingInfo mappinginfo);

        void DeleteAlertMapping(string custid, long id);
        long SaveAlertMappingItem(string custid, AlertMappingItem mappingitem);
        void DeleteAlertMappingItem(string custid, long id);

        AlertMappingSourceInfo[] GetAlertMappingSource(string custid, int type);

        long AddAlertMappingSource(string custid, AlertMappingSourceInfo mappintsource);

        void SetAlertComment(string custid, long[] alerts, string comment);
    }
}

/*
 * Declares map view queries for a customer and user: alert views, asset pins, the jobsites and
 * asset groups available to the user, company and dealer locations, video requests and asset
 * documents. The enums above the interface are small value sets whose members number from 0 in
 * declaration order.
 */
using System;

namespace Zenlanix.Fleet.Services.MapView
{
    public enum SystemVariables
    {
        Year,
        Month,
        Day,
        Today,
        Now
    }

    public enum DataTypes
    {
        String,
        Numeric,
        Integer,
        Datetime,
        Boolean
    }

    public enum QueryParameterDisplayStyles
    {
        Textbox,
        Dropdown,
        Combobox
    }

    public enum ExpressionStyles
    {
        Number,
        Datetime
    }

    /// <summary>
    /// AdminDb is 0, CustomerDb 1 and ReportDb 2; inserting a member would renumber every member
    /// after it.
    /// </summary>
    public enum DataSourceDbTypes
    {
        AdminDb,
        CustomerDb,
        ReportDb
    }

    public interface IMapViewQuery
    {
        AlertViewMapItem[] GetAlertViewMapItems(string custid);
        AlertViewMapItem GetAlertViewMapItem(string custid, string viewid);

        /// <summary>
        /// Asset pins take a single MapViewAssetsQueryParam object rather than separate filter
        /// arguments.
        /// </summary>
        AssetMapViewPinItem[] GetAssets(string custid, string useriid, MapViewAssetsQueryParam queryparam);
        MapViewJobSiteInfo[] GetAvailableJobSites(string custid, string useriid, string filter, bool includeassets);
        Asset.AssetGroupInfo[] GetAvailableAssetGroups(string custid, string useriid, string filter, bool includeassets);
        /// <summary>
        /// Both calls return only asset ids as long[]: one for a jobsite id, the other for an asset
        /// group id given as a string.
        /// </summary>
        long[] GetAvailableAssetsByJobSite(string custid, string useriid, long jobsiteid);
        long[] GetAvailableAssetsByAssetGroup(string custid, string useriid, string groupid);
        CustomerLocation[] GetContractorAndDealerLocations(string contractorid);
        CustomerLocation[] GetCompanyLocations(string contractorid);
        Standard.StringKeyValue[] GetAvailableContractors(string dealerid, string useriid);
        string SendSmartWitnessVideoRequest(string contractorid, long logid, string useriid);
        /// <summary>
        /// This is the time-based variant of the request above. It takes an assetid, a DateTime
        /// with an iscusttime flag, an int seconds and event details, and it also returns a string.
        /// </summary>
        string SendSmartWitnessVideoRequestWithTime(string contractorid, string useriid, long assetid, bool iscusttime, DateTime dt, int seconds, long logid, string src, string subsrc, string eventtype, string msguid);
        Asset.AssetDocumentInfo[] GetAssetDocumentsOnMap(string contractorid, long assetid);
        Asset.AssetDocumentInfo[] GetAssetDocumentsOnMobile(string contractorid, long assetid);

        MapViewAssetItem[] GetAvailableAssetItems(string custid, string useriid);
        /// <summary>
        /// Returns the same item type as GetAvailableAssetItems, limited to the given asset ids.
        /// </summary>
        MapViewAssetItem[] GetAssetItemsByAssets(string custid, string useriid, long[] assets);
    }

    
}

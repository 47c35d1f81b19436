/*
 * Client proxy for the map view query service. Each method passes its arguments as an object array
 * to the base class's Invoke_, under the remote method's name, and returns the result as the
 * declared type. The static constructor registers the asset data types and this file's list of map
 * view types with the base class before any use of the class. The service is identified by the
 * full name of IMapViewQuery.
 */
using System;

using Zenlanix.Standard;
using Zenlanix.Fleet.Services.Asset;

namespace Zenlanix.Fleet.Services.MapView
{
    public class MapViewQueryClient : RemoteClientBase, IMapViewQuery
    {
        #region known types
        /// <summary>
        /// Types registered as known, each listed with its array form because many calls return
        /// arrays.
        /// </summary>
        public static readonly System.Type[] DataTypes = new Type[]{
            typeof(AlertViewMapItem), typeof(AlertViewMapItem[]),
            typeof(AlertLayerMapListItem), typeof(AlertLayerMapListItem[]),
            typeof(LookupDataSourceData), typeof(LookupDataSourceData[]),
            typeof(AssetMapViewPinItem), typeof(AssetMapViewPinItem[]),
            typeof(AlertLayerPivot), typeof(AlertLayerPivot[]),            
            typeof(MachineAlertViewQueryParameter), typeof(MachineAlertViewQueryParameter[]),
            typeof(MapViewAssetsQueryParam), typeof(MapViewAssetsQueryParam[]),
            typeof(MapViewJobSiteInfo), typeof(MapViewJobSiteInfo[]),
            typeof(CustomerLocation), typeof(CustomerLocation[]),
            typeof(AssetDocumentInfo), typeof(AssetDocumentInfo[]),
            typeof(MapViewAssetItem),typeof(MapViewAssetItem[])                                    
        };
        /// <summary>
        /// Runs once, before the first instance or static member is used, so type registration
        /// happens before any call.
        /// </summary>
        static MapViewQueryClient()
        {
            RegisterKnownTypes(AssetDataObjects.DataTypes);
            RegisterKnownTypes(MapViewQueryClient.DataTypes);
        }
        #endregion

        /// <summary>
        /// Computed once. ServiceTypeClassName returns it to name the remote service.
        /// </summary>
        private static readonly string CLASSNAME = typeof(IMapViewQuery).FullName;

        /// <summary>
        /// servers lists the remote endpoints passed to the base class. The second constructor also
        /// supplies the transfer channel.
        /// </summary>
        public MapViewQueryClient(string[] servers) :
            base(servers)
        {
        }

        public MapViewQueryClient(string[] servers, TransferChannelBase channel)
            : base(servers, channel)
        {
        }

        protected override string ServiceTypeClassName
        {
            get { return CLASSNAME; }
        }

        public AlertViewMapItem[] GetAlertViewMapItems(string custid)
        {
            // The string is the remote method name, and the array order is the argument order.
            return base.Invoke_<AlertViewMapItem[]>("GetAlertViewMapItems", new object[] { custid });
        }

        public AssetMapViewPinItem[] GetAssets(string custid, string useriid, MapViewAssetsQueryParam queryparam)
        {
            return base.Invoke_<AssetMapViewPinItem[]>("GetAssets", new object[] { custid, useriid, queryparam });
        }

        public AlertViewMapItem GetAlertViewMapItem(string custid, string viewid)
        {
            return base.Invoke_<AlertViewMapItem>("GetAlertViewMapItem", new object[] { custid, viewid });
        }

        public MapViewJobSiteInfo[] GetAvailableJobSites(string custid, string useriid, string filter, bool includeassets)
        {
            return base.Invoke_<MapViewJobSiteInfo[]>("GetAvailableJobSites", new object[] { custid, useriid, filter, includeassets });
        }

        public AssetGroupInfo[] GetAvailableAssetGroups(string custid, string useriid, string filter, bool includeassets)
        {
            return base.Invoke_<AssetGroupInfo[]>("GetAvailableAssetGroups", new object[] { custid, useriid,filter, includeassets });
        }

        public long[] GetAvailableAssetsByJobSite(string custid, string useriid, long jobsiteid)
        {
            // Returns only asset ids, not asset records, as does the asset-group variant below.
            return base.Invoke_<long[]>("GetAvailableAssetsByJobSite", new object[] { custid, useriid, jobsiteid });
        }

        public long[] GetAvailableAssetsByAssetGroup(string custid, string useriid, string groupid)
        {
            return base.Invoke_<long[]>("GetAvailableAssetsByAssetGroup", new object[] { custid, useriid, groupid });
        }

        public CustomerLocation[] GetContractorAndDealerLocations(string contractorid)
        {
            return base.Invoke_<CustomerLocation[]>("GetContractorAndDealerLocations", new object[] { contractorid });
        }

        public CustomerLocation[] GetCompanyLocations(string contractorid)
        {
            return base.Invoke_<CustomerLocation[]>("GetCompanyLocations", new object[] { contractorid });
        }

        public StringKeyValue[] GetAvailableContractors(string dealerid, string useriid)
        {
            return base.Invoke_<StringKeyValue[]>("GetAvailableContractors", new object[] { dealerid,useriid });
        }

        public string SendSmartWitnessVideoRequest(string contractorid, long logid, string useriid)
        {
            // Returns the service's string result unchanged.
            return base.Invoke_<string>("SendSmartWitnessVideoRequest", new object[] { contractorid, logid, useriid });
        }

        public string SendSmartWitnessVideoRequestWithTime(string contractorid, string useriid,
            long assetid, bool iscusttime, DateTime dt, int seconds, long logid,
            string src, string subsrc, string eventtype, string msguid)
        {
            // Eleven arguments are passed by position, so reordering the parameters here changes
            // what the service receives.
            return base.Invoke_<string>("SendSmartWitnessVideoRequestWithTime", new object[] { contractorid,useriid,
                assetid, iscusttime, dt, seconds, logid, src, subsrc, eventtype, msguid});
        }

        public AssetDocumentInfo[] GetAssetDocumentsOnMap(string contractorid, long assetid)
        {
            return base.Invoke_<AssetDocumentInfo[]>("GetAssetDocumentsOnMap", new object[] { contractorid, assetid });
        }

        public AssetDocumentInfo[] GetAssetDocumentsOnMobile(string contractorid, long assetid)
        {
            return base.Invoke_<AssetDocumentInfo[]>("GetAssetDocumentsOnMobile", new object[] { contractorid, assetid });
        }

        #region Assets
        /// <summary>
        /// Both asset item calls return MapViewAssetItem arrays. The second call also passes an
        /// array of asset ids.
        /// </summary>
        public MapViewAssetItem[] GetAvailableAssetItems(string custid,string useriid)
        {
            return base.Invoke_<MapViewAssetItem[]>("GetAvailableAssetItems", new object[] { custid, useriid });
        }
        public MapViewAssetItem[] GetAssetItemsByAssets(string custid, string useriid,long[] assets)
        {
            return base.Invoke_<MapViewAssetItem[]>("GetAssetItemsByAssets", new object[] { custid, useriid,assets });
        }
        #endregion
    }
}

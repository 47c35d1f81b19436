/*
 * Declares the read and save operations on assets, asset groups, rentals, meter readings and
 * user-to-asset assignments. Almost all of them take a contractor or customer id string first.
 * Single-asset lookups take a long asset id. List queries add a text filter and, in several cases,
 * a user iid and an int attachment argument. No shared state or call order is defined here, so
 * each method stands alone.
 */
namespace Zenlanix.Fleet.Services.Asset
{
    using Zenlanix.Fleet.Services.User;
    using System;

    public interface IAssetQuery
    {
        /// <summary>
        /// Accepts a text filter and an array of asset ids together in one call. The attachment
        /// argument is passed as an int, not a bool.
        /// </summary>
        AssetBasicInfo[] GetAssetBasicInfo(string contractorid, string filter, long[] assetidfilter, int attachment);
        AssetBasicInfo GetAssetBasicInfoByID(string contractorid, long assetid);
        AssetBasicInfo[] GetAssetBasicInfoByUser(string contractorid, string filter, string useriid, int attachment);
        AssetListItemInfo2[] GetAssetListItem2ByUser(string contractorid, string filter, string useriid, bool includehide, int attachment);
        /// <summary>
        /// Unlike the other list calls, this one takes no user iid. The includepaired switch is
        /// what sets it apart from GetAssetListItem2ByUser.
        /// </summary>
        AssetListItemInfo2[] GetAssetsForPairing(string contractorid, string filter, bool includehide, int attachment, bool includepaired);
        AssetLocationInfo[] GetAssetBasicLocationHistory(string contractorid, long assetid, DateTime starttime, DateTime endtime, string datasource, string subsource, bool inc00loc);
        /// <summary>
        /// Each meter comes in three shapes: one primary reading for one asset, an array of all
        /// readings for one asset, and an array of primary readings for a batch of asset ids. The
        /// odometer calls below follow the same pattern.
        /// </summary>
        Zenlanix.Fleet.Services.Asset.AssetEngineHoursInfo GetAssetCurrentPrimaryEngineHours(string contractorid, long assetid);
        Zenlanix.Fleet.Services.Asset.AssetEngineHoursInfo[] GetAssetCurrentEngineHours(string contractorid, long assetid);
        Zenlanix.Fleet.Services.Asset.AssetEngineHoursInfo[] GetAssetsCurrentPrimaryEngineHours(string contractorid, long[] assets);
        Zenlanix.Fleet.Services.Asset.AssetFuelusedInfo[] GetAssetCurrentFuelUsed(string contractorid, long assetid);
        Zenlanix.Fleet.Services.Asset.AssetIdlehoursInfo[] GetAssetCurrentIdleHours(string contractorid, long assetid);
        Zenlanix.Fleet.Services.Asset.AssetOdometerInfo GetAssetCurrentPrimaryOdometer(string contractorid, long assetid);
        Zenlanix.Fleet.Services.Asset.AssetOdometerInfo[] GetAssetCurrentOdometer(string contractorid, long assetid);
        Zenlanix.Fleet.Services.Asset.AssetOdometerInfo[] GetAssetsCurrentPrimaryOdometer(string contractorid, long[] assets);
        string[] GetAssetPMAlertMessagess(string contractorid, long assetid);
        string[] GetAssetPMScheduleNames(string contractorid, long assetid);
        Zenlanix.Fleet.Services.Asset.AssetRentalSimpleInfo GetAssetCurrentRentalSimpleInfo(string contractorid, long assetid);
        AssetBasicInfo[] GetAssetsByAssetGroup(string contractorid, string assetgroupid);
        AssetGroupInfo[] GetAssetGroups(string contractorid, string filter, string useriid);
        AssetGroupInfo GetAssetGroupInfo(string contractorid, string groupid, bool includeassets);
        AssetGroupInfo[] GetAssetGroupInfos(string custid, string useriid, string filter);
        AssetHistoryInfo[] GetAssetHistorys(string custid, long assetid, DateTime starttime, DateTime endtime, string filter);
        AssetListItemInfo[] GetAssetListItems(string contractorid, string filter, bool includehidden, int attachment);
        AssetListItemInfo[] GetAssetListItemsByUser(string contractorid, string useriid, string filter, bool includehidden, int attachment, bool includechild, string[] assetgroups, long[] jobsites, string[] jobsitecodes);
        AssetLocationInfo[] GetAssetCurrentLocation(string contractorid, long assetid);
        AssetOnOffEvent[] GetAssetOnOffTimeline(string contractorid, long assetid, DateTime date);
        AssetRentalInfo GetAssetRentalInfo(string contractorid, long rentalid);
        AssetRentalChangeHistoryInfo[] GetAssetRentalChangeHistory(string contractorid, long rentalid);
        AssetRentalInfo[] GetAssetRentals(string contractorid, string filter, string useriid);
        AssetRentalInfo[] SearchRentalsByAsset(string contractorid, long assetid, string useriid);
        long[] GetAvailableAssetsForUsers(string customerid, string useriid);
        PairedDeviceInfo[] GetPairedDevices(string contractorid, long assetid);
        /// <summary>
        /// History takes a start and end time. The Preview variant below takes a value with its uom
        /// and an as-of time instead, yet returns the same element type.
        /// </summary>
        CalampOdoInfo[] GetCalampOdometerHistory(string contractorid, long assetid, DateTime starttime, DateTime endtime);
        CalampOdoInfo[] GetCalampOdometerHistoryPreview(string contractorid, long assetid, double odometer, string uom, DateTime asoftime);
        CalampHourInfo[] GetCalampHourHistory(string contractorid, long assetid, DateTime starttime, DateTime endtime);
        CalampHourInfo[] GetCalampHourHistoryPreview(string contractorid, long assetid, double hour, string uom, DateTime asoftime);
        AssetDetailInfo GetAssetDetailInfo(string contractorid, long assetid);
        Zenlanix.Fleet.Services.User.UserInfo[] GetUsersAvailableForAsset(string customerid, long assetid);
        Zenlanix.Fleet.Services.User.UserInfo[] GetUsersAvailableForAssets(string customerid, long[] assetids);
        Zenlanix.Fleet.Services.User.UserInfo[] GetUsersAvailableForJobsite(string customerid, long jsid);
        /// <summary>
        /// The two FromAdmin lookups take no contractor id. They find an asset by its long id or by
        /// the VIN string alone.
        /// </summary>
        AssetBasicInfo FromAdminAssetBasicInfoById(long assetid);
        AssetBasicInfo FromAdminAssetBasicInfoByVin(string vin);
        /// <summary>
        /// Answers with a bool for one user and one asset, where GetAvailableAssetsForUsers returns
        /// the whole id list for a user.
        /// </summary>
        bool IsAvailableForUser(string customerid, string useriid, long assetid);
        bool IsCalampPrimaryLocation(string contractorid, long assetid);
        /// <summary>
        /// The three SaveUser calls each write one kind of assignment: groups by string id, asset
        /// types by string, and assets by long id.
        /// </summary>
        void SaveUserAssetGroups(string custid, string useriid, string[] groupids);
        /// <summary>
        /// This is the only save here that returns a value, a long. DeleteAssetRental takes a
        /// rental id of that same type.
        /// </summary>
        long SaveAssetRental(string contractorid, AssetRentalInfo rental, string useriid);
        void SaveUserAssetTypes(string custid, string useriid, string[] assettypes);
        void SaveUserAssets(string custid, string useriid, long[] assetids);
        void DeleteAssetRental(string contractorid, long rentalid, string useriid);
        AssetSummaryInfo GetAssetSummaryInfo(string contractorid, long assetid);
        /// <summary>
        /// viewalertstypes is passed as a single string, not an array.
        /// </summary>
        AssetExtInfo GetAssetExtInfo(string contractorid, long assetid, string viewalertstypes);
    }
}

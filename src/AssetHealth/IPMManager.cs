/*
 * Declares upkeep of preventive maintenance schedules, their intervals and the assets attached to
 * each schedule, plus the calls that raise alerts from them. Schedules are keyed by a string id
 * within a contractor, and most changes carry the acting user iid. Intervals can come with a
 * schedule through includeintervals or on their own through GetPMIntervals.
 */
namespace Zenlanix.Fleet.Services.AssetHealth
{
    using Zenlanix.Fleet.Services.Asset;
    using Zenlanix.Fleet.Services.AssetHealth;
    using Zenlanix.Fleet.Services.AssetHealth.WorkOrder;
    public interface IPMManager
    {
        PMScheduleItem[] GetPMScheduleItems(string contractorid, string pmtype, string filter, bool includeintervals);
        PMScheduleItem GetPMScheduleItem(string contractorid, string scheduleid, bool includeintervals);
        PMIntervalItem[] GetPMIntervals(string contractorid, string scheduleid);
        void UpdatePMSchedule(string contractorid, PMScheduleItem pm, string useriid);
        void UpdatePMInterval(string contractorid, PMIntervalItem interval, string useriid);
        void DeletePMSchedule(string contractorid, string scheduleid, string useriid);
        void DeletePMIntervals(string contractorid, string[] pmintervalid, string useriid);
        PMAssetInfo[] GetPMAssets(string contractorid, string scheduleid);

        /// <summary>
        /// Assets are removed by long asset id. UpdatePMScheduleAssets takes an array, where
        /// UpdatePMScheduleAsset takes a single asset.
        /// </summary>
        void DeleteAssetsFromSchedule(string contractorid, string scheduleid, long[] assets, string useriid);

        void UpdatePMScheduleAsset(string contractorid, string scheduleid, PMAssetInfo asset, string useriid);

        void UpdatePMScheduleAssets(string contractorid, string scheduleid, PMAssetInfo[] asset, string useriid);

        PMAssetAlertItem[] GetPMAssetAlertItems(string contractorid, long assetid);

        void TriggerPMAlert(string contractorid, string scheduleId, long assetid);

        void GenerateMissedPMAlert(string contractorid, string intervalid, long assetid);
        PMScheduleItem[] GetPMScheduleItemsByAssetID(string contractorid, long assetid, string pmtype, string filter, bool includeintervals);

        /// <summary>
        /// Takes a work order id and several schedule ids for one asset, and returns an array of
        /// PMAlertResult.
        /// </summary>
        PMAlertResult[] GenerateManualPMAlerts(string contractorid, long assetid, long workorderid, string[] scheduleids, string useriid);
        /// <summary>
        /// The executing plan is read and written per customer as a ScheduleInfo, apart from any
        /// one schedule.
        /// </summary>
        ScheduleInfo GetPMExecutingPlan(string custid);
        void UpdatePMExecutingPlan(string custid, ScheduleInfo schedule);
    }
}

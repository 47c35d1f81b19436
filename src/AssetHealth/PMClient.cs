/*
 * Client-side proxy for IPMManager, covering preventive-maintenance schedules, their intervals and
 * assigned assets, alert generation and the executing plan. Each method forwards a name string
 * equal to its own name, plus its arguments in order, to the inherited Invoke_, and returns the
 * typed result when there is one. Results come back as PMScheduleItem, PMIntervalItem,
 * PMAssetAlertItem and PMAlertResult, whose text or XML forms are defined in the neighbouring
 * types.
 */
using Zenlanix.Standard;
using Zenlanix.Fleet.Services.AssetHealth.WorkOrder;

namespace Zenlanix.Fleet.Services.AssetHealth
{
    public class PMClient : AssetHealthClientBase, IPMManager
    {
        /// <summary>
        /// Full name of IPMManager rather than of PMClient, handed out by ServiceTypeClassName.
        /// </summary>
        private static readonly string CLASSNAME = typeof(IPMManager).FullName;

        public PMClient(string[] servers) : base(servers) { }

        public PMClient(string[] servers, TransferChannelBase channel) : base(servers, channel) { }

        protected override string ServiceTypeClassName => CLASSNAME;

        #region IPMManager 成员

        public void DeleteAssetsFromSchedule(string contractorid, string scheduleid, long[] assets, string useriid)
        {
            Invoke_("DeleteAssetsFromSchedule", contractorid, scheduleid, assets, useriid);
        }

        /// <summary>
        /// Interval ids go as one string array, while the schedule delete below takes a single
        /// schedule id.
        /// </summary>
        public void DeletePMIntervals(string contractorid, string[] pmintervalid, string useriid)
        {
            Invoke_("DeletePMIntervals", contractorid, pmintervalid, useriid);
        }

        public void DeletePMSchedule(string contractorid, string scheduleid, string useriid)
        {
            Invoke_("DeletePMSchedule", contractorid, scheduleid, useriid);
        }

        public PMAssetInfo[] GetPMAssets(string contractorid, string scheduleid)
        {
            return Invoke_<PMAssetInfo[]>("GetPMAssets", contractorid, scheduleid);
        }

        public PMIntervalItem[] GetPMIntervals(string contractorid, string scheduleid)
        {
            return Invoke_<PMIntervalItem[]>("GetPMIntervals", contractorid, scheduleid);
        }

        /// <summary>
        /// includeintervals is only passed through. Whether each returned PMScheduleItem has its
        /// Intervals filled depends on the reply, and an empty list still round-trips through that
        /// class's text form.
        /// </summary>
        public PMScheduleItem[] GetPMScheduleItems(string contractorid, string pmtype, string filter, bool includeintervals)
        {
            return Invoke_<PMScheduleItem[]>("GetPMScheduleItems", contractorid, pmtype, filter, includeintervals);
        }

        public PMScheduleItem GetPMScheduleItem(string contractorid, string scheduleid, bool includeintervals)
        {
            return Invoke_<PMScheduleItem>("GetPMScheduleItem", contractorid, scheduleid, includeintervals);
        }

        public void UpdatePMInterval(string contractorid, PMIntervalItem interval, string useriid)
        {
            Invoke_("UpdatePMInterval", contractorid, interval, useriid);
        }

        public void UpdatePMSchedule(string contractorid, PMScheduleItem pm, string useriid)
        {
            Invoke_("UpdatePMSchedule", contractorid, pm, useriid);
        }

        public void UpdatePMScheduleAsset(string contractorid, string scheduleid, PMAssetInfo asset, string useriid)
        {
            Invoke_("UpdatePMScheduleAsset", contractorid, scheduleid, asset, useriid);
        }

        /// <summary>
        /// Plural form of UpdatePMScheduleAsset: the array named asset is sent as one argument in a
        /// single Invoke_ call.
        /// </summary>
        public void UpdatePMScheduleAssets(string contractorid, string scheduleid, PMAssetInfo[] asset, string useriid)
        {
            Invoke_("UpdatePMScheduleAssets", contractorid, scheduleid, asset, useriid);
        }

        public PMAssetAlertItem[] GetPMAssetAlertItems(string contractorid, long assetid)
        {
            return Invoke_<PMAssetAlertItem[]>("GetPMAssetAlertItems", contractorid, assetid);
        }

        public void TriggerPMAlert(string contractorid, string scheduleId, long assetid)
        {
            // TriggerPMAlert is keyed by schedule id, while GenerateMissedPMAlert below is keyed
            // by interval id, both with an asset id.
            Invoke_("TriggerPMAlert", contractorid, scheduleId, assetid);
        }

        public void GenerateMissedPMAlert(string contractorid, string intervalid, long assetid)
        {
            Invoke_("GenerateMissedPMAlert", contractorid, intervalid, assetid);
        }

        public PMScheduleItem[] GetPMScheduleItemsByAssetID(string contractorid, long assetid, string pmtype, string filter, bool includeintervals)
        {
            return Invoke_<PMScheduleItem[]>("GetPMScheduleItemsByAssetID", contractorid, assetid, pmtype, filter, includeintervals);
        }

        public PMAlertResult[] GenerateManualPMAlerts(string contractorid, long assetid, long workorderid, string[] scheduleids, string useriid)
        {
            // Returns PMAlertResult rows, where Status tells which alert case applied and AlertID
            // carries meaning only for the statuses named on that class.
            return Invoke_<PMAlertResult[]>("GenerateManualPMAlerts", contractorid, assetid, workorderid, scheduleids, useriid);
        }

        public ScheduleInfo GetPMExecutingPlan(string custid)
        {
            return Invoke_<ScheduleInfo>("GetPMExecutingPlan", custid);
        }

        public void UpdatePMExecutingPlan(string custid, ScheduleInfo schedule)
        {
            Invoke_("UpdatePMExecutingPlan", custid, schedule);
        }
        #endregion
    }
}

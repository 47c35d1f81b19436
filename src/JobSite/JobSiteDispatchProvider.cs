/*
 * Client-side proxy for job site requirements and asset dispatches. Each public method forwards
 * its arguments, in parameter order, to the base class Invoke_ together with an operation name
 * that repeats the method name, and it returns the result or nothing. This class keeps no state of
 * its own. The server list and optional transfer channel given to a constructor go straight to
 * JobSiteClientBase.
 */
using Zenlanix.Standard;
using System;

namespace Zenlanix.Fleet.Services.JobSite {
    public class JobSiteDispatchProvider : JobSiteClientBase, IJobSiteDispatch {
        /// <summary>
        /// Computed once from the interface. ServiceTypeClassName returns it, so the base class
        /// gets the name of IJobSiteDispatch, not the name of this class.
        /// </summary>
        private static readonly string CLASSNAME = typeof(IJobSiteDispatch).FullName;
        public JobSiteDispatchProvider(string[] servers) : base(servers) {
        }

        /// <summary>
        /// Protected, so only derived classes can supply their own TransferChannelBase.
        /// </summary>
        protected JobSiteDispatchProvider(string[] servers, TransferChannelBase channel) : base(servers, channel) {
        }

        protected override string ServiceTypeClassName => CLASSNAME;

        /// <summary>
        /// Sends the requirement id, the assets to dispatch and their attached assets in one call.
        /// The long array from Invoke_ is returned unchanged.
        /// </summary>
        public long[] AddDispatch(string custid, long requireid, JobSiteAssetDispatchInfo[] assets, DispatchAssetInfo[] attachedassets) {
            return Invoke_<long[]>("AddDispatch", new object[] { custid, requireid, assets, attachedassets });
        }

        public JobSiteRequirmentInfo CreateNewRequirments(string custid, JobSiteRequirmentInfo require) {
            return Invoke_<JobSiteRequirmentInfo>("CreateNewRequirments", new object[] { custid, require });
        }

        /// <summary>
        /// Void operations call the non-generic Invoke_, so no result is read back. All the
        /// dispatch ids in the array go in a single call.
        /// </summary>
        public void DeleteDispatch(string custid, long[] dispatchid, string deletenotes) {
            Invoke_("DeleteDispatch", new object[] { custid, dispatchid, deletenotes });
        }

        public void DeleteRequirment(string custid, long requirid, string deletenotes) {
            Invoke_("DeleteRequirment", new object[] { custid, requirid, deletenotes });
        }

        /// <summary>
        /// The begin date, job site ids, region names and completed flag are all passed through.
        /// Null arrays are sent as null, and nothing is filtered locally.
        /// </summary>
        public JobSiteAssetDispatchInfo[] GetAssetDispatchItems(string custid, DateTime latestbegindate
            , long[] jobsites,string[] jobsiteregions, bool includecompleted) {
            return Invoke_<JobSiteAssetDispatchInfo[]>("GetAssetDispatchItems", new object[] { custid, latestbegindate, jobsites,jobsiteregions, includecompleted });
        }

        public JobSiteAssetDispatchInfo[] GetAssetDispatchsByIds(string custid, long[] dispatchids) {
            return Invoke_<JobSiteAssetDispatchInfo[]>("GetAssetDispatchsByIds", new object[] { custid, dispatchids });
        }

        public JobSiteAssetDispatchInfo[] GetAssetDispatchsByAssetID(string custid, long assetid) {
            return Invoke_<JobSiteAssetDispatchInfo[]>("GetAssetDispatchsByAssetID", new object[] { custid,assetid });
        }

        public JobSiteAssetDispatchInfo[] GetAssetDispatchsByRequirementIds(string custid, long[] reqids) {
            return Invoke_<JobSiteAssetDispatchInfo[]>("GetAssetDispatchsByRequirementIds", new object[] { custid, reqids });
        }

        public DispatchAssetInfo[] GetAvailableAssets(string custid, int assettype, long destjobsite, DateTime begindate, DateTime enddate) {
            return Invoke_<DispatchAssetInfo[]>("GetAvailableAssets", new object[] { custid, assettype, destjobsite, begindate, enddate });
        }

        public DispatchAssetInfo[] GetAvailableAssetsByRequirement(string custid, long requireid) {
            return Invoke_<DispatchAssetInfo[]>("GetAvailableAssetsByRequirement", new object[] { custid, requireid });
        }

        public JobSiteRequirmentInfo GetRequirementInfo(string custid, long requireid) {
            return Invoke_<JobSiteRequirmentInfo>("GetRequirementInfo", new object[] { custid, requireid });
        }

        public JobSiteRequirmentInfo[] GetRequirmentItems(string custid, DateTime latestbegindate, 
            long[] jobsites, string[] jobsiteregions, bool unscheduledonly) {
            return Invoke_<JobSiteRequirmentInfo[]>("GetRequirmentItems", new object[] { custid, latestbegindate, jobsites, jobsiteregions, unscheduledonly });
        }

        /// <summary>
        /// Sends the whole JobSiteAssetDispatchInfo object. UpdateDispatchCompleted changes only
        /// the completed state, by dispatch id.
        /// </summary>
        public void UpdateDispatch(string custid, JobSiteAssetDispatchInfo disp) {
            Invoke_("UpdateDispatch", new object[] { custid, disp });
        }

        public void UpdateDispatchCompleted(string custid, long dispatchid, bool completed, string useriid) {
            Invoke_("UpdateDispatchCompleted", new object[] { custid, dispatchid, completed, useriid });
        }

        /// <summary>
        /// One assignto value is applied to every dispatch id in the array within a single call.
        /// </summary>
        public void AssignDispatch(string custid, long[] dispatchids, long assignto) {
            Invoke_("AssignDispatch", new object[] { custid, dispatchids, assignto });
        }

        public void UpdateRequirement(string custid, JobSiteRequirmentInfo require) {
            Invoke_("UpdateRequirement", new object[] { custid, require });
        }


        /// <summary>
        /// The object array carries nine values in parameter order, so any change to the parameter
        /// list must be repeated in the array. scheduled is sent as an int and filter as a string,
        /// both unchanged.
        /// </summary>
        public DispatchAssetInfo[] GetAssetSchedulers(string custid
            , long[] jobsites, string[] jobsiteregions, string[] assetgroups, int[] assettypes
            , DateTime begindate, DateTime enddate, int scheduled, string filter) {
            return Invoke_<DispatchAssetInfo[]>("GetAssetSchedulers", new object[] { custid, 
                jobsites, jobsiteregions,
                assetgroups, assettypes,
                begindate, enddate, scheduled, filter });
        }

        public JobSiteAssetDispatchInfo[] GetAssetDispatchHistoryByID(string custid, long dispatchid) {
            return Invoke_<JobSiteAssetDispatchInfo[]>("GetAssetDispatchHistoryByID", new object[] { custid, dispatchid });
        }

        public JobSiteAssetDispatchInfo[] GetAssetDispatchHistoryByRequirementID(string custid, long reqid) {
            return Invoke_<JobSiteAssetDispatchInfo[]>("GetAssetDispatchHistoryByRequirementID", new object[] { custid, reqid });
        }

        /// <summary>
        /// Unlike GetRequirmentItems, this takes an explicit begin and end date and no region or
        /// unscheduled filter.
        /// </summary>
        public JobSiteRequirmentInfo[] GetRequirmentHistory(string custid, DateTime begindate, DateTime enddate, long[] jobsites) {
            return Invoke_<JobSiteRequirmentInfo[]>("GetRequirmentHistory", new object[] { custid, begindate, enddate, jobsites });
        }
    }
}

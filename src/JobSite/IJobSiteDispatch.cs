/*
 * Declares jobsite requirement and asset dispatch calls for a custid. They cover creating,
 * updating, deleting and reading requirements, adding dispatches against a requirement, and
 * listing, assigning, completing and reading the history of dispatches. Requirements and
 * dispatches are keyed by long ids. Several reads filter by arrays of jobsite ids and
 * jobsiteregions together with a date.
 */
using System;

namespace Zenlanix.Fleet.Services.JobSite
{
    public interface IJobSiteDispatch
    {
        JobSiteRequirmentInfo[] GetRequirmentItems(string custid, DateTime latestbegindate, long[] jobsites, string[] jobsiteregions, bool unscheduledonly);
        JobSiteRequirmentInfo CreateNewRequirments(string custid, JobSiteRequirmentInfo require);
        /// <summary>
        /// Takes the requireid plus two asset arrays and returns long[]. DeleteDispatch below takes
        /// a long[] of dispatch ids, so several dispatches can be removed in one call.
        /// </summary>
        long[] AddDispatch(string custid, long requireid, JobSiteAssetDispatchInfo[] assets, DispatchAssetInfo[] attachedassets);
        void DeleteDispatch(string custid, long[] dispatchid, string deletenotes);
        void DeleteRequirment(string custid, long requirid, string deletenotes);
        void UpdateRequirement(string custid, JobSiteRequirmentInfo require);
        void UpdateDispatch(string custid, JobSiteAssetDispatchInfo disp);
        JobSiteRequirmentInfo GetRequirementInfo(string custid,long requireid);

        DispatchAssetInfo[] GetAvailableAssetsByRequirement(string custid, long requireid);

        /// <summary>
        /// Unlike the requirement-based read above, this call takes the asset type, the destjobsite
        /// and a date range directly.
        /// </summary>
        DispatchAssetInfo[] GetAvailableAssets(string custid, int assettype, long destjobsite, DateTime begindate, DateTime enddate);

        JobSiteAssetDispatchInfo[] GetAssetDispatchItems(string custid, DateTime latestbegindate, long[] jobsites, string[] jobsiteregions, bool includecompleted);
        JobSiteAssetDispatchInfo[] GetAssetDispatchsByIds(string custid,long[] dispatchids);
        JobSiteAssetDispatchInfo[] GetAssetDispatchsByAssetID(string custid,long assetid);
        JobSiteAssetDispatchInfo[] GetAssetDispatchsByRequirementIds(string custid,long[] reqids);

        void UpdateDispatchCompleted(string custid,long dispatchid,bool completed,string useriid);
        void AssignDispatch(string custid,long[] dispatchids, long assignto);
        /// <summary>
        /// This read takes the most filters: jobsites, regions, asset groups, asset types, a date
        /// range, an int scheduled and a filter string.
        /// </summary>
        DispatchAssetInfo[] GetAssetSchedulers(string custid, long[] jobsites, string[] jobsiteregions, string[] assetgroups, int[] assettypes, System.DateTime begindate, System.DateTime enddate, int scheduled, string filter);

        JobSiteAssetDispatchInfo[] GetAssetDispatchHistoryByID(string custid,long dispatchid);
        JobSiteAssetDispatchInfo[] GetAssetDispatchHistoryByRequirementID(string custid, long reqid);
        JobSiteRequirmentInfo[] GetRequirmentHistory(string custid, DateTime begindate, DateTime enddate, long[] jobsites);
    }
}

/*
 * Client-side proxy for job sites, the assets on them, site limits, auto-create settings and
 * per-user job site lists. Every method except the three-argument GetJobSiteItems passes its
 * arguments in order to Invoke_, under an operation name equal to the method name. That overload
 * makes the four-argument remote call and then removes expired sites locally. The service type
 * given to the base class is the full name of IJobSiteProvider.
 */
using System;
using System.Collections.Generic;
using Zenlanix.Fleet.Services.Asset;
using Zenlanix.Fleet.Services.User;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.JobSite {
    public class JobSiteProvider : JobSiteClientBase, IJobSiteProvider {
        private static readonly string CLASSNAME = typeof(IJobSiteProvider).FullName;
        public JobSiteProvider(string[] servers) : base(servers) {}

        /// <summary>
        /// Public here, so any caller can supply its own TransferChannelBase.
        /// </summary>
        public JobSiteProvider(string[] servers, TransferChannelBase channel) : base(servers, channel) {}

        protected override string ServiceTypeClassName => CLASSNAME;

        public void CheckOverUnderTruckingAlert(string custid, long jobsiteid) {
            Invoke_("CheckOverUnderTruckingAlert", new object[]{custid,jobsiteid});
        }

        /// <summary>
        /// The filter and useriid are forwarded unchanged, and the result is an array of
        /// AssetItemNearJobSite.
        /// </summary>
        public AssetItemNearJobSite[] GetAssetsNotInJobSite(string custid, long jobsiteid, string filter, string useriid) {
            return Invoke_<AssetItemNearJobSite[]>("GetAssetsNotInJobSite", new object[] { custid, jobsiteid, filter, useriid });
        }

        public JobSiteAssetItem[] GetAssetsCurrentInJobSite(string custid, long jobsiteid) {
            return Invoke_<JobSiteAssetItem[]>("GetAssetsCurrentInJobSite", new object[]{custid,jobsiteid});
        }

        public void RefreshAllJobSites(string custid, long jobsiteid) {
            Invoke_("RefreshAllJobSites",new object[]{ custid, jobsiteid });
        }
        /// <summary>
        /// Refresh all the jobsites which relevant to the specified machine.
        /// </summary>
        public void RefreshMachineJobSite(string custid, long machineid) {
            Invoke_("RefreshMachineJobSite", new object[] { custid, machineid });
        }

        /// <summary>
        /// Adds several assets to one job site. AddAssetToJobSites does the reverse: it adds one
        /// asset, given by id and VIN, to several job sites whose ids are passed as strings.
        /// </summary>
        public void AddAssetsToJobSite(string custid, long jobsiteid, long[] assetids, bool onsite, string useriid) {
            Invoke_("AddAssetsToJobSite", new object[]{custid,jobsiteid,assetids,onsite, useriid});
        }

        public void AddAssetToJobSites(string custid, string[] jobsiteids, long assetid, string vin) {
            Invoke_("AddAssetToJobSites", new object[] { custid, jobsiteids,assetid,vin });
        }

        public void RemoveAssetFromJobSite(string custid, long jobsiteid, long assetid, string useriid) {
            Invoke_("RemoveAssetFromJobSite", new object[] { custid, jobsiteid, assetid, useriid });
        }

        /// <summary>
        /// Sends the new onsite flag for one asset at one job site, together with the acting user.
        /// </summary>
        public void ChangeAssetOnSiteState(string custid, long jobsiteid, long assetid, bool onsite, string useriid) {
            Invoke_("ChangeAssetOnSiteState", new object[]{custid,jobsiteid,assetid,onsite, useriid});
        }

        public void DeleteJobSite(string custid, long jobsiteid, string notes, string useriid) {
            Invoke_("DeleteJobSite", new object[] { custid, jobsiteid, notes, useriid });
        }

        public JobSiteItem[] GetJobSiteItems(string custid, string filter, string[] jobsitetypes, bool activesitesonly) {
            return Invoke_<JobSiteItem[]>("GetJobSiteItems", new object[] { custid, filter, jobsitetypes, activesitesonly });
        }
        
        /// <summary>
        /// Fetches all job sites matching filter, with no type list and activesitesonly false.
        /// Unless includeexpired is set, it then keeps only sites that have no EndDate or whose
        /// EndDate falls today or later. An empty array is returned as it is.
        /// </summary>
        public JobSiteItem[] GetJobSiteItems(string custid, string filter, bool includeexpired) {
            var arr = GetJobSiteItems(custid, filter, null, false);
            if (arr.Length == 0 || includeexpired) return (arr);

            var su = new SystemUtil(ServerAddresses);
            var result = new List<JobSiteItem>();
            foreach (var item in arr) {
                // Only dates are compared, so a site ending today at 08:00 is kept all day, while
                // one that ended yesterday is dropped. DateTime.Today uses the local clock, so the
                // cut-off follows the machine's time zone.
                if (item.EndDate == null) result.Add(item);
                else if (item.EndDate.Value.Date >= DateTime.Today)
                    result.Add(item);
            }
            return result.ToArray();
        }

        /// <summary>
        /// The operation name keeps the method's spelling, so a rename of either one must be done
        /// in both.
        /// </summary>
        public UserNameItem[] GetJobisteUserNamesList(string custid, long jobsiteid) {
            return Invoke_<UserNameItem[]>("GetJobisteUserNamesList", new object[]{custid, jobsiteid});
        }

        /// <summary>
        /// Returns the long produced by the remote save. SaveJobSiteLimit follows the same pattern
        /// for JobSiteLimitItem.
        /// </summary>
        public long SaveJobSite(string custid, JobSiteItem jobsite, string useriid) {
            return Invoke_<long>("SaveJobSite", new object[] { custid, jobsite, useriid });
        }

        public long SaveJobSiteLimit(string custid, JobSiteLimitItem jobsitelimit, string useriid) {
            return Invoke_<long>("SaveJobSiteLimit", new object[] { custid, jobsitelimit, useriid });
        }

        public void DeleteJobSiteLimit(string custid, long jobsitelimitid, string notes, string useriid) {
            Invoke_("DeleteJobSiteLimit", new object[] { custid, jobsitelimitid, notes, useriid });
        }

        public JobSiteLimitItem[] GetJobSiteLimitItems(string custid, string filter) {
            return Invoke_<JobSiteLimitItem[]>("GetJobSiteLimitItems", new object[] { custid, filter });
        }

        public string[] GetJobsiteTypes(string custid) {
            return Invoke_<string[]>("GetJobsiteTypes", new object[] { custid });
        }
        
        public JobsiteAutoCreateItem[] GetJobsiteAutoCreateItems(string custid) {
            return Invoke_<JobsiteAutoCreateItem[]>("GetJobsiteAutoCreateItems", new object[]{custid});
        }

        /// <summary>
        /// criteria is passed through as an int. The Save and Delete auto-create calls take the
        /// same arguments and differ only in operation name.
        /// </summary>
        public void SaveJobsiteAutoCreateItems(string custid, int criteria, long[] itemids) {
            Invoke_("SaveJobsiteAutoCreateItems", new object[]{ custid, criteria, itemids});
        }

        public void DeleteJobsiteAutoCreateItems(string custid, int criteria, long[] itemids) {
            Invoke_("DeleteJobsiteAutoCreateItems", new object[]{custid,criteria,itemids});
        }

        public JobSiteItem GetJobSiteItem(string custid, long jobsiteid) {
            return Invoke_<JobSiteItem>("GetJobSiteItem", new object[]{custid,jobsiteid});
        }

        /// <summary>
        /// Asset binding by service...
        /// </summary>
        public AssetDetailInfo[] GetBindingMachines(string custid) {
            return Invoke_<AssetDetailInfo[]>("GetBindingMachines", new object[]{custid});
        }

        /// <summary>
        /// Sends a user's job sites as string ids, while GetUserJobsites returns full JobSiteItem
        /// objects.
        /// </summary>
        public void SaveUserJobsites(string custid, string useriid, string[] jobsites) {
            Invoke_("SaveUserJobsites", new object[]{custid, useriid,jobsites});
        }

        public JobSiteItem[] GetUserJobsites(string custid, string useriid) {
            return Invoke_<JobSiteItem[]>("GetUserJobsites", new object[]{custid,useriid});
        }
    }
}

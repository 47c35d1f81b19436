/*
 * Client-side proxy for ICurfewManager, built the same way as the other AssetHealthClientBase
 * clients: each method hands Invoke_ a name string matching itself, followed by its arguments in
 * order. It reads, saves and deletes curfews, and assigns or removes assets and job sites against
 * a curfew. Curfew ids are strings here, while assets and job sites are passed as long arrays.
 */
using Zenlanix.Standard;
using Zenlanix.Fleet.Services.JobSite;
using Zenlanix.Fleet.Services.Asset;

namespace Zenlanix.Fleet.Services.AssetHealth
{
    public class CurfewClient : AssetHealthClientBase, ICurfewManager
    {
        /// <summary>
        /// Full name of ICurfewManager rather than of this class, returned through
        /// ServiceTypeClassName.
        /// </summary>
        private static readonly string CLASSNAME = typeof(ICurfewManager).FullName;

        public CurfewClient(string[] servers) : base(servers) { }

        public CurfewClient(string[] servers, TransferChannelBase channel) : base(servers, channel) { }

        protected override string ServiceTypeClassName => CLASSNAME;

        #region ICurfewManager 成员

        public void AssignAssetsToCurfew(string contractorid, string curfewid, long[] assets, string useriid)
        {
            // useriid is forwarded as the last argument here and in RemoveAssetsFromCurfew, while
            // AssignJobSitesToCurfew takes no user id.
            Invoke_("AssignAssetsToCurfew", contractorid, curfewid, assets, useriid);
        }

        public AssetListItemInfo[] GetAssetsAssignedToCurfew(string contractorid, string curfewid)
        {
            return Invoke_<AssetListItemInfo[]>("GetAssetsAssignedToCurfew", contractorid, curfewid);
        }

        public void RemoveAssetsFromCurfew(string contractorid, string curfewid, long[] assets, string useriid)
        {
            Invoke_("RemoveAssetsFromCurfew", contractorid, curfewid, assets, useriid);
        }

        public CurfewInfo[] GetCurfews(string custid, string filter)
        {
            return Invoke_<CurfewInfo[]>("GetCurfews", custid, filter);
        }

        public CurfewInfo GetCurfewInfo(string custid, string curfewid)
        {
            return Invoke_<CurfewInfo>("GetCurfewInfo", custid, curfewid);
        }

        public string SaveCurfew(string custid, CurfewInfo curfew)
        {
            // Returns the string that Invoke_<string> yields for the saved curfew, matching the
            // string type of curfew ids elsewhere in this client.
            return Invoke_<string>("SaveCurfew", custid, curfew);
        }

        public void DeleteCurfew(string custid, string curfewid)
        {
            Invoke_("DeleteCurfew", custid, curfewid);
        }

        public JobSiteItem[] GetJobSitesAssignedToCurfew(string custid, string curfewid)
        {
            return Invoke_<JobSiteItem[]>("GetJobSitesAssignedToCurfew", custid, curfewid);
        }

        public void AssignJobSitesToCurfew(string custid, string curfewid, long[] jobsites)
        {
            Invoke_("AssignJobSitesToCurfew", custid, curfewid, jobsites);
        }

        #endregion
    }
}

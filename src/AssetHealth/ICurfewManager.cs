/*
 * Declares curfew upkeep keyed by string curfew ids: listing, reading, saving and deleting
 * curfews, and attaching assets or jobsites to one. SaveCurfew returns a string, the same type as
 * the curfew ids the other methods take.
 */
namespace Zenlanix.Fleet.Services.AssetHealth
{
    using Zenlanix.Fleet.Services.Asset;
    using Zenlanix.Fleet.Services.JobSite;

    public interface ICurfewManager
    {
        AssetListItemInfo[] GetAssetsAssignedToCurfew(string contractorid, string curfewid);
        /// <summary>
        /// Assigning and removing assets carry the acting user iid, but assigning jobsites does
        /// not.
        /// </summary>
        void AssignAssetsToCurfew(string contractorid, string curfewid, long[] assets, string useriid);
        void RemoveAssetsFromCurfew(string contractorid, string curfewid, long[] assets, string useriid);
        CurfewInfo[] GetCurfews(string custid, string filter);

        CurfewInfo GetCurfewInfo(string custid, string curfewid);

        string SaveCurfew(string custid, CurfewInfo curfew);

        void DeleteCurfew(string custid, string curfewid);

        JobSiteItem[] GetJobSitesAssignedToCurfew(string custid, string curfewid);

        void AssignJobSitesToCurfew(string custid, string curfewid, long[] jobsites);
    }
}

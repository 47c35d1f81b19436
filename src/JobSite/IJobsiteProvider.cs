/*
 * Declares jobsite management for a custid. It covers saving, reading and deleting jobsites and
 * their limits, adding and removing assets and setting their on-site state, auto-create settings,
 * per-user jobsite lists, and refresh and trucking alert checks. IShapeFileProvider handles
 * imported shape files by long shape id. JobsiteCreationTypes names four creation kinds.
 */
namespace Zenlanix.Fleet.Services.JobSite
{
    public interface IJobSiteProvider
    {
        void CheckOverUnderTruckingAlert(string custid, long jobsiteid);
        void RefreshMachineJobSite(string custid, long machineid);
        void RefreshAllJobSites(string custid, long jobsiteid);
        JobSiteAssetItem[] GetAssetsCurrentInJobSite(string custid, long jobsiteid);
        AssetItemNearJobSite[] GetAssetsNotInJobSite(string custid, long jobsiteid, string filter, string useriid);

        /// <summary>
        /// AddAssetsToJobSite takes one jobsite and many assets. AddAssetToJobSites takes one asset
        /// with its vin and many jobsite ids as strings rather than longs, and it takes no useriid.
        /// </summary>
        void AddAssetsToJobSite(string custid, long jobsiteid, long[] assetids, bool onsite, string useriid);
        void AddAssetToJobSites(string custid, string[] jobsiteids, long assetid, string vin);
        void RemoveAssetFromJobSite(string custid, long jobsiteid, long assetid, string useriid);
        void ChangeAssetOnSiteState(string custid, long jobsiteid, long assetid, bool onsite, string useriid);

        void DeleteJobSite(string custid, long jobsiteid, string notes, string useriid);

        JobSiteItem[] GetJobSiteItems(string custid, string filter, string[] jobsitetypes, bool activesitesonly);
        /// <summary>
        /// SaveJobSite and SaveJobSiteLimit both return a long, and the matching delete calls take
        /// a long id together with notes and a useriid.
        /// </summary>
        long SaveJobSite(string custid, JobSiteItem jobsite, string useriid);
        User.UserNameItem[] GetJobisteUserNamesList(string custid, long jobsiteid);

        long SaveJobSiteLimit(string custid, JobSiteLimitItem jobsitelimit, string useriid);
        void DeleteJobSiteLimit(string custid, long jobsitelimitid, string notes, string useriid);
        JobSiteLimitItem[] GetJobSiteLimitItems(string custid, string filter);

        string[] GetJobsiteTypes(string custid);

        JobsiteAutoCreateItem[] GetJobsiteAutoCreateItems(string custid);
        /// <summary>
        /// Save and delete each take an int criteria and an array of item ids, so one call handles
        /// many items under a single criteria.
        /// </summary>
        void SaveJobsiteAutoCreateItems(string custid, int criteria, long[] itemids);
        void DeleteJobsiteAutoCreateItems(string custid, int criteria, long[] itemids);

        JobSiteItem GetJobSiteItem(string custid, long jobsiteid);

        Fleet.Services.Asset.AssetDetailInfo[] GetBindingMachines(string custid);

        void SaveUserJobsites(string custid, string useriid, string[] jobsites);
        JobSiteItem[] GetUserJobsites(string custid, string useriid);
    }

    /// <summary>
    /// By implicit numbering, Manual is 0, ShapeFile 1, AssetLocationHistory 2 and JobSiteCreation
    /// 3.
    /// </summary>
    public enum JobsiteCreationTypes
    {
        Manual,
        ShapeFile,
        AssetLocationHistory,
        JobSiteCreation
    }

    public interface IShapeFileProvider
    {
        //return shape id
        long ImportShape(string custid, string name, string notes, string useriid, string filename, byte[] filedata);

        /// <summary>
        /// Returns the shape data as a byte array, which matches the filedata type that ImportShape
        /// takes.
        /// </summary>
        byte[] GetShapeData(string custid, long shapeid);

        void DeleteShape(string custid, long shapeid, string useriid);

        void UpdateShapeName(string custid, long shapeid, string newname, string newnotes);

        ShapeFileInfo[] GetShapeFileInfos(string custid, string filter);


    }

}

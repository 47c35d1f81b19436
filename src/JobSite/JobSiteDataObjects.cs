/*
 * Holds the job-site record types, each followed by its array type. JobSiteClientBase's static
 * constructor passes this list to RegisterKnownTypes, so the types are registered before any
 * job-site client makes a call. A new record that job-site calls carry belongs in this list
 * together with its array type.
 */
using System;

namespace Zenlanix.Fleet.Services.JobSite
{
    public static class JobSiteDataObjects
    {
        /// <summary>
        /// The job-site records, each with its array type.
        /// </summary>
        public static readonly Type[] DataTypes = new Type[]
            {
                typeof(JobSiteItem), typeof(JobSiteItem[]),
                typeof(JobSiteLimitItem), typeof(JobSiteLimitItem[]),
                typeof(JobSiteRequirmentInfo), typeof(JobSiteRequirmentInfo[]),
                typeof(JobSiteAssetItem), typeof(JobSiteAssetItem[]),
                typeof(JobsiteAutoCreateItem), typeof(JobsiteAutoCreateItem[]),
                typeof(ShapeFileInfo), typeof(ShapeFileInfo[]),
                typeof(AssetItemNearJobSite), typeof(AssetItemNearJobSite[]),
                typeof(DispatchAssetInfo), typeof(DispatchAssetInfo[]),
                typeof(JobSiteAssetDispatchInfo), typeof(JobSiteAssetDispatchInfo[])
            };
    }
}

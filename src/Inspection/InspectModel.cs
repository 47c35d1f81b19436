/*
 * Holds two pieces shared by the inspection clients: a comparer that orders AssetItem values by
 * Id, and the list of data types that InspectClient and InspectMobileClient register in their
 * static constructors.
 */
using System;
using System.Collections.Generic;
using Zenlanix.Standard;
using Zenlanix.Fleet.Services.Customer;
using Zenlanix.Fleet.Services.JobSite;

namespace Zenlanix.Fleet.Services.Inspection
{
    [Serializable]
    public class AssetItemSorter : IComparer<AssetItem>
    {
        public Int32 Compare(AssetItem x, AssetItem y)
        {
            // Sorts ascending by Id using the Id type's own CompareTo; equal ids compare as 0, so
            // a sort keeps no particular order between them.
            return x.Id.CompareTo(y.Id);
        }
    }

    public static class InspectDataTypes
    {
        /// <summary>
        /// Each type is listed together with its array type, because the client calls return both
        /// single objects and arrays; a new transfer type should follow the same pattern and add
        /// both entries.
        /// </summary>
        public static readonly Type[] DataTypes = new Type[] {
				typeof(FormTemplateItem),
				typeof(FormTemplateItem[]),
				typeof(Page),
				typeof(Page[]),
                typeof(Section),
				typeof(Section[]),
				typeof(Question),
				typeof(Question[]),
                typeof(FormTemplateInfo),
				typeof(FormTemplateInfo[]),
                typeof(SelectItem),
				typeof(SelectItem[]),
                typeof(AssetItem),
				typeof(AssetItem[]),
                typeof(InspectReportInfo),
				typeof(InspectReportInfo[]),
                typeof(AssetInspectItem),
				typeof(AssetInspectItem[]),
                typeof(UserEmailInfo),
				typeof(UserEmailInfo[]),
                typeof(InspectReportItem),
				typeof(InspectReportItem[]),
                typeof(TeamInspectItem),
				typeof(TeamInspectItem[]),
                typeof(JobSiteItem),
				typeof(JobSiteItem[]),
                typeof(PictureInfo),
				typeof(PictureInfo[]),
                typeof(FuelTruckFuelReportItem),
				typeof(FuelTruckFuelReportItem[]),
                typeof(FuelTruckFuelReport),
				typeof(FuelTruckFuelReport[]),
                typeof(FuelReportHeaderFooterItem),
				typeof(FuelReportHeaderFooterItem[]),
                typeof(Package.InspectPackageItem),
				typeof(Package.InspectPackageItem[]),
				typeof(WorkOrderItem),
				typeof(WorkOrderItem[]),
				typeof(ReportLayoutInfo),
				typeof(ReportLayoutInfo[]),
				typeof(ReportLayoutItem),
				typeof(ReportLayoutItem[]),
				typeof(MediaInfo),
				typeof(MediaInfo[])
			};
    }
}

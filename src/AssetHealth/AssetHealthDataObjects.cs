/*
 * Lists the asset health data types, each paired with its array type, that WorkOrderClient hands
 * to RegisterKnownTypes in its static constructor.
 */
#region using;

using System;
using Zenlanix.Standard;
using Zenlanix.Fleet.Services.AssetHealth.WorkOrder;

#endregion


namespace Zenlanix.Fleet.Services.AssetHealth
{
	// DO NOT Change the following line.  It is used in the build script.
	public static class AssetHealthDataObjects
	{
		#region members

		/// <summary>
		/// Every entry appears twice, as itself and as an array, because the client returns arrays
		/// such as WorkOrderItem[] and AssetAlertItem[] as well as single objects.
		/// </summary>
		public static readonly Type[] DataTypes = 
			new Type[]{
			typeof(AssetAlertGridViewItem), typeof(AssetAlertGridViewItem[]),
			typeof(FuelRecord), typeof(FuelRecord[]),
			typeof(FuelRecordAuditInfo), typeof(FuelRecordAuditInfo[]),

			typeof(WorkOrderItem), typeof(WorkOrderItem[]),
			typeof(WorkOrderDetail), typeof(WorkOrderDetail[]),
			typeof(WorkOrderSegmentItem), typeof(WorkOrderSegmentItem[]),

			typeof(AssetAlertItem),typeof(AssetAlertItem[]),
			typeof(PMScheduleItem),typeof(PMScheduleItem[]),
			typeof(PMIntervalItem),typeof(PMIntervalItem[]),
			typeof(PMAssetInfo),typeof(PMAssetInfo[]),
			typeof(PMAssetAlertItem),typeof(PMAssetAlertItem[]),
			typeof(MaintenanceRecordItem),typeof(MaintenanceRecordItem[])
			
		};
		#endregion
	}
}

/*
 * Draft through Void take 0 to 5, and None stands apart at 100.
 */
namespace Zenlanix.Fleet.Services.AssetHealth.WorkOrder
{
    using System;

    public enum WorkOrderEstimateStatus
{
	Draft,
	Pending,
	Canceled,
	Declined,
	Approved,
	Void,
	None = 100,
}
}

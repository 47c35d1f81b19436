/*
 * Created to Restore take 0 to 4, and Deleted is pinned at 9999.
 */
namespace Zenlanix.Fleet.Services.AssetHealth.WorkOrder
{
    public enum WorkOrderUpdateStatus
{
	Created,
	Modified,
	Closed,
	ReOpened,
	Restore,
	Deleted = 9999,
}
}

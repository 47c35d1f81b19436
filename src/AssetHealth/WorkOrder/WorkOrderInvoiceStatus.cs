/*
 * Draft to ManualPaid take 0 to 6 in order, and Revoked is pinned at 10, leaving 7 to 9 unnamed.
 */
namespace Zenlanix.Fleet.Services.AssetHealth.WorkOrder
{
    public enum WorkOrderInvoiceStatus
    {
        Draft,
        Pending,
        Canceled,
        PaymentCreated,
        Paid,
        Failed,
        ManualPaid,
        Revoked = 10,
    }
}

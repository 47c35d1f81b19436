/*
 * Declares the work order views and messaging offered to followers, keyed by customer id and long
 * work order id. Its list calls take a bool completed and no paging, unlike the int completed and
 * start index on IWorkOrderProvider.
 */
namespace Zenlanix.Fleet.Services.AssetHealth.WorkOrder
{
    using Zenlanix.Standard;

    public interface IWorkOrderFollowerProvider
    {
        WorkOrderListItem[] GetWorkOrderItems(string custid, string[] assignedusers, string[] status, string[] asseitgroups, string filter, bool completed, string[] locations, string[] departments, string[] advisors);

        WorkOrderListItem[] GetFollowerWorkOrderItems(string custid, string filter, bool completed);

        WorkOrderFollowerInfo[] GetWorkOrderFollowers(string custid, long woid);

        CustomerWorkOrderDetail GetCustomerWorkOrderDetail(string custid, long woid);

        /// <summary>
        /// Public and internal messages are sent and read through separate pairs of calls with
        /// identical arguments.
        /// </summary>
        void SendTextMessage(string custid, long woid, StringKeyValue[] receivers, string message, bool includeStatusLink, string filename, byte[] mmspart);
        void SendInternalTextMessage(string custid, long woid, StringKeyValue[] receivers, string message, bool includeStatusLink, string filename, byte[] mmspart);

        TextMessage[] GetTextMessages(string custid, long woid);
        TextMessage[] GetInternalTextMessages(string custid, long woid);

        bool CheckWorkOrderRight(string custid, long woid, bool includeFollower);

        WorkOrderListItemMobile[] GetFollowerWorkOrderItemsForMobile(string custid, string filter, bool completed);
    }
}

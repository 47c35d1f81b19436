/*
 * Declares the work-order service: listing and filtering work orders (by assigned users, status,
 * asset groups and text, or by asset), creating, updating and deleting them, editing their
 * segments, and attaching or detaching alerts. Each operation takes the customer or contractor id
 * first, and most that change data also take the acting user's id. As an interface it fixes only
 * the signatures.
 */
namespace Zenlanix.Fleet.Services.AssetHealth
{
    using System;

    /// <summary>
    /// Work orders, their segments, and the alerts assigned to them.
    /// </summary>
    public interface IWorkOrderManager
    {
        /// <summary>
        /// A single entry point for both directions, with isadd choosing between adding and
        /// removing the given alert ids.
        /// </summary>
        void AddOrRemoveAlertsFromWorkOrder(string custid, long workorderid, long[] alerts, bool isadd, string useriid);
        void AddAlertsToWorkOrder(string custid, long workorderid, long[] alerts, string useriid);
        void RemoveAlertsToWorkOrder(string custid, long workorderid, long[] alerts, string useriid);
        void DeleteWorkOrder(string custid, long id, string deletedby);
        WorkOrderDetail GetWorkOrderDetail(string custid, long id);
        WorkOrderItem[] GetWorkOrderItems(string custid, string[] assignedusers, string[] status, string[] asseitgroups, string filter, string useriid);
        WorkOrderItem[] GetWorkOrderItemsByAsset(string custid, long assetid);
        WorkOrderDetail AddNewWorkOrder(string custid, WorkOrderDetail wo, long[] alerts, string useriid);
        void UpdateWorkOrder(string custid, WorkOrderDetail wo, string useriid);
        WorkOrderSegmentItem[] GetSegments(string custid, long workorderid);
        WorkOrderSegmentItem AddSegment(string custid, WorkOrderSegmentItem segment, string useriid);
        void DeleteSegment(string custid, long segmentid, string useriid);
        void UpdateSegment(string custid, WorkOrderSegmentItem segment, string useriid);
        /// <summary>
        /// Assigned alerts are looked up by work order id, while unassigned ones are looked up by
        /// asset id.
        /// </summary>
        AssetAlertItem[] GetAssignedAlerts(string custid, long workorderid);
        AssetAlertItem[] GetNoneAssignedAlerts(string custid, long assetid);
        /// <summary>
        /// The first argument here is named contractorid, where the other operations take custid.
        /// </summary>
        AssetAlertGridViewItem[] GetAssetAlertGridViewItems(string contractorid, DateTime startdate, DateTime enddate, string[] alerttypes, string[] assetgroups, int assigned, int completed, string filter, string useriid);
        AssetAlertGridViewItem[] GetAssetAlertGridViewItemsByAsset(string contractorid, long assetid, DateTime startdate, DateTime enddate, string[] alerttypes, int assigned, int completed, string filter);
    }
}

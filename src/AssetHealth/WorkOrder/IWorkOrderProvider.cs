/*
 * Declares the staff-side work order service for one customer id. It covers statuses, work orders
 * and segments, attachments, alerts, text messages, estimates, invoices, payments, followers,
 * contacts, generators, history and mobile lists. Most records use long ids, while statuses,
 * followers and generators use int ids. Estimates and invoices share one set of calls: add,
 * update, publish to the customer, revoke, delete, and attachments stored as raw bytes.
 */
namespace Zenlanix.Fleet.Services.AssetHealth.WorkOrder
{
    using Zenlanix.Fleet.Services.Asset;
    using Zenlanix.Fleet.Services.Inspection;
    using Zenlanix.Standard;
    using System;

    public interface IWorkOrderProvider
    {
        /// <summary>
        /// Statuses are managed by int id. The four setters below each change one field instead of
        /// passing a whole WorkOrderStatus.
        /// </summary>
        WorkOrderStatus[] GetWorkOrderStatuses(string custid);

        void AddWorkOrderStatus(string custid, WorkOrderStatus status);

        void UpdateWorkOrderStatus(string custid, WorkOrderStatus status);

        void DeleteWorkOrderStatus(string custid, int id);

        void UpdateWOStatusTechniciansAvailable(string custid, int id, bool techniciansavailable);

        void UpdateWOStatusAutoText(string custid, int id, bool autotext);

        /// <summary>
        /// statustype and defaultOnOpen are ints, while the two setters above take bools.
        /// </summary>
        void UpdateWOStatusType(string custid, int id, int statustype);

        void UpdateWODefaultOnOpen(string custid, int id, int defaultOnOpen);

        /// <summary>
        /// A new work order can be created together with alert ids in the same call, and it returns
        /// a long.
        /// </summary>
        long AddNewWorkOrder(string custid, WorkOrderInfo wo, long[] alerts);
        void UpdateWorkOrder(string custid, WorkOrderInfo wo);

        /// <summary>
        /// Deleting takes notes, and RestoreDeleteWorkOrder takes the same long id.
        /// GetDeleteAndRestoreWorkOrder looks up by the work order number string instead.
        /// </summary>
        void DeleteWorkOrder(string custid, long woid, string deletenotes);

        void RestoreDeleteWorkOrder(string custid, long woid);

        Zenlanix.Standard.StringKeyValue GetDeleteAndRestoreWorkOrder(string custid, string wonumber);

        WorkOrderInfo GetWorkOrderInfo(string custid, long id);

        WorkOrderSegmentInfo[] GetSegments(string custid, long woid);

        long AddNewSegment(string custid, WorkOrderSegmentInfo seg);

        void UpdateSegment(string custid, WorkOrderSegmentInfo seg);

        /// <summary>
        /// Deleting a segment also takes notes, as deleting a work order does.
        /// </summary>
        void DeleteSegment(string custid, long segid, string deletenotes);

        WorkOrderAttachmentInfo[] GetWorkOrderAttachments(string custid, long workorderid, bool includeassetdoc);

        WorkOrderAttachmentInfo[] GetAssetAttachementsAvailbleOnWorkOrder(string custid, long assetid);

        /// <summary>
        /// startindex and blocksize let a caller fetch the bytes block by block. isassetdoc chooses
        /// between work order and asset documents.
        /// </summary>
        byte[] _GetWOAttachment(string custid, long attachmentid, bool isassetdoc, int startindex, int blocksize);

        /// <summary>
        /// Takes a target width and height as ints, with the same isassetdoc switch.
        /// </summary>
        byte[] GetWorkOrderAttachmentThumb(string custid, long attachmentid, bool isassetdoc, int width, int height);

        long AddWorkOrderAttachment(string custid, long woid, string filename, string notes, byte[] filedata);

        void UpdateWorkOrderAttachmentCaption(string custid, long attaid, string notes);

        void DeleteWorkOrderAttachment(string custid, long attachmentid);

        /// <summary>
        /// startindex and count come first for paging. completed is an int here and in
        /// GetWorkOrderListItemById.
        /// </summary>
        WorkOrderListItem[] GetWorkOrderItems(int startindex, int count, string custid, string[] assignedusers, string[] status, string[] ordertypes, string[] asseitgroups, string filter, int completed, string[] locations, string[] departments, string[] advisors);

        WorkOrderListItem[] GetWorkOrderItemsByAsset(string custid, long assetid);
        WorkOrderListItem[] GetAssignedWorkorder(string custid, string useriid, int status);

        WorkOrderListItem[] GetAssignedOrAddedWorkorder(int startindex, int count, string custid, string useriid, int status);

        /// <summary>
        /// Takes one work order id with the same filters as the list call and returns a single
        /// item.
        /// </summary>
        WorkOrderListItem GetWorkOrderListItemById(string custid, long workorderid, string[] assignedusers, string[] status, string[] ordertypes, string[] asseitgroups, string filter, int completed, string[] locations, string[] departments, string[] advisors);

        /// <summary>
        /// One call serves both directions, with isadd choosing between adding and removing the
        /// given alert ids.
        /// </summary>
        void AddOrRemoveAlertsFromWorkOrder(string custid, long workorderid, long[] alerts, bool isadd);

        /// <summary>
        /// Same signature as IAlertProvider.GetNoneAssignedAlerts, and GetAssetAlertGridViewItems
        /// below likewise matches IAlertProvider.
        /// </summary>
        AssetAlertItem[] GetNoneAssignedAlerts(string custid, long assetid);

        AssetAlertItem[] GetWorkOrderAlerts(string custid, long workorderid);

        void SendWorkOrderEmail(string custid, long workorderid, string desc, string url, StringKeyValue[] toaddresses);

        AssetAlertGridViewItem[] GetAssetAlertGridViewItems(string contractorid, DateTime startdate, DateTime enddate, string[] alerttypes, string[] assetgroups, string[] jobsites, int assigned, int completed, string filter, string useriid, bool includeuncompleted, string[] category);

        /// <summary>
        /// The by-asset form takes one asset id and drops both useriid and the asset group array.
        /// </summary>
        AssetAlertGridViewItem[] GetAssetAlertGridViewItemsByAsset(string contractorid, long assetid, DateTime startdate, DateTime enddate, string[] alerttypes, string[] jobsites, int assigned, int completed, string filter, bool includeuncompleted, string[] category);

        /// <summary>
        /// Auto-acknowledge alert types are saved and read per user, with a separate call for their
        /// history.
        /// </summary>
        void SaveAutoAcknowledgeAlertTypes(string custid, string[] items, string useriid);

        string[] GetAutoAcknowledgeAlertTypes(string custid, string useriid);

        AutoAcknowledgeItem[] GetAutoAcknowledgeAlertTypesHistory(string custid, string useriid);

        void SendTextMessage(string custid, long workorderid, StringKeyValue[] receivers, string message, bool includeStatusLink, string filename, byte[] mmspart);
        void SendInternalTextMessage(string custid, long workorderid, StringKeyValue[] receivers, string message, bool includeStatusLink, string filename, byte[] mmspart);

        TextMessage[] GetTextMessages(string custid, long workorderid);
        TextMessage[] GetInternalTextMessages(string custid, long workorderid);

        /// <summary>
        /// Message status is updated per participator, and a long id's history is read back with
        /// GetTextMessageStatusHistory.
        /// </summary>
        void UpdateTextMessageStatus(string custid, TextMessageParticipator[] participators);
        TextMessageParticipatorHistory[] GetTextMessageStatusHistory(string custid, long id);

        AssetInspectItem[] GetWOInspectItems(string custid, long woid);

        MediaInfo[] GetWOInspectMedias(string custid, long woid);

        /// <summary>
        /// Takes a whole WorkOrderInfo, as UpdateWorkOrder does.
        /// </summary>
        void UpdateWorkOrderList(string custid, WorkOrderInfo wo);

        void UpdateWOAttachmentExtension(string custid, long attachmentid, AttachmentExtensionInfo extension);

        string[] GetWorkOrderTypes(string custid);

        string[] GetPartsStatuses(string custid);

        string[] GetComponents(string custid, int type);

        string[] GetSegmentTypes(string custid);

        WorkOrderEstimateInfo[] GetWorkOrderEstimates(string custid, long woid);

        void UpdateWorkOrderEstimate(string custid, WorkOrderEstimateInfo estimate);

        /// <summary>
        /// Adding an estimate or an invoice returns a long. Publishing, revoking and deleting each
        /// take a long estimate or invoice id.
        /// </summary>
        long AddNewWorkOrderEstimate(string custid, WorkOrderEstimateInfo estimate);

        void PublishEstimateToCustomer(string custid, long estimateid);

        void DeleteWorkOrderEstimate(string custid, long estimateid);

        void RevokeWorkOrderEstimate(string custid, long estimateid);

        long AddWorkOrderEstimateAttachment(string custid, long woeid, string filename, string notes, byte[] filedata);

        WorkOrderAttachmentInfo[] GetWorkOrderEstimateAttachments(string custid, long woeid);

        byte[] _GetWorkOrderEstimateAttachmentData(string custid, string attachmentid);

        void DeleteWorkOrderEstimateAttachment(string custid, long attid);

        /// <summary>
        /// Customer visibility is set by long id for estimates and by string id for inspections.
        /// </summary>
        void UpdateWOEstimateVisibleToCustomer(string custid, long estimateid, bool visibleToCustomer);

        void UpdateInspectionVisibleToCustomer(string custid, string inspectionid, bool visibleToCustomer);

        /// <summary>
        /// Both acknowledgement flags are set on the work order id, not on an estimate.
        /// </summary>
        void UpdateCommunicationAcknowledged(string custid, long woid, bool acknowledged);

        void UpdateEstimateAcknowledged(string custid, long woid, bool acknowledged);

        WorkOrderGeneratorInfo[] GetWorkOrderGenerators(string custid);

        void UpdateWorkOrderGenerator(string custid, WorkOrderGeneratorInfo generator);

        /// <summary>
        /// Generators use int ids, so adding one returns an int rather than a long.
        /// </summary>
        int AddNewWorkOrderGenerator(string custid, WorkOrderGeneratorInfo generator);

        void DeleteWorkOrderGenerator(string custid, int generatorid);

        WorkOrderInvoiceInfo[] GetWorkOrderInvoices(string custid, long woid);

        void UpdateWorkOrderInvoice(string custid, WorkOrderInvoiceInfo invoice);

        long AddNewWorkOrderInvoice(string custid, WorkOrderInvoiceInfo invoice);

        void PublishInvoiceToCustomer(string custid, long invoiceid);

        void DeleteWorkOrderInvoice(string custid, long invoiceid);

        void RevokeWorkOrderInvoice(string custid, long invoiceid);

        /// <summary>
        /// Invoice attachments are added by work order id, while estimate attachments are added by
        /// estimate id.
        /// </summary>
        long AddWorkOrderInvoiceAttachment(string custid, long woid, string filename, string notes, byte[] filedata);

        WorkOrderAttachmentInfo[] GetWorkOrderInvoiceAttachments(string custid, long woid);

        byte[] _GetWorkOrderInvoiceAttachmentData(string custid, string attachmentid);

        void DeleteWorkOrderInvoiceAttachment(string custid, long attid);

        PaymentInfo GetWorkOrderInvoicePayment(string custid, long invoiceid);

        byte[] GetWorkOrderPDF(string custid, long woid, int type);

        WorkOrderHistoryInfo[] GetWorkOrderHistorys(string custid, long woid, DateTime starttime, DateTime endtime, string filter);

        StringKeyValue[] GetWorkOrderNumbers(string custid);

        /// <summary>
        /// Marking an invoice paid takes the whole invoice object, while CancelPayment takes only a
        /// long id.
        /// </summary>
        void MarkAsPaid(string custid, WorkOrderInvoiceInfo invoice);

        void CancelPayment(string custid, long invoiceid);

        void ChangeWOInvoiceCustomerVisible(string custid, long invoiceid, bool visible);

        WorkOrderFollowerInfo[] GetWorkOrderFollowers(string custid, long woid);

        /// <summary>
        /// Followers are added as a batch per work order but removed one at a time by int id.
        /// </summary>
        void AddWorkOrderFollower(string custid, long woid, WorkOrderFollowerInfo[] followers);

        void DeleteWorkOrderFollower(string custid, int id);

        /// <summary>
        /// Contacts are saved as a set for a work order and an int customer id.
        /// </summary>
        void SaveWorkOrderContact(string custid, long woid, int customerid, ContactInfo[] contacts);

        ContactInfo[] GetWorkOrderContacts(string custid, long woid);

        bool IsWorkOrderAvailableForUser(string custid, string useriid, long woid);

        /// <summary>
        /// The mobile lists mirror the desktop ones with the same paging and filters, and each has
        /// a by-asset variant that takes one long asset id.
        /// </summary>
        WorkOrderListItemMobile[] GetAssignedOrAddedWorkorderForMobile(int startindex, int count, string custid, string useriid, int status);
        WorkOrderListItemMobile[] GetAssignedOrAddedWorkorderForMobileByAsset(int startindex, int count, string custid, long assetid, string useriid, int status);
        WorkOrderListItemMobile[] GetWorkOrderItemsForMobile(int startindex, int count, string custid, string[] assignedusers, string[] status, string[] ordertypes, string[] asseitgroups, string filter, int completed, string[] locations, string[] departments, string[] advisors);
        WorkOrderListItemMobile[] GetWorkOrderItemsForMobileByAsset(int startindex, int count, string custid, long assetid, string[] assignedusers, string[] status, string[] ordertypes, string[] asseitgroups, string filter, int completed, string[] locations, string[] departments, string[] advisors);
    }
}

/*
 * Declares what a customer-facing side can do with work orders. It can list them, read details,
 * attachments, messages, inspections, estimates and invoices, answer estimates, fill in surveys
 * and start payment. Most reads take a customer id and a long work order id, while several calls
 * take a contact email in place of a user iid. Binary content such as attachments, logos, avatars
 * and PDFs comes back as raw byte arrays.
 */
namespace Zenlanix.Fleet.Services.AssetHealth.WorkOrder
{
    using Zenlanix.Fleet.Services.Customer;
    using Zenlanix.Fleet.Services.Inspection;
    using Zenlanix.Fleet.Services.Partner;
    using Zenlanix.Fleet.Services.Styles;
    using Zenlanix.Standard;
    using System;

    public interface ICustomerWorkOrderProvider
    {
        /// <summary>
        /// The second variant keeps the period and search text and adds optional open and close
        /// dates as nullable DateTime values.
        /// </summary>
        CustomerWorkOrderItem[] GetCustomerWorkOrderItemsByContactEmail(string contactemail, int period, string searchtext);
        CustomerWorkOrderItem[] GetCustomerWorkOrderItemsByContactEmail1(string contactemail, int period, DateTime? openddate, DateTime? closedate, string searchtext);
        CustomerWorkOrderDetail GetCustomerWorkOrderDetail(string custid, long workorderid);
        WorkOrderAttachmentInfo[] GetCustomerWorkOrderAttachments(string custid, long workorderid);
        TextMessage[] GetCustomerWorkOrderTextMessages(string custid, long workorderid);
        CustomerWorkOrderInspectReport[] GetCustomerWorkOrderInspectReports(string custid, long workorderid);
        /// <summary>
        /// Attachment ids here are strings. IWorkOrderProvider instead uses long ids and adds a
        /// start index and block size.
        /// </summary>
        byte[] _GetWOAttachment(string custid, string attachmentid, bool isassetdoc);
        bool UserHaveWorkOrderPermission(string contactemail, string custid, long workorderid);
        byte[] GetCustomerLOGO(string custid);
        long GetWorkorderIdByGUID(string custid, string guid);
        CustomerAssetInfo GetAssetInfo(string custid, long assetid);
        WorkOrderEstimateInfo GetAvailableWorkOrderEstimate(string custid, long workorderid);
        WorkOrderEstimateInfo[] GetAvailableWorkOrderEstimates(string custid, long workorderid);
        CustUIStyle GetDefaultUIStyle(string custid, int uistyleid);
        byte[] GetUserAvatar(string useriid);
        CustomerAvatarInfo GetCustomerAvatarInfo(string useriid);
        /// <summary>
        /// Each answer comes in two forms. The plain form takes a urltoken, while the form with a 1
        /// suffix drops the token and takes a useriid last. The plural forms answer many estimates
        /// at once, with separate approve and reject id arrays.
        /// </summary>
        void SendResponseToWorkOrderEstimate(string dealerid, long estimateid, string notes, bool approved, string urltoken, string custname, string custphone, string rejectreason, string ponumber, byte[] signature);
        void SendResponseToWorkOrderEstimate1(string dealerid, long estimateid, string notes, bool approved, string custname, string custphone, string rejectreason, string ponumber, byte[] signature, string useriid);
        void SendResponseToWorkOrderEstimates(string dealerid, long[] approveids, long[] rejectids, string notes, string urltoken, string custname, string custphone, string rejectreason, string ponumber, byte[] signature);
        void SendResponseToWorkOrderEstimates1(string dealerid, long[] approveids, long[] rejectids, string notes, string custname, string custphone, string rejectreason, string ponumber, byte[] signature, string useriid);
        WorkOrderAttachmentInfo[] GetWorkOrderEstimateAttachments(string custid, long woeid);
        byte[] _GetWorkOrderEstimateAttachmentData(string custid, string attachmentid);
        MediaInfo[] GetWOInspectMedias(string custid, long woid);
        CustomerLocation GetLocation(string custid, int locid);
        WorkOrderSurveyQuestion GetWorkOrderSurveyQuestion(string custid, long surveyid);
        void SubmitWorkOrderSurvey(string custid, long surveyid, WorkOrderSurveyResultDetail[] values);

        WorkOrderInvoiceInfo[] GetAvailableWorkOrderInvoices(string custid, long workorderid);

        WorkOrderAttachmentInfo[] GetWorkOrderInvoiceAttachments(string custid, long woeid);

        byte[] _GetWorkOrderInvoiceAttachmentData(string custid, string attachmentid);

        bool IsPaymentAccountAvailable(string custid);

        /// <summary>
        /// Returns a string for a set of invoice ids. IsPaymentAccountAvailable answers with a bool
        /// for the customer.
        /// </summary>
        string CreatePaymentLink(string custid, long[] invoiceids);
        /// <summary>
        /// Optional MMS content travels as a file name plus raw bytes.
        /// </summary>
        void SendCustomerWorkOrderTextMessage(string custid, long workorderid, string message, string name, string filename, byte[] mmspart);

        /// <summary>
        /// type is an int picked by the caller, and the same signature appears on
        /// IWorkOrderProvider.
        /// </summary>
        byte[] GetWorkOrderPDF(string custid, long woid, int type);

        CustomerInfo[] GetCanOpenWOCustomers(string contactemail);

        /// <summary>
        /// Adding an asset or a work order returns a long and takes the contact email where other
        /// interfaces take a user iid.
        /// </summary>
        long AddNewAsset(string custid, Zenlanix.Fleet.Services.Asset.AssetDetailInfo2 asset, string contactemail);
        long AddNewWorkOrder(string custid, WorkOrderInfo wo, string contactemail);
        Zenlanix.Fleet.Services.Asset.AssetBasicInfo[] GetContactAssets(string custid, string contactemail);
        Zenlanix.Fleet.Services.Asset.AssetBasicInfo[] GetAssetByVIN(string custid, string VIN);
        BusinessPartnerInfo[] GetBusinessPartners(string custid, string contactemail);
        Zenlanix.Fleet.Services.Partner.ContactInfo GetBusinessContact(string custid, int companyid, string contactemail);
    }
}

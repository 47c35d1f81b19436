/*
 * Declares the calls that send email or text messages about assets, jobsites, work orders,
 * dispatch requests and routes. Each call takes a customerid, a subject, a message body, an array
 * of recipient addresses and a useriid. Most calls also take the long id of the record the message
 * concerns, while the dispatch request and route emails take none.
 */
namespace Zenlanix.Fleet.Services.Attachment
{
    public interface IAttachmentManagement
    {
        void SendAssetLoationEmail(string customerid, long assetid, string subject, string msgbody, string[] toaddresses, string useriid);
        void SendAssetLoationText(string customerid, long assetid, string subject, string msgbody, string[] toaddresses, string useriid);
        void SendJobsiteAlertEmail(string customerid, long jobsiteid, string subject, string msgbody, string[] toaddresses, string useriid);
        void SendJobsiteAlertTextMessage(string customerid, long jobsiteid, string subject, string msgbody, string[] toaddresses, string useriid);
        void SendWorkOrderEmail(string customerid, long workorderid, string subject, string msgbody, string[] toaddresses, string useriid);
        void SendDispathRequestsEmail(string customerid, string subject, string msgbody, string[] toaddresses, string useriid);
        void SendRoutesEmail(string customerid, string subject, string msgbody, string[] toaddresses, string useriid);
        /// <summary>
        /// This is the only member that carries a file: the filename and the mmspart bytes go with
        /// the comment email, while the text variant below takes neither.
        /// </summary>
        void SendWorkOrderCommentEmail(string customerid, long woid, string subject, string msgbody, string[] toaddresses, string useriid, string filename, byte[] mmspart);
        void SendWorkOrderCommentText(string customerid, long woid, string subject, string msgbody, string[] toaddresses, string useriid);
    }
}

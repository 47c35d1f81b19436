/*
 * Client-side proxy for the attachment and notification service. Each method packs its parameters,
 * in declaration order, into an object array and hands it with an operation-name string to the
 * inherited Invoke_ from RemoteClientBase. ServiceTypeClassName supplies the full name of
 * IAttachmentManagement. No method returns a value or checks its arguments locally.
 */
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.Attachment
{
	public class AttachmentClient : RemoteClientBase, IAttachmentManagement
	{
		/// <summary>
		/// Computed once from the interface type, so renaming or moving IAttachmentManagement
		/// changes what ServiceTypeClassName returns.
		/// </summary>
		static readonly string CLASS_NAME = typeof(IAttachmentManagement).FullName;

		/// <summary>
		/// Both constructors pass the server list, and optionally a transfer channel, straight to
		/// RemoteClientBase.
		/// </summary>
		public AttachmentClient(string[] servers)
			: base(servers)
		{
		}

		public AttachmentClient(string[] servers, TransferChannelBase channel)
			: base(servers, channel)
		{
		}

		protected override string ServiceTypeClassName
		{
			get
			{
				return CLASS_NAME;
			}
		}



		public void SendAssetLoationEmail(string customerid, long assetid, string subject, string msgbody, string[] toaddresses, string useriid)
		{
			// The name string and the argument order are the only link to the remote operation, so
			// changing either here alters what is invoked.
			this.Invoke_("SendAssetLoationEmail", new object[]{customerid, assetid, subject, msgbody, toaddresses, useriid});
		}
		
		public void SendAssetLoationText(string customerid, long assetid, string subject, string msgbody, string[] toaddresses, string useriid)
		{
			this.Invoke_("SendAssetLoationText", new object[]{customerid, assetid, subject, msgbody, toaddresses, useriid});
		}
		
		public void SendJobsiteAlertEmail(string customerid, long jobsiteid, string subject, string msgbody, string[] toaddresses, string useriid)
		{
			this.Invoke_("SendJobsiteAlertEmail", new object[]{customerid, jobsiteid, subject, msgbody, toaddresses, useriid});
		}
		
		public void SendJobsiteAlertTextMessage(string customerid, long jobsiteid, string subject, string msgbody, string[] toaddresses, string useriid)
		{
			this.Invoke_("SendJobsiteAlertTextMessage", new object[]{customerid, jobsiteid, subject, msgbody, toaddresses, useriid});
		}

		/// <summary>
		/// Routes to the text-message operation or the email operation according to istextmsg, and
		/// passes the other arguments on unchanged. With istextmsg false it equals the six-argument
		/// SendJobsiteAlertEmail.
		/// </summary>
		public void SendJobsiteAlertEmail(bool istextmsg, string customerid, long jobsiteid, string subject, string msgbody, string[] toaddresses, string useriid)
		{
			if (istextmsg)
			{
				SendJobsiteAlertTextMessage(customerid, jobsiteid, subject, msgbody, toaddresses, useriid);
			}
			else
			{
				SendJobsiteAlertEmail(customerid, jobsiteid, subject, msgbody, toaddresses, useriid);
			}
		}

		public void SendWorkOrderEmail(string customerid, long workorderid, string subject, string msgbody, string[] toaddresses, string useriid)
		{
			this.Invoke_("SendWorkOrderEmail", new object[] { customerid, workorderid, subject, msgbody, toaddresses, useriid });
		}

		/// <summary>
		/// Unlike the asset, jobsite and work order methods, this one and SendRoutesEmail send no
		/// entity id, only the customer id.
		/// </summary>
		public void SendDispathRequestsEmail(string customerid, string subject, string msgbody, string[] toaddresses, string useriid)
		{
			this.Invoke_("SendDispathRequestsEmail", new object[] { customerid, subject, msgbody, toaddresses, useriid });
		}

		public void SendRoutesEmail(string customerid, string subject, string msgbody, string[] toaddresses, string useriid)
		{
			this.Invoke_("SendRoutesEmail", new object[] { customerid, subject, msgbody, toaddresses, useriid });
		}

		/// <summary>
		/// The only method that also carries a file name and raw bytes, which are appended after
		/// useriid in the argument array.
		/// </summary>
		public void SendWorkOrderCommentEmail(string customerid, long woid, string subject, string msgbody, string[] toaddresses, string useriid, string filename, byte[] mmspart)
		{
			this.Invoke_("SendWorkOrderCommentEmail", new object[]{customerid, woid, subject, msgbody, toaddresses, useriid, filename, mmspart});
		}

		public void SendWorkOrderCommentText(string customerid, long woid, string subject, string msgbody, string[] toaddresses, string useriid)
		{
			this.Invoke_("SendWorkOrderCommentText", new object[]{customerid, woid, subject, msgbody, toaddresses, useriid});
		}
	}
}

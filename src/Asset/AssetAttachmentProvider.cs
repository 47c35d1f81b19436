/*
 * Client-side IAssetAttachmentManagement: each method passes its own name and its arguments to the
 * base class's Invoke_, and where it returns something it names the expected type as the generic
 * argument. The static constructor runs once, before the first instance or static member is used,
 * and registers AssetDataObjects.DataTypes with the base class before any call is made.
 */
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.Asset
{
	/// <summary>
	/// a client of IAssetAttachmentManagement service task
	/// </summary>
	public class AssetAttachmentProvider : RemoteClientBase, IAssetAttachmentManagement
	{
		#region members

		/// <summary>
		/// ServiceTypeClassName returns this full interface name, so renaming or moving the
		/// interface changes the value the base class receives.
		/// </summary>
		private static readonly string CLASSNAME = typeof(IAssetAttachmentManagement).FullName;

		#endregion


		#region constructors
		static AssetAttachmentProvider()
		{
			RegisterKnownTypes(AssetDataObjects.DataTypes);
		}

		public AssetAttachmentProvider(string[] servers)
			: base(servers)
		{
		}

		#endregion

		#region properties

		protected override string ServiceTypeClassName
		{
			get { return CLASSNAME; }
		}


		#endregion

		#region methods

		public long AddAttachment(string customerid, AssetAttachmentInfo attachment)
		{
			// The string passed to Invoke_ is the operation name, and the call's result is
			// returned as a long.
			return Invoke_<long>("AddAttachment", customerid, attachment);
		}

		public void ChangeVisibleOnWorkOrder(string customerid, long attachmentid, bool visibleonworkorder)
		{
			Invoke_("ChangeVisibleOnWorkOrder", customerid, attachmentid, visibleonworkorder);
		}

		public void Delete(string customerid, long attachmentid, string useriid)
		{
			Invoke_("Delete", customerid, attachmentid, useriid);
		}

		public AssetAttachmentInfo GetAttachment(string customerid, long attachmentid)
		{
			return Invoke_<AssetAttachmentInfo>("GetAttachment", customerid, attachmentid);
		}

		public AssetAttachmentInfo[] GetAttachments(string customerid, long assetid)
		{
			return Invoke_<AssetAttachmentInfo[]>("GetAttachments", customerid, assetid);
		}

		#endregion
	}
}

/*
 * Client-side proxy for asset document operations. Each method passes its operation name and its
 * arguments, in parameter order, to the inherited Invoke_ and returns whatever that call yields.
 * The static constructor runs once, before the type is first used. It caches the interface name
 * that ServiceTypeClassName reports and registers AssetDataObjects.DataTypes with the base class.
 */
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.Asset
{
    public class AssetDocumentProvider : RemoteClientBase, IAssetDocument
	{
		static readonly string CLASSNAME;
		static AssetDocumentProvider()
		{
			// The cached name is the full name of the IAssetDocument interface, not of this class.
			CLASSNAME = typeof(IAssetDocument).FullName;

			RegisterKnownTypes(AssetDataObjects.DataTypes);
		}
		public AssetDocumentProvider(string[] servers)
			: base(servers)
		{
		}
		public AssetDocumentProvider(string[] servers, TransferChannelBase channel)
			: base(servers, channel)
		{
		}

		public AssetDocumentInfo[] GetAssetDocuments(string custid, long assetid)
		{
			return Invoke_<AssetDocumentInfo[]>("GetAssetDocuments", custid, assetid);
		}
		public void DeleteAssetDocument(string custid, long docid, string useriid)
		{
			Invoke_("DeleteAssetDocument", custid, docid, useriid);
		}

		public void UpdateAssetDocument(string custid, long docid, string title, string description, bool visibleonworkorder, bool visibleonmap, bool visibleonmobile, string url, string useriid)
		{
			// Arguments are passed by position, so reordering the parameters here changes what
			// Invoke_ receives.
			Invoke_("UpdateAssetDocument", custid, docid, title, description, visibleonworkorder, visibleonmap, visibleonmobile, url, useriid);
		}

		protected override string ServiceTypeClassName
		{
			get
			{
				return CLASSNAME;
			}
		}

		public void UploadAssetDocument(string custid, long assetid, string title, string description, string filetype, string url, bool visibleonworkorder, bool visibleonmap, bool visibleonmobile, byte[] filecontent, string useriid)
		{
			Invoke_("UploadAssetDocument", custid, assetid, title, description, filetype, url, visibleonworkorder, visibleonmap, visibleonmobile, filecontent, useriid);
		}

    }
}

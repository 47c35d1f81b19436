/*
 * Client-side proxy for asset sharing. Each method passes its operation name and arguments, in
 * parameter order, to the inherited Invoke_ and returns its typed result, if any. The static
 * constructor caches the interface name for ServiceTypeClassName and registers the asset data
 * types once, before first use.
 */
using System;

using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.Asset
{
    public class ShareAssetsProvider : RemoteClientBase, IShareAssetsProvider
	{
		static readonly string CLASSNAME;
		static ShareAssetsProvider()
		{
			CLASSNAME = typeof(IShareAssetsProvider).FullName;

			RegisterKnownTypes(AssetDataObjects.DataTypes);
		}
		/// <summary>
		/// Only a server list can be given; no constructor here accepts a TransferChannelBase.
		/// </summary>
		public ShareAssetsProvider(string[] servers)
			: base(servers)
		{
		}

		public ShareAssetItem[] GetShareAssetList(string custid, int shared, int onroad, bool includehidden, string filter)
		{
			return Invoke_<ShareAssetItem[]>("GetShareAssetList", custid, shared, onroad, includehidden, filter);
		}

		public SharableCustomerInfo[] GetSharableCustomers(string custid, bool sharableonly)
		{
			return Invoke_<SharableCustomerInfo[]>("GetSharableCustomers", custid, sharableonly);
		}
		/// <param name="sharable">sharable or not</param>
		public void SetSharableCustomers(string custid, string[] customers, bool sharable)
		{
			Invoke_("SetSharableCustomers", custid, customers, sharable);
		}
		public AssetShareInfo SetShareAsset(string custid, AssetShareInfo shareinfo)
		{
			return Invoke_<AssetShareInfo>("SetShareAsset", custid, shareinfo);
		}
		public void UnShareAsset(string custid, long assetid)
		{
			Invoke_("UnShareAsset", custid, assetid);
		}

		public AssetShareInfo[] GetAssetShareInfos(string custid, long assetid)
		{
			return Invoke_<AssetShareInfo[]>("GetAssetShareInfos", custid, assetid);
		}

		public bool IsShareDateOverlapped(string custid, long sharid, long assetid, DateTime startdate, DateTime expectedenddate)
		{
			// The result is whatever Invoke_ returns for these five values; no overlap check is
			// made locally.
			return Invoke_<bool>("IsShareDateOverlapped", custid, sharid, assetid, startdate, expectedenddate);
		}

		protected override string ServiceTypeClassName
		{
			get
			{
				return CLASSNAME;
			}
		}
	}
}

/*
 * Declares how a customer marks other customers as sharable, lists its assets with their share
 * state, and creates or removes asset shares. IsShareDateOverlapped takes a share id, an asset and
 * a date range and answers with a bool, which a caller can check before calling SetShareAsset.
 */
namespace Zenlanix.Fleet.Services.Asset
{
    using System;

    public interface IShareAssetsProvider
    {
        void SetSharableCustomers(string custid, string[] customers, bool sharable);
        SharableCustomerInfo[] GetSharableCustomers(string custid, bool sharableonly);
        ShareAssetItem[] GetShareAssetList(string custid, int shared, int onroad, bool includehidden, string filter);
        AssetShareInfo[] GetAssetShareInfos(string custid, long assetid);
        bool IsShareDateOverlapped(string custid, long sharid, long assetid, DateTime startdate, DateTime expectedenddate);
        AssetShareInfo SetShareAsset(string custid, AssetShareInfo shareinfo);
        void UnShareAsset(string custid, long assetid);
    }
}

/*
 * Declares an asset's attachment operations, each scoped by a customer id: add one (returning its
 * long id), fetch one or all of an asset's, set work-order visibility, delete.
 */
namespace Zenlanix.Fleet.Services.Asset
{
    /// <summary>
    /// Attachments (files) kept on an asset.
    /// </summary>
    public interface IAssetAttachmentManagement
    {
        long AddAttachment(string customerid, AssetAttachmentInfo attachment);
        void ChangeVisibleOnWorkOrder(string customerid, long attachmentid, bool visibleonworkorder);
        void Delete(string customerid, long attachmentid, string useriid);
        AssetAttachmentInfo GetAttachment(string customerid, long attachmentid);
        AssetAttachmentInfo[] GetAttachments(string customerid, long assetid);
    }
}

namespace Zenlanix.Fleet.Services.DataSource
{
    /// <summary>
    /// The asset data report service; it declares no operation.
    /// </summary>
    public interface IReportAssetData
    {
    }
}

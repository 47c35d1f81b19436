namespace Zenlanix.Fleet.Services.AssetHealth
{
    /// <summary>
    /// The maintenance service; it declares no operation.
    /// </summary>
    public interface IMaintenanceManager
    {
    }
}

using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.AssetHealth
{
    /// <summary>
    /// An asset on a preventive maintenance schedule.
    /// </summary>
    public class PMAssetInfo : DTO
    {
    }
}

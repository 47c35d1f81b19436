using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.Asset
{
    /// <summary>
    /// A preventive maintenance plan of an asset, nested in the asset records.
    /// </summary>
    public class AssetPMPlanInfo : DTO
    {
    }
}

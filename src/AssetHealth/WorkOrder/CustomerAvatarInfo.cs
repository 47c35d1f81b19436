using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.AssetHealth.WorkOrder
{
    /// <summary>
    /// The avatar of a user, as a customer contact sees it.
    /// </summary>
    public class CustomerAvatarInfo : DTO
    {
    }
}

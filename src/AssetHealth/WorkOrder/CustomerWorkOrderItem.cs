using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.AssetHealth.WorkOrder
{
    /// <summary>
    /// A work order as a customer contact sees it in a list.
    /// </summary>
    public class CustomerWorkOrderItem : DTO
    {
    }
}

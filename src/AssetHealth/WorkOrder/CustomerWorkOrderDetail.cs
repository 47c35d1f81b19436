using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.AssetHealth.WorkOrder
{
    /// <summary>
    /// A work order's detail as a customer contact sees it.
    /// </summary>
    public class CustomerWorkOrderDetail : DTO
    {
    }
}

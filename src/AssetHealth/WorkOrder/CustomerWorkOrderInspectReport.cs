using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.AssetHealth.WorkOrder
{
    /// <summary>
    /// An inspection report of a work order, as a customer contact sees it.
    /// </summary>
    public class CustomerWorkOrderInspectReport : DTO
    {
    }
}

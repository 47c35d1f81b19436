using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.AssetHealth.WorkOrder
{
    /// <summary>
    /// A text message sent on a work order.
    /// </summary>
    public class TextMessage : DTO
    {
    }
}

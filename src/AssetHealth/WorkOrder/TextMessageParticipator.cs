using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.AssetHealth.WorkOrder
{
    /// <summary>
    /// One receiver of a work-order text message, whose delivery status is updated.
    /// </summary>
    public class TextMessageParticipator : DTO
    {
    }
}

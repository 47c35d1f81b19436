using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.AssetHealth
{
    /// <summary>
    /// The preventive maintenance executing plan of a customer.
    /// </summary>
    public class ScheduleInfo : DTO
    {
    }
}

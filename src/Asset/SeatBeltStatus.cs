/*
 * Three seat belt states, where None is 0 and so the default.
 */
namespace Zenlanix.Fleet.Services.Asset
{
    public enum SeatBeltStatus
    {
        None,
        Detected,
        NotDetected
    }
}

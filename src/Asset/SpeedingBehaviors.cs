/*
 * Three speeding levels, where None is 0 and so the default.
 */
namespace Zenlanix.Fleet.Services.Asset
{
    public enum SpeedingBehaviors
    {
    None,
    MinorSpeeding,
    SevereSpeeding
}
}

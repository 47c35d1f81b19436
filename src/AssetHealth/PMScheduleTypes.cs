/*
 * Five schedule kinds: absolute or relative by hours or by distance, plus time based, numbered 0
 * to 4.
 */
namespace Zenlanix.Fleet.Services.AssetHealth
{
    public enum PMScheduleTypes
{
	AbsoluteHoursMaintenance,
	AbsoluteDistanceMaintenance,
	RelativeHoursMaintenance,
	RelativeDistanceMaintenance,
	TimeBasedMaintenance,
}
}

/*
 * Four alert categories, numbered 0 to 3 with DTCAlert first.
 */
namespace Zenlanix.Fleet.Services.AssetHealth
{
    public enum AssetAlertCategory
    {
        DTCAlert,
        PMAlert,
        OilSampleAlert,
        InspectAlert
    }
}

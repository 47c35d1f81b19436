/*
 * Defines contact roles and contact preferences. Both number their listed members from 0 and pin
 * Other at 100; for example, Advisor is 7 and Phone is 2.
 */
namespace Zenlanix.Fleet.Services.User
{
    public enum ContactTypes
    {
        Foreman,
        Driver,
        InventoryManager,
        RentalManager,
        ServiceManager,
        FleetManager,
        Technician,
        Advisor,
        
        Other =100
    }
    public enum ContactPreferences
    {
        Text,
        Email,
        Phone,
        Other = 100
    }
}

/*
 * Message delivery states with explicit codes: Sending is 0 and Delivered is 1, followed by gapped
 * codes 5, 6, 9, 10, 412 and 9999.
 */
namespace Zenlanix.Fleet.Services.AssetHealth.WorkOrder
{
    public enum TextMessageStatus
    {
        Sending = 0,
        Delivered = 1,
        DeliveryConfirmed = 5,
        Resent = 6,
        Error=9,
        OptOut=10,
        Landline=412,
        Unknow = 9999
    }



}

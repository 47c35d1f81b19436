/*
 * Four survey states numbered 0 to 3, with WaitingCustomerResponse as the default.
 */
namespace Zenlanix.Fleet.Services.AssetHealth.WorkOrder
{
    public enum WorkOrderSurveyStatus
    {
        WaitingCustomerResponse,
        CustomerSubmited,
        NoSent,
        DoNotSend,
    }
}

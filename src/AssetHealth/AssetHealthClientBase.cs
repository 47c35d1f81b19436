using Zenlanix.Standard;
using Zenlanix.Fleet.Services.AssetHealth.WorkOrder;

namespace Zenlanix.Fleet.Services.AssetHealth
{
    /// <summary>
    /// Base of the asset health clients; registers the asset health and work-order records once,
    /// before the first remote call needs them.
    /// </summary>
    public abstract class AssetHealthClientBase : RemoteClientBase
    {
        static AssetHealthClientBase()
        {
            RegisterKnownTypes(AssetHealthDataObjects.DataTypes);
            RegisterKnownTypes(WorkOrderClientBase.DataTypes);
        }

        protected AssetHealthClientBase(string[] servers) : base(servers) { }

        protected AssetHealthClientBase(string[] servers, TransferChannelBase channel) : base(servers, channel) { }
    }
}

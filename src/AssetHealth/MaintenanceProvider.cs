/*
 * Client for IMaintenanceManager on AssetHealthClientBase. Beyond the two constructors, it only
 * overrides ServiceTypeClassName with the interface's full name, so all other behaviour comes from
 * the base class.
 */
using Zenlanix.Standard;
using Zenlanix.Fleet.Services.AssetHealth.WorkOrder;

namespace Zenlanix.Fleet.Services.AssetHealth
{
    public class MaintenanceProvider : AssetHealthClientBase, IMaintenanceManager
    {
        private static readonly string CLASSNAME = typeof(IMaintenanceManager).FullName;

        public MaintenanceProvider(string[] servers) : base(servers) { }

        public MaintenanceProvider(string[] servers, TransferChannelBase channel) : base(servers, channel) { }

        protected override string ServiceTypeClassName => CLASSNAME;
    }
}

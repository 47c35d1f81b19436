/*
 * Forwards the harsh-driving operations to Invoke_: each method packs its arguments, in parameter
 * order, into an object array and passes it with the operation name.
 */
using System;
using Zenlanix.Standard;
using Zenlanix.Fleet.Services.Asset;

namespace Zenlanix.Fleet.Services.OTRConfig
{
    public class OTRConfigClient : RemoteClientBase,IOTRConfigManager
    {
        static readonly string CLASS_NAME = typeof(IOTRConfigManager).FullName;

        public static readonly Type[] DataTypes = new[]{
            typeof(HarshDrivingInfo), typeof(HarshDrivingInfo[])
        };

        /// <summary>
        /// Static field initializers run before this static constructor, so DataTypes is already
        /// set when it is registered, once, before the type is first used.
        /// </summary>
        static OTRConfigClient()
        {
            RemoteClientBase.RegisterKnownTypes(DataTypes);
        }

        public OTRConfigClient(string[] servers)
            : base(servers)
        {
        }

        public OTRConfigClient(string[] servers, TransferChannelBase channel)
            : base(servers, channel)
        {

        }

        /// <summary>
        /// Returns the interface's full type name, computed once in CLASS_NAME.
        /// </summary>
        protected override string ServiceTypeClassName
        {
            get { return CLASS_NAME; }
        }

        /// <summary>
        /// The result comes back as a HarshDrivingInfo array, one of the types registered above.
        /// </summary>
        public HarshDrivingInfo[] GetHarshDrivingEvents(string customerid, DateTime starttime, DateTime endtime) {
            return Invoke_<HarshDrivingInfo[]>("GetHarshDrivingEvents", new object[] { customerid, starttime, endtime });
        }

        public void ExcludedHarshDrivingEvents(string customerid, long assetid, long[] logids, string useriid, string notes) {
            Invoke_("ExcludedHarshDrivingEvents", new object[] { customerid, assetid, logids, useriid, notes });
        }

        public void IncludedHarshDrivingEvents(string customerid, long assetid, long[] logids, string useriid, string notes) {
            Invoke_("IncludedHarshDrivingEvents", new object[] { customerid, assetid, logids, useriid, notes });
        }
    }
}

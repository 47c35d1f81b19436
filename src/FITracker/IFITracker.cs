/*
 * Declares calls for tracked mobile devices, which are identified by string deviceids. They cover
 * registration, naming, asset binding, location reporting, accuracy and mode changes, and two-way
 * chat between devices and contractor users.
 */
namespace Zenlanix.Fleet.Services.FITracker
{
    public interface IFITracker {
        MobileDeviceInfo[] GetMobileDevices(string contractorid);

        ChatMessageInfo PostChatMessage(string deviceid, string senderiid, string sendername, string message, int msgtype);
        ChatMessageInfo[] GetChatMessages(string deviceid, string contractorid, long lastmsgid);

        void ChangeAcceptableAccuracy(string deviceid, double accuracy, string notes, string useriid);

        /// <summary>
        /// Locations arrive as an array under a single int tag, so one call can carry several
        /// location records.
        /// </summary>
        void ReportLocation(int tag, TrackerLocationInfo[] locations);

        void RegisterDevice(string deviceid, string devicetype, string msgtoken, string make, string model, string version);

        void ChangeDeviceName(string deviceid, string devicename);
        void ChangeAssetBinding(string deviceid, long assetid, string useriid);
        MobileDeviceInfo GetDeviceInfoById(string deviceid);
        void SwitchThirdPartyMode(string deviceid, bool thirdPartyMode, string useriid);
        long InvokeShift(long assetid,string deviceid, long logid);
        /// <summary>
        /// This is the device-side chat call. Unlike PostChatMessage, it takes no sender id or
        /// name, only the deviceid. GetChatMessageInfoForDevice likewise reads by deviceid and
        /// lastmsgid, with no contractorid.
        /// </summary>
        ChatMessageInfo PostChatMessageToContractorUser(string deviceid, string message, int msgtype);
        ChatMessageInfo[] GetChatMessageInfoForDevice(string deviceid,long lastmsgid);
    }
}

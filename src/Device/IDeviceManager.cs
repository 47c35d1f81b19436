/*
 * Declares device inventory, pairing and support calls: listing, adding, updating and deleting
 * devices, moving them between contractors, pairing and unpairing them with assets, and reading
 * pairing logs, attachments, signatures, install notes and comments. Many members are scoped by a
 * contractorid or custid. GetDeviceById, ChangeDeviceContractor and the pairing attachment and
 * signature readers take only their own ids.
 */
using System;

namespace Zenlanix.Fleet.Services.Device
{
    public interface IDeviceManager
    {
        DeviceInfo[] GetDevices(string contractorid, string filter);
        DeviceInfo GetDeviceById(long deviceid);
        DeviceInfo AddNewDevice(string contractorid, DeviceInfo device);
        void UpdateDevice(string contractorid, DeviceInfo device);

        /// <summary>
        /// Takes a deviceid, a machineid and a DevicePairingInfo, and returns a long; the
        /// attachment, attachment list and signature calls below are keyed by a long pairinglogid.
        /// </summary>
        long PairAsset(string contractorid, long deviceid, long machineid, DevicePairingInfo pairinginfo);
        void UnPairAsset(string contractorid, long deviceid, string notes);
        /// <summary>
        /// Takes the file as raw bytes along with its category, filename and filetype, and returns
        /// a string; _GetPairingAttachmentData reads an attachment back by a string fileid.
        /// </summary>
        string AddPairingAttachment(long pairinglogid, string category, string filename, string filetype, byte[] filedata);
        
        
        void DeleteDevice(string contractorid, long deviceid);
        void ChangeDeviceContractor(long deviceid, string tocontractorid, string notes);
        long _AddInstallNotes(string contractid,long deviceid, long assetid, string notes, string images, string useriid, DateTime installtime_utc);

        DeviceInfo GetDevicesBySN(string contractorid, string devicesource, string sn);

        DeviceSourceInfo[] GetAvailableDeviceSources(string contractorid);

        DeviceModelInfo[] GetDeviceModels(string devicetype);

        InstallNotesItem[] GetDeviceInstallNotes(string contractorid, long deviceid);

        bool CalampDeviceHasData(string contractorid, string sn);
        string _GetCalampDeviceSN(string esnorairid);

        CommentInfo[] GetDeviceComments(string contractorid,long deviceid);
        long SubmitDeviceComment(string custid, string useriid, long deviceid, string message);


        DevicePairingLog[] GetDevicePairingLogs(string useriid,string filter);
        DevicePairingLog[] GetDevicePairingLogsByDevice(string custid, long deviceid, string filter);
        DevicePairingLog[] GetDevicePairingLogsByAsset(string custid, long assetid, string filter);
        /// <summary>
        /// The ByCustomer and ByCustomerByUser readers take identical parameters: a date range, a
        /// filter, and arrays of custids and installernames. A call site can therefore switch
        /// between them without changing its arguments.
        /// </summary>
        DevicePairingLog[] GetDevicePairingLogsByCustomer(System.DateTime startdate, System.DateTime enddate, string filter, string[] custids, string[] installernames);
        DevicePairingLog[] GetDevicePairingLogsByCustomerByUser(System.DateTime startdate, System.DateTime enddate, string filter, string[] custids, string[] installernames);
        DevicePairingAttachmentItem[] GetPairingAttachments(long pairinglogid);
        string _GetPairingAttachmentData(string fileid);
        byte[] GetPairingSignature(long pairinglogid);
        /// <summary>
        /// The caller supplies both the log rows and the already built excelfile bytes, so this
        /// call takes no query parameters of its own beyond the date range and recipients.
        /// </summary>
        void SendDevicePairingReportEmail(DateTime startdate, DateTime enddate, string[] emailaddress, DevicePairingLog[] logs, byte[] excelfile);

        string[] GetInstallerNames();

        string[] GetNimbelinkTypes();
    }
}

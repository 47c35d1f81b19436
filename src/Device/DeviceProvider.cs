/*
 * Client-side proxy for the device service: each operation passes its own method name and its
 * arguments to the inherited Invoke_ and returns the typed result. The service name used is the
 * full name of IDeviceManager, and the static constructor registers the asset data types before
 * any instance exists. Three methods pack or unpack data around raw calls whose names start with
 * an underscore. Install-note images are joined into one string before sending, and the
 * serial-number and attachment replies are split apart after they arrive.
 */
using Zenlanix.Standard;
using System;
using System.Linq;
using System.Text;

namespace Zenlanix.Fleet.Services.Device
{
	public class DeviceProvider : RemoteClientBase, IDeviceManager
	{
		/// <summary>
		/// Set once in the static constructor and returned by ServiceTypeClassName for every
		/// instance.
		/// </summary>
		private static readonly string CLASSNAME;
		static DeviceProvider()
		{
			CLASSNAME = typeof(IDeviceManager).FullName;
			RegisterKnownTypes(AssetDataObjects.DataTypes);
		}
		/// <summary>
		/// Both constructors pass their arguments straight to RemoteClientBase; the second also
		/// supplies a transfer channel.
		/// </summary>
		public DeviceProvider(string[] servers) : base(servers) { }
		public DeviceProvider(string[] servers, TransferChannelBase channel) : base(servers, channel) { }

		protected override string ServiceTypeClassName { get { return CLASSNAME; } }

		public void DeleteDevice(string contractorid, long deviceid)
		{
			Invoke_("DeleteDevice", contractorid, deviceid);
		}

		public DeviceInfo[] GetDevices(string contractorid, string filter)
		{
			return Invoke_<DeviceInfo[]>("GetDevices", contractorid, filter);
		}

		public long PairAsset(string contractorid, long deviceid, long machineid, DevicePairingInfo pairinginfo)
		{
			return Invoke_<long>("PairAsset", contractorid, deviceid, machineid, pairinginfo);
		}

		public void UpdateDevice(string contractorid, DeviceInfo device)
		{
			Invoke_("UpdateDevice", contractorid, device);
		}

		public CommentInfo[] GetDeviceComments(string contractorid, long deviceid)
		{
			return Invoke_<CommentInfo[]>("GetDeviceComments", contractorid, deviceid);
		}

		public long SubmitDeviceComment(string custid, string useriid, long deviceid, string message)
		{
			return Invoke_<long>("SubmitDeviceComment", custid, useriid, deviceid, message);
		}

		public void ChangeDeviceContractor(long deviceid, string tocontractorid, string notes)
		{
			Invoke_("ChangeDeviceContractor", deviceid, tocontractorid, notes);
		}

		public DeviceInfo GetDevicesBySN(string contractorid, string devicesource, string sn)
		{
			return Invoke_<DeviceInfo>("GetDevicesBySN", contractorid, devicesource, sn);
		}

		public DeviceSourceInfo[] GetAvailableDeviceSources(string contractorid)
		{
			return Invoke_<DeviceSourceInfo[]>("GetAvailableDeviceSources", contractorid);
		}

		public DeviceModelInfo[] GetDeviceModels(string devicetype)
		{
			return Invoke_<DeviceModelInfo[]>("GetDeviceModels", devicetype);
		}

		/// <summary>
		/// Takes the images already packed into one string; AddInstallNotes builds that string from
		/// tuples.
		/// </summary>
		public long _AddInstallNotes(string contractid, long deviceid, long assetid, string notes, string images,
			string useriid, DateTime installtime_utc)
		{
			return Invoke_<long>("_AddInstallNotes", contractid, deviceid, assetid, notes, images, useriid, installtime_utc);
 		}

		/// <summary>
		/// Each image becomes its name, then ª, then the base64 of its bytes, with « between
		/// images. Example: ("a.jpg", {1,2,3}) and ("b.png", {}) become "a.jpgªAQID«b.pngª". An
		/// empty array sends an empty string. images must not be null, because foreach would throw.
		/// </summary>
		public long AddInstallNotes(string contractid, long deviceid, long assetid, string notes,
			Tuple<string, byte[]>[] images, string useriid, DateTime installtime_utc)
		{
			StringBuilder sb = new StringBuilder();
			foreach (var tuple in images)
			{
				// The separator goes before every image except the first, so the string neither
				// starts nor ends with one.
				if (sb.Length > 0)
					sb.Append('«');
				sb.Append(tuple.Item1);
				sb.Append('ª');
				sb.Append(Convert.ToBase64String(tuple.Item2));
			}
			return _AddInstallNotes(contractid, deviceid, assetid, notes, sb.ToString(), useriid, installtime_utc);

		}

		public InstallNotesItem[] GetDeviceInstallNotes(string contractorid, long deviceid)
		{
			return Invoke_<InstallNotesItem[]>("GetDeviceInstallNotes", contractorid, deviceid);
		}

		public bool CalampDeviceHasData(string contractorid, string sn)
		{
			return Invoke_<bool>("CalampDeviceHasData", contractorid, sn);
 		}

		public string _GetCalampDeviceSN(string esnorairid)
		{
			return Invoke_<string>("_GetCalampDeviceSN", esnorairid);
		}

		/// <summary>
		/// A blank reply maps to null; otherwise the reply must hold two parts split by ';'.
		/// Example: "A1;B2" gives ("A1", "B2"), while a reply without ';' throws
		/// IndexOutOfRangeException at arr[1].
		/// </summary>
		public Tuple<string, string> GetCalampDeviceSN(string esnorairid)
		{
			var str = _GetCalampDeviceSN(esnorairid);
			if (string.IsNullOrWhiteSpace(str))
				return null;
			// Split keeps any parts beyond the second, but only the first two are returned.
			var arr = str.Split(';');
			return new Tuple<string, string>(arr[0],arr[1]);
		}

		public DeviceInfo AddNewDevice(string contractorid, DeviceInfo device)
		{
			return Invoke_<DeviceInfo>("AddNewDevice", contractorid, device);
		}

		public DeviceInfo GetDeviceById(long deviceid)
		{
			return Invoke_<DeviceInfo>("GetDeviceById", deviceid);
		}

		public DevicePairingLog[] GetDevicePairingLogs(string useriid, string filter)
		{
			return Invoke_<DevicePairingLog[]>("GetDevicePairingLogs", useriid, filter);
		}

		public DevicePairingLog[] GetDevicePairingLogsByDevice(string custid, long deviceid, string filter)
		{
			return Invoke_<DevicePairingLog[]>("GetDevicePairingLogsByDevice", custid, deviceid, filter);
		}

		public DevicePairingLog[] GetDevicePairingLogsByAsset(string custid, long assetid, string filter)
		{
			return Invoke_<DevicePairingLog[]>("GetDevicePairingLogsByAsset", custid, assetid, filter);
		}

		public DevicePairingLog[] GetDevicePairingLogsByCustomer(DateTime startdate, DateTime enddate, string filter, string[] custids, string[] installernames)
		{
			return Invoke_<DevicePairingLog[]>("GetDevicePairingLogsByCustomer", startdate, enddate, filter, custids, installernames);
		}

		public DevicePairingLog[] GetDevicePairingLogsByCustomerByUser(DateTime startdate, DateTime enddate, string filter, string[] custids, string[] installernames)
		{
			return Invoke_<DevicePairingLog[]>("GetDevicePairingLogsByCustomerByUser", startdate, enddate, filter, custids, installernames);
		}

		public void UnPairAsset(string contractorid, long deviceid, string notes)
		{
			Invoke_("UnPairAsset", contractorid, deviceid, notes);
		}

		public string AddPairingAttachment(long pairinglogid, string category, string filename, string filetype, byte[] filedata)
		{
			return Invoke_<string>("AddPairingAttachment", pairinglogid, category, filename, filetype, filedata);
		}

		public DevicePairingAttachmentItem[] GetPairingAttachments(long pairinglogid)
		{
			return Invoke_<DevicePairingAttachmentItem[]>("GetPairingAttachments", pairinglogid);
		}

		public string _GetPairingAttachmentData(string fileid)
		{
			return Invoke_<string>("_GetPairingAttachmentData", fileid);
		}

		/// <summary>
		/// Returns null for a blank reply; otherwise it expects three ª-separated parts, the third
		/// base64-encoded. Example: "aªbªAQID" gives ("a", "b", {1,2,3}). Invalid base64 makes
		/// Convert.FromBase64String throw FormatException.
		/// </summary>
		public Tuple<string, string, byte[]> GetPairingAttachmentData(string fileid)
		{
			var str = _GetPairingAttachmentData(fileid);
			if (string.IsNullOrWhiteSpace(str))
				return null;
			var arr = str.Split(new char[] { 'ª' });
			var data = Convert.FromBase64String(arr[2]);
			return new Tuple<string,string,byte[]>(arr[0], arr[1], data);
		}

		public byte[] GetPairingSignature(long pairinglogid)
		{
			return Invoke_<byte[]>("GetPairingSignature", pairinglogid);
		}

		public void SendDevicePairingReportEmail(DateTime startdate, DateTime enddate, string[] emailaddress, DevicePairingLog[] logs, byte[] excelfile)
		{
			 Invoke_("SendDevicePairingReportEmail", startdate, enddate,emailaddress, logs, excelfile);
		}

		public string[] GetInstallerNames()
		{
			return Invoke_<string[]>("GetInstallerNames");
		}

		public string[] GetNimbelinkTypes()
		{
			return Invoke_<string[]>("GetNimbelinkTypes");
		}
	}
}

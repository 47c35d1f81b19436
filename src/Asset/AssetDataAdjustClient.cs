/*
 * Client-side implementation of IAssetDataAdjustment: each interface method either calls the
 * inherited Invoke_ with the operation name as a string followed by its arguments in parameter
 * order, or, for the five Change...Property helpers, calls ChangeAssetBoolProperty with a fixed
 * integer code. Methods with a result use Invoke_<T> with the declared return type. The static
 * constructor runs once and fixes the service class name reported through ServiceTypeClassName,
 * then registers the asset data types with the base class. Instances keep no state of their own
 * beyond what the constructors hand to the base class.
 */
using System;
using System.ServiceModel;
using System.Xml.Serialization;

using Zenlanix;
using Zenlanix.Standard;

using Zenlanix.Fleet.Services.Device;
using Zenlanix.Fleet.Services.Inspection;
using Zenlanix.Fleet.Services.JobSite;
using Zenlanix.Fleet.Services.User;

namespace Zenlanix.Fleet.Services.Asset
{
#pragma warning disable 1591

	/// <summary>
	/// Adds no instance fields; the server list and optional transfer channel go to
	/// RemoteClientBase, whose Invoke_ every call below ends in.
	/// </summary>
	public class AssetDataAdjustClient : RemoteClientBase, IAssetDataAdjustment
	{
		/// <summary>
		/// Shared by all instances; holds the full name of the IAssetDataAdjustment interface, set
		/// once in the static constructor and returned by ServiceTypeClassName.
		/// </summary>
		private static readonly string CLASS_NAME;

		/// <summary>
		/// Runs once, before the first instance is created or any static member is used, so the
		/// types in AssetDataObjects.DataTypes are registered before any instance can call Invoke_.
		/// </summary>
		static AssetDataAdjustClient()
		{
			// Takes the interface's full name rather than this class's, so renaming the client
			// class does not change the value.
			CLASS_NAME = typeof(IAssetDataAdjustment).FullName;
			RegisterKnownTypes(AssetDataObjects.DataTypes);
		}

		/// <summary>
		/// Passes the server list to the base class unchanged; nothing here checks it for null or
		/// empty.
		/// </summary>
		public AssetDataAdjustClient(string[] servers) : base(servers)
		{
		}

		/// <summary>
		/// Same as the one-argument constructor but also hands a transfer channel to the base
		/// class.
		/// </summary>
		public AssetDataAdjustClient(string[] servers, TransferChannelBase channel) : base(servers, channel)
		{
		}

		/// <summary>
		/// Reports CLASS_NAME to the base class; the value is computed once in the static
		/// constructor, not on each read.
		/// </summary>
		protected override string ServiceTypeClassName
		{
			get { return CLASS_NAME; }
		}

		/// <summary>
		/// Arguments reach Invoke_ in declared order with useriid third; AdjustEngineHours below
		/// puts the user id last, so keep each method's own order when editing.
		/// </summary>
		public void AddManuallyInputEngineHours(string contractorid, Int64 assetid, string useriid, double hours, DateTime asoftime_utc, string notes)
		{
			Invoke_("AddManuallyInputEngineHours", contractorid, assetid, useriid, hours, asoftime_utc, notes);
		}

		/// <summary>
		/// Same shape as AddManuallyInputEngineHours, with a unit string uom between the value and
		/// the as-of time.
		/// </summary>
		public void AddManuallyInputOdometer(string contractorid, Int64 assetid, string useriid, double odometer, string uom, DateTime asoftime_utc, string notes)
		{
			Invoke_("AddManuallyInputOdometer", contractorid, assetid, useriid, odometer, uom, asoftime_utc, notes);
		}

		/// <summary>
		/// Takes both localasoftime and asoftime plus a datasource, and forwards all eight values
		/// to Invoke_ in exactly this order.
		/// </summary>
		public void AdjustEngineHours(string contractorid, Int64 assetid, string datasource, DateTime localasoftime, DateTime asoftime, double hours, string notes, string useriid)
		{
			Invoke_("AdjustEngineHours", contractorid, assetid, datasource, localasoftime, asoftime, hours, notes, useriid);
		}

		/// <summary>
		/// Odometer counterpart of AdjustEngineHours, with an extra uom argument after the value.
		/// </summary>
		public void AdjustOdometer(string contractorid, Int64 assetid, string datasource, DateTime localasoftime, DateTime asoftime, double odometer, string uom, string notes, string useriid)
		{
			Invoke_("AdjustOdometer", contractorid, assetid, datasource, localasoftime, asoftime, odometer, uom, notes, useriid);
		}

		/// <summary>
		/// Sends the whole asset id array in one call; an empty or null array is passed through as
		/// given, with no check here.
		/// </summary>
		public void AssignAssetsToUser(string contractorid, string useriid, Int64[] assets)
		{
			Invoke_("AssignAssetsToUser", contractorid, useriid, assets);
		}

		/// <summary>
		/// Shared target of the five Change...Property helpers below, which fix boolproperty as 0
		/// hide, 1 on-road, 2 telematics, 3 attachment and 4 preloaded. A caller may also pass a
		/// code directly; no range check is made here.
		/// </summary>
		public void ChangeAssetBoolProperty(string contractorid, Int64 assetid, int boolproperty, Boolean val, string notes, string useriid)
		{
			Invoke_("ChangeAssetBoolProperty", contractorid, assetid, boolproperty, val, notes, useriid);
		}

		public void ChangeAssetHideProperty(string contractorid, Int64 assetid, Boolean hide, string notes, string useriid)
		{
			// For example ChangeAssetHideProperty(c, 42, true, n, u) becomes
			// ChangeAssetBoolProperty(c, 42, 0, true, n, u) and then a single Invoke_ call named
			// "ChangeAssetBoolProperty".
			ChangeAssetBoolProperty(contractorid, assetid, 0, hide, notes, useriid);
		}

		public void ChangeAssetOnRoadProperty(string contractorid, Int64 assetid, Boolean onroad, string notes, string useriid)
		{
			ChangeAssetBoolProperty(contractorid, assetid, 1, onroad, notes, useriid);
		}

		public void ChangeAssetTelematicsProperty(string contractorid, Int64 assetid, Boolean telmaticsenabled, string notes, string useriid)
		{
			ChangeAssetBoolProperty(contractorid, assetid, 2, telmaticsenabled, notes, useriid);
		}

		public void ChangeAssetAttachmentProperty(string contractorid, Int64 assetid, Boolean attachment, string notes, string useriid)
		{
			ChangeAssetBoolProperty(contractorid, assetid, 3, attachment, notes, useriid);
		}

		public void ChangeAssetPreloadedProperty(string contractorid, Int64 assetid, Boolean preloaded, string notes, string useriid)
		{
			// Code 4 is the highest used by these helpers; changing any of the codes changes which
			// flag the sent call refers to.
			ChangeAssetBoolProperty(contractorid, assetid, 4, preloaded, notes, useriid);
		}

		/// <summary>
		/// The Change...PrimaryDataSource methods share one argument shape (datasource, subsource,
		/// notes, user) and differ only in the operation name string;
		/// ChangeFuelRemainingPrimaryDataSource further down follows the same shape.
		/// </summary>
		public void ChangeEngineHoursPrimaryDataSource(string contractorid, Int64 assetid, string datasource, string subsource, string notes, string useriid)
		{
			Invoke_("ChangeEngineHoursPrimaryDataSource", contractorid, assetid, datasource, subsource, notes, useriid);
		}

		public void ChangeFuelUsedPrimaryDataSource(string contractorid, Int64 assetid, string datasource, string subsource, string notes, string useriid)
		{
			Invoke_("ChangeFuelUsedPrimaryDataSource", contractorid, assetid, datasource, subsource, notes, useriid);
		}

		/// <summary>
		/// The operation name string spells Idlehours with a lower-case h; it is sent exactly as
		/// written, so changing the spelling changes the name Invoke_ receives.
		/// </summary>
		public void ChangeIdlehoursPrimaryDataSource(string contractorid, Int64 assetid, string datasource, string subsource, string notes, string useriid)
		{
			Invoke_("ChangeIdlehoursPrimaryDataSource", contractorid, assetid, datasource, subsource, notes, useriid);
		}

		public void ChangeLocationPrimaryDataSource(string contractorid, Int64 assetid, string datasource, string subsource, string notes, string useriid)
		{
			Invoke_("ChangeLocationPrimaryDataSource", contractorid, assetid, datasource, subsource, notes, useriid);
		}

		public void ChangeOdometerPrimaryDataSource(string contractorid, Int64 assetid, string datasource, string subsource, string notes, string useriid)
		{
			Invoke_("ChangeOdometerPrimaryDataSource", contractorid, assetid, datasource, subsource, notes, useriid);
		}

		public void DeleteAssetGroup(string contractorid, string groupid, string useriid)
		{
			Invoke_("DeleteAssetGroup", contractorid, groupid, useriid);
		}

		/// <summary>
		/// Returns the single Int64 result of the call; this method adds no handling of its own for
		/// a failed lookup.
		/// </summary>
		public Int64 FindAsset(string contractorid, string vin, string makename, string modelname)
		{
			return Invoke_<Int64>("FindAsset", contractorid, vin, makename, modelname);
		}

		/// <summary>
		/// Unlike FindAsset, returns an array, so one VIN can yield several ids.
		/// </summary>
		public Int64[] FindAssetsByVIN(string contractorid, string vin)
		{
			return Invoke_<Int64[]>("FindAssetsByVIN", contractorid, vin);
		}

		public AssetDetailInfo2 GetAssetDetailInfo2(string contractorid, Int64 assetid)
		{
			return Invoke_<AssetDetailInfo2>("GetAssetDetailInfo2", contractorid, assetid);
		}

		/// <summary>
		/// The four Get...AsofTime methods share one shape; islocaltime is only forwarded, so any
		/// conversion between local time and UTC happens outside this class.
		/// </summary>
		public DateTime GetAssetEngineHourMinimumAsofTime(string contractorid, Int64 assetid, string datasource, string subsource, bool islocaltime)
		{
			return Invoke_<DateTime>("GetAssetEngineHourMinimumAsofTime", contractorid, assetid, datasource, subsource, islocaltime);
		}

		public DateTime GetAssetEngineHourMaximumAsofTime(string contractorid, Int64 assetid, string datasource, string subsource, bool islocaltime)
		{
			return Invoke_<DateTime>("GetAssetEngineHourMaximumAsofTime", contractorid, assetid, datasource, subsource, islocaltime);
		}

		public DateTime GetAssetOdometerMinimumAsofTime(string contractorid, Int64 assetid, string datasource, string subsource, bool islocaltime)
		{
			return Invoke_<DateTime>("GetAssetOdometerMinimumAsofTime", contractorid, assetid, datasource, subsource, islocaltime);
		}

		public DateTime GetAssetOdometerMaximumAsofTime(string contractorid, Int64 assetid, string datasource, string subsource, bool islocaltime)
		{
			return Invoke_<DateTime>("GetAssetOdometerMaximumAsofTime", contractorid, assetid, datasource, subsource, islocaltime);
		}

		public AssetListItemInfo[] GetAssetsAssignedToUser(string contractorid, string useriid)
		{
			return Invoke_<AssetListItemInfo[]>("GetAssetsAssignedToUser", contractorid, useriid);
		}

		/// <summary>
		/// Each history kind (Calamp hours and odometer, Pedigree hours and odometer, OEMDD2 hours,
		/// SmartWitness odometer) has three reads: a start/end range, a most-recent read with no
		/// time bounds, and a Preview taking a proposed value, unit and as-of time; all go straight
		/// to Invoke_&lt;T[]&gt;.
		/// </summary>
		public CalampHourInfo[] GetCalampHourHistory(string contractorid, Int64 assetid, DateTime starttime, DateTime endtime)
		{
			return Invoke_<CalampHourInfo[]>("GetCalampHourHistory", contractorid, assetid, starttime, endtime);
		}

		public CalampHourInfo[] GetMostRecentCalampHourHistory(string contractorid, Int64 assetid)
		{
			return Invoke_<CalampHourInfo[]>("GetMostRecentCalampHourHistory", contractorid, assetid);
		}

		public CalampHourInfo[] GetCalampHourHistoryPreview(string contractorid, Int64 assetid, double hour, string uom, DateTime asoftime)
		{
			return Invoke_<CalampHourInfo[]>("GetCalampHourHistoryPreview", contractorid, assetid, hour, uom, asoftime);
		}

		public CalampOdoInfo[] GetCalampOdometerHistory(string contractorid, Int64 assetid, DateTime starttime, DateTime endtime)
		{
			return Invoke_<CalampOdoInfo[]>("GetCalampOdometerHistory", contractorid, assetid, starttime, endtime);
		}

		public CalampOdoInfo[] GetMostRecentCalampOdometerHistory(string contractorid, Int64 assetid)
		{
			return Invoke_<CalampOdoInfo[]>("GetMostRecentCalampOdometerHistory", contractorid, assetid);
		}

		public CalampOdoInfo[] GetCalampOdometerHistoryPreview(string contractorid, Int64 assetid, double odometer, string uom, DateTime asoftime)
		{
			return Invoke_<CalampOdoInfo[]>("GetCalampOdometerHistoryPreview", contractorid, assetid, odometer, uom, asoftime);
		}

		public AssetEngineHoursAdjustInfo[] GetEngineHoursAdjustmentHistory(string contractorid, Int64 assetid, DateTime starttime, DateTime endtime)
		{
			return Invoke_<AssetEngineHoursAdjustInfo[]>("GetEngineHoursAdjustmentHistory", contractorid, assetid, starttime, endtime);
		}

		/// <summary>
		/// These methods name their id machineid, but it travels in the same second position as
		/// assetid does in the other calls.
		/// </summary>
		public MachineAttributes GetMachineAttributes(string contractorid, Int64 machineid)
		{
			return Invoke_<MachineAttributes>("GetMachineAttributes", contractorid, machineid);
		}

		public MachineOtherInfo GetMachineOtherInfo(string contractorid, Int64 machineid)
		{
			return Invoke_<MachineOtherInfo>("GetMachineOtherInfo", contractorid, machineid);
		}

		public UserInfo[] GetAssetContacts(string contractorid, Int64 machineid)
		{
			return Invoke_<UserInfo[]>("GetAssetContacts", contractorid, machineid);
		}

		public AssetOdometerAdjustInfo[] GetOdometerAdjustmentHistory(string contractorid, Int64 assetid, DateTime starttime, DateTime endtime)
		{
			return Invoke_<AssetOdometerAdjustInfo[]>("GetOdometerAdjustmentHistory", contractorid, assetid, starttime, endtime);
		}

		public PedigreeHourInfo[] GetPedigreeHourHistory(string contractorid, Int64 assetid, DateTime starttime, DateTime endtime)
		{
			return Invoke_<PedigreeHourInfo[]>("GetPedigreeHourHistory", contractorid, assetid, starttime, endtime);
		}

		public PedigreeHourInfo[] GetMostRecentPedigreeHourHistory(string contractorid, Int64 assetid)
		{
			return Invoke_<PedigreeHourInfo[]>("GetMostRecentPedigreeHourHistory", contractorid, assetid);
		}

		public PedigreeHourInfo[] GetPedigreeHourHistoryPreview(string contractorid, Int64 assetid, double hour, string uom, DateTime asoftime)
		{
			return Invoke_<PedigreeHourInfo[]>("GetPedigreeHourHistoryPreview", contractorid, assetid, hour, uom, asoftime);
		}

		public OEMDD2HourInfo[] GetOEMDD2HourHistory(string contractorid, Int64 assetid, DateTime starttime, DateTime endtime)
		{
			return Invoke_<OEMDD2HourInfo[]>("GetOEMDD2HourHistory", contractorid, assetid, starttime, endtime);
		}

		public OEMDD2HourInfo[] GetMostRecentOEMDD2HourHistory(string contractorid, Int64 assetid)
		{
			return Invoke_<OEMDD2HourInfo[]>("GetMostRecentOEMDD2HourHistory", contractorid, assetid);
		}

		public OEMDD2HourInfo[] GetOEMDD2HourHistoryPreview(string contractorid, Int64 assetid, double hour, string uom, DateTime asoftime)
		{
			return Invoke_<OEMDD2HourInfo[]>("GetOEMDD2HourHistoryPreview", contractorid, assetid, hour, uom, asoftime);
		}

		public PedigreeOdoInfo[] GetPedigreeOdometerHistory(string contractorid, Int64 assetid, DateTime starttime, DateTime endtime)
		{
			return Invoke_<PedigreeOdoInfo[]>("GetPedigreeOdometerHistory", contractorid, assetid, starttime, endtime);
		}

		public PedigreeOdoInfo[] GetMostRecentPedigreeOdometerHistory(string contractorid, Int64 assetid)
		{
			return Invoke_<PedigreeOdoInfo[]>("GetMostRecentPedigreeOdometerHistory", contractorid, assetid);
		}

		public PedigreeOdoInfo[] GetPedigreeOdometerHistoryPreview(string contractorid, Int64 assetid, double odometer, string uom, DateTime asoftime)
		{
			return Invoke_<PedigreeOdoInfo[]>("GetPedigreeOdometerHistoryPreview", contractorid, assetid, odometer, uom, asoftime);
		}

		public SmartWitnessOdoInfo[] GetSmartWitnessOdometerHistory(string contractorid, Int64 assetid, DateTime starttime, DateTime endtime)
		{
			return Invoke_<SmartWitnessOdoInfo[]>("GetSmartWitnessOdometerHistory", contractorid, assetid, starttime, endtime);
		}

		public SmartWitnessOdoInfo[] GetMostRecentSmartWitnessOdometerHistory(string contractorid, Int64 assetid)
		{
			return Invoke_<SmartWitnessOdoInfo[]>("GetMostRecentSmartWitnessOdometerHistory", contractorid, assetid);
		}

		public SmartWitnessOdoInfo[] GetSmartWitnessOdometerHistoryPreview(string contractorid, Int64 assetid, double odometer, string uom, DateTime asoftime)
		{
			return Invoke_<SmartWitnessOdoInfo[]>("GetSmartWitnessOdometerHistoryPreview", contractorid, assetid, odometer, uom, asoftime);
		}

		/// <summary>
		/// Reverse of AssignAssetsToUser, with the same argument shape.
		/// </summary>
		public void RemoveAssignedAssetsFromUser(string contractorid, string useriid, Int64[] assets)
		{
			Invoke_("RemoveAssignedAssetsFromUser", contractorid, useriid, assets);
		}

		/// <summary>
		/// The operation name is "UpdataAssetGroup" exactly as spelled; the string, not the C#
		/// method name, is what Invoke_ receives.
		/// </summary>
		public void UpdataAssetGroup(string contractorid, AssetGroupInfo groupInfo, string useriid)
		{
			Invoke_("UpdataAssetGroup", contractorid, groupInfo, useriid);
		}

		/// <summary>
		/// Sends the whole AssetDetailInfo2 and returns the Int64 result; UpdateAssetInfo below
		/// also sends contact and group id arrays.
		/// </summary>
		public Int64 UpdateAssetDetailInfo(string contractorid, AssetDetailInfo2 asset, string useriid)
		{
			return Invoke_<Int64>("UpdateAssetDetailInfo", contractorid, asset, useriid);
		}

		public Int64 UpdateAssetInfo(string contractorid, AssetDetailInfo2 asset, string[] contactids, string[] groupids, string useriid)
		{
			return Invoke_<Int64>("UpdateAssetInfo", contractorid, asset, contactids, groupids, useriid);
		}

		public void UpdateMachineAttributes(string contractorid, Int64 machineid, MachineAttributes attributes, string useriid)
		{
			Invoke_("UpdateMachineAttributes", contractorid, machineid, attributes, useriid);
		}

		public AttachmentAttributeInfo GetAssetAttachmentAttribute(string contractorid, Int64 machineid)
		{
			return Invoke_<AttachmentAttributeInfo>("GetAssetAttachmentAttribute", contractorid, machineid);
		}
		
		public void UpdateAssetAttachmentAttribute(string contractorid, AttachmentAttributeInfo info, string useriid)
		{
			Invoke_("UpdateAssetAttachmentAttribute", contractorid, info, useriid);
		}
		
		public void ChangeFuelRemainingPrimaryDataSource(string contractorid, long assetid, string datasource, string subsource, string notes, string useriid)
		{
			Invoke_("ChangeFuelRemainingPrimaryDataSource", contractorid, assetid, datasource, subsource, notes, useriid);
		}
		
		public AssetFuelusedInfo[] GetAssetCurrentFuelRemaining(string contractorid, long assetid, bool onlyprimary)
		{
			return Invoke_<AssetFuelusedInfo[]>("GetAssetCurrentFuelRemaining", contractorid, assetid, onlyprimary);
		}
		
		/// <summary>
		/// Sends only notes with the id; unlike most updates here there is no useriid argument, and
		/// MergeAsset below has none either.
		/// </summary>
		public void DeleteAsset(string contractorid, Int64 assetid, string notes)
		{
			Invoke_("DeleteAsset", contractorid, assetid, notes);
		}
		
		/// <summary>
		/// Both ids share one type, so the compiler cannot catch frommachineid and tomachineid
		/// swapped at a call site.
		/// </summary>
		public void MergeAsset(string contractorid, Int64 frommachineid, Int64 tomachineid, string notes)
		{
			Invoke_("MergeAsset", contractorid, frommachineid, tomachineid, notes);
		}
		
		public string[] GetAssetDatasources(string contractorid, long assetid)
		{
			return Invoke_<string[]>("GetAssetDatasources", contractorid, assetid);
		}
		
		public int[] GetAssetTypesInUse(string contractorid)
		{
			return Invoke_<int[]>("GetAssetTypesInUse", contractorid);
		}

		/// <summary>
		/// Differs from the others: its first parameter is custid, and makeyear is a nullable int
		/// forwarded as given, null included; the Int64 result is returned as long, the same type.
		/// </summary>
		public long FindOrCreateAsset(string custid, string api, string vin, string name, string makename, string modelname, string typename, string apiuid, int? makeyear)
		{
			return Invoke_<Int64>("FindOrCreateAsset", custid, api, vin, name, makename, modelname, typename, apiuid, makeyear);
		}
	}
}

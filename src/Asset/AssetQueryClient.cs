/*
 * Implements the asset query interface as a client that hands almost every call to the inherited
 * Invoke_ or InvokeAsync_ helper, passing the operation name as a string and the arguments as an
 * ordered object array. The static constructor stores the interface's full name and registers
 * AssetDataObjects.DataTypes once, before any instance method can run. A few overloads only fill
 * in default arguments and call a fuller overload, and the two comment methods use a
 * DocCommentProvider built from the base's ServerAddresses instead of Invoke_. The rest of the
 * file defines rental, share and status data objects. Most of them read and write their fields as
 * named XML sub-elements; AssetShareInfo instead uses a single line of text split on one separator
 * character.
 */
using Zenlanix.Standard;
using Zenlanix.Fleet.Services.User;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace Zenlanix.Fleet.Services.Asset
{
    /// <summary>
    /// Has no instance fields of its own, so each method is a single forwarding call and the object
    /// keeps nothing between calls beyond what the base constructor received.
    /// </summary>
    public class AssetQueryClient : RemoteClientBase, IAssetQuery
    {
        /// <summary>
        /// Assigned only once, in the static constructor, and returned by ServiceTypeClassName for
        /// every instance.
        /// </summary>
        private static readonly string CLASS_NAME;

        /// <summary>
        /// The runtime runs a static constructor once, before the first instance is created or a
        /// static member is used, so RegisterKnownTypes has already been called by the time any
        /// Invoke_ from this class runs.
        /// </summary>
        static AssetQueryClient()
        {
            CLASS_NAME = typeof(IAssetQuery).FullName;
            RegisterKnownTypes(AssetDataObjects.DataTypes);
        }

        /// <summary>
        /// Passes the server array to the base unchanged; the second constructor also hands the
        /// base a caller-supplied TransferChannelBase.
        /// </summary>
        public AssetQueryClient(string[] servers)
            : base(servers) { }

        public AssetQueryClient(string[] servers, TransferChannelBase channel)
            : base(servers, channel) { }

        /// <summary>
        /// Returns the full name of the IAssetQuery interface, not of this class, so renaming or
        /// moving the interface changes this value.
        /// </summary>
        protected override string ServiceTypeClassName => CLASS_NAME;

        /// <summary>
        /// This is the overload that the three shorter GetAssetBasicInfo overloads below call. For
        /// example, assetidfilter = new long[0] and assetidfilter = null both send null as the
        /// third argument, while { 4, 9 } is sent as it is. The two branches differ only in that
        /// third slot.
        /// </summary>
        public AssetBasicInfo[] GetAssetBasicInfo(string contractorid, string filter, long[] assetidfilter, int attachment)
        {
            if (assetidfilter == null || assetidfilter.Length == 0)  // empty or null = no filter, use filter variable
                return Invoke_<AssetBasicInfo[]>("GetAssetBasicInfo", new object[] { contractorid, filter, null, attachment });
            else  // use asset id filter
                return Invoke_<AssetBasicInfo[]>("GetAssetBasicInfo", new object[] { contractorid, filter, assetidfilter, attachment });
        }

        /// <summary>
        /// Get basic information of an asset.
        /// </summary>
        public AssetBasicInfo GetAssetBasicInfoByID(string contractorid, long assetid)
        {
            // As in the other forwarders, the string names the operation and the array carries the
            // arguments in parameter order. Because the array is object[], swapping two elements
            // still compiles but passes values in the wrong positions.
            return Invoke_<AssetBasicInfo>("GetAssetBasicInfoByID", new object[] { contractorid, assetid });
        }

        /// <summary>
        /// Uses an empty filter. A null or empty assetids array falls into the no-id-filter branch
        /// of the four-argument overload.
        /// </summary>
        public AssetBasicInfo[] GetAssetBasicInfo(string contractorid, long[] assetids, int attachment)
        {
            return GetAssetBasicInfo(contractorid, string.Empty, assetids, attachment);
        }
        /// <summary>
        /// Passes null for the id filter, so only the filter text and attachment are sent along
        /// with the contractor id.
        /// </summary>
        public AssetBasicInfo[] GetAssetBasicInfo(string contractorid, string filter, int attachment)
        {
            return GetAssetBasicInfo(contractorid, filter, null, attachment);
        }
        /// <summary>
        /// The widest query: empty filter, no id filter and attachment 0.
        /// </summary>
        public AssetBasicInfo[] GetAssetBasicInfo(string contractorid)
        {
            return GetAssetBasicInfo(contractorid, string.Empty, null, 0);
        }

        /// <summary>
        /// All seven arguments, including both DateTimes and the inc00loc flag, are forwarded
        /// without checking that starttime precedes endtime.
        /// </summary>
        public AssetLocationInfo[] GetAssetBasicLocationHistory(string contractorid, long assetid, DateTime starttime, DateTime endtime, string datasource, string subsource, bool inc00loc)
        {
            return Invoke_<AssetLocationInfo[]>("GetAssetBasicLocationHistory", new object[] { contractorid, assetid, starttime, endtime, datasource, subsource, inc00loc });
        }

        /// <summary>
        /// Gets current odometer info for asset by asset id
        /// </summary>
        public AssetOdometerInfo[] GetAssetCurrentOdometer(string contractorid, long assetid)
        {
            return Invoke_<AssetOdometerInfo[]>("GetAssetCurrentOdometer", new object[] { contractorid, assetid });
        }

        /// <summary>
        /// Gets current engine hours for asset by asset id
        /// </summary>
        public AssetEngineHoursInfo[] GetAssetCurrentEngineHours(string contractorid, long assetid)
        {
            return Invoke_<AssetEngineHoursInfo[]>("GetAssetCurrentEngineHours", new object[] { contractorid, assetid });
        }

        /// <summary>
        /// Get an asset's Calamp odometer info between the start time and end time
        /// </summary>
        public CalampOdoInfo[] GetCalampOdometerHistory(string contractorid, long assetid, DateTime starttime, DateTime endtime)
        {
            return Invoke_<CalampOdoInfo[]>("GetCalampOdometerHistory", new object[] { contractorid, assetid, starttime, endtime });
        }

        public CalampOdoInfo[] GetCalampOdometerHistoryPreview(string contractorid, long assetid, double odometer, string uom, DateTime asoftime)
        {
            return Invoke_<CalampOdoInfo[]>("GetCalampOdometerHistoryPreview", new object[] { contractorid, assetid, odometer, uom, asoftime });
        }

        /// <summary>
        /// Gets current odometer info based on the primary source configuration for the asset, by asset id
        /// </summary>
        public AssetOdometerInfo GetAssetCurrentPrimaryOdometer(string contractorid, long assetid)
        {
            // Unlike GetAssetCurrentOdometer, this asks Invoke_ for a single AssetOdometerInfo
            // rather than an array.
            return Invoke_<AssetOdometerInfo>("GetAssetCurrentPrimaryOdometer", new object[] { contractorid, assetid });
        }

        /// <summary>
        /// Gets current odometer info based on the primary source configuration for the assets, by asset ids
        /// </summary>
        public AssetOdometerInfo[] GetAssetsCurrentPrimaryOdometer(string contractorid, long[] assets)
        {
            // The whole assets array travels as one element of the argument array, not as separate
            // arguments.
            return Invoke_<AssetOdometerInfo[]>("GetAssetsCurrentPrimaryOdometer", new object[] { contractorid, assets });
        }

        /// <summary>
        /// Get available assets (assetids) for a user (or a subuser)
        /// </summary>
        public long[] GetAvailableAssetsForUsers(string customerid, string useriid)
        {
            // Takes customerid rather than contractorid, but it is still sent in the first
            // position, as the contractor id is elsewhere.
            return Invoke_<long[]>("GetAvailableAssetsForUsers", new object[] { customerid, useriid });
        }

        /// <summary>
        /// Get users who can view the specified asset
        /// </summary>
        public UserInfo[] GetUsersAvailableForAsset(string customerid, long assetid)
        {
            return Invoke_<UserInfo[]>("GetUsersAvailableForAsset", new object[] { customerid, assetid });
        }

        public UserInfo[] GetUsersAvailableForAssets(string customerid, long[] assetids)
        {
            // Plural form of GetUsersAvailableForAsset: the long[] of asset ids is sent as a
            // single argument.
            return Invoke_<UserInfo[]>("GetUsersAvailableForAssets", new object[] { customerid, assetids });
        }

        /// <summary>
        /// Gets Users who can view the specified Jobsite
        /// </summary>
        public UserInfo[] GetUsersAvailableForJobsite(string customerid, long jsid)
        {
            return Invoke_<UserInfo[]>("GetUsersAvailableForJobsite", new object[] { customerid, jsid });
        }

        /// <summary>
        /// Gets assets Calamp hour info between the start time and end time
        /// </summary>
        public CalampHourInfo[] GetCalampHourHistory(string contractorid, long assetid, DateTime starttime, DateTime endtime)
        {
            return Invoke_<CalampHourInfo[]>("GetCalampHourHistory", new object[] { contractorid, assetid, starttime, endtime });
        }

        public CalampHourInfo[] GetCalampHourHistoryPreview(string contractorid, long assetid, double hour, string uom, DateTime asoftime)
        {
            // The uom string is passed through as given; the four-argument overload below fixes it
            // to "hour".
            return Invoke_<CalampHourInfo[]>("GetCalampHourHistoryPreview", new object[] { contractorid, assetid, hour, uom, asoftime });
        }

        /// <summary>
        /// Get calamp hour history preview where the unit is 'hour'
        /// </summary>
        public CalampHourInfo[] GetCalampHourHistoryPreview(string contractorid, long assetid, double hour, DateTime asoftime)
        {
            // For example, hour = 1200.5 forwards (contractorid, assetid, 1200.5, "hour",
            // asoftime) to the five-argument overload.
            return GetCalampHourHistoryPreview(contractorid, assetid, hour, "hour", asoftime);
        }

        public AssetEngineHoursInfo GetAssetCurrentPrimaryEngineHours(string contractorid, long assetid)
        {
            return Invoke_<AssetEngineHoursInfo>("GetAssetCurrentPrimaryEngineHours", new object[] { contractorid, assetid });
        }

        public AssetEngineHoursInfo[] GetAssetsCurrentPrimaryEngineHours(string contractorid, long[] assets)
        {
            return Invoke_<AssetEngineHoursInfo[]>("GetAssetsCurrentPrimaryEngineHours", new object[] { contractorid, assets });
        }

        public AssetLocationInfo[] GetAssetCurrentLocation(string contractorid, long assetid)
        {
            return Invoke_<AssetLocationInfo[]>("GetAssetCurrentLocation", new object[] { contractorid, assetid });
        }

        public AssetIdlehoursInfo[] GetAssetCurrentIdleHours(string contractorid, long assetid)
        {
            return Invoke_<AssetIdlehoursInfo[]>("GetAssetCurrentIdleHours", new object[] { contractorid, assetid });
        }

        public AssetFuelusedInfo[] GetAssetCurrentFuelUsed(string contractorid, long assetid)
        {
            return Invoke_<AssetFuelusedInfo[]>("GetAssetCurrentFuelUsed", new object[] { contractorid, assetid });
        }

        public AssetDetailInfo GetAssetDetailInfo(string contractorid, long assetid)
        {
            return Invoke_<AssetDetailInfo>("GetAssetDetailInfo", new object[] { contractorid, assetid });
        }

        public AssetRentalSimpleInfo GetAssetCurrentRentalSimpleInfo(string contractorid, long assetid)
        {
            return Invoke_<AssetRentalSimpleInfo>("GetAssetCurrentRentalSimpleInfo", new object[] { contractorid, assetid });
        }

        public string[] GetAssetPMScheduleNames(string contractorid, long assetid)
        {
            return Invoke_<string[]>("GetAssetPMScheduleNames", new object[] { contractorid, assetid });
        }

        //PM - Job Code. List of alert messages
        public string[] GetAssetPMAlertMessagess(string contractorid, long assetid)
        {
            // The operation string has the same spelling as the method name, doubled s included.
            // Renaming the method does not change the string, and changing the string does not
            // rename the method.
            return Invoke_<string[]>("GetAssetPMAlertMessagess", new object[] { contractorid, assetid });
        }

        public AssetGroupInfo[] GetAssetGroups(string contractorid, string filter, string useriid)
        {
            return Invoke_<AssetGroupInfo[]>("GetAssetGroups", new object[] { contractorid, filter, useriid });
        }

        public AssetBasicInfo[] GetAssetsByAssetGroup(string contractorid, string assetgroupid)
        {
            return Invoke_<AssetBasicInfo[]>("GetAssetsByAssetGroup", new object[] { contractorid, assetgroupid });
        }

        public AssetGroupInfo GetAssetGroupInfo(string contractorid, string groupid, bool includeassets)
        {
            // The includeassets flag is forwarded unchanged; this method does not fill in any
            // asset list itself.
            return Invoke_<AssetGroupInfo>("GetAssetGroupInfo", new object[] { contractorid, groupid, includeassets });
        }

        public AssetBasicInfo[] GetAssetBasicInfoByUser(string contractorid, string filter, string useriid, int attachment)
        {
            return Invoke_<AssetBasicInfo[]>("GetAssetBasicInfoByUser", new object[] { contractorid, filter, useriid, attachment });
        }

        /// <summary>
        /// Get information about each asset in AssetListItemInfo
        /// </summary>
        public AssetListItemInfo[] GetAssetListItems(string contractorid, string filter, bool includehidden, int attachment)
        {
            return Invoke_<AssetListItemInfo[]>("GetAssetListItems", new object[] { contractorid, filter, includehidden, attachment });
        }

        /// <summary>
        /// Uses the same operation name as the synchronous GetAssetListItems, but through
        /// InvokeAsync_. The result is awaited and returned without change.
        /// </summary>
        public async Task<AssetListItemInfo[]> GetAssetListItemsAsync(string contractorid, string filter, bool includehidden, int attachment)
        {
            return await InvokeAsync_<AssetListItemInfo[]>("GetAssetListItems", new object[] { contractorid, filter, includehidden, attachment });
        }
        //User related

        public AssetListItemInfo[] GetAssetListItemsByUser(string contractorid, string useriid, string filter, bool includehidden, int attachment
            , bool includechild, string[] assetgroups, long[] jobsites, string[] jobsitecodes)
        {
            // Nine arguments. Jobsites go as ids in a long[] and as codes in a string[], each in
            // its own slot, so the slot order here must match the parameter order.
            return Invoke_<AssetListItemInfo[]>("GetAssetListItemsByUser", new object[] { contractorid, useriid, filter, includehidden, attachment 
                , includechild, assetgroups, jobsites, jobsitecodes});
        }

        public CommentInfo[] GetAssetComments(string custid, long assetid)
        {
            // A new DocCommentProvider is created on every call from the base's ServerAddresses;
            // nothing is cached between calls.
            DocCommentProvider cp = new DocCommentProvider(ServerAddresses);
            // Comments are looked up under the fixed type text "MACHINE" and the asset id as a
            // string, for example assetid 1042 becomes "1042".
            return cp.GetComments(custid, "MACHINE", assetid.ToString());
        }

        public long SubmitAssetComment(string custid, string useriid, long assetid, string message)
        {
            DocCommentProvider cp = new DocCommentProvider(ServerAddresses);
            // Uses the same "MACHINE" type and the same id text as GetAssetComments, so both
            // methods address the same asset key. The trailing false is passed to SubmitComment as
            // given.
            return cp.SubmitComment(custid, useriid, "MACHINE", assetid.ToString(), message, false);
        }

        public PairedDeviceInfo[] GetPairedDevices(string contractorid, long assetid)
        {
            return Invoke_<PairedDeviceInfo[]>("GetPairedDevices", new object[] { contractorid, assetid });
        }

        public AssetOnOffEvent[] GetAssetOnOffTimeline(string contractorid, long assetid, DateTime date)
        {
            // Only a single date is sent, not a time range as in the history methods.
            return Invoke_<AssetOnOffEvent[]>("GetAssetOnOffTimeline", new object[] { contractorid, assetid, date });
        }

        public bool IsCalampPrimaryLocation(string contractorid, long assetid)
        {
            // Invoke_ is asked for a bool, so the remote result is read as a plain true or false.
            return Invoke_<bool>("IsCalampPrimaryLocation", new object[] { contractorid, assetid });
        }

        // fleethub

        public AssetRentalInfo[] GetAssetRentals(string contractorid, string filter, string useriid)
        {
            return Invoke_<AssetRentalInfo[]>("GetAssetRentals", new object[] { contractorid, filter, useriid });
        }

        public long SaveAssetRental(string contractorid, AssetRentalInfo rental, string useriid)
        {
            // The whole AssetRentalInfo object, defined below, is one element of the argument
            // array, and the long result is returned as Invoke_ gives it.
            return Invoke_<long>("SaveAssetRental", new object[] { contractorid, rental, useriid });
        }

        public AssetRentalInfo GetAssetRentalInfo(string contractorid, long rentalid)
        {
            return Invoke_<AssetRentalInfo>("GetAssetRentalInfo", new object[] { contractorid, rentalid });
        }

        public void DeleteAssetRental(string contractorid, long rentalid, string useriid)
        {
            // Uses the non-generic Invoke_, so no result is read back.
            Invoke_("DeleteAssetRental", new object[] { contractorid, rentalid, useriid });
        }

        public AssetRentalInfo[] SearchRentalsByAsset(string contractorid, long assetid, string useriid)
        {
            return Invoke_<AssetRentalInfo[]>("SearchRentalsByAsset", new object[] { contractorid, assetid, useriid });
        }

        public AssetRentalChangeHistoryInfo[] GetAssetRentalChangeHistory(string contractorid, long rentalid)
        {
            // Returns AssetRentalChangeHistoryInfo, which extends AssetRentalInfo with four audit
            // fields.
            return Invoke_<AssetRentalChangeHistoryInfo[]>("GetAssetRentalChangeHistory", new object[] { contractorid, rentalid });
        }

        //fc admin


        public AssetBasicInfo FromAdminAssetBasicInfoById(long assetid)
        {
            // This method and FromAdminAssetBasicInfoByVin send no contractor id, only the asset
            // id or VIN.
            return Invoke_<AssetBasicInfo>("FromAdminAssetBasicInfoById", new object[] { assetid });
        }

        public AssetBasicInfo FromAdminAssetBasicInfoByVin(string vin)
        {
            return Invoke_<AssetBasicInfo>("FromAdminAssetBasicInfoByVin", new object[] { vin });
        }

        //--- Service that just returns DTO:  AssetListItemInfo2
        public AssetListItemInfo2[] GetAssetListItem2ByUser(string contractorid, string filter, string useriid, bool includehide, int attachment)
        {
            // Returns the AssetListItemInfo2 type. The parameter order is contractorid, filter,
            // useriid, which differs from GetAssetListItemsByUser's contractorid, useriid, filter.
            return Invoke_<AssetListItemInfo2[]>("GetAssetListItem2ByUser", new object[] { contractorid, filter, useriid, includehide, attachment });
        }

        public async Task<AssetListItemInfo2[]> GetAssetListItem2ByUserAsync(string contractorid, string filter, string useriid, bool includehide, int attachment)
        {
            // Asynchronous twin of GetAssetListItem2ByUser, sharing its operation name and
            // argument order.
            return await InvokeAsync_<AssetListItemInfo2[]>("GetAssetListItem2ByUser", new object[] { contractorid, filter, useriid, includehide, attachment });
        }

        //----- for pairing

        public AssetListItemInfo2[] GetAssetsForPairing(string contractorid, string filter, bool includehide, int attachment, bool includepaired)
        {
            // The includepaired flag is the last argument; the other four follow the order used by
            // the list-item calls.
            return Invoke_<AssetListItemInfo2[]>("GetAssetsForPairing", new object[] { contractorid, filter, includehide, attachment, includepaired });
        }


        public AssetSummaryInfo GetAssetSummaryInfo(string contractorid, long assetid)
        {
            return Invoke_<AssetSummaryInfo>("GetAssetSummaryInfo", new object[] { contractorid, assetid });
        }

        public AssetExtInfo GetAssetExtInfo(string contractorid, long assetid, string viewalertstypes)
        {
            // viewalertstypes is sent as a single string without being parsed here.
            return Invoke_<AssetExtInfo>("GetAssetExtInfo", new object[] { contractorid, assetid, viewalertstypes });
        }

        //-- 2.24 sharing

        public void SaveUserAssets(string custid, string useriid, long[] assetids)
        {
            // This method and the two after it return nothing. Each sends the id or name array
            // whole, as the third argument.
            Invoke_("SaveUserAssets", new object[] { custid, useriid, assetids });
        }

        public void SaveUserAssetGroups(string custid, string useriid, string[] groupids)
        {
            Invoke_("SaveUserAssetGroups", new object[] { custid, useriid, groupids });
        }

        public void SaveUserAssetTypes(string custid, string useriid, string[] assettypes)
        {
            Invoke_("SaveUserAssetTypes", new object[] { custid, useriid, assettypes });
        }

        public AssetGroupInfo[] GetAssetGroupInfos(string custid, string useriid, string filter)
        {
            return Invoke_<AssetGroupInfo[]>("GetAssetGroupInfos", new object[] { custid, useriid, filter });
        }

        public bool IsAvailableForUser(string customerid, string useriid, long assetid)
        {
            // Takes customerid, useriid and assetid in that order; Invoke_ is asked for a bool.
            return Invoke_<bool>("IsAvailableForUser", new object[] { customerid, useriid, assetid });
        }

        // 2.25 Jobsite History

        public AssetHistoryInfo[] GetAssetHistorys(string custid, long assetid, DateTime starttime, DateTime endtime, string filter)
        {
            // The filter string goes after the time range, unlike most calls here, where the
            // filter comes second.
            return Invoke_<AssetHistoryInfo[]>("GetAssetHistorys", new object[] { custid, assetid, starttime, endtime, filter });
        }
    }

    /// <summary>
    /// Adds four audit fields to a rental record; all the rental fields come from AssetRentalInfo.
    /// </summary>
    public class AssetRentalChangeHistoryInfo : AssetRentalInfo
    {
        public string OperateType { get; set; }
        public string LastUpdatedBy { get; set; }
        public string LastUpdateUserName { get; set; }
        public DateTime? LastUpdateDate { get; set; }

        /// <summary>
        /// The base deserializer runs first and fills every rental field; then the four extra
        /// elements are read, and missing string elements become String.Empty.
        /// </summary>
        protected override void OnXmlDeserialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlDeserialize(node);
            this.OperateType = ReadSubnode(node, "OperateType", String.Empty);
            this.LastUpdatedBy = ReadSubnode(node, "LastUpdatedBy", String.Empty);
            this.LastUpdateUserName = ReadSubnode(node, "LastUpdateUserName", String.Empty);
            this.LastUpdateDate = ReadNullableDatetime(node, "LastUpdateDate");
        }

        /// <summary>
        /// The base writes its elements first, so the four audit elements are added after all the
        /// rental elements.
        /// </summary>
        protected override void OnXmlSerialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "OperateType", this.OperateType);
            WriteString(node, "LastUpdatedBy", this.LastUpdatedBy);
            WriteString(node, "LastUpdateUserName", this.LastUpdateUserName);
            WriteDateTime(node, "LastUpdateDate", this.LastUpdateDate);
        }
    }

    /// <summary>
    /// Element names match the property names, including the spelling AquisitionType. Each
    /// OnXmlSerialize element has a matching read in OnXmlDeserialize.
    /// </summary>
    public class AssetRentalInfo : DTO
    {
        public long RentalID { get; set; }
        public long MachineID { get; set; }
        public string MachineName { get; set; }
        public string VIN { get; set; }
        public string AquisitionType { get; set; }
        public string AssetID { get; set; }
        public string Division { get; set; }
        public string EQClass { get; set; }
        public string Outside { get; set; }
        public string Description { get; set; }
        public string Vendor { get; set; }
        public int Term { get; set; }
        public string TermUnit { get; set; }
        public double RentalRate { get; set; }
        public DateTime? RentalDate { get; set; }
        public DateTime? ProjectReturnDate { get; set; }
        public DateTime? ReturnDate { get; set; }
        public string PONumber { get; set; }
        public string Comments { get; set; }
        public double InsuredValue { get; set; }
        public DateTime? RentalTermBillingDate { get; set; }
        public int BillingCycleDays { get; set; }
        public bool Hide { get; set; }

        protected override void OnXmlDeserialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlDeserialize(node);
            // The id is read as text with a default of "0" and converted with Convert.ToInt64. A
            // missing element gives 0, while non-numeric text makes Convert throw a
            // FormatException.
            this.RentalID = Convert.ToInt64(ReadSubnode(node, "RentalID", "0"));
            this.MachineID = Convert.ToInt64(ReadSubnode(node, "MachineID", "0"));
            this.MachineName = ReadSubnode(node, "MachineName", String.Empty);
            this.VIN = ReadSubnode(node, "VIN", String.Empty);
            this.AquisitionType = ReadSubnode(node, "AquisitionType", String.Empty);
            this.AssetID = ReadSubnode(node, "AssetID", String.Empty);
            this.Division = ReadSubnode(node, "Division", String.Empty);
            this.EQClass = ReadSubnode(node, "EQClass", String.Empty);
            this.Outside = ReadSubnode(node, "Outside", String.Empty);
            this.Description = ReadSubnode(node, "Description", String.Empty);
            this.Vendor = ReadSubnode(node, "Vendor", String.Empty);
            // Term, RentalRate and InsuredValue use the typed ReadSubnode overloads with numeric
            // defaults instead of Convert.
            this.Term = ReadSubnode(node, "Term", 0);
            this.TermUnit = ReadSubnode(node, "TermUnit", String.Empty);
            this.RentalRate = ReadSubnode(node, "RentalRate", 0.0);
            this.RentalDate = ReadNullableDatetime(node, "RentalDate");
            this.ProjectReturnDate = ReadNullableDatetime(node, "ProjectReturnDate");
            this.ReturnDate = ReadNullableDatetime(node, "ReturnDate");
            this.PONumber = ReadSubnode(node, "PONumber", String.Empty);
            this.Comments = ReadSubnode(node, "Comments", String.Empty);
            this.RentalTermBillingDate = ReadNullableDatetime(node, "RentalTermBillingDate");
            // Same text-then-convert pattern as the ids, so a missing BillingCycleDays element
            // gives 0.
            this.BillingCycleDays = Convert.ToInt32(ReadSubnode(node, "BillingCycleDays", "0"));
            // Only the number 1 sets Hide; "0", a missing element or any other number such as "2"
            // gives false, and non-numeric text throws in Convert.ToInt32.
            this.Hide = ((Convert.ToInt32(ReadSubnode(node, "Hide", "0"))) == 1);
            this.InsuredValue = ReadSubnode(node, "InsuredValue", 0.0);
        }

        protected override void OnXmlSerialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlSerialize(node);
            // The longs and ints here use ToString() with no culture argument, unlike the doubles
            // further down.
            WriteString(node, "RentalID", RentalID.ToString());
            WriteString(node, "MachineID", MachineID.ToString());
            WriteString(node, "MachineName", MachineName);
            WriteString(node, "VIN", VIN);
            WriteString(node, "AquisitionType", AquisitionType);
            WriteString(node, "AssetID", AssetID);
            WriteString(node, "Division", Division);
            WriteString(node, "EQClass", EQClass);
            WriteString(node, "Outside", Outside);
            WriteString(node, "Description", Description);
            WriteString(node, "Vendor", Vendor);
            WriteString(node, "Term", Term.ToString());
            WriteString(node, "TermUnit", TermUnit);
            // double.ToString with the invariant culture, so the decimal separator in the written
            // text does not depend on the thread culture of the calling process.
            WriteString(node, "RentalRate", RentalRate.ToString(CultureInfo.InvariantCulture));
            WriteDateTime(node, "RentalDate", RentalDate);
            WriteDateTime(node, "ProjectReturnDate", ProjectReturnDate);
            WriteDateTime(node, "ReturnDate", ReturnDate);
            WriteString(node, "PONumber", PONumber);
            WriteString(node, "Comments", Comments);
            WriteDateTime(node, "RentalTermBillingDate", RentalTermBillingDate);
            WriteString(node, "BillingCycleDays", BillingCycleDays.ToString());
            // Writes "1" or "0", the two values the Hide reader checks for, so Hide survives a
            // write and a read.
            WriteString(node, "Hide", (Hide ? "1" : "0"));
            // Like RentalRate, this uses the invariant culture's number format.
            WriteString(node, "InsuredValue", InsuredValue.ToString(CultureInfo.InvariantCulture));
        }
    }

    /// <summary>
    /// A shorter rental record whose element names differ from AssetRentalInfo's (ID,
    /// PrjReturnDate, Rate instead of RentalID, ProjectReturnDate, RentalRate), so XML of one type
    /// does not fill the other.
    /// </summary>
    public class AssetRentalSimpleInfo : DTO
    {
        public long ID { get; set; }
        public DateTime? RentalDate { get; set; }
        public DateTime? ReturnDate { get; set; }
        public DateTime? PrjReturnDate { get; set; }
        public double Rate { get; set; }
        public int Term { get; set; }
        public string TermUnit { get; set; }

        protected override void OnXmlDeserialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlDeserialize(node);
            // Missing ID element gives 0; non-numeric text throws in Convert.ToInt64.
            this.ID = Convert.ToInt64(ReadSubnode(node, "ID", "0"));
            this.RentalDate = ReadNullableDatetime(node, "RentalDate");
            this.ReturnDate = ReadNullableDatetime(node, "ReturnDate");
            this.PrjReturnDate = ReadNullableDatetime(node, "PrjReturnDate");
            // Typed reads with defaults 0.0 and 0 when Rate or Term is missing.
            this.Rate = ReadSubnode(node, "Rate", 0.0);
            this.Term = ReadSubnode(node, "Term", 0);
            this.TermUnit = ReadSubnode(node, "TermUnit", String.Empty);
        }

        protected override void OnXmlSerialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "ID", ID.ToString());
            WriteDateTime(node, "RentalDate", RentalDate);
            WriteDateTime(node, "ReturnDate", ReturnDate);
            WriteDateTime(node, "PrjReturnDate", PrjReturnDate);
            // Same invariant number formatting as the other double fields.
            WriteString(node, "Rate", Rate.ToString(CultureInfo.InvariantCulture));
            WriteString(node, "Term", Term.ToString());
            WriteString(node, "TermUnit", TermUnit);
        }
    }


    /// <summary>
    /// Stored as one line of ten fields separated by SPLITCHAR rather than as XML elements.
    /// LoadText reads the fields by position in the order ToString writes them.
    /// </summary>
    public class AssetShareInfo : TextableDTO
    {
        /// <summary>
        /// The only delimiter. ChildId, ChildName and Notes must not contain it, or the split would
        /// produce an extra part and shift every later index.
        /// </summary>
        const char SPLITCHAR = '¯';

        public long Id { get; set; }
        public long AssetId { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? ExpectedRetrievalDate { get; set; }
        public DateTime? RetrievalDate { get; set; }
        public string ChildId { get; set; }
        public string ChildName { get; set; }
        public long ChildAssetId { get; set; }
        public string Notes { get; set; }
        public bool HideAssetOnThisSite { get; set; }

        /// <summary>
        /// Expects at least ten parts: parts[0] is Id and parts[9] is the hide flag. Parts after
        /// the tenth are ignored.
        /// </summary>
        public override void LoadText(string txt)
        {
            // A null txt throws NullReferenceException at Split, and fewer than ten parts throw
            // IndexOutOfRangeException at the first missing index.
            string[] parts = txt.Split(SPLITCHAR);

            this.Id = ParseInt64(parts[0]);
            this.AssetId = ParseInt64(parts[1]);
            this.StartDate = ParseDateTime(parts[2]);
            this.ExpectedRetrievalDate = ParseDateTime(parts[3]);
            this.RetrievalDate = ParseDateTime(parts[4]);
            // The three string fields are taken as they are, with no parsing or trimming.
            this.ChildId = parts[5];
            this.ChildName = parts[6];
            this.ChildAssetId = ParseInt64(parts[7]);
            this.Notes = parts[8];
            // Only the exact text "1" gives true; any other value, including "true", gives false.
            this.HideAssetOnThisSite = (parts[9] == "1");
        }

        /// <summary>
        /// The first value is appended without a separator and each later one with SPLITCHAR before
        /// it. Ten values therefore produce nine separators, matching the indexes LoadText reads.
        /// </summary>
        public override void ToString(System.Text.StringBuilder sb)
        {
            Append(sb, this.Id);
            Append(sb, SPLITCHAR, this.AssetId);
            Append(sb, SPLITCHAR, this.StartDate);
            Append(sb, SPLITCHAR, this.ExpectedRetrievalDate);
            Append(sb, SPLITCHAR, this.RetrievalDate);
            Append(sb, SPLITCHAR, this.ChildId);
            Append(sb, SPLITCHAR, this.ChildName);
            Append(sb, SPLITCHAR, this.ChildAssetId);
            Append(sb, SPLITCHAR, this.Notes);
            Append(sb, SPLITCHAR, this.HideAssetOnThisSite ? "1" : "0");
        }
    }

    /// <summary>
    /// Each status record pairs an attribute id and name with a result string and two event times.
    /// </summary>
    public class AssetStatusInfo : DTO
    {
        public long AssetID { get; set; }
        public long AttributeID { get; set; }
        public string AttributeName { get; set; }
        public string Result { get; set; }
        public DateTime EventTime { get; set; }
        public DateTime EventLocalTime { get; set; }

        protected override void OnXmlDeserialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlDeserialize(node);
            // Ids use the text-then-Convert pattern, so a missing element gives 0.
            AssetID = Convert.ToInt64(ReadSubnode(node, "AssetID", "0"));
            AttributeID = Convert.ToInt64(ReadSubnode(node, "AttributeID", "0"));
            AttributeName = ReadSubnode(node, "AttributeName", String.Empty);
            this.Result = ReadSubnode(node, "Result", String.Empty);
            // EventTime and EventLocalTime are not nullable, so a missing element becomes
            // DateTime.MinValue instead of null.
            this.EventTime = ReadSubnode(node, "EventTime", DateTime.MinValue);
            this.EventLocalTime = ReadSubnode(node, "EventLocalTime", DateTime.MinValue);
        }

        protected override void OnXmlSerialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "AssetID", AssetID.ToString());
            WriteString(node, "AttributeID", AttributeID.ToString());
            WriteString(node, "AttributeName", AttributeName);
            WriteString(node, "Result", Result);
            // The non-nullable times are passed to WriteDateTime directly, so a DateTime.MinValue
            // read from a missing element is written back out as a value.
            WriteDateTime(node, "EventTime", EventTime);
            WriteDateTime(node, "EventLocalTime", EventLocalTime);
        }
    }
}

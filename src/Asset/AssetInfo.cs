using Zenlanix.Fleet.Services.User;
using System;

namespace Zenlanix.Fleet.Services.Asset
{
    /// <summary>
    /// asset attribute constants
    /// </summary>
    public static class AssetAttributes
    {
        /// <summary>
        /// script load
        /// </summary>
        public const int Load = 1;
        /// <summary>
        /// script payload
        /// </summary>
        public const int Payload = 2;
        /// <summary>
        /// script def remaining
        /// </summary>
        public const int DEFRemaining = 3;

        /// <summary>
        /// script battery percent remaining. 0 to 100
        /// </summary>
        public const int BatteryRemainingPercent = 4;

        /// <summary>
        /// battery
        /// </summary>
        public const int Battery = 5;


        /// <summary>
        /// coolant temperature
        /// </summary>
        public const int CoolantTemp = 11;

        /// <summary>
        /// coolant level. 0 - 99
        /// </summary>
        public const int CoolantLevel = 12;

        /// <summary>
        /// the working hours
        /// </summary>
        public const int WorkingHours = 100;

        /// <summary>
        /// RuntimeHours and ExpectedRuntimeHours are 101 and 102. These numbers identify attribute
        /// codes, so changing an existing value changes what already stored or exchanged codes
        /// mean.
        /// </summary>
        public const int RuntimeHours = 101;

        public const int ExpectedRuntimeHours = 102;

        /// <summary>
        /// numeric
        /// </summary>
        public const int WorkingUtilizationPercentage = 103;

        /// <summary>
        /// numeric
        /// </summary>
        public const int RunningUtilizationPercentage = 104;

        /// <summary>
        /// numeric
        /// </summary>
        public const int EfficiencyPercentage = 105;

        /// <summary>
        /// The fuel codes run from 106 to 111 in gallons and rate pairs. Codes in this class are
        /// not contiguous, and FuelRemaining is 10, out of order below, so no code can be inferred
        /// from its position.
        /// </summary>
        public const int IdleFuelBurnedGallons = 106;

        public const int IdleFuelBurnRate = 107;

        public const int WorkingFuelBurnedGallons = 108;

        public const int WorkingFuelBurnRate = 109;

        public const int RuntimeFuelBurnedGallons = 110;

        public const int RuntimeFuelBurnRate = 111;

        /// <summary>
        /// diagnostic error level
        /// </summary>
        public const int DiagnosticLevel = 112;

        /// <summary>
        /// module identifier
        /// </summary>
        public const int DiagnosticMID = 113;

        /// <summary>
        /// suspect parameter number
        /// </summary>
        public const int DiagnosticSPN = 114;

        /// <summary>
        /// failure mode identifier
        /// </summary>
        public const int DiagnosticFMI = 115;

        /// <summary>
        /// number of occurances
        /// </summary>
        public const int DiagnosticOccurances = 116;

        /// <summary>
        /// ignition state enumeration: 0:UNKNOWN, 1:OFF, 2:ON, 3:ERROR
        /// </summary>
        public const int PowerMode = 117;

        /// <summary>
        /// indicates whether some form of power down or on sequence was observed while the unit is powered down and will take affect when power resumes. (boolean)
        /// </summary>
        public const int Pending = 118;

        /// <summary>
        /// current logic state (on/off) of configured Switch1 (boolean)
        /// </summary>
        public const int Switch1Active = 119;

        /// <summary>
        /// current logic state (on/off) of configured Switch2 (boolean)
        /// </summary>
        public const int Switch2Active = 120;

        /// <summary>
        /// current logic state (on/off) of configured Switch3 (boolean)
        /// </summary>
        public const int Switch3Active = 121;

        /// <summary>
        /// current logic state (on/off) of configured Switch4 (boolean)
        /// </summary>
        public const int Switch4Active = 122;

        /// <summary>
        /// maximum fuel capacity of the fuel tank (gallons)
        /// </summary>
        public const int MaximumFuel = 123;

        /// <summary>
        /// engine start counter (numeric)
        /// </summary>
        public const int EngineStarts = 124;

        /// <summary>
        /// last complete idle cycle (fuel gallons)
        /// </summary>
        public const int IdleFuelUsed = 125;

        /// <summary>
        /// total number of engine revolutions (numeric)
        /// </summary>
        public const int EngineRevolutions = 126;

        /// <summary>
        /// event error level (numeric)
        /// </summary>
        public const int EventLevel = 127;

        /// <summary>
        /// module identifier (text)
        /// </summary>
        public const int EventMID = 128;

        /// <summary>
        /// event identifier (numeric)
        /// </summary>
        public const int EventEID = 129;

        /// <summary>
        /// number of occurances (numeric)
        /// </summary>
        public const int EventOccurances = 130;

        /// <summary>
        /// true if time watch is configured (boolean)
        /// </summary>
        public const int TimeWatchActive = 131;

        /// <summary>
        /// true if any exclusive driver time watches are configured (boolean)
        /// </summary>
        public const int ExclusiveWatchActive = 132;

        /// <summary>
        /// true if any inclusive driver time watches are configured (boolean)
        /// </summary>
        public const int InclusiveWatchActive = 133;

        /// <summary>
        /// true if time watch is outside max driving time (boolean)
        /// </summary>
        public const int TimeWatchAlarm = 134;

        /// <summary>
        /// true if driving while registered driver is not on duty (boolean)
        /// </summary>
        public const int ExclusiveWatchAlarm = 135;

        /// <summary>
        /// true if driving while no registered driver is on duty (boolean)
        /// </summary>
        public const int InclusiveWatchAlarm = 136;

        /// <summary>
        /// blockage of GPS signal (boolean)
        /// </summary>
        public const int SatelliteBlockage = 137;

        /// <summary>
        /// battery disconnect switch has been triggered (boolean)
        /// </summary>
        public const int DisconnectSwitchUsed = 138;

        /// <summary>
        /// fuel gauge reading in gallons (numeric)
        /// </summary>
        public const int FuelLevel = 139;

        /// <summary>
        /// average speed for driver for current on/off duty (mph numeric)
        /// </summary>
        public const int AverageSpeed = 140;

        /// <summary>
        /// most recent vehicle start time (date time)
        /// </summary>
        public const int Start = 141;

        /// <summary>
        /// most recent vehicle stop time (date time)
        /// </summary>
        public const int Stop = 142;

        /// <summary>
        /// number of seconds spent at idle (numeric)
        /// </summary>
        public const int IdleTime = 143;

        /// <summary>
        /// fuel added in last report (gallons)
        /// </summary>
        public const int FuelAdded = 150;

        /// <summary>
        /// current vehicle state
        /// </summary>
        public const int VehicleState = 200;

        /// <summary>
        /// true if vehicle ignition is in the ON position (boolean)
        /// </summary>
        public const int KeyOn = 210;

        /// <summary>
        /// true when engine RPM is zero and vehicle speed is zero (boolean)
        /// </summary>
        public const int Parked = 211;

        /// <summary>
        /// Wakeup status of NT200 compare to various wakeup criteria.
        /// </summary>
        public const int NLinkExternalWakeup = 212;

        /// <summary>
        /// Ambient light measurements from NT200 Medium Duty (MD) Camera device.
        /// </summary>
        public const int NLinkLightRadiosity = 213;

        /// <summary>
        /// location
        /// </summary>
        public const int Location = 1000;

        /// <summary>
        /// engine hours
        /// </summary>
        public const int EngineHours = 1001;

        /// <summary>
        /// odometer
        /// </summary>
        public const int Odometer = 1002;

        /// <summary>
        /// idle hours
        /// </summary>
        public const int IdleHours = 1003;

        /// <summary>
        /// fuel used
        /// </summary>
        public const int FuelUsed = 1004;

        /// <summary>
        /// fuel remaining
        /// </summary>
        public const int FuelRemaining = 10;

        /// <summary>
        /// key fob low
        /// </summary>
        public const int KeyFobLow = 2000;

        /// <summary>
        /// key fob high
        /// </summary>
        public const int KeyFobHigh = 2001;
    }

    /// <summary>
    /// asset custom status
    /// </summary>
    public enum AssetCustomStatus
    {
        /// <summary>
        /// asset is in use
        /// </summary>
        InUse,

        /// <summary>
        /// asset is available for use. can go in use anytime
        /// </summary>
        Available,

        /// <summary>
        /// asset is sitting there not ready to be used right away
        /// </summary>
        Standby,

        /// <summary>
        /// asset is not working, down
        /// </summary>
        Down = 10
    }

    /// <summary>
    /// the merge type for asset data
    /// </summary>
    public enum AssetMergeTypes
    {
        /// <summary>
        /// odometer
        /// </summary>
        Odometer,

        /// <summary>
        /// engine
        /// </summary>
        EngineHours,

        /// <summary>
        /// location
        /// </summary>
        Location,

        /// <summary>
        /// idle hours
        /// </summary>
        IdleHours,
        
        /// <summary>
        /// fuel
        /// </summary>
        FuelUsed,

        /// <summary>
        /// fuel remaining
        /// </summary>
        FuelRemaining,

        /// <summary>
        /// attribute (no history data)
        /// </summary>
        Attribute,

        /// <summary>
        /// battery
        /// </summary>
        Battery,
        /// <summary>
        /// pm
        /// </summary>
        PreventativeMaintenance,
        /// <summary>
        /// last jobsite
        /// </summary>
        JobSite

    }


    /// <summary>
    /// asset move status
    /// </summary>
    public enum AssetMoveStatus
    {
        /// <summary>
        /// unknown
        /// </summary>
        Unknown,
        /// <summary>
        /// asset is moving
        /// </summary>
        InMotion,

        /// <summary>
        /// asset is stopped and the ignition is on
        /// </summary>
        StoppedOn,

        /// <summary>
        /// asset is stopped and the ignition is OFF
        /// </summary>
        StoppedOff,

        /// <summary>
        /// asset has recovered from connectivity loss
        /// </summary>
        ConnectivityRecovery,

        /// <summary>
        /// asset has lost connectivity
        /// </summary>
        ConnectivityLose
    }


    /// <summary>
    /// asset sharing status
    /// </summary>
    public enum AssetShareStatus
    {
        /// <summary>
        /// not shared with other companies
        /// </summary>
        None,
        /// <summary>
        /// the parent company that shared its asset with its children companies
        /// </summary>
        Parent,
        /// <summary>
        /// the child company
        /// </summary>
        Child
    }

    /// <summary>
    /// Driver insights constants
    /// </summary>
    public enum DriverInsights
    {
        /// <summary>
        /// none
        /// </summary>
        None = 0,
        /// <summary>
        /// any advanced driver assist
        /// </summary>
        ADAS = 1,
        /// <summary>
        /// Explicit values 2 to 5 keep the ADAS block between 1 and 7. New ADAS values belong below
        /// 20, where the DSM block starts.
        /// </summary>
        ADAS_LDWL = 2,
        ADAS_LDWR = 3,
        ADAS_FCW = 4,
        ADAS_HMW = 5,
        /// <summary>
        /// lane deviation
        /// </summary>
        ADAS_DISTRACT = 6,
        /// <summary>
        /// using phone
        /// </summary>
        ADAS_PHONE = 7,
        /// <summary>
        /// The DSM group starts at 20, and its members are 21 to 23.
        /// </summary>
        DSM = 20,
        DSM_FATIGUE = 21,
        DSM_DISTRACT = 22,
        DSM_PHONE = 23
    }


    /// <summary>
    /// Harsh driving events
    /// </summary>
    public enum HarshDrivingEvents
    {
        /// <summary>
        /// no events happened
        /// </summary>
        None = 0,
        /// <summary>
        /// hard adcelaration event happened
        /// </summary>
        HardAccelerationEvent = 1,

        /// <summary>
        /// hard brake event happened
        /// </summary>
        HardBrakeEvent = 2,
        /// <summary>
        /// hard turn event
        /// </summary>
        HardTurnEvent = 3
    }


    /// <summary>
    /// the enumeration for the last update category
    /// </summary>
    public enum AssetUpdateCategory
    {
        /// <summary>
        /// name
        /// </summary>
        Name,
        /// <summary>
        /// name2
        /// </summary>
        Name2,
        /// <summary>
        /// VIN
        /// </summary>
        VIN,
        /// <summary>
        /// make/manufacturer
        /// </summary>
        Make, 
        /// <summary>
        /// model
        /// </summary>
        Model, 
        /// <summary>
        /// type
        /// </summary>
        Type,
        /// <summary>
        /// hidden
        /// </summary>
        Hidden, 
        /// <summary>
        /// onroad
        /// </summary>
        OnRoad, 
        /// <summary>
        /// telematics enabled
        /// </summary>
        TelematicsEnabled, 
        /// <summary>
        /// attachment
        /// </summary>
        Attachment, 
        /// <summary>
        /// preloaded
        /// </summary>
        Preloaded, 
        /// <summary>
        /// year
        /// </summary>
        MakeYear, 
        /// <summary>
        /// equipment class
        /// </summary>
        EqClass, 
        /// <summary>
        /// description
        /// </summary>
        Description, 
        /// <summary>
        /// custom status
        /// </summary>
        CustomStatus, 
        /// <summary>
        /// aquisition type
        /// </summary>
        AquisitionType, 
        /// <summary>
        /// cost code
        /// </summary>
        CostCenter, 
        /// <summary>
        /// machine type icon file name
        /// </summary>
        IconFileName, 
        /// <summary>
        /// document is changed
        /// </summary>
        AssetDocument = 51, 
        /// <summary>
        /// document name
        /// </summary>
        ADName, 
        /// <summary>
        /// document description
        /// </summary>
        ADDescription, 
        /// <summary>
        /// These are numbered implicitly from AssetDocument = 51: ADName 52, ADDescription 53,
        /// ADVisibleOnWorkOrder 54, ADVisibleOnMap 55, ADVisibleOnMobile 56, ADUrl 57. Inserting a
        /// member above shifts every later value.
        /// </summary>
        ADVisibleOnWorkOrder, 
        ADVisibleOnMap, 
        ADVisibleOnMobile, 
        /// <summary>
        /// document url
        /// </summary>
        ADUrl, 
        /// <summary>
        /// group
        /// </summary>
        AssetGroup = 60, 
        /// <summary>
        /// PM
        /// </summary>
        AssetPM, 
        /// <summary>
        /// attachment attribute
        /// </summary>
        AttachmentInfo, 
        /// <summary>
        /// These follow AssetGroup = 60 implicitly: AttachmentInfo is 62, AIAssetTypeToAttachTo 63,
        /// and so on through AIAttachedtoAssetId 73. Reordering changes their numbers.
        /// </summary>
        AIAssetTypeToAttachTo, 
        AIStyle, 
        AICapacity_CYD, 
        AICapacity_Weight, 
        AIDimension1, 
        AIDimension2,
        AIOldNumber,
        AIAttachToMake,
        AIAttachToModel,
        AIAttachedtoAsset,
        AIAttachedtoAssetId,
        /// <summary>
        /// Attributes is 74, so AssetContact is 75 and AssetJobsite is 76. These must stay below
        /// Deleted = 97.
        /// </summary>
        Attributes,
        /// <summary>
        /// contact
        /// </summary>
        AssetContact, 
        /// <summary>
        /// jobsite
        /// </summary>
        AssetJobsite, 
        /// <summary>
        /// deleted
        /// </summary>
        Deleted = 97, 
        /// <summary>
        /// AssetLifeCycle and Other are pinned at 99 and 100, so they do not move if members are
        /// added above.
        /// </summary>
        AssetLifeCycle = 99, 
        Other = 100
    }


    /// <summary>
    /// the asset update status that indicates how the update is performed on the record
    /// </summary>
    public enum AssetUpdateStatus
    {
        /// <summary>
        /// created
        /// </summary>
        Created,
        /// <summary>
        /// modified
        /// </summary>
        Modified,
        /// <summary>
        /// shared
        /// </summary>
        Shared,
        /// <summary>
        /// deleted
        /// </summary>
        Deleted = 9999
    }

    /// <summary>
    /// Asset type interface
    /// </summary>
    public interface IAssetClassProvider
    {
        /// <summary>
        /// find asset types that matches the given filter. By default the returned result is sorted by name.
        /// </summary>
        /// <param name="filter">the wildcard matching of name</param>
        /// <returns></returns>
        AssetType[] GetAssetTypes(string filter);

        /// <summary>
        /// find asset models that matches the given filter and make id. By default the returned result is sorted by name.
        /// </summary>
        /// <param name="makeid"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        AssetModel[] GetAssetModels(int makeid, string filter);

        /// <summary>
        /// find asset makes that matches the given filter. By default the returned result is sorted by name.
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        AssetMake[] GetAssetMakes(string filter);

        /// <summary>
        /// create or update an asset model
        /// </summary>
        /// <param name="makeid"></param>
        /// <param name="modelid"></param>
        /// <param name="modelname"></param>
        /// <param name="typeid"></param>
        /// <param name="useriid"></param>
        /// <returns></returns>
        AssetModel UpdateOrCreateModel(int makeid, int modelid, string modelname, int typeid, string useriid);

        /// <summary>
        /// delete a model from database
        /// </summary>
        /// <param name="modelid"></param>
        /// <param name="useriid"></param>
        void DeleteModel(int modelid, string useriid);

        /// <summary>
        /// create or update an asset make
        /// </summary>
        /// <param name="makeid"></param>
        /// <param name="name"></param>
        /// <param name="useriid"></param>
        /// <returns></returns>
        AssetMake UpdateOrCreateMake(int makeid, string name, string useriid);

        /// <summary>
        /// delete a make from database
        /// </summary>
        /// <param name="makeid"></param>
        /// <param name="useriid"></param>
        void DeleteMake(int makeid, string useriid);


        /// <summary>
        /// default machine type icon url
        /// </summary>
        /// <returns></returns>
        string GetDefaultMachineTypeIconUrl();

        /// <summary>
        /// machine type icon url
        /// </summary>
        /// <returns></returns>
        string GetMachineTypeIconUrl();

        /// <summary>
        /// default machine moving icon url
        /// </summary>
        /// <returns></returns>
        string GetMachineMovingIconUrl();

    }

    /// <summary>
    /// asset data adjustment interface
    /// </summary>
    public interface IAssetDataAdjustment
    {
        /// <summary>
        /// adjust odometer
        /// </summary>
        /// <param name="contractorid"></param>
        /// <param name="assetid"></param>
        /// <param name="datasource"></param>
        /// <param name="localasoftime"></param>
        /// <param name="asoftime"></param>
        /// <param name="odometer"></param>
        /// <param name="uom"></param>
        /// <param name="notes"></param>
        /// <param name="useriid"></param>
        void AdjustOdometer(string contractorid, long assetid, string datasource, DateTime localasoftime, DateTime asoftime, double odometer, string uom, string notes, string useriid);

        /// <summary>
        /// change odometer primary data source
        /// </summary>
        /// <param name="contractorid"></param>
        /// <param name="assetid"></param>
        /// <param name="datasource"></param>
        /// <param name="subsource"></param>
        /// <param name="notes"></param>
        /// <param name="useriid"></param>
        void ChangeOdometerPrimaryDataSource(string contractorid, long assetid, string datasource, string subsource, string notes, string useriid);

        /// <summary>
        /// adjust engine hours
        /// </summary>
        /// <param name="contractorid"></param>
        /// <param name="assetid"></param>
        /// <param name="datasource"></param>
        /// <param name="localasoftime"></param>
        /// <param name="asoftime"></param>
        /// <param name="hours"></param>
        /// <param name="notes"></param>
        /// <param name="useriid"></param>
        void AdjustEngineHours(string contractorid, long assetid, string datasource, DateTime localasoftime, DateTime asoftime, double hours, string notes, string useriid);

        /// <summary>
        /// change engine hours primary data source
        /// </summary>
        /// <param name="contractorid"></param>
        /// <param name="assetid"></param>
        /// <param name="datasource"></param>
        /// <param name="subsource"></param>
        /// <param name="notes"></param>
        /// <param name="useriid"></param>
        void ChangeEngineHoursPrimaryDataSource(string contractorid, long assetid, string datasource, string subsource, string notes, string useriid);

        /// <summary>
        /// change location primary data source
        /// </summary>
        /// <param name="contractorid"></param>
        /// <param name="assetid"></param>
        /// <param name="datasource"></param>
        /// <param name="subsource"></param>
        /// <param name="notes"></param>
        /// <param name="useriid"></param>
        void ChangeLocationPrimaryDataSource(string contractorid, long assetid, string datasource, string subsource, string notes, string useriid);

        /// <summary>
        /// change idle hours primary data source
        /// </summary>
        /// <param name="contractorid"></param>
        /// <param name="assetid"></param>
        /// <param name="datasource"></param>
        /// <param name="subsource"></param>
        /// <param name="notes"></param>
        /// <param name="useriid"></param>
        void ChangeIdlehoursPrimaryDataSource(string contractorid, long assetid, string datasource, string subsource, string notes, string useriid);


        /// <summary>
        /// change fuel used primary data source
        /// </summary>
        /// <param name="contractorid"></param>
        /// <param name="assetid"></param>
        /// <param name="datasource"></param>
        /// <param name="subsource"></param>
        /// <param name="notes"></param>
        /// <param name="useriid"></param>
        void ChangeFuelUsedPrimaryDataSource(string contractorid, long assetid, string datasource, string subsource, string notes, string useriid);

        /// <summary>
        /// change fuel remaining primary data source
        /// </summary>
        /// <param name="contractorid"></param>
        /// <param name="assetid"></param>
        /// <param name="datasource"></param>
        /// <param name="subsource"></param>
        /// <param name="notes"></param>
        /// <param name="useriid"></param>
        void ChangeFuelRemainingPrimaryDataSource(string contractorid, long assetid, string datasource, string subsource, string notes, string useriid);

        /// <summary>
        /// get the minimum as of time
        /// </summary>
        /// <param name="contractorid"></param>
        /// <param name="assetid"></param>
        /// <param name="datasource">if null or zero length, then ignores filter on this field</param>
        /// <param name="subsource">if null or zero length, then ignores filter on this field</param>
        /// <param name="islocaltime"></param>
        /// <returns></returns>
        DateTime GetAssetOdometerMinimumAsofTime(string contractorid, long assetid, string datasource, string subsource, bool islocaltime);

        /// <summary>
        /// get the maximum as of time
        /// </summary>
        /// <param name="contractorid"></param>
        /// <param name="assetid"></param>
        /// <param name="datasource">if null or zero length, then ignores filter on this field</param>
        /// <param name="subsource">if null or zero length, then ignores filter on this field</param>
        /// <param name="islocaltime"></param>
        /// <returns></returns>
        DateTime GetAssetOdometerMaximumAsofTime(string contractorid, long assetid, string datasource, string subsource, bool islocaltime);

        /// <summary>
        /// get the minimum as of time
        /// </summary>
        /// <param name="contractorid"></param>
        /// <param name="assetid"></param>
        /// <param name="datasource">if null or zero length, then ignores filter on this field</param>
        /// <param name="subsource">if null or zero length, then ignores filter on this field</param>
        /// <param name="islocaltime"></param>
        /// <returns></returns>
        DateTime GetAssetEngineHourMinimumAsofTime(string contractorid, long assetid, string datasource, string subsource, bool islocaltime);

        /// <summary>
        /// get the maximum as of time
        /// </summary>
        /// <param name="contractorid"></param>
        /// <param name="assetid"></param>
        /// <param name="datasource">if null or zero length, then ignores filter on this field</param>
        /// <param name="subsource">if null or zero length, then ignores filter on this field</param>
        /// <param name="islocaltime"></param>
        /// <returns></returns>
        DateTime GetAssetEngineHourMaximumAsofTime(string contractorid, long assetid, string datasource, string subsource, bool islocaltime);

        /// <summary>
        /// get the odometer records of the calamp devices
        /// </summary>
        /// <param name="contractorid"></param>
        /// <param name="assetid"></param>
        /// <param name="starttime"></param>
        /// <param name="endtime"></param>
        /// <returns></returns>
        CalampOdoInfo[] GetCalampOdometerHistory(string contractorid, long assetid, DateTime starttime, DateTime endtime);

        /// <summary>
        /// get the most recent 10 odometer records of the calamp devices
        /// </summary>
        /// <param name="contractorid"></param>
        /// <param name="assetid"></param>        
        /// <returns></returns>
        CalampOdoInfo[] GetMostRecentCalampOdometerHistory(string contractorid, long assetid);

        /// <summary>
        /// get the odometer records of the calamp devices preview
        /// </summary>
        /// <param name="contractorid"></param>
        /// <param name="assetid"></param>
        /// <param name="odometer"></param>
        /// <param name="uom"></param>
        /// <param name="asoftime"></param>
        /// <returns></returns>
        CalampOdoInfo[] GetCalampOdometerHistoryPreview(string contractorid, long assetid, double odometer, string uom, DateTime asoftime);

        /// <summary>
        /// get the hour records of the calamp devices
        /// </summary>
        /// <param name="contractorid"></param>
        /// <param name="assetid"></param>
        /// <param name="starttime"></param>
        /// <param name="endtime"></param>
        /// <returns></returns>
        CalampHourInfo[] GetCalampHourHistory(string contractorid, long assetid, DateTime starttime, DateTime endtime);

        /// <summary>
        /// get the most recent 10 hour records of the calamp devices
        /// </summary>
        /// <param name="contractorid"></param>
        /// <param name="assetid"></param>        
        /// <returns></returns>
        CalampHourInfo[] GetMostRecentCalampHourHistory(string contractorid, long assetid);

        /// <summary>
        /// get the hour records of the calamp devices preview
        /// </summary>
        /// <param name="contractorid"></param>
        /// <param name="assetid"></param>
        /// <param name="hour"></param>
        /// <param name="uom"></param>
        /// <param name="asoftime"></param>
        /// <returns></returns>
        CalampHourInfo[] GetCalampHourHistoryPreview(string contractorid, long assetid, double hour, string uom, DateTime asoftime);


        /// <summary>
        /// get the odometer records of the pedigree devices
        /// </summary>
        /// <param name="contractorid"></param>
        /// <param name="assetid"></param>
        /// <param name="starttime"></param>
        /// <param name="endtime"></param>
        /// <returns></returns>
        PedigreeOdoInfo[] GetPedigreeOdometerHistory(string contractorid, long assetid, DateTime starttime, DateTime endtime);

        /// <summary>
        /// get the most recent 10 odometer records of the pedigree devices
        /// </summary>
        /// <param name="contractorid"></param>
        /// <param name="assetid"></param>        
        /// <returns></returns>
        PedigreeOdoInfo[] GetMostRecentPedigreeOdometerHistory(string contractorid, long assetid);

        /// <summary>
        /// get the odometer records of the pedigree devices preview
        /// </summary>
        /// <param name="contractorid"></param>
        /// <param name="assetid"></param>
        /// <param name="odometer"></param>
        /// <param name="uom"></param>
        /// <param name="asoftime"></param>
        /// <returns></returns>
        PedigreeOdoInfo[] GetPedigreeOdometerHistoryPreview(string contractorid, long assetid, double odometer, string uom, DateTime asoftime);

        /// <summary>
        /// get the hour records of the pedigree devices
        /// </summary>
        /// <param name="contractorid"></param>
        /// <param name="assetid"></param>
        /// <param name="starttime"></param>
        /// <param name="endtime"></param>
        /// <returns></returns>
        PedigreeHourInfo[] GetPedigreeHourHistory(string contractorid, long assetid, DateTime starttime, DateTime endtime);

        /// <summary>
        /// get the most recent 10 hour records of the pedigree devices
        /// </summary>
        /// <param name="contractorid"></param>
        /// <param name="assetid"></param>        
        /// <returns></returns>
        PedigreeHourInfo[] GetMostRecentPedigreeHourHistory(string contractorid, long assetid);

        /// <summary>
        /// get the hour records of the pedigree devices preview
        /// </summary>
        /// <param name="contractorid"></param>
        /// <param name="assetid"></param>
        /// <param name="hour"></param>
        /// <param name="uom"></param>
        /// <param name="asoftime"></param>
        /// <returns></returns>
        PedigreeHourInfo[] GetPedigreeHourHistoryPreview(string contractorid, long assetid, double hour, string uom, DateTime asoftime);

        /// <summary>
        /// get the odometer records of the smartwitness devices
        /// </summary>
        /// <param name="contractorid"></param>
        /// <param name="assetid"></param>
        /// <param name="starttime"></param>
        /// <param name="endtime"></param>
        /// <returns></returns>
        SmartWitnessOdoInfo[] GetSmartWitnessOdometerHistory(string contractorid, long assetid, DateTime starttime, DateTime endtime);

        /// <summary>
        /// get the most recent 10 odometer records of the smartwitness devices
        /// </summary>
        /// <param name="contractorid"></param>
        /// <param name="assetid"></param>        
        /// <returns></returns>
        SmartWitnessOdoInfo[] GetMostRecentSmartWitnessOdometerHistory(string contractorid, long assetid);

        /// <summary>
        /// get the odometer records of the smartwitness devices preview
        /// </summary>
        /// <param name="contractorid"></param>
        /// <param name="assetid"></param>
        /// <param name="odometer"></param>
        /// <param name="uom"></param>
        /// <param name="asoftime"></param>
        /// <returns></returns>
        SmartWitnessOdoInfo[] GetSmartWitnessOdometerHistoryPreview(string contractorid, long assetid, double odometer, string uom, DateTime asoftime);

        /// <summary>
        /// get the hour records of the oem dd2 devices
        /// </summary>
        /// <param name="contractorid"></param>
        /// <param name="assetid"></param>
        /// <param name="starttime"></param>
        /// <param name="endtime"></param>
        /// <returns></returns>
        OEMDD2HourInfo[] GetOEMDD2HourHistory(string contractorid, long assetid, DateTime starttime, DateTime endtime);

        /// <summary>
        /// get the most recent 10 hour records of the oem dd2 devices
        /// </summary>
        /// <param name="contractorid"></param>
        /// <param name="assetid"></param>        
        /// <returns></returns>
        OEMDD2HourInfo[] GetMostRecentOEMDD2HourHistory(string contractorid, long assetid);

        /// <summary>
        /// get the hour records of the OEM DD2 devices preview
        /// </summary>
        /// <param name="contractorid"></param>
        /// <param name="assetid"></param>
        /// <param name="hour"></param>
        /// <param name="uom"></param>
        /// <param name="asoftime"></param>
        /// <returns></returns>
        OEMDD2HourInfo[] GetOEMDD2HourHistoryPreview(string contractorid, long assetid, double hour, string uom, DateTime asoftime);

        /// <summary>
        /// Get the machine attributes such as load, payload, etc.
        /// </summary>
        /// <param name="contractorid"></param>
        /// <param name="machineid"></param>
        /// <returns></returns>
        MachineAttributes GetMachineAttributes(string contractorid, long machineid);
        /// <summary>
        /// Get the current data such as odometer, etc.
        /// </summary>
        /// <param name="contractorid"></param>
        /// <param name="machineid"></param>
        /// <returns></returns>
        MachineOtherInfo GetMachineOtherInfo(string contractorid, long machineid);

        /// <summary>
        /// Get the current assigned contacts such as operator, etc.
        /// </summary>
        /// <param name="contractorid"></param>
        /// <param name="machineid"></param>
        /// <returns></returns>
        UserInfo[] GetAssetContacts(string contractorid, long machineid);
        /// <summary>
        /// Update machine attributes and any changes will be saved to the history table.
        /// </summary>
        /// <param name="contractorid"></param>
        /// <param name="machineid"></param>
        /// <param name="attributes"></param>
        /// <param name="useriid"></param>
        void UpdateMachineAttributes(string contractorid, long machineid, MachineAttributes attributes, string useriid);

        /// <summary>
        /// manually input the odometer
        /// </summary>
        /// <param name="contractorid"></param>
        /// <param name="assetid"></param>
        /// <param name="useriid"></param>
        /// <param name="odometer"></param>
        /// <param name="uom"></param>
        /// <param name="asoftime_utc"></param>
        /// <param name="notes"></param>
        void AddManuallyInputOdometer(string contractorid, long assetid, string useriid, double odometer, string uom, DateTime asoftime_utc, string notes);

        /// <summary>
        /// manually input the engine hours
        /// </summary>
        /// <param name="contractorid"></param>
        /// <param name="assetid"></param>
        /// <param name="useriid"></param>
        /// <param name="hours"></param>
        /// <param name="asoftime_utc"></param>
        /// <param name="notes"></param>
        void AddManuallyInputEngineHours(string contractorid, long assetid, string useriid, double hours, DateTime asoftime_utc, string notes);
        /// <summary>
        /// Get the manually input odometer records
        /// </summary>
        /// <param name="contractorid"></param>
        /// <param name="assetid"></param>
        /// <param name="starttime"></param>
        /// <param name="endtime"></param>
        /// <returns></returns>
        AssetOdometerAdjustInfo[] GetOdometerAdjustmentHistory(string contractorid, long assetid, DateTime starttime, DateTime endtime);
        /// <summary>
        /// Get the manually input engine hours records
        /// </summary>
        /// <param name="contractorid"></param>
        /// <param name="assetid"></param>
        /// <param name="starttime"></param>
        /// <param name="endtime"></param>
        /// <returns></returns>
        AssetEngineHoursAdjustInfo[] GetEngineHoursAdjustmentHistory(string contractorid, long assetid, DateTime starttime, DateTime endtime);

        /// <summary>
        /// Update asset group information. If the group id is not specified, then it is an insert. Otherwise, it is an update.
        /// </summary>
        /// <param name="contractorid"></param>
        /// <param name="groupInfo"></param>
        /// <param name="useriid"></param>
        void UpdataAssetGroup(string contractorid, AssetGroupInfo groupInfo, string useriid);

        /// <summary>
        /// Delete asset group information.
        /// </summary>
        /// <param name="contractorid"></param>
        /// <param name="groupid"></param>
        /// <param name="useriid"></param>
        void DeleteAssetGroup(string contractorid, string groupid, string useriid);


        /// <summary>
        /// get the asset information for edit
        /// </summary>
        /// <param name="contractorid">the machine\asset owner</param>
        /// <param name="assetid"></param>
        /// <returns></returns>
        AssetDetailInfo2 GetAssetDetailInfo2(string contractorid, long assetid);


        /// <summary>
        /// update the asset detail information
        /// </summary>
        /// <param name="contractorid"></param>
        /// <param name="asset"></param>
        /// <param name="useriid"></param>
        /// <returns></returns>
        long UpdateAssetDetailInfo(string contractorid, AssetDetailInfo2 asset, string useriid);


        /// <summary>
        /// update the asset detail information
        /// </summary>
        /// <param name="contractorid"></param>
        /// <param name="asset"></param>
        /// <param name="contactids"></param>
        /// <param name="groupids"></param>
        /// <param name="useriid"></param>
        /// <returns></returns>
        long UpdateAssetInfo(string contractorid, AssetDetailInfo2 asset, string[] contactids, string[] groupids, string useriid);

        /// <summary>
        /// Get the machine attachment attribute
        /// </summary>
        /// <param name="contractorid"></param>
        /// <param name="machineid"></param>
        /// <returns></returns>
        AttachmentAttributeInfo GetAssetAttachmentAttribute(string contractorid, long machineid);
        /// <summary>
        /// Update the machine attachment attribute
        /// </summary>
        /// <param name="contractorid"></param>
        /// <param name="info"></param>
        /// <param name="useriid"></param>
        void UpdateAssetAttachmentAttribute(string contractorid, AttachmentAttributeInfo info, string useriid);

        /// <summary>
        /// find the asset id by using VIN and asset type information
        /// </summary>
        /// <param name="contractorid"></param>
        /// <param name="vin"></param>
        /// <param name="makename"></param>
        /// <param name="modelname"></param>
        /// <returns></returns>
        long FindAsset(string contractorid, string vin, string makename, string modelname);

        /// <summary>
        /// find the asset ids by using VIN
        /// </summary>
        /// <param name="contractorid"></param>
        /// <param name="vin"></param>
        /// <returns></returns>
        long[] FindAssetsByVIN(string contractorid, string vin);

        /// <summary>
        /// Get assets assigned to a Truck Allocation User
        /// </summary>
        /// <param name="contractorid"></param>
        /// <param name="useriid">The user Id (email address) of the user assigned assets</param>
        /// <returns></returns>
        AssetListItemInfo[] GetAssetsAssignedToUser(string contractorid, string useriid);

        /// <summary>
        /// Assign assets to the specified user. If user is not enabled for asset allocation, then the operation will fail with a ZenlanixException ( errorID = 1020 ).
        /// </summary>
        /// <param name="contractorid"></param>
        /// <param name="useriid">primary key</param>
        /// <param name="assets">a list of asset ids</param>
        void AssignAssetsToUser(string contractorid, string useriid, long[] assets);

        /// <summary>
        /// Remove assets the specified user. If user is not enabled for asset allocation, then the operation will fail with a ZenlanixException ( errorID = 1020 ).
        /// </summary>
        /// <param name="contractorid"></param>
        /// <param name="useriid"></param>
        /// <param name="assets">a list of asset ids</param>
        void RemoveAssignedAssetsFromUser(string contractorid, string useriid, long[] assets);


        /// <summary>
        /// change some asset boolean properties.
        /// </summary>
        /// <param name="contractorid">the machine\asset owner</param>
        /// <param name="assetid"></param>
        /// <param name="boolproperty"></param>
        /// <param name="val"></param>
        /// <param name="notes"></param>
        /// <param name="useriid"></param>
        void ChangeAssetBoolProperty(string contractorid, long assetid, int boolproperty, bool val, string notes, string useriid);


        /// <summary>
        /// get the latest fuel remaning for each fuel sensor.
        /// </summary>
        /// <param name="contractorid"></param>
        /// <param name="assetid"></param>
        /// <param name="onlyprimary"></param>
        /// <returns></returns>
        AssetFuelusedInfo[] GetAssetCurrentFuelRemaining(string contractorid, long assetid, bool onlyprimary);

        /// <summary>
        /// delete asset
        /// </summary>
        /// <param name="contractorid"></param>
        /// <param name="assetid"></param>
        /// <param name="notes"></param>
        void DeleteAsset(string contractorid, long assetid, string notes);

        /// <summary>
        /// merge asset
        /// </summary>
        /// <param name="contractorid"></param>
        /// <param name="frommachineid"></param>
        /// <param name="tomachineid"></param>
        /// <param name="notes"></param>
        void MergeAsset(string contractorid, long frommachineid, long tomachineid, string notes);
         

        /// <summary>
        /// Get list of data sources that the asset has
        /// </summary>
        /// <param name="contractorid"></param>
        /// <param name="assetid"></param>
        /// <returns></returns>
        string[] GetAssetDatasources(string contractorid, long assetid);

        /// <summary>
        /// get the asset types in use
        /// </summary>
        /// <param name="contractorid"></param>
        /// <returns></returns>
        int[] GetAssetTypesInUse(string contractorid);

        /// <summary>
        /// find asset by api and vin. If not found, create one
        /// </summary>
        /// <param name="custid"></param>
        /// <param name="api"></param>
        /// <param name="vin"></param>
        /// <param name="name"></param>
        /// <param name="makename"></param>
        /// <param name="modelname"></param>
        /// <param name="typename"></param>
        /// <param name="apiuid"></param>
        /// <param name="makeyear"></param>
        /// <returns></returns>
        long FindOrCreateAsset(string custid, string api, string vin, string name, string makename, string modelname, string typename, string apiuid, int? makeyear);
    }

    /// <summary>
    /// asset document
    /// </summary>
    public interface IAssetDocument
    {
        /// <summary>
        /// upload asset document
        /// </summary>
        /// <param name="custid"></param>
        /// <param name="assetid"></param>
        /// <param name="title"></param>
        /// <param name="description"></param>
        /// <param name="filetype"></param>
        /// <param name="url"></param>
        /// <param name="visibleonworkorder"></param>
        /// <param name="visibleonmap"></param>
        /// <param name="visibleonmobile"></param>
        /// <param name="filecontent"></param>
        /// <param name="useriid"></param>
        void UploadAssetDocument(string custid, long assetid, string title, string description,
            string filetype, string url, 
            bool visibleonworkorder, bool visibleonmap, bool visibleonmobile,            
            byte[] filecontent, string useriid);

        /// <summary>
        /// get the asset document list that includes file content
        /// </summary>
        /// <param name="custid"></param>
        /// <param name="assetid"></param>
        /// <returns></returns>
        AssetDocumentInfo[] GetAssetDocuments(string custid, long assetid);

        /// <summary>
        /// delete asset document
        /// </summary>
        /// <param name="custid"></param>
        /// <param name="docid"></param>
        /// <param name="useriid"></param>
        void DeleteAssetDocument(string custid, long docid, string useriid);


        /// <summary>
        /// update asset document
        /// </summary>
        /// <param name="custid"></param>
        /// <param name="docid"></param>
        /// <param name="title"></param>
        /// <param name="description"></param>
        /// <param name="visibleonworkorder"></param>
        /// <param name="visibleonmap"></param>
        /// <param name="visibleonmobile"></param>
        /// <param name="url"></param>
        /// <param name="useriid"></param>
        void UpdateAssetDocument(string custid, long docid, string title, string description, bool visibleonworkorder, bool visibleonmap, bool visibleonmobile, string url, string useriid);
    }
    
    /// <summary>
    /// asset location query interface
    /// </summary>
    public interface IAssetLocationQuery
    {
        /// <summary>
        /// get the basic asset location history information
        /// </summary>
        /// <param name="contractorid">the machine\asset owner</param>
        /// <param name="assetid"></param>
        /// <param name="starttime"></param>
        /// <param name="endtime"></param>
        /// <param name="datasource">if specified, returns only the history location for the specified data source</param>
        /// <param name="subsource">if specified, returns only the history location for the specified data source and sub source</param>
        /// <param name="inc00loc"></param>
        /// <returns></returns>
        AssetLocationInfo[] GetAssetBasicLocationHistory(string contractorid, long assetid, DateTime starttime, DateTime endtime, string datasource, string subsource, bool inc00loc);

        /// <summary>
        /// get the asset location history information
        /// </summary>
        /// <param name="contractorid">the machine\asset owner</param>
        /// <param name="assetid"></param>
        /// <returns></returns>
        AssetLocationInfo[] GetAssetCurrentLocation(string contractorid, long assetid);

        /// <summary>
        /// get the on and off events of the given asset on a given date time
        /// </summary>
        /// <param name="contractorid"></param>
        /// <param name="assetid"></param>
        /// <param name="date">utc when converted to the date</param>
        /// <returns></returns>
        AssetOnOffEvent[] GetAssetOnOffTimeline(string contractorid, long assetid, DateTime date);

        /// <summary>
        /// get the on and off events of the given asset on a given date time
        /// </summary>
        /// <param name="contractorid"></param>
        /// <param name="assets"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        AssetsOnOffEvent[] GetAssetsOnOffTimeline(string contractorid, long[] assets, DateTime date);

        /// <summary>
        /// get the trip lines
        /// </summary>
        /// <param name="contractorid"></param>
        /// <param name="assetid"></param>
        /// <param name="localstarttime"></param>
        /// <param name="localendtime"></param>
        /// <returns></returns>
        AssetTripInfo[] GetAssetTripLins(string contractorid, long assetid, DateTime localstarttime, DateTime localendtime);


        /// <summary>
        /// get the asset location history information
        /// </summary>
        /// <param name="contractorid">the machine\asset owner</param>
        /// <param name="assetid"></param>
        /// <returns></returns>
        string _GetLocationPrimaryDataSource(string contractorid, long assetid);

        /// <summary>
        /// get the asset location history information. Remember, if we ask for the current location it calls this
        /// </summary>
        /// <param name="contractorid">the machine\asset owner</param>
        /// <param name="assetid"></param>
        /// <returns></returns>
        AssetLocationInfo1 GetCurrentLocation(string contractorid, long assetid);


        /// <summary>
        /// get the data sources that location of this asset has
        /// </summary>
        /// <param name="contractorid">the machine\asset owner</param>
        /// <param name="assetid"></param>
        /// <returns></returns>
        DataSourceInfo[] GetAssetLocationDataSources(string contractorid, long assetid);
    }
}

/*
 * Client-side proxies for the remote customer and module services. Each method packs its arguments
 * in order into an object array and passes the array, with an operation name, to the inherited
 * Invoke_ or InvokeAsync_. The generic argument gives the result type. Operation names match the
 * method names, except GetCustomerTimeZoneInfo, which calls "GetCustomerTimeZoneName", and
 * GetCustomerDetail2Async, which calls "GetCustomerDetail2". ServiceTypeClassName supplies the
 * full name of the matching interface as the service identity. Static constructors register the
 * data types the calls carry before any instance is used. Only the two time-zone-name methods add
 * local logic: they fall back to the machine's local zone.
 */
using Zenlanix.Standard.Units;
using System;
using System.Threading.Tasks;

namespace Zenlanix.Fleet.Services.Customer
{
    public class CustomerProvider : Standard.RemoteClientBase, ICustomerProvider
    {
        /// <summary>
        /// This is the interface's full name, not the class's, so moving or renaming
        /// ICustomerProvider changes the identity these calls carry.
        /// </summary>
        static readonly string CLASSNAME = typeof(ICustomerProvider).FullName;
        /// <summary>
        /// Pairs each data type with its array type, covering the single and array results and
        /// arguments these calls carry. The static constructor registers the list.
        /// </summary>
        public static readonly Type[] DataTypes = new Type[]
        {
            typeof(CustomerInfo),
            typeof(CustomerInfo[]),
            typeof(CustomerDetail),
            typeof(CustomerDetail[]),
            typeof(CustomerDatabaseInfo),
            typeof(CustomerDatabaseInfo[]),
            typeof(LicenseInfo),
            typeof(LicenseInfo[]),
            typeof(CustomerLocation),
            typeof(CustomerLocation[]),
            typeof(CustomerExtInfo),
            typeof(CustomerExtInfo[]),
            typeof(CustomerDetail2),
            typeof(CustomerDetail2[]),
            typeof(DepartmentInfo),
            typeof(DepartmentInfo[]),
            typeof(RegionInfo),
            typeof(RegionInfo[]),
            typeof(Standard.StringKeyValue),
            typeof(Standard.StringKeyValue[]),
            typeof(CustomerParams),
            typeof(CustomerParams[]),
            typeof(ModuleInfo),
            typeof(ModuleInfo[])
        };
        /// <summary>
        /// The static constructor runs once, before the first use of the type. It also registers
        /// the types listed by DocCommentProvider, so those are known whenever this proxy is in
        /// use.
        /// </summary>
        static CustomerProvider()
        {
            Standard.RemoteClientBase.RegisterKnownTypes(DocCommentProvider.DataTypes);
            Standard.RemoteClientBase.RegisterKnownTypes(DataTypes);
        }
        public CustomerProvider(string[] servers) : base(servers) { }
        /// <summary>
        /// The second overload also passes a transfer channel to the base class. The first leaves
        /// the base class to choose.
        /// </summary>
        public CustomerProvider(string[] servers, Standard.TransferChannelBase channel) : base(servers, channel) { }
        /// <summary>
        /// The base class reads this to name the remote service for every Invoke_ call on this
        /// proxy.
        /// </summary>
        protected override string ServiceTypeClassName { get { return CLASSNAME; } }

        public CustomerDetail GetCustomerDetail(string custid)
        {
            return base.Invoke_<CustomerDetail>("GetCustomerDetail", new object[] { custid });
        }

        /// <summary>
        /// Null, empty or whitespace from the service is replaced by the local zone's Id, so this
        /// never returns a blank string.
        /// </summary>
        public string GetCustomerTimeZoneName(string custid)
        {
            string s = base.Invoke_<string>("GetCustomerTimeZoneName", new object[] { custid });
            if (string.IsNullOrWhiteSpace(s)) return TimeZoneInfo.Local.Id;
            return s;
        }
        /// <summary>
        /// Uses the same remote operation as GetCustomerTimeZoneName. A blank answer gives
        /// TimeZoneInfo.Local. Any other answer must be an id this machine knows, or
        /// FindSystemTimeZoneById throws TimeZoneNotFoundException.
        /// </summary>
        public TimeZoneInfo GetCustomerTimeZoneInfo(string custid)
        {
            string s = base.Invoke_<string>("GetCustomerTimeZoneName", new object[] { custid });
            if (string.IsNullOrWhiteSpace(s)) return TimeZoneInfo.Local;
            return TimeZoneInfo.FindSystemTimeZoneById(s);
        }
        public byte[] GetCustomerLOGO(string custid)
        {
            return base.Invoke_<byte[]>("GetCustomerLOGO", new object[] { custid });
        }
        public byte[] GetDefaultLocationLOGO(string custid)
        {
            return base.Invoke_<byte[]>("GetDefaultLocationLOGO", new object[] { custid });
        }

        public LicenseInfo GetLicenseInfo(string custid)
        {
            return base.Invoke_<LicenseInfo>("GetLicenseInfo", new object[] { custid });
        }

        public CustomerInfo GetCustomerByID(string custid)
        {
            return base.Invoke_<CustomerInfo>("GetCustomerByID", new object[] { custid });
        }

        public CustomerInfo[] GetContractors(string custid)
        {
            return base.Invoke_<CustomerInfo[]>("GetContractors", new object[] { custid });
        }
        public CustomerInfo[] GetDealers(string custid)
        {
            return base.Invoke_<CustomerInfo[]>("GetDealers", new object[] { custid });
        }

        public CustomerInfo[] GetCustomers(string searchtext)
        {
            return base.Invoke_<CustomerInfo[]>("GetCustomers", new object[] { searchtext });
        }

        public void ChangeLicense(string custid, LicenseInfo lic)
        {
            // Calls with no result use the non-generic Invoke_, and nothing is returned to the
            // caller.
            base.Invoke_("ChangeLicense", new object[] { custid, lic });
        }

        public CustomerExtInfo GetCustomerExtInfo(string custid)
        {
            return base.Invoke_<CustomerExtInfo>("GetCustomerExtInfo", new object[] { custid });
        }

        public void SaveCustomerExtInfo(CustomerExtInfo extinfo)
        {
            base.Invoke_("SaveCustomerExtInfo", new object[] { extinfo });
        }
        public void SaveCompanyNotes(string custid, string notes)
        {
            base.Invoke_("SaveCompanyNotes", new object[] { custid, notes });
        }

        public void SaveCompanyInfo(string custid, CustomerDetail cust)
        {
            base.Invoke_("SaveCompanyInfo", new object[] { custid, cust });
        }

        public void SaveRegionAndLanguage(string custid, string region, string languageid)
        {
            base.Invoke_("SaveRegionAndLanguage", new object[] { custid, region, languageid });
        }

        /// <summary>
        /// The service's long result is passed back unchanged.
        /// </summary>
        public long SubmitComment(string custid, string useriid, string message)
        {
            return base.Invoke_<long>("SubmitComment", new object[] { custid, useriid, message });
        }

        public CommentInfo[] GetComments(string custid)
        {
            return base.Invoke_<CommentInfo[]>("GetComments", new object[] { custid });
        }

        public void ChangeLOGO(string custid, byte[] logo)
        {
            base.Invoke_("ChangeLOGO", new object[] { custid, logo });
        }
        public void ChangeDefaultLocationLOGO(string custid, byte[] logo)
        {
            base.Invoke_("ChangeDefaultLocationLOGO", new object[] { custid, logo });
        }

        public CustomerDatabaseInfo[] GetCustomerDatabases(string custid)
        {
            return base.Invoke_<CustomerDatabaseInfo[]>("GetCustomerDatabases", new object[] { custid });
        }

        public string GetCustomerDbConnectionString(string custid, string dbtype)
        {
            return base.Invoke_<string>("GetCustomerDbConnectionString", new object[] { custid, dbtype });
        }

        public CustomerInfo[] GetAllContractors()
        {
            // Operations without parameters still send an empty argument array instead of null.
            return base.Invoke_<CustomerInfo[]>("GetAllContractors", new object[] { });
        }

        public string GetIronIntelDbConnectionString(string custid)
        {
            return base.Invoke_<string>("GetIronIntelDbConnectionString", new object[] { custid });
        }

        public bool HasLOGO(string custid)
        {
            return base.Invoke_<bool>("HasLOGO", new object[] { custid });
        }

        public string GetCompanyPortalEntryUrl(string custid)
        {
            return base.Invoke_<string>("GetCompanyPortalEntryUrl", new object[] { custid });
        }

        public string GetPortalLoginUrl()
        {
            return base.Invoke_<string>("GetPortalLoginUrl", new object[] { });
        }

        public CustomerDetail2 GetCustomerDetail2(string custid)
        {
            return base.Invoke_<CustomerDetail2>("GetCustomerDetail2", new object[] { custid });
        }
        /// <summary>
        /// Same operation as GetCustomerDetail2, awaited through InvokeAsync_ so the calling thread
        /// is not held while the call runs.
        /// </summary>
        public async Task<CustomerDetail2> GetCustomerDetail2Async(string custid)
        {
            return await base.InvokeAsync_<CustomerDetail2>("GetCustomerDetail2", new object[] { custid });
        }

        public DepartmentInfo[] GetDepartments(string custid, int pid)
        {
            return base.Invoke_<DepartmentInfo[]>("GetDepartments", new object[] { custid, pid });
        }

        public DepartmentInfo[] GetAllDepartments(string custid)
        {
            return base.Invoke_<DepartmentInfo[]>("GetAllDepartments", new object[] { custid });
        }

        public DepartmentInfo GetDepartmentInfo(string custid, int departmentid)
        {
            return base.Invoke_<DepartmentInfo>("GetDepartmentInfo", new object[] { custid, departmentid });
        }

        public void DeleteDepartment(string custid, int departmentid)
        {
            base.Invoke_("DeleteDepartment", new object[] { custid, departmentid });
        }

        public void UpdateDepartment(string custid, DepartmentInfo dept)
        {
            base.Invoke_("UpdateDepartment", new object[] { custid, dept });
        }

        public DepartmentInfo AddNewDepartment(string custid, DepartmentInfo dept)
        {
            return base.Invoke_<DepartmentInfo>("AddNewDepartment", new object[] { custid, dept });
        }

        public CustomerLocation[] GetLocations(string custid)
        {
            return base.Invoke_<CustomerLocation[]>("GetLocations", new object[] { custid });
        }

        public CustomerLocation GetLocation(string custid, int locid)
        {
            return base.Invoke_<CustomerLocation>("GetLocation", new object[] { custid, locid });
        }

        public int AddLocation(string custid, CustomerLocation location)
        {
            // The int the service returns is handed straight back to the caller.
            return base.Invoke_<int>("AddLocation", new object[] { custid, location });
        }

        public void UpdateLocation(string custid, CustomerLocation location)
        {
            base.Invoke_("UpdateLocation", new object[] { custid, location });
        }

        public void DeleteLocation(string custid, int locationid)
        {
            base.Invoke_("DeleteLocation", new object[] { custid, locationid });
        }

        public void ChangeLocationLOGO(string custid, int locationid, byte[] logo)
        {
            base.Invoke_("ChangeLocationLOGO", new object[] { custid, locationid, logo });
        }

        /// <summary>
        /// The flag is only passed on as the third argument, and what it changes happens on the
        /// remote side.
        /// </summary>
        public byte[] GetLocationLOGO(string custid, int locid, bool loaddefaultifnone)
        {
            return base.Invoke_<byte[]>("GetLocationLOGO", new object[] { custid, locid, loaddefaultifnone });
        }

        public RegionInfo[] GetRegions(string custid)
        {
            return base.Invoke_<RegionInfo[]>("GetRegions", new object[] { custid });
        }

        public void UpdateRegion(string custid, RegionInfo region)
        {
            base.Invoke_("UpdateRegion", new object[] { custid, region });
        }

        public void AddNewRegion(string custid, RegionInfo region)
        {
            base.Invoke_("AddNewRegion", new object[] { custid, region });
        }

        public void DeleteRegion(string custid, int regionid)
        {
            base.Invoke_("DeleteRegion", new object[] { custid, regionid });
        }

        public void ChangeDealer(string contractorid, string dealerid)
        {
            base.Invoke_("ChangeDealer", new object[] { contractorid, dealerid });
        }

        public Standard.StringKeyValue[] GetSystemParams(string custid)
        {
            return base.Invoke_<Standard.StringKeyValue[]>("GetSystemParams", new object[] { custid });
        }

        public void SetSystemParams(string custid, string paramname, string paramvalue)
        {
            base.Invoke_("SetSystemParams", new object[] { custid, paramname, paramvalue });
        }

        /// <summary>
        /// The result type is CustomerParams, so its text form, as written and read by
        /// CustomerParams, is what this call carries.
        /// </summary>
        public CustomerParams GetConfiguredParams(string custid)
        {
            return base.Invoke_<CustomerParams>("GetConfiguredParams", new object[] { custid });
        }

        public void SaveCustomerTimeZone(string custid, string timezone)
        {
            base.Invoke_("SaveCustomerTimeZone", new object[] { custid, timezone });
        }
        /// <summary>
        /// Unlike GetCustomerTimeZoneName, this uses a separate remote operation and has no local
        /// fallback, so it can return a blank or null string.
        /// </summary>
        public string GetCustomerTimeZone(string custid)
        {
            return base.Invoke_<string>("GetCustomerTimeZone", new object[] { custid });
        }
        /// <summary>
        /// The buffer is sent as given, together with the customer id and key.
        /// </summary>
        public void SetCustomerCacheData(string custid, string key, byte[] buffer)
        {
            base.Invoke_("SetCustomerCacheData", new object[] { custid, key, buffer });
        }

        public byte[] GetCustomerCacheData(string custid, string key)
        {
            return base.Invoke_<byte[]>("GetCustomerCacheData", new object[] { custid, key });
        }

        public void RemoveCustomerCacheData(string custid, string key)
        {
            base.Invoke_("RemoveCustomerCacheData", new object[] { custid, key });
        }
    }
    /// <summary>
    /// A separate proxy with the same calling pattern. It registers only the ModuleInfo types and
    /// names its service after IModuleProvider.
    /// </summary>
    public class ModuleProvider : Standard.RemoteClientBase, IModuleProvider
    {
        static readonly string CLASSNAME = typeof(IModuleProvider).FullName;
        public static readonly Type[] DataTypes = new Type[]
        {
            typeof(ModuleInfo),
            typeof(ModuleInfo[])
        };
        static ModuleProvider()
        {
            Standard.RemoteClientBase.RegisterKnownTypes(DataTypes);
        }
        public ModuleProvider(string[] servers) : base(servers) { }
        public ModuleProvider(string[] servers, Standard.TransferChannelBase channel) : base(servers, channel) { }
        protected override string ServiceTypeClassName { get { return CLASSNAME; } }

        public ModuleInfo[] GetModuleInfos(string companyid)
        {
            return base.Invoke_<ModuleInfo[]>("GetModuleInfos", new object[] { companyid });
        }

        public void AddNewModuleInfo(ModuleInfo mi)
        {
            base.Invoke_("AddNewModuleInfo", new object[] { mi });
        }

        public void UpdateModuleInfo(ModuleInfo mi)
        {
            base.Invoke_("UpdateModuleInfo", new object[] { mi });
        }

        /// <summary>
        /// The arguments go by position, so their order in the array has to match what the remote
        /// operation expects.
        /// </summary>
        public void SetCompanyModuleActive(string companyid, string modulecode, bool active, string notes)
        {
            base.Invoke_("SetCompanyModuleActive", new object[] { companyid, modulecode, active, notes });
        }

        public void UpdateCompanyModuleNotes(string companyid, string modulecode, string notes)
        {
            base.Invoke_("UpdateCompanyModuleNotes", new object[] { companyid, modulecode, notes });
        }
    }
}

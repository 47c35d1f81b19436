/*
 * Defines the remote operations for customers and for modules. CustomerProvider and ModuleProvider
 * implement these interfaces by forwarding each call, and each uses its interface's full name as
 * its service identity. Most operations take the customer id first and are grouped by area:
 * details and logos, licenses, related companies, notes and comments, databases, portal addresses,
 * departments, locations, regions, parameters, time zone, and cached data. GetCustomerTimeZoneInfo
 * and GetCustomerDetail2Async exist only on CustomerProvider, so code that holds just this
 * interface cannot call them.
 */
namespace Zenlanix.Fleet.Services.Customer
{
    /// <summary>
    /// The full name of this interface is the service identity CustomerProvider sends, so renaming
    /// it or changing its namespace changes every call.
    /// </summary>
    public interface ICustomerProvider
    {
        CustomerDetail GetCustomerDetail(string custid);
        CustomerDetail2 GetCustomerDetail2(string custid);
        /// <summary>
        /// This is a different remote operation from GetCustomerTimeZone below. Only the proxy's
        /// version of this one replaces a blank answer with the local zone.
        /// </summary>
        string GetCustomerTimeZoneName(string custid);
        byte[] GetCustomerLOGO(string customerid);
        byte[] GetDefaultLocationLOGO(string custid);


        LicenseInfo GetLicenseInfo(string custid);
        void ChangeLicense(string custid, LicenseInfo lic);
        CustomerInfo GetCustomerByID(string custid);
        CustomerInfo[]  GetContractors(string custid);
        CustomerInfo[] GetDealers(string custid);
        CustomerInfo[] GetCustomers(string searchtext);
        CustomerExtInfo GetCustomerExtInfo(string custid);
        void SaveCustomerExtInfo(CustomerExtInfo extinfo);
        void SaveCompanyNotes(string custid, string notes);
        void SaveCompanyInfo(string custid, CustomerDetail cust);
        void SaveRegionAndLanguage(string custid, string region, string languageid);
        long SubmitComment(string custid, string useriid, string message);
        CommentInfo[] GetComments(string custid);
        void ChangeLOGO(string custid, byte[] logo);
        void ChangeDefaultLocationLOGO(string custid, byte[] logo);
        CustomerDatabaseInfo[] GetCustomerDatabases(string custid);
        string GetCustomerDbConnectionString(string custid, string dbtype);
        string GetIronIntelDbConnectionString(string custid);
        CustomerInfo[] GetAllContractors();

        bool HasLOGO(string custid);

        string GetCompanyPortalEntryUrl(string custid);
        string GetPortalLoginUrl();

        DepartmentInfo[] GetDepartments(string custid,int pid);
        DepartmentInfo[] GetAllDepartments(string custid);
        DepartmentInfo GetDepartmentInfo(string custid, int departmentid);
        void DeleteDepartment(string custid, int departmentid);
        void UpdateDepartment(string custid, DepartmentInfo dept);
        DepartmentInfo AddNewDepartment(string custid, DepartmentInfo dept);

        CustomerLocation[] GetLocations(string custid);
        CustomerLocation GetLocation(string custid, int locid);
        int AddLocation(string custid,CustomerLocation location);
        void UpdateLocation(string custid, CustomerLocation location);
        void  DeleteLocation(string custid, int locationid);
        void ChangeLocationLOGO(string custid, int locationid, byte[] logo);
        /// <summary>
        /// The flag is part of the contract and is passed on unchanged by the proxy.
        /// </summary>
        byte[] GetLocationLOGO(string custid, int locid, bool loaddefaultifnone);

        RegionInfo[] GetRegions(string custid);
        void UpdateRegion(string custid, RegionInfo region);
        void AddNewRegion(string custid, RegionInfo region);
        void DeleteRegion(string custid, int regionid);

        void ChangeDealer(string contractorid, string dealerid);

        Standard.StringKeyValue[] GetSystemParams(string custid);
        void SetSystemParams(string custid, string paramname, string paramvalue);
        CustomerParams GetConfiguredParams(string custid);
        string GetCustomerTimeZone(string custid);
        /// <summary>
        /// Pairs with GetCustomerTimeZone, not with GetCustomerTimeZoneName.
        /// </summary>
        void SaveCustomerTimeZone(string custid,  string timezone);

        //Customer cache service related functions
        void SetCustomerCacheData(string custid, string key, byte[] buffer);
        /// <summary>
        /// Takes the same custid and key pair as SetCustomerCacheData and RemoveCustomerCacheData.
        /// </summary>
        byte[] GetCustomerCacheData(string custid, string key);

        void RemoveCustomerCacheData(string custid, string key);

    }

    /// <summary>
    /// The full name of this interface is the service identity ModuleProvider sends.
    /// </summary>
    public interface IModuleProvider
    {
        ModuleInfo[] GetModuleInfos(string companyid);
        void AddNewModuleInfo(ModuleInfo mi);
        void UpdateModuleInfo(ModuleInfo mi);
        /// <summary>
        /// Changing a module's active state also carries notes, while UpdateCompanyModuleNotes
        /// changes the notes alone.
        /// </summary>
        void SetCompanyModuleActive(string companyid, string modulecode, bool active, string notes);
        void UpdateCompanyModuleNotes(string companyid, string modulecode, string notes);
    }

}

/*
 * Acts as the client-side proxy for the system option service. Most methods forward their
 * arguments by name through RemoteClientBase.Invoke_ and return the result unchanged. A static
 * constructor registers the option DTO types, and their arrays, once before first use. The two
 * time-zone methods add local logic: each makes its own remote call for the customer's zone ID and
 * falls back to this machine's local zone when the reply is null, empty or whitespace.
 */
using System;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.SystemOption
{
    public class SystemOptionProvider : RemoteClientBase, ISystemOption
    {
        private static readonly string CLASSNAME = typeof(ISystemOption).FullName;

        /// <summary>
        /// Returns the full name of ISystemOption, which identifies the remote service for every
        /// Invoke_ call.
        /// </summary>
        protected override string ServiceTypeClassName
        {
            get { return CLASSNAME; }
        }

        public SystemOptionProvider(string[] servers) : base(servers) { }

        public SystemOptionProvider(string[] servers, TransferChannelBase channel) : base(servers, channel) { }

        /// <summary>
        /// Each option DTO is registered together with its array type, matching the single values
        /// and arrays the methods below exchange.
        /// </summary>
        public static readonly Type[] DataTypes = new Type[] { typeof(ReportParamInfo), typeof(ReportParamInfo[]), typeof(CurfewMovementTolerance), typeof(CurfewMovementTolerance[]),
            typeof(JobSiteCurfewMovementTolerance), typeof(JobSiteCurfewMovementTolerance[]), typeof(HarshDrivingParamInfo), typeof(HarshDrivingParamInfo[])};
        static SystemOptionProvider()
        {
            RemoteClientBase.RegisterKnownTypes(DataTypes);
        }

        /// <summary>
        /// Returns a zone ID string, not a resolved zone. For example, an empty reply from the
        /// server yields TimeZoneInfo.Local.Id.
        /// </summary>
        public string GetCustomerTimeZoneName(string custid)
        {
            string systemName = base.Invoke_<string>("GetCustomerTimeZoneName", custid);

            if (string.IsNullOrWhiteSpace(systemName))
            {
                return TimeZoneInfo.Local.Id;
            }

            return systemName;
        }

        /// <summary>
        /// Unlike the instance methods, this static helper makes no remote call.
        /// TimeZoneInfo.ConvertTimeFromUtc throws ArgumentException when utctime.Kind is Local, and
        /// it treats Unspecified as UTC.
        /// </summary>
        public static DateTime ConvertToLocalTimeFromUtc(DateTime utctime, TimeZoneInfo desttimezone)
        {
            return TimeZoneInfo.ConvertTimeFromUtc(utctime, desttimezone);
        }

        /// <summary>
        /// Asks the server for the zone ID again, independently of GetCustomerTimeZoneName.
        /// </summary>
        public TimeZoneInfo GetCustomerTimeZoneInfo(string custid)
        {
            string systemName = base.Invoke_<string>("GetCustomerTimeZoneName", custid);

            if (!string.IsNullOrWhiteSpace(systemName))
            {
                // FindSystemTimeZoneById throws TimeZoneNotFoundException when this machine does
                // not know the returned ID; there is no fallback to the local zone here.
                return TimeZoneInfo.FindSystemTimeZoneById(systemName);
            }

            // Reached only when the reply is blank, so the customer's times are treated as this
            // machine's local zone.
            return TimeZoneInfo.Local;

        }

        public ReportParamInfo[] GetReportParams(string custid)
        {
            return Invoke_<ReportParamInfo[]>("GetReportParams", custid);
        }

        /// <summary>
        /// The arguments are sent in this order (customer, parameters, user ID), which the remote
        /// method's parameter order must match.
        /// </summary>
        public void UpdateReportParams(string custid, ReportParamInfo[] reportParams, string useriid)
        {
            Invoke_("UpdateReportParams", custid, reportParams,useriid);
        }

        public HarshDrivingParamInfo[] GetHarshDrivingParams(string custid)
        {
            return Invoke_<HarshDrivingParamInfo[]>("GetHarshDrivingParams", custid);
        }

        public void UpdateHarshDrivingParams(string custid, HarshDrivingParamInfo[] harshparams,string useriid)
        {
            // The arguments are sent in the same order as UpdateReportParams: customer, parameter
            // array, user ID.
            Invoke_("UpdateHarshDrivingParams", custid, harshparams, useriid);
        }

        public CurfewMovementTolerance GetCurfewMovementTolerance(string custid)
        {
            return Invoke_<CurfewMovementTolerance>("GetCurfewMovementTolerance", custid);
        }

        public void UpdateCurfewMovementTolerance(string custid, CurfewMovementTolerance tolerance, string useriid)
        {
            // The user ID follows the tolerance object, as in the other update calls.
            Invoke_("UpdateCurfewMovementTolerance", custid, tolerance, useriid);
        }

        public string[] GetCacheServiceAddress(string custid)
        {
            return Invoke_<string[]>("GetCacheServiceAddress", custid);
        }

        /// <summary>
        /// Takes no arguments, so Invoke_ is called with only the method name.
        /// </summary>
        public string GetAdminDbString()
        {
            return Invoke_<string>("GetAdminDbString");
        }

        public string GetMasterDbString() { return Invoke_<string>("GetMasterDbString"); }

        /// <summary>
        /// The key is forwarded unchanged, and the reply string is returned as is.
        /// </summary>
        public string GetMasterSysParam(string key) { return Invoke_<string>("GetMasterSysParam", key); }

        /// <summary>
        /// The server's reply is returned as an int, with no local check or default.
        /// </summary>
        public int GetMaxImageSizeForMobile(string custid) 
        { 
            return Invoke_<int>("GetMaxImageSizeForMobile", custid); 
        }
    }
}

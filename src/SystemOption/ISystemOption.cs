/*
 * Declares per-customer settings reads and updates for time zone, report parameters, harsh driving
 * parameters, curfew movement tolerance, cache service addresses and mobile image size. It also
 * declares three calls with no custid, for database strings and master system parameters.
 */
namespace Zenlanix.Fleet.Services.SystemOption
{
    public interface ISystemOption {
        string GetCustomerTimeZoneName(string custid);
        ReportParamInfo[] GetReportParams(string custid);
        void UpdateReportParams(string custid, ReportParamInfo[] reportParams, string useriid);

        HarshDrivingParamInfo[] GetHarshDrivingParams(string custid);
        void UpdateHarshDrivingParams(string custid, HarshDrivingParamInfo[] harshparams, string useriid);

        CurfewMovementTolerance GetCurfewMovementTolerance(string custid);
        void UpdateCurfewMovementTolerance(string custid, CurfewMovementTolerance tolerance, string useriid);

        string[] GetCacheServiceAddress(string custid);

        string GetAdminDbString();
        string GetMasterDbString();

        string GetMasterSysParam(string key);

        int GetMaxImageSizeForMobile(string custid);
    }
}

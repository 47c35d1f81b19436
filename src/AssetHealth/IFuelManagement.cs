/*
 * Declares create, read, update and delete for fuel records, keyed by a long fuel id within a
 * customer, plus the audit items per record. Add returns a FuelRecord, while update and delete
 * return nothing and take the acting user iid.
 */
namespace Zenlanix.Fleet.Services.AssetHealth
{
    using System;

    public interface IFuelManagement
    {
        FuelRecord[] GetFuelRecords(string customerid, long assettype, DateTime starttime, DateTime endtime, string filter);
        FuelRecord AddNewFuelRecord(string customerid, FuelRecord record, string useriid);
        void UpdateFuelRecord(string customerid, FuelRecord record, string useriid);
        void DeleteFuelRecord(string customerid, long fuelid, string useriid);
        FuelRecord GetFuelRecord(string customerid, long fuelid);
        FuelRecordAuditInfo[] GetFuelRecordAuditItems(string customerid, long fuelid);
    }
}

/*
 * Defines the inspection enums for fuel record fields, report and template status, lookup sources,
 * question types, severity levels and template targets.
 */
using System.Collections.Generic;

namespace Zenlanix.Fleet.Services.Inspection
{
    public enum FuelRecordTypes
    {
        TransactionDate,
        TicketNumber,
        DriverName,
        RetailerName,
        RetailerAddress,
        City,
        State,
        Zip,
        Odometer,
        FuelType,
        Quantity,
        UnitCost,
        TotalCost,
        BrandName,
        Notes,
        Picture,
        DistributedBy
    }

    public enum InspectReportStatus
    {
        Draft,
        Commited
    }

    public enum LookupSources
    {
        None,
        Jobsites,
        Assets,
        Employee,
        AssetCustomerName,
        FuelRecordDistributedItems
    }

    /// <summary>
    /// Members take implicit values from 0 in order; for example, Picture is 10 and AssetStatus is
    /// 19. Inserting a member would shift every later value, so new members belong at the end.
    /// </summary>
    public enum QuestionTypes
    {
        SingleLineText,
        MultipleLineText,
        Email,
        Number,
        Integer,
        YesOrNo,
        Date,
        DateAndTime,
        DropDown,
        List,
        Picture,
        Odometer,
        EngingHours,
        FuelRemaining,
        EmailList,
        FuelRecords,
        BarCode,
        BarCodeValidate,
        FuelUsed,
        AssetStatus
    }

    public enum SeverityLeveles
    {
        None,
        Low,
        Medium,
        High
    }

    public enum TemplateStatus
    {
        Draft,
        Published,
        Disabled,
        /// <summary>
        /// Draft is 0, Published 1 and Disabled 2 by implicit numbering, while Deleted is fixed at
        /// 10, which leaves 3 to 9 unused.
        /// </summary>
        Deleted = 10
    }

    public enum TemplateTargets
    {
        Asset,
        Person
    }
}

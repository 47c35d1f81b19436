/*
 * Holds a work order's details and converts them to and from one line of text whose fields are
 * separated by '©'. The contact list is packed into a single field, with its entries separated by
 * '«'. LoadText reads by position, and positions follow the text format rather than the order the
 * properties are declared in; WorkOrderNumber, for example, sits at index 33. Fields 0 to 43 are
 * read unconditionally, while fields 44 to 62 are read only when the text is long enough, so
 * shorter strings load with those properties at their defaults. ToString always writes all 63
 * fields in the order LoadText reads them.
 */
using Zenlanix;
using Zenlanix.Standard;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Zenlanix.Fleet.Services.AssetHealth.WorkOrder
{
    /// <summary>
    /// Completed is the only derived property; every other value travels through LoadText and
    /// ToString(StringBuilder).
    /// </summary>
    public class WorkOrderInfo : TextableDTO
    {
        #region variables
        /// <summary>
        /// Top-level separator. No string field may contain it, or every later field shifts by one
        /// on reload.
        /// </summary>
        private static readonly char SPLIT_CHAR = '©';
        /// <summary>
        /// Separates contacts inside field 43, so the text each ContactInfo produces must contain
        /// neither this character nor the top-level separator.
        /// </summary>
        private static readonly char SPLIT_CHAR1 = '«';
        #endregion // variables

        #region Properties
        /// <summary>
        /// Work Order's id
        /// </summary>
        public long Id { get; set; }

        public string WorkOrderNumber { get; set; }

        public string WorkOrderType { get; set; }

        public string AssignedTo { get; set; }

        public string AssignedToName { get; set; }

        /// <summary>
        /// Status is read from field 4 and StatusType from field 36; Completed checks both.
        /// </summary>
        public int Status { get; set; }

        public string StatusName { get; set; }

        public string StatusColor { get; set; }

        public int StatusType { get; set; }

        public long AssetID { get; set; }

        public string Description { get; set; }

        public DateTime? DueDate { get; set; }

        public DateTime? CompleteDate { get; set; }

        public DateTime? NextFollowUpDate { get; set; }

        public int CustomerId { get; set; }

        public string CustomerName { get; set; }

        public string CustomerCode { get; set; }

        /// <summary>
        /// All contacts share field 43 of the text; see LoadText and ToString for how they are
        /// split and joined.
        /// </summary>
        public ContactInfo[] Contacts { get; set; }

        public string InvoiceNumber { get; set; }

        public string InternalID { get; set; }

        public string PONumber { get; set; }

        public string MeterType { get; set; }

        /// <summary>
        /// Money amounts use decimal and are read with ParseDecimal, while HourMeter and Odometer
        /// are doubles read with ParseDouble.
        /// </summary>
        public decimal ExpectedCost { get; set; }

        public double HourMeter { get; set; }

        public decimal HourlyRate { get; set; }

        public decimal HoursToComplete { get; set; }

        public double Odometer { get; set; }

        public decimal PartsCost { get; set; }

        public decimal TravelTimeCost { get; set; }

        public decimal LaborCost { get; set; }

        public decimal OtherCost { get; set; }

        public string OdometerUnits { get; set; }

        /// <summary>
        /// Loaded from its own field, index 24. Nothing here derives it from PartsCost, LaborCost,
        /// TravelTimeCost and OtherCost.
        /// </summary>
        public decimal WorkOrderTotalCost { get; set; }

        public string Notes { get; set; }

        public int LocationId { get; set; }

        public string Location { get; set; }

        public int DepartmentId { get; set; }

        public string Department { get; set; }

        public string AdvisorId { get; set; }

        public string AdvisorName { get; set; }

        public bool AutoText { get; set; }

        public DateTime? PartsExpectedDate { get; set; }

        public DateTime? LastLaborDate { get; set; }

        public bool InspectionRequired { get; set; }

        public int InspectionCount { get; set; }

        public string AlternateStatus { get; set; }

        public WorkOrderEstimateStatus EstimateStatus { get; set; }

        /// <summary>
        /// Is a open WO ack for communication from dealer override other follower ack
        /// </summary>
        public bool CommunicationAcknowledged { get; set; }

        /// <summary>
        /// Component / Job Site
        /// </summary>
        public string Component { get; set; }

        /// <summary>
        /// billable or not billable
        /// </summary>
        public bool Billable { get; set; }

        /// <summary>
        /// customer Id for billing work order cost
        /// </summary>
        public long BillToJob { get; set; }

        /// <summary>
        /// customer name for billing work order cost
        /// </summary>
        public string BillToJobName { get; set; }

        /// <summary>
        /// person added the work order
        /// </summary>
        public string AddedBy { get; set; }

        /// <summary>
        /// The client parts order number or tracking number
        /// </summary>
        public string PartsOrderNumber { get; set; }

        /// <summary>
        /// The status of the parts order
        /// </summary>
        public string PartsStatus { get; set; }

        /// <summary>
        /// Customer acknowledgement for any changes to the estimate
        /// </summary>
        public bool EstimateAcknowledged { get; set; }

        /// <summary>
        /// The tech who sold the estimate, set on publish
        /// </summary>
        public string SalespersonId { get; set; }

        /// <summary>
        /// The tech who sold the estimate, set on publish
        /// </summary>
        public string SalespersonName { get; set; }

        /// <summary>
        /// The id of the associated inspection template for this work order
        /// </summary>
        public long InspectionTemplateId { get; set; }

        /// <summary>
        /// The name of the assigned inspection template
        /// </summary>
        public string InspectionTemplateName { get; set; }

        /// <summary>
        /// Indicates whether all required inspections have been completed, if any are required
        /// </summary>
        public bool RequiredInspectionCompleted { get; set; }

        /// <summary>
        /// Indicates whether the current user has the rights to close the work order
        /// </summary>
        public bool CanClose { get; set; }

        /// <summary>
        /// Indicates whether the current user has the rights to deleted and restore the work order
        /// </summary>
        public bool CanDeleteAndRestore { get; set; }

        /// <summary>
        /// Indicates whether this work order is read only or not
        /// </summary>
        public bool ReadOnly { get; set; }

        /// <summary>
        /// True when either the status code or the status type equals 100. For example, Status 5
        /// with StatusType 100 counts as completed.
        /// </summary>
        public bool Completed
        {
            get { return Status == 100 || StatusType == 100; }
        }
        #endregion // Properties

        #region serializer
        /// <summary>
        /// Loads the data into this object from a string
        /// </summary>
        /// <param name="txt">text string</param>
        public override void LoadText(string txt)
        {
            // Fields 0 to 43 are indexed without length checks, so a string that splits into fewer
            // than 44 parts throws IndexOutOfRangeException.
            string[] parts = txt.Split(SPLIT_CHAR);
            Id = ParseInt64(parts[0]);
            WorkOrderType = parts[1];
            AssignedTo = parts[2];
            AssignedToName = parts[3];
            Status = ParseInt32(parts[4]);
            AssetID = ParseInt64(parts[5]);
            Description = parts[6];
            DueDate = ParseDateTime(parts[7]);
            CompleteDate = ParseDateTime(parts[8]);
            NextFollowUpDate = ParseDateTime(parts[9]);
            CustomerId = ParseInt32(parts[10]);
            CustomerName = parts[11];
            InvoiceNumber = parts[12];
            InternalID = parts[13];
            MeterType = parts[14];
            ExpectedCost = ParseDecimal(parts[15]);
            HourMeter = ParseDouble(parts[16]);
            HourlyRate = ParseDecimal(parts[17]);
            Odometer = ParseDouble(parts[18]);
            PartsCost = ParseDecimal(parts[19]);
            TravelTimeCost = ParseDecimal(parts[20]);
            LaborCost = ParseDecimal(parts[21]);
            OtherCost = ParseDecimal(parts[22]);
            OdometerUnits = parts[23];
            WorkOrderTotalCost = ParseDecimal(parts[24]);
            HoursToComplete = ParseDecimal(parts[25]);
            Notes = parts[26];
            StatusName = parts[27];
            StatusColor = parts[28];
            Location = parts[29];
            Department = parts[30];
            AdvisorId = parts[31];
            // Only a value parsing to 1 gives true, here and for the later flag fields. ToString
            // writes "1" or "0", so saved flags round-trip.
            AutoText = ParseInt32(parts[32]) == 1;
            WorkOrderNumber = parts[33];
            PartsExpectedDate = ParseDateTime(parts[34]);
            LastLaborDate = ParseDateTime(parts[35]);
            StatusType = ParseInt32(parts[36]);
            InspectionRequired = ParseInt32(parts[37]) == 1;
            InspectionCount = ParseInt32(parts[38]);
            LocationId = ParseInt32(parts[39]);
            DepartmentId = ParseInt32(parts[40]);
            AlternateStatus = parts[41];
            CustomerCode = parts[42];
            // A blank contacts field leaves Contacts as it was (null on a new object) rather than
            // making an empty array.
            if (!string.IsNullOrWhiteSpace(parts[43]))
            {
                // Each '«'-separated piece is handed to a new ContactInfo's LoadText. For example,
                // "x«y" loads as a two-element array in the same order.
                string[] contparts = parts[43].Split(SPLIT_CHAR1);
                List<ContactInfo> cs = new List<ContactInfo>(contparts.Length);
                foreach (string c in contparts)
                {
                    ContactInfo c1 = new ContactInfo();
                    c1.LoadText(c);
                    cs.Add(c1);
                }
                Contacts = cs.ToArray();
            }
            // From here on, a field is read only if the split produced enough parts. A 45-part
            // string (indices 0 to 44) sets AdvisorName and leaves EstimateStatus and every later
            // property at its default.
            if (parts.Length > 44)
                AdvisorName = parts[44];
            // The integer is cast straight to WorkOrderEstimateStatus, so a value with no named
            // member is kept as is, and ToString writes it back as the same int.
            if (parts.Length > 45)
                EstimateStatus = (WorkOrderEstimateStatus)ParseInt32(parts[45]);
            if (parts.Length > 46)
                CommunicationAcknowledged = ParseInt32(parts[46]) == 1;
            if (parts.Length > 47)
                Component = parts[47];
            if (parts.Length > 48)
                Billable = ParseInt32(parts[48]) == 1;
            if (parts.Length > 49)
                BillToJob = ParseInt64(parts[49]);
            if (parts.Length > 50)
                BillToJobName = parts[50];
            if (parts.Length > 51)
                AddedBy = parts[51];
            if (parts.Length > 52)
                PartsOrderNumber = parts[52];
            if (parts.Length > 53)
                PartsStatus = parts[53];
            if (parts.Length > 54)
                EstimateAcknowledged = ParseInt32(parts[54]) == 1;
            if (parts.Length > 55)
                SalespersonId = parts[55];
            if (parts.Length > 56)
                SalespersonName = parts[56];

            // These three are read as a group once field 57 exists, so the text must then also
            // carry fields 58 and 59; a 58-part string throws on parts[58].
            if (parts.Length > 57)
            {
                InspectionTemplateId = ParseInt64(parts[57]);
                InspectionTemplateName = parts[58];
                RequiredInspectionCompleted = ParseInt32(parts[59]) == 1;
            }
            // CanClose and CanDeleteAndRestore are likewise read as a pair: once field 60 exists,
            // field 61 must exist too.
            if (parts.Length > 60)
            {
                CanClose = ParseInt32(parts[60]) == 1;
                CanDeleteAndRestore = ParseInt32(parts[61]) == 1;
            }

            // Index 62 is the last field, matching the final Append in ToString.
            if (parts.Length > 62)
                PONumber = parts[62];
        }

        /// <summary>
        /// Serializes this object to a string
        /// </summary>
        /// <param name="sb">StringBuilder for use in preventing the garbage collection of creating lots of string objects</param>
        public override void ToString(StringBuilder sb)
        {
            // Write order mirrors LoadText's read order index by index. Fields added at the end in
            // both methods keep the length checks in LoadText working for strings that stop
            // earlier.
            Append(sb, Id);
            Append(sb, SPLIT_CHAR, WorkOrderType);
            Append(sb, SPLIT_CHAR, AssignedTo);
            Append(sb, SPLIT_CHAR, AssignedToName);
            Append(sb, SPLIT_CHAR, Status);
            Append(sb, SPLIT_CHAR, AssetID);
            Append(sb, SPLIT_CHAR, Description);
            Append(sb, SPLIT_CHAR, DueDate);
            Append(sb, SPLIT_CHAR, CompleteDate);
            Append(sb, SPLIT_CHAR, NextFollowUpDate);
            Append(sb, SPLIT_CHAR, CustomerId);
            Append(sb, SPLIT_CHAR, CustomerName);
            Append(sb, SPLIT_CHAR, InvoiceNumber);
            Append(sb, SPLIT_CHAR, InternalID);
            Append(sb, SPLIT_CHAR, MeterType);
            Append(sb, SPLIT_CHAR, ExpectedCost);
            Append(sb, SPLIT_CHAR, HourMeter);
            Append(sb, SPLIT_CHAR, HourlyRate);
            Append(sb, SPLIT_CHAR, Odometer);
            Append(sb, SPLIT_CHAR, PartsCost);
            Append(sb, SPLIT_CHAR, TravelTimeCost);
            Append(sb, SPLIT_CHAR, LaborCost);
            Append(sb, SPLIT_CHAR, OtherCost);
            Append(sb, SPLIT_CHAR, OdometerUnits);
            Append(sb, SPLIT_CHAR, WorkOrderTotalCost);
            Append(sb, SPLIT_CHAR, HoursToComplete);
            Append(sb, SPLIT_CHAR, Notes);
            Append(sb, SPLIT_CHAR, StatusName);
            Append(sb, SPLIT_CHAR, StatusColor);
            Append(sb, SPLIT_CHAR, Location);
            Append(sb, SPLIT_CHAR, Department);
            Append(sb, SPLIT_CHAR, AdvisorId);
            Append(sb, SPLIT_CHAR, AutoText ? "1" : "0");
            Append(sb, SPLIT_CHAR, WorkOrderNumber);
            Append(sb, SPLIT_CHAR, PartsExpectedDate);
            Append(sb, SPLIT_CHAR, LastLaborDate);
            Append(sb, SPLIT_CHAR, StatusType);
            Append(sb, SPLIT_CHAR, InspectionRequired ? "1" : "0");
            Append(sb, SPLIT_CHAR, InspectionCount);
            Append(sb, SPLIT_CHAR, LocationId);
            Append(sb, SPLIT_CHAR, DepartmentId);
            Append(sb, SPLIT_CHAR, AlternateStatus);
            Append(sb, SPLIT_CHAR, CustomerCode);
            // Opens field 43 with a bare separator because the contacts are appended piece by
            // piece; with no contacts, the field stays empty.
            sb.Append(SPLIT_CHAR);
            if (Contacts != null && Contacts.Length > 0)
            {
                for (int i = 0; i < Contacts.Length; i++)
                {
                    ContactInfo c = Contacts[i];
                    // The first contact is written without a prefix and each later one after '«'.
                    // So n contacts give n-1 inner separators, and LoadText's split returns
                    // exactly n pieces.
                    if (i == 0)
                        Append(sb, c.ToString());
                    else
                        Append(sb, SPLIT_CHAR1, c.ToString());
                }
            }
            // AdvisorName starts field 44, the first field LoadText treats as optional.
            Append(sb, SPLIT_CHAR, AdvisorName);
            Append(sb, SPLIT_CHAR, (int)EstimateStatus);
            Append(sb, SPLIT_CHAR, CommunicationAcknowledged ? "1" : "0");
            Append(sb, SPLIT_CHAR, Component);
            Append(sb, SPLIT_CHAR, Billable ? "1" : "0");
            Append(sb, SPLIT_CHAR, BillToJob);
            Append(sb, SPLIT_CHAR, BillToJobName);
            Append(sb, SPLIT_CHAR, AddedBy);
            Append(sb, SPLIT_CHAR, PartsOrderNumber);
            Append(sb, SPLIT_CHAR, PartsStatus);
            Append(sb, SPLIT_CHAR, EstimateAcknowledged ? "1" : "0");
            Append(sb, SPLIT_CHAR, SalespersonId);
            Append(sb, SPLIT_CHAR, SalespersonName);
            // Written even when zero, so this method's output always reaches index 62 and LoadText
            // reads the 57–59 and 60–61 groups whole.
            Append(sb, SPLIT_CHAR, InspectionTemplateId);
            Append(sb, SPLIT_CHAR, InspectionTemplateName);
            Append(sb, SPLIT_CHAR, RequiredInspectionCompleted ? "1" : "0");
            Append(sb, SPLIT_CHAR, CanClose ? "1" : "0");
            Append(sb, SPLIT_CHAR, CanDeleteAndRestore ? "1" : "0");
            Append(sb, SPLIT_CHAR, PONumber);
        }
        #endregion // serializer
    }
}

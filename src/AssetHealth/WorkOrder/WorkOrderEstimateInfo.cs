using Zenlanix;
using Zenlanix.Standard;
using System;
using System.Linq;
using System.Text;

namespace Zenlanix.Fleet.Services.AssetHealth.WorkOrder
{
    /// <summary>
    /// Work order cost estimate with customer response and approval data. It travels as one line of
    /// 23 fields split by SPLITCHAR.
    /// </summary>
    public class WorkOrderEstimateInfo : TextableDTO
    {
        #region variables
        /// <summary>
        /// Field separator for this record. Any text field that contains this character would split
        /// into extra fields on load and shift every field after it.
        /// </summary>
        private static readonly char SPLITCHAR = '¯';
        #endregion // variables

        #region Properties
        /// <summary>
        /// Id of this estimate
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// Id of the parent work order
        /// </summary>
        public long WorkOrderId { get; set; }

        /// <summary>
        /// User specified estimate number
        /// </summary>
        public string EstimateNumber { get; set; }

        /// <summary>
        /// Customer visible estimate details
        /// </summary>
        public string CustomerIssues { get; set; }

        /// <summary>
        /// Internal estimate notes
        /// </summary>
        public string TechnicianNotes { get; set; }

        /// <summary>
        /// Estimated hours to complete
        /// </summary>
        public double? HoursToComplete { get; set; }

        /// <summary>
        /// Estimated cost for parts
        /// </summary>
        public double? PartsCost { get; set; }

        /// <summary>
        /// Estimated cost for labor
        /// </summary>
        public double? LaborCost { get; set; }

        /// <summary>
        /// Estimated cost for travel
        /// </summary>
        public double? TravelCost { get; set; }

        /// <summary>
        /// Estmated other cost
        /// </summary>
        public double? OtherCost { get; set; }

        /// <summary>
        /// Time this estimate was published
        /// </summary>
        public DateTime? PublishTime { get; set; }

        /// <summary>
        /// Status of the estimate
        /// </summary>
        public WorkOrderEstimateStatus Status { get; set; }

        /// <summary>
        /// Notes from customer concerning this estimate
        /// </summary>
        public string CustomerNotes { get; set; }

        /// <summary>
        /// Time that the customer replied to the estimate
        /// </summary>
        public DateTime? CustomerResponseTime { get; set; }

        /// <summary>
        /// Name of the person responding to the estimate
        /// </summary>
        public string ResponseName { get; set; }

        /// <summary>
        /// phone number of the person responding to the estimate
        /// </summary>
        public string ResponsePhone { get; set; }

        /// <summary>
        /// default reason given from the user drop down list when rejecting an estimate
        /// </summary>
        public string RejectReason { get; set; }

        /// <summary>
        /// Image data representing the signature of the person approving the estimate
        /// </summary>
        public byte[] Signature { get; set; }

        public bool VisibleToCustomer { get; set; }

        /// <summary>
        /// Sales tax for the whole Estimate
        /// </summary>
        public double? Taxes { get; set; }

        /// <summary>
        /// Indicates whether a PO is required from the customer when approving the estimate
        /// </summary>
        public bool PORequired { get; set; }

        /// <summary>
        /// The PO entered by the customer at approval
        /// </summary>
        public string PONumber { get; set; }

        /// <summary>
        /// Total cost of the estimate (Parts + Labor + Travel + Other)
        /// </summary>
        public double? TotalCost { get; set; }
        #endregion // Properties

        #region serializer
        /// <summary>
        /// Loads the data into this object from a string
        /// </summary>
        /// <param name="txt">text string</param>
        public override void LoadText(string txt)
        {
            // 23 segment
            string[] parts = txt.Split(SPLITCHAR);

            // Field order differs from declaration order. For example, Status is field 14, after
            // ResponseName, and CustomerResponseTime is field 11. Keep this list and ToString in
            // the same order.
            Id = ParseInt64(parts[0]);
            WorkOrderId = ParseInt64(parts[1]);
            EstimateNumber = parts[2];
            CustomerIssues = parts[3];
            TechnicianNotes = parts[4];
            HoursToComplete = ParseNullableDouble(parts[5]);
            PartsCost = ParseNullableDouble(parts[6]);
            LaborCost = ParseNullableDouble(parts[7]);
            TravelCost = ParseNullableDouble(parts[8]);
            OtherCost = ParseNullableDouble(parts[9]);
            PublishTime = ParseDateTime(parts[10]);
            CustomerResponseTime = ParseDateTime(parts[11]);
            CustomerNotes = parts[12];
            ResponseName = parts[13];
            // Any integer in field 14 is cast to the enum, including values that have no named
            // member.
            Status = (WorkOrderEstimateStatus)ParseInt32(parts[14]);
            ResponsePhone = parts[15];
            // An empty or blank field means no signature, so Signature keeps its current value
            // instead of becoming null or empty.
            if (!string.IsNullOrWhiteSpace(parts[16]))
                Signature = Convert.FromBase64String(parts[16]);
            RejectReason = parts[17];
            // Any positive number reads as true. ToString only writes 1 or 0.
            VisibleToCustomer = ParseInt32(parts[18]) > 0;
            Taxes = ParseNullableDouble(parts[19]);
            PORequired = ParseInt32(parts[20]) > 0;
            PONumber = parts[21];
            // TotalCost is read as sent and is not computed here from the four cost fields.
            TotalCost = ParseNullableDouble(parts[22]);
        }

        /// <summary>
        /// Serializes this object to a string
        /// </summary>
        /// <param name="sb">StringBuilder for use in preventing the garbage collection of creating lots of string objects</param>
        public override void ToString(StringBuilder sb)
        {
            // Each field after the first is written with a leading separator. That gives 22
            // separators and 23 fields, which matches the fixed indexes used by LoadText.
            Append(sb, Id);
            Append(sb, SPLITCHAR, WorkOrderId);
            Append(sb, SPLITCHAR, EstimateNumber);
            Append(sb, SPLITCHAR, CustomerIssues);
            Append(sb, SPLITCHAR, TechnicianNotes);
            Append(sb, SPLITCHAR, HoursToComplete);
            Append(sb, SPLITCHAR, PartsCost);
            Append(sb, SPLITCHAR, LaborCost);
            Append(sb, SPLITCHAR, TravelCost);
            Append(sb, SPLITCHAR, OtherCost);
            Append(sb, SPLITCHAR, PublishTime);
            Append(sb, SPLITCHAR, CustomerResponseTime);
            Append(sb, SPLITCHAR, CustomerNotes);
            Append(sb, SPLITCHAR, ResponseName);
            Append(sb, SPLITCHAR, (int)Status);
            Append(sb, SPLITCHAR, ResponsePhone);
            // A null signature becomes an empty field, which LoadText skips. Base64 uses no
            // separator characters, so the signature cannot split the line.
            Append(sb, SPLITCHAR, (Signature == null ? string.Empty : Convert.ToBase64String(Signature)));
            Append(sb, SPLITCHAR, RejectReason);
            Append(sb, SPLITCHAR, (VisibleToCustomer ? "1" : "0"));
            Append(sb, SPLITCHAR, Taxes);
            Append(sb, SPLITCHAR, (PORequired ? "1" : "0"));
            Append(sb, SPLITCHAR, PONumber);
            Append(sb, SPLITCHAR, TotalCost);
        }
        #endregion // serializer
    }
}

/*
 * Stores a work order invoice, with its cost breakdown, audit fields and payment details, and
 * converts it to and from a SPLITCHAR-delimited string. ToString always writes 29 positional
 * fields. LoadText requires the first 23 (indices 0 to 22) and reads the last six as one group,
 * only when all of them are present. Costs, fees and dates are nullable and go through the
 * ParseNullable/ParseDateTime helpers. Status is stored as its integer value, and the bool is
 * stored as "1" or "0".
 */
using Zenlanix.Standard;
using System;
using System.Text;

namespace Zenlanix.Fleet.Services.AssetHealth.WorkOrder
{
    public class WorkOrderInvoiceInfo : TextableDTO
    {
        /// <summary>
        /// This is the same separator value PaymentInfo uses.
        /// </summary>
        private const char SPLITCHAR = (char)175;

        public long Id { get; set; }
        public long WorkOrderId { get; set; }
        public string InvoiceNumber { get; set; }
        public decimal? TotalCost { get; set; }
        public decimal? PartsCost { get; set; }
        public decimal? LaborCost { get; set; }
        public decimal? OtherCost { get; set; }
        public decimal? TravelCost { get; set; }
        public decimal? Taxes { get; set; }
        public WorkOrderInvoiceStatus Status { get; set; }
        public string Notes { get; set; }
        public string AddedBy { get; set; }
        public string AddedByName { get; set; }
        public DateTime? AddedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string LastUpdatedByName { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public long PaymentId { get; set; }
        public string PaymentMethod { get; set; }
        public string PaymentLink { get; set; }
        public decimal? ApplicationFee { get; set; }
        public DateTime? PaidDate { get; set; }
        public DateTime? PaidLocalDate { get; set; }
        public bool CustomerVisible { get; set; }
        public string CheckNumber { get; set; }
        public string PaymentEnteredBy { get; set; }
        public string PaymentEnteredByName { get; set; }
        public DateTime? PaymentEnteredOn { get; set; }
        public DateTime? PaymentEnteredOnLocal { get; set; }
        public override void LoadText(string txt)
        {
            string[] fields = txt.Split(SPLITCHAR);
            Id = ParseInt64(fields[0]);
            WorkOrderId = ParseInt64(fields[1]);
            InvoiceNumber = fields[2];
            // Cost fields are nullable. An unset cost is therefore kept as null rather than
            // coerced to zero, as far as ParseNullableDecimal allows.
            TotalCost = ParseNullableDecimal(fields[3]);
            PartsCost = ParseNullableDecimal(fields[4]);
            LaborCost = ParseNullableDecimal(fields[5]);
            OtherCost = ParseNullableDecimal(fields[6]);
            TravelCost = ParseNullableDecimal(fields[7]);
            Taxes = ParseNullableDecimal(fields[8]);
            // Casting an int to an enum does not check that it is a defined member, so an unknown
            // number is kept as is.
            Status = (WorkOrderInvoiceStatus)ParseInt32(fields[9]);
            Notes = fields[10];
            AddedBy = fields[11];
            AddedByName = fields[12];
            AddedOn = ParseDateTime(fields[13]);
            LastUpdatedBy = fields[14];
            LastUpdatedByName = fields[15];
            LastUpdatedOn = ParseDateTime(fields[16]);
            PaymentId = ParseInt64(fields[17]);
            PaymentMethod = fields[18];
            PaymentLink = fields[19];
            ApplicationFee = ParseNullableDecimal(fields[20]);
            PaidDate = ParseDateTime(fields[21]);
            PaidLocalDate = ParseDateTime(fields[22]);

            // The six newer fields are read all or nothing. For example, a 26-part text skips the
            // whole block, even though indices 23 to 25 exist. CustomerVisible then stays false
            // and the rest stay null.
            if (fields.Length > 28)
            {
                // Only exactly 1 makes the invoice customer-visible.
                CustomerVisible = ParseInt32(fields[23]) == 1;
                CheckNumber = fields[24];
                PaymentEnteredBy = fields[25];
                PaymentEnteredByName = fields[26];
                PaymentEnteredOn = ParseDateTime(fields[27]);
                PaymentEnteredOnLocal =  ParseDateTime(fields[28]);
            }
        }

        /// <summary>
        /// The write order must match the read indices in LoadText. Inserting a field anywhere
        /// except at the end would shift every later position for existing texts.
        /// </summary>
        public override void ToString(StringBuilder sb)
        {
            Append(sb, Id);
            Append(sb, SPLITCHAR, WorkOrderId);
            Append(sb, SPLITCHAR, InvoiceNumber);
            Append(sb, SPLITCHAR, TotalCost);
            Append(sb, SPLITCHAR, PartsCost);
            Append(sb, SPLITCHAR, LaborCost);
            Append(sb, SPLITCHAR, OtherCost);
            Append(sb, SPLITCHAR, TravelCost);
            Append(sb, SPLITCHAR, Taxes);
            Append(sb, SPLITCHAR, (int)Status);
            Append(sb, SPLITCHAR, Notes);
            Append(sb, SPLITCHAR, AddedBy);
            Append(sb, SPLITCHAR, AddedByName);
            Append(sb, SPLITCHAR, AddedOn);
            Append(sb, SPLITCHAR, LastUpdatedBy);
            Append(sb, SPLITCHAR, LastUpdatedByName);
            Append(sb, SPLITCHAR, LastUpdatedOn);
            Append(sb, SPLITCHAR, PaymentId);
            Append(sb, SPLITCHAR, PaymentMethod);
            Append(sb, SPLITCHAR, PaymentLink);
            Append(sb, SPLITCHAR, ApplicationFee);
            Append(sb, SPLITCHAR, PaidDate);
            Append(sb, SPLITCHAR, PaidLocalDate);
            // The flag is written as "1" or "0" so that the == 1 check in LoadText reads it back
            // correctly.
            Append(sb, SPLITCHAR, CustomerVisible ? "1" : "0");
            Append(sb, SPLITCHAR, CheckNumber);
            Append(sb, SPLITCHAR, PaymentEnteredBy);
            Append(sb, SPLITCHAR, PaymentEnteredByName);
            // These last two entries fill indices 27 and 28. Writing both makes the text 29 parts
            // long, which is what LoadText's length check requires.
            Append(sb, SPLITCHAR, PaymentEnteredOn);
            Append(sb, SPLITCHAR, PaymentEnteredOnLocal);
        }
    }
}

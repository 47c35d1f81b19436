/*
 * Stores a payment record and converts it to and from a SPLITCHAR-delimited string. The record can
 * include a nested CardItem. The card's own text is embedded as the twelfth field. CardItem uses a
 * different separator constant, so splitting the outer text leaves the card text in one piece for
 * CardItem.LoadText to split again.
 */
using Zenlanix.Standard;
using System;
using System.Text;
using Zenlanix.Fleet.Services.AssetHealth.WorkOrder;

namespace Zenlanix.Fleet.Services.AssetHealth.WorkOrder
{
    public class PaymentInfo : TextableDTO
    {
        private const char SPLITCHAR = (char)175;

        public string PaymentIntentId { get; set; }
        public string PaymentMethodId { get; set; }
        public string Status { get; set; }
        public string PaymentType { get; set; }
        public string CustomerName { get; set; }
        public string CustomerEmail { get; set; }
        public string CustomerPhoneNumber { get; set; }
        public string CustomerCountry { get; set; }
        public bool Paid { get; set; }
        public DateTime? Created { get; set; }
        public DateTime? CreatedLocal { get; set; }
        public CardItem Card { get; set; }

        public override void LoadText(string txt)
        {
            // At least twelve parts are required, because index 11 is always read.
            string[] fields = txt.Split(SPLITCHAR);
            PaymentIntentId = fields[0];
            PaymentMethodId = fields[1];
            Status = fields[2];
            PaymentType = fields[3];
            CustomerName = fields[4];
            CustomerEmail = fields[5];
            CustomerPhoneNumber = fields[6];
            CustomerCountry = fields[7];
            // Only exactly 1 means paid; any other number gives false.
            Paid = ParseInt32(fields[8]) == 1;
            Created = ParseDateTime(fields[9]);
            CreatedLocal = ParseDateTime(fields[10]);
            // A blank or whitespace field 11 means there is no card. Card is not reset in that
            // case, so it keeps its current value, which is null on a new instance.
            if (!string.IsNullOrWhiteSpace(fields[11]))
            {
                Card = new CardItem();
                Card.LoadText(fields[11]);
            }
        }

        public override void ToString(StringBuilder sb)
        {
            Append(sb, PaymentIntentId);
            Append(sb, SPLITCHAR, PaymentMethodId);
            Append(sb, SPLITCHAR, Status);
            Append(sb, SPLITCHAR, PaymentType);
            Append(sb, SPLITCHAR, CustomerName);
            Append(sb, SPLITCHAR, CustomerEmail);
            Append(sb, SPLITCHAR, CustomerPhoneNumber);
            Append(sb, SPLITCHAR, CustomerCountry);
            Append(sb, SPLITCHAR, Paid ? "1" : "0");
            Append(sb, SPLITCHAR, Created);
            Append(sb, SPLITCHAR, CreatedLocal);
            // A null card is written as an empty field. This keeps the field count at twelve, and
            // LoadText then reads the blank field as "no card".
            Append(sb, SPLITCHAR, Card == null ? string.Empty : Card.ToString());
        }
    }
}

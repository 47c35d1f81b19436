/*
 * Records one status change of a text message participant as a single '°'-separated line. The line
 * holds the customer number, the from and to statuses as integers, who made the change and when.
 */
namespace Zenlanix.Fleet.Services.AssetHealth.WorkOrder
{
    using System;
    using System.Text;

    public class TextMessageParticipatorHistory : Zenlanix.Standard.TextableDTO
    {
        const Char SPLITCHAR = '°';
        public String CustomerNumber { get; set; }
        public TextMessageStatus StatusFrom { get; set; }
        public TextMessageStatus StatusTo { get; set; }
        public String UpdatedBy { get; set; }
        public DateTime UpdatedOn { get; set; }

        public override void LoadText(string txt)
        {
            var items = txt.Split(SPLITCHAR);
            this.CustomerNumber = items[0];
            this.StatusFrom = (TextMessageStatus)ParseInt32(items[1]);
            this.StatusTo = (TextMessageStatus)ParseInt32(items[2]);
            this.UpdatedBy = items[3];
            // Five fields are required, and the fifth must yield a date, since .Value on an empty
            // nullable throws InvalidOperationException.
            this.UpdatedOn = ParseDateTime(items[4]).Value;
        }

        public override void ToString(StringBuilder sb)
        {
            Append(sb, this.CustomerNumber);
            Append(sb, SPLITCHAR, (int)this.StatusFrom);
            Append(sb, SPLITCHAR, (int)this.StatusTo);
            Append(sb, SPLITCHAR, this.UpdatedBy);
            Append(sb, SPLITCHAR, this.UpdatedOn);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Text;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.AssetHealth.WorkOrder
{
    /// <summary>
    /// Work Order Survey Item
    /// </summary>
    public class WorkOrderSurveyItem : TextableDTO
    {
        private const char SPLITCHAR = 'ª';
        private const char SPLIT_CHAR1 = '«';

        /// <summary>
        /// survey record id
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// work order id
        /// </summary>
        public long WorkOrderId { get; set; }
        /// <summary>
        /// work order number
        /// </summary>
        public string WorkOrderNumber { get; set; }
        /// <summary>
        /// customer name
        /// </summary>
        public string CustomerName { get; set; }
        /// <summary>
        /// contact name
        /// </summary>
        public string ContactName { get; set; }
        /// <summary>
        /// contact number
        /// </summary>
        public string ContactNumber { get; set; }
        /// <summary>
        /// asset vin
        /// </summary>
        public string AssetVIN { get; set; }
        /// <summary>
        /// asset make
        /// </summary>
        public string AssetMake { get; set; }
        /// <summary>
        /// asset model
        /// </summary>
        public string AssetModel { get; set; }
        /// <summary>
        /// asset type
        /// </summary>
        public string AssetType { get; set; }

        /// <summary>
        /// survey name
        /// </summary>
        public string SurveyName { get; set; }
        /// <summary>
        /// when the survey is sent
        /// </summary>
        public DateTime? SentTime { get; set; }
        /// <summary>
        /// survey status
        /// </summary>
        public WorkOrderSurveyStatus Status { get; set; }
        /// <summary>
        /// when the survey is submited
        /// </summary>
        public DateTime? SubmitTime { get; set; }

        /// <summary>
        /// location id
        /// </summary>
        public int LocationId { get; set; }
        /// <summary>
        /// location name
        /// </summary>
        public string LocationName { get; set; }

        /// <summary>
        /// advisor id
        /// </summary>
        public string AdvisorId { get; set; }
        /// <summary>
        /// advisor name
        /// </summary>
        public string AdvisorName { get; set; }
        /// <summary>
        /// when to true, should not send to the customer
        /// </summary>
        public bool DoNotSend { get; set; }

        /// <summary>
        /// list of all contact info
        /// </summary>
        public List<ContactInfo> Contacts { get; set; } = new List<ContactInfo>();

        /// <summary>
        /// load this item from text
        /// </summary>
        /// <param name="txt"></param>
        public override void LoadText(string txt)
        {
            // The text must split into at least 20 fields on 'ª', or the indexing below throws.
            // Field positions must match the order that ToString writes them.
            var items = txt.Split(SPLITCHAR);

            // The parsing helpers come from TextableDTO. They turn the text ToString wrote for
            // numbers, nullable dates and the enum back into values.
            Id = ParseInt64(items[0]);
            WorkOrderId = ParseInt64(items[1]);
            WorkOrderNumber = items[2];
            CustomerName = items[3];
            ContactName = items[4];
            ContactNumber = items[5];

            AssetVIN = items[6];
            AssetMake = items[7];
            AssetModel = items[8];
            AssetType = items[9];

            SurveyName = items[10];
            SentTime = ParseDateTime(items[11]);
            // Status is stored as its integer value, so renumbering WorkOrderSurveyStatus members
            // changes how stored text reads back.
            Status = (WorkOrderSurveyStatus)ParseInt32(items[12]);
            SubmitTime = ParseDateTime(items[13]);

            LocationId = ParseInt32(items[14]);
            LocationName = items[15];
            AdvisorId = items[16];
            AdvisorName = items[17];
            // ToString writes this field as "1" or "0".
            DoNotSend = IsTrue(items[18]);

            // contacts
            if(!string.IsNullOrWhiteSpace(items[19]))
            {
                // Contacts are joined with '«' inside the last 'ª' field. A contact's own text
                // must contain neither '«' nor 'ª', or it would be cut apart.
                var cs = items[19].Split(SPLIT_CHAR1);
                var list = new List<ContactInfo>(cs.Length);
                foreach (var c in cs)
                {
                    var t = new ContactInfo();
                    t.LoadText(c);
                    list.Add(t);
                }
                // The default list is replaced only when contact text is present. An empty or
                // whitespace field leaves the initial empty list, never null.
                this.Contacts = list;
            }
        }

        /// <summary>
        /// convert this item to text
        /// </summary>
        /// <param name="sb"></param>
        public override void ToString(StringBuilder sb)
        {
            // Writes fields 0 to 19 in the exact order LoadText reads them. Adding or moving a
            // field means changing both methods together.
            Append(sb, Id);
            Append(sb, SPLITCHAR, WorkOrderId);

            Append(sb, SPLITCHAR, WorkOrderNumber);
            Append(sb, SPLITCHAR, CustomerName);
            Append(sb, SPLITCHAR, ContactName);
            Append(sb, SPLITCHAR, ContactNumber);
            Append(sb, SPLITCHAR, AssetVIN);
            Append(sb, SPLITCHAR, AssetMake);
            Append(sb, SPLITCHAR, AssetModel);
            Append(sb, SPLITCHAR, AssetType);
            Append(sb, SPLITCHAR, SurveyName);

            Append(sb, SPLITCHAR, SentTime);
            Append(sb, SPLITCHAR, (int)Status);
            Append(sb, SPLITCHAR, SubmitTime);

            Append(sb, SPLITCHAR, LocationId);
            Append(sb, SPLITCHAR, LocationName);
            Append(sb, SPLITCHAR, AdvisorId);
            Append(sb, SPLITCHAR, AdvisorName);

            Append(sb, SPLITCHAR, DoNotSend ? "1" : "0");

            // contacts
            sb.Append(SPLITCHAR);
            if (Contacts.Count > 0)
            {
                for (var idx = 0; idx < Contacts.Count; idx++)
                {
                    var item = Contacts[idx];
                    // The first contact has no leading separator. For example, two contacts give
                    // "A«B", and splitting that on '«' returns exactly two items.
                    if (idx == 0) Append(sb, item.ToString());
                    else Append(sb, SPLIT_CHAR1, item.ToString());
                }
            }

        }
    }
}

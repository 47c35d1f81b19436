using System;
using System.Text;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.AssetHealth.WorkOrder
{
    /// <summary>
    /// Work Order Survey
    /// </summary>
    public class WorkOrderSurveyQuestion : TextableDTO
    {
        private const char SPLITCHAR = '´';

        /// <summary>
        /// survey id
        /// </summary>
        public long SurveyId { get; set; }

        /// <summary>
        /// work order id
        /// </summary>
        public long WorkOrderId { get; set; }

        /// <summary>
        /// work order number
        /// </summary>
        public string WorkOrderNumber { get; set; }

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
        /// status
        /// </summary>
        public WorkOrderSurveyStatus Status { get; set; }

        /// <summary>
        /// customer phone
        /// </summary>
        public string CustomerPhone { get; set; }

        /// <summary>
        /// customer name
        /// </summary>
        public string CustomerName { get; set; }


        /// <summary>
        /// the survey questions
        /// </summary>
        public SurveyTemplateInfo Questions { get; set; }

        /// <summary>
        /// submit time
        /// </summary>
        public DateTime? SubmitTime { get; set; }

        /// <summary>
        /// load this item from text
        /// </summary>
        /// <param name="txt"></param>
        public override void LoadText(string txt)
        {
            // The text must split into at least 12 fields on '´'. This class uses its own
            // separator, different from the survey item's.
            var items = txt.Split(SPLITCHAR);

            SurveyId = ParseInt64(items[0]);
            WorkOrderId = ParseInt64(items[1]);
            WorkOrderNumber = items[2];

            AssetVIN = items[3];
            AssetMake = items[4];
            AssetModel = items[5];
            AssetType = items[6];

            // Stored as the enum's integer value.
            Status = (WorkOrderSurveyStatus)ParseInt32(items[7]);

            CustomerPhone = items[8];
            CustomerName = items[9];

            // The nested template text sits inside one '´' field, so it must not itself contain
            // '´'. When the field is empty, Questions stays null; ToString writes null Questions
            // as an empty field.
            if (!string.IsNullOrWhiteSpace(items[10]))
            {
                this.Questions = new SurveyTemplateInfo();
                this.Questions.LoadText(items[10]);
            }

            // An empty field leaves SubmitTime unset rather than passing it to the parser.
            if (!string.IsNullOrWhiteSpace(items[11]))
            {
                this.SubmitTime = ParseDateTime(items[11]);
            }
        }

        /// <summary>
        /// convert this item to text
        /// </summary>
        /// <param name="sb"></param>
        public override void ToString(StringBuilder sb)
        {
            Append(sb, SurveyId);
            Append(sb, SPLITCHAR, WorkOrderId);

            Append(sb, SPLITCHAR, WorkOrderNumber);
            Append(sb, SPLITCHAR, AssetVIN);
            Append(sb, SPLITCHAR, AssetMake);
            Append(sb, SPLITCHAR, AssetModel);
            Append(sb, SPLITCHAR, AssetType);

            Append(sb, SPLITCHAR, (int)Status);

            Append(sb, SPLITCHAR, CustomerPhone);
            Append(sb, SPLITCHAR, CustomerName);
            // A null Questions becomes an empty field, which LoadText reads back as null.
            Append(sb, SPLITCHAR, Questions == null ? string.Empty : Questions.ToString());
            Append(sb, SPLITCHAR, SubmitTime);
        }

        /// <summary>
        /// find the question from the survey with the given question id
        /// </summary>
        /// <param name="questionid"></param>
        /// <returns></returns>
        public SurveyTemplateQuestion GetQuestion(string questionid)
        {
            // Returns null when no template is loaded, as well as when no id matches.
            if (Questions == null)
            {
                return null;
            }
            foreach (var q in Questions.Questions)
            {
                // Ids are compared ignoring case, and the first match wins if ids repeat.
                if (string.Compare(q.Id, questionid, true) == 0)
                {
                    return q;
                }
            }
            return null;
        }
    }
}

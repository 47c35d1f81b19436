/*
 * Holds a survey report for one template: template id and name, survey count, an optional date
 * range and the results for each question. LoadText and ToString convert it to and from one line
 * of text split on '¯', with the sixth field holding the questions as written by
 * SurveyReportQuestionInfo. Each nested level uses its own separator characters, so inner text
 * never splits an outer level.
 */
namespace Zenlanix.Fleet.Services.AssetHealth.WorkOrder
{
    using System;
    using System.Collections.Generic;
    using System.Text;

    using Zenlanix.Standard;


    public class SurveyReportInfo : TextableDTO
    {
        private const Char SPLIT = '¯';

        public List<SurveyReportQuestionInfo> Questions { get; private set; } = new List<SurveyReportQuestionInfo>();

        public Int32 TemplateId { get; set; }

        public String TemplateName { get; set; }

        public Int32 SurveyCount { get; set; }

        public Nullable<DateTime> StartDate { get; set; }

        public Nullable<DateTime> EndDate { get; set; }

        /// <summary>
        /// Matches ids case-insensitively and returns the first question that matches, or null when
        /// none does.
        /// </summary>
        public SurveyReportQuestionInfo GetQuestion(String id)
        {
            foreach (SurveyReportQuestionInfo qu in this.Questions)
                if (String.Compare(id, qu.Id, true) == 0)
                    return qu;
            return null;
        }

        public override void LoadText(String txt)
        {
            // At least six fields are required, because items[5] is read directly. Questions are
            // appended to the existing list, not replaced.
            var items = txt.Split(SPLIT);

            this.TemplateId = ParseInt32(items[0]);
            this.TemplateName = items[1];
            this.SurveyCount = ParseInt32(items[2]);
            this.StartDate = ParseDateTime(items[3]);
            this.EndDate = ParseDateTime(items[4]);

            if (!String.IsNullOrWhiteSpace(items[5]))
                SurveyReportQuestionInfo.LoadItems(items[5], this.Questions);
        }

        public override void ToString(StringBuilder sb)
        {
            Append(sb, this.TemplateId);
            Append(sb, SPLIT, this.TemplateName);
            Append(sb, SPLIT, this.SurveyCount);
            Append(sb, SPLIT, this.StartDate);
            Append(sb, SPLIT, this.EndDate);
            Append(sb, SPLIT, SurveyReportQuestionInfo.ToString(this.Questions));
        }
    }
}

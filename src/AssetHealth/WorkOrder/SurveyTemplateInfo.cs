/*
 * Holds a survey template with its questions and an active flag, converted to and from text split
 * on 'ª'. The fourth field nests the SurveyTemplateQuestion list, which is read only when that
 * field is not blank.
 */
namespace Zenlanix.Fleet.Services.AssetHealth.WorkOrder
{
    using System;
    using System.Collections.Generic;
    using System.Text;

    using Zenlanix.Standard;

    public class SurveyTemplateInfo : TextableDTO
    {
        private const Char SPLITCHAR = 'ª';

        public List<SurveyTemplateQuestion> Questions { get; private set; } = new List<SurveyTemplateQuestion>();

        public Int32 Id { get; set; }

        public String Name { get; set; }

        public String Notes { get; set; }

        public Boolean Active { get; set; }

        public override void LoadText(string txt)
        {
            var items = txt.Split(SPLITCHAR);
            this.Id = ParseInt32(items[0]);
            this.Name = items[1];
            this.Notes = items[2];

            if (!String.IsNullOrWhiteSpace(items[3]))
            {
                SurveyTemplateQuestion.FromString(items[3], this.Questions);
            }

            // The fifth field is optional, and text without it loads as active. When the field is
            // present, the template is active only if it is exactly "1", so "0" or "" gives
            // inactive.
            if (items.Length > 4)
                this.Active = (items[4] == "1");
            else
                this.Active = true;
        }

        public override void ToString(StringBuilder sb)
        {
            Append(sb, this.Id);
            Append(sb, SPLITCHAR, this.Name);
            Append(sb, SPLITCHAR, this.Notes);
            Append(sb, SPLITCHAR, SurveyTemplateQuestion.ToString(this.Questions));
            Append(sb, SPLITCHAR, this.Active ? "1" : "0");
        }
    }
}

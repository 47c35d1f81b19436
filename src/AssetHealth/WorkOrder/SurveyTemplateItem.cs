/*
 * Holds a survey template's id, name, notes and active flag without its questions, as
 * 'ª'-separated text.
 */
namespace Zenlanix.Fleet.Services.AssetHealth.WorkOrder
{
    using System;
    using System.Text;
    using Zenlanix.Standard;

    public class SurveyTemplateItem : TextableDTO
    {
        private const Char SPLITCHAR = 'ª';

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
            // Four fields are required, and the fourth is the active flag, where
            // SurveyTemplateInfo keeps its questions. The two text forms therefore cannot be
            // swapped.
            this.Active = (items[3] == "1");
        }

        public override void ToString(StringBuilder sb)
        {
            Append(sb, this.Id);
            Append(sb, SPLITCHAR, this.Name);
            Append(sb, SPLITCHAR, this.Notes);
            Append(sb, SPLITCHAR, this.Active ? "1" : "0");
        }
    }
}

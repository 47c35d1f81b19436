/*
 * Holds one question of a survey template, including its selectable answers as key/value pairs.
 * Questions are joined with '©', a question's nine fields with '¨', and answers with KV_SPLITCHAR
 * as key=value text. FromString and the static ToString handle a list, while LoadText and the
 * instance ToString handle one question. FillKeyValues and KeyValuesToString handle the answer
 * list.
 */
namespace Zenlanix.Fleet.Services.AssetHealth.WorkOrder
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using Zenlanix.Standard;

    public class SurveyTemplateQuestion : TextableDTO
    {
        const Char ITEMS_SP = '©';
        private const Char SPLITCHAR = '¨';
        const Char KV_SPLITCHAR = '\xA0';

        public List<KeyValuePair<string, string>> AvailableItems { get; private set; } = new List<KeyValuePair<string, string>>();

        public String Id { get; set; }

        public String Name { get; set; }

        public String Title { get; set; }

        public String TitleTips { get; set; }

        public SurveyQuestionTypes QuestionType { get; set; }

        public Boolean MultipleSelect { get; set; }

        public Boolean IsRequired { get; set; }

        public String Notes { get; set; }

        public static string ToString(IEnumerable<SurveyTemplateQuestion> items)
        {
            StringBuilder sb = new StringBuilder();
            foreach (var item in items)
            {
                if (sb.Length > 0)
                    sb.Append(ITEMS_SP);
                sb.Append(item.ToString());
            }

            return sb.ToString();
        }

        /// <summary>
        /// An empty string still yields one empty question, which LoadText cannot read, so
        /// SurveyTemplateInfo checks for blank text first. Questions are appended to items.
        /// </summary>
        public static void FromString(string s, List<SurveyTemplateQuestion> items)
        {
            var vals = s.Split(ITEMS_SP);
            foreach (var val in vals)
            {
                var qs = new SurveyTemplateQuestion();
                qs.LoadText(val);
                items.Add(qs);
            }
        }

        public override void LoadText(string txt)
        {
            // All nine fields are required, and their text order differs from the property order:
            // Notes comes fifth, then MultipleSelect, QuestionType, the answers and IsRequired.
            // ToString writes this same order.
            var items = txt.Split(SPLITCHAR);
            this.Id = items[0];
            this.Name = items[1];
            this.Title = items[2];
            this.TitleTips = items[3];
            this.Notes = items[4];
            // Both flags are true only for exactly "1".
            this.MultipleSelect = (items[5] == "1");
            this.QuestionType = (SurveyQuestionTypes)ParseInt32(items[6]);

            if (!String.IsNullOrWhiteSpace(items[7]))
            {
                FillKeyValues(items[7], this.AvailableItems);
            }

            this.IsRequired = (items[8] == "1");
        }

        public override void ToString(StringBuilder sb)
        {
            Append(sb, this.Id);
            Append(sb, SPLITCHAR, this.Name);
            Append(sb, SPLITCHAR, this.Title);
            Append(sb, SPLITCHAR, this.TitleTips);
            Append(sb, SPLITCHAR, this.Notes);
            Append(sb, SPLITCHAR, this.MultipleSelect ? "1" : "0");
            Append(sb, SPLITCHAR, (int)this.QuestionType);
            Append(sb, SPLITCHAR, SurveyTemplateQuestion.KeyValuesToString(this.AvailableItems));
            Append(sb, SPLITCHAR, this.IsRequired ? "1" : "0");
        }

        private static string KeyValuesToString(List<KeyValuePair<String, String>> items)
        {
            StringBuilder sb = new StringBuilder();
            foreach (var item in items)
            {
                if (sb.Length > 0)
                    sb.Append(KV_SPLITCHAR);
                // A value may contain '=', but neither key nor value may contain KV_SPLITCHAR,
                // because that character separates pairs.
                sb.Append($"{item.Key}={item.Value}");
            }

            return sb.ToString();
        }

        private static void FillKeyValues(string s, List<KeyValuePair<string, string>> items)
        {
            var vals = s.Split(KV_SPLITCHAR);
            foreach (var val in vals)
            {
                // The key ends at the first '=', so "a=b=c" gives key "a" and value "b=c". A pair
                // without '=' gives an index of -1, and Substring then throws.
                var index = val.IndexOf('=');
                var key = val.Substring(0, index);
                var value = val.Substring(index + 1);
                items.Add(new KeyValuePair<string, string>(key, value));
            }
        }
    }
}

/*
 * Holds one answer value of a report question, its display text, how often it was chosen and the
 * ids of the surveys that chose it. Items are joined with '³' and fields with '²', and the survey
 * ids sit in a fourth, comma-separated field.
 */
namespace Zenlanix.Fleet.Services.AssetHealth.WorkOrder
{
    using System;
    using System.Collections.Generic;
    using System.Text;

    using Zenlanix.Standard;

    public class SurveyReportResultItem : TextableDTO
    {
        const Char COL = '²';
        const Char ROW = '³';

        public List<Int64> Surveys { get; private set; } = new List<Int64>();

        public String Value { get; set; }

        public String DisplayText { get; set; }

        public Int32 Count { get; set; }

        public static void LoadItems(
            String txt,
            List<SurveyReportResultItem> items
            )
        {
            // An empty string yields no items here, whereas the question level relies on its
            // caller to skip blank text.
            if (txt.Length == 0)
                return;

            var rows = txt.Split(ROW);

            foreach (var row in rows)
            {
                SurveyReportResultItem item = new SurveyReportResultItem();
                item.LoadText(row);
                items.Add(item);
            }
        }

        public static string ToString(
            IEnumerable<SurveyReportResultItem> items
            )
        {
            StringBuilder sb = new StringBuilder();
            foreach (var item in items)
            {
                if (sb.Length > 0)
                    sb.Append(ROW);
                sb.Append(item.ToString());
            }

            return sb.ToString();
        }

        public override void LoadText(string txt)
        {
            var items = txt.Split(COL);
            this.Value = items[0];
            this.DisplayText = items[1];
            this.Count = ParseInt32(items[2]);

            // The survey id field is optional, so text with three fields loads with an empty
            // Surveys list. Blank ids are skipped, so "7,,9" gives 7 and 9. A non-numeric id makes
            // Convert.ToInt64 throw.
            if (items.Length > 3)
            {
                foreach (var s in items[3].Split(','))
                {
                    if (!string.IsNullOrWhiteSpace(s))
                    {
                        this.Surveys.Add(Convert.ToInt64(s));
                    }
                }
            }
        }

        public override void ToString(StringBuilder sb)
        {
            Append(sb, this.Value);
            Append(sb, COL, this.DisplayText);
            Append(sb, COL, this.Count);
            // An empty Surveys list writes an empty fourth field, which LoadText reads back as no
            // ids.
            Append(sb, COL, String.Join(",", this.Surveys));
        }
    }
}

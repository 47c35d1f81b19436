/*
 * Holds one question of a survey report together with its tallied answer values. A question's
 * fields are joined with '±' and questions with '°'. LoadItems and the static ToString handle a
 * list, while LoadText and the instance ToString handle one question. The fifth field holds the
 * SurveyReportResultItem list. IncrementValue adds to those tallies and AverageScore reads them.
 */
namespace Zenlanix.Fleet.Services.AssetHealth.WorkOrder
{
    using System;
    using System.Collections.Generic;
    using System.Text;

    using Zenlanix.Standard;

    public class SurveyReportQuestionInfo : TextableDTO
    {
        const Char ROW = '°';
        const Char COL = '±';

        public List<SurveyReportResultItem> Values { get; private set; } = new List<SurveyReportResultItem>();

        public String Id { get; set; }

        public String Name { get; set; }

        public String Title { get; set; }

        public SurveyQuestionTypes QuestionType { get; set; }

        /// <summary>
        /// Only a value already in Values is counted; an unknown value is ignored, since no item is
        /// created. The first case-insensitive match gets count added and the survey id recorded
        /// once.
        /// </summary>
        public void IncrementValue(Int64 surveryid, String value, Int32 count)
        {
            foreach (SurveyReportResultItem item in this.Values)
            {
                if (String.Compare(item.Value, value, true) == 0)
                {
                    item.Count += count;

                    // BinarySearch needs Surveys sorted, and the Sort after each Add keeps that
                    // order. A negative result means the id is absent.
                    if(item.Surveys.BinarySearch(surveryid) < 0)
                    {
                        item.Surveys.Add(surveryid);
                        item.Surveys.Sort();
                    }

                    break;
                }
            }
        }

        /// <summary>
        /// Each ROW-separated row becomes one question, so an empty txt gives one empty row, which
        /// LoadText cannot read; callers check for whitespace first.
        /// </summary>
        public static void LoadItems(
            String txt,
            List<SurveyReportQuestionInfo> items
            )
        {
            var rows = txt.Split(ROW);

            foreach (var row in rows)
            {
                SurveyReportQuestionInfo item = new SurveyReportQuestionInfo();
                item.LoadText(row);
                items.Add(item);
            }
        }

        public static string ToString(
            IEnumerable<SurveyReportQuestionInfo> items
            )
        {
            StringBuilder sb = new StringBuilder();
            foreach (var item in items)
            {
                // The separator goes only between questions, so one question gives no '°' and an
                // empty list gives an empty string.
                if (sb.Length > 0)
                    sb.Append(ROW);
                sb.Append(item.ToString());
            }

            return sb.ToString();
        }

        public override void LoadText(string txt)
        {
            // Five fields are required; the fifth carries the result items with their own row and
            // column separators.
            var items = txt.Split(COL);
            this.Id = items[0];
            this.Name = items[1];
            this.Title = items[2];
            this.QuestionType = (SurveyQuestionTypes)ParseInt32(items[3]);

            if (!String.IsNullOrWhiteSpace(items[4]))
            {
                SurveyReportResultItem.LoadItems(items[4], this.Values);
            }
        }

        public override void ToString(StringBuilder sb)
        {
            Append(sb, this.Id);
            Append(sb, COL, this.Name);
            Append(sb, COL, this.Title);
            Append(sb, COL, (Int32)this.QuestionType);
            Append(sb, COL, SurveyReportResultItem.ToString(this.Values));
        }

        public Double? AverageScore
        {
            get
            {
                // Other question types have no average, and null also covers a question whose
                // counts add up to zero.
                if (this.QuestionType != SurveyQuestionTypes.Score)
                    return null;
                var sum = 0;
                var sc = 0.0;
                foreach (var value in this.Values)
                {
                    sum += value.Count;
                    // Each Value must parse as a number under the current culture, or double.Parse
                    // throws. Example: value "4" with count 2 and value "5" with count 1 give (8 +
                    // 5) / 3 ≈ 4.33.
                    sc += double.Parse(value.Value) * value.Count;
                }
                if (sum == 0)
                    return null;
                return sc / sum;
            }
        }
    }
}

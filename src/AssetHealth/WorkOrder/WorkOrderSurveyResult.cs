/*
 * Holds one submitted survey as its question record plus a list of per-question answers, stored in
 * one text line. LoadText and ToString mirror each other, so a change to a separator or to the
 * field order in one must be made in the other.
 */
using Zenlanix.Standard;
using System;
using System.Collections.Generic;
using System.Text;

namespace Zenlanix.Fleet.Services.AssetHealth.WorkOrder
{
    /// <summary>
    /// Work Order Survey Result
    /// </summary>
    public class WorkOrderSurveyResult : TextableDTO
    {
        /// <summary>
        /// Separates the question text from the answer block; LoadText reads only the first two
        /// parts of the split.
        /// </summary>
        private const char SPLITCHAR = '«';
        /// <summary>
        /// Written in front of every answer, so the answer block always starts with this character.
        /// </summary>
        private const char R_SPLIT = '¯';

        /// <summary>
        /// the survey question
        /// </summary>
        public WorkOrderSurveyQuestion Question { get; set; }
        /// <summary>
        /// survey results
        /// </summary>
        public List<WorkOrderSurveyResultDetail> Result { get; private set; } = new List<WorkOrderSurveyResultDetail>();

        /// <summary>
        /// load this item from text
        /// </summary>
        /// <param name="txt"></param>
        public override void LoadText(string txt)
        {
            var items = txt.Split(SPLITCHAR);

            // A new question object replaces any earlier one, and its own LoadText parses the
            // question text.
            this.Question = new WorkOrderSurveyQuestion();
            this.Question.LoadText(items[0]);

            // results
            if (!string.IsNullOrWhiteSpace(items[1]))
            {
                var arr = items[1].Split(R_SPLIT);
                foreach (var a in arr)
                {
                    // ToString puts R_SPLIT before each answer, so the split yields an empty first
                    // part; for example '¯A¯B' gives '', 'A', 'B', and skipping blanks keeps that
                    // empty part out of the list.
                    if(string.IsNullOrWhiteSpace(a))
                    {
                        continue;
                    }
                    var item = new WorkOrderSurveyResultDetail();
                    item.LoadText(a);
                    // Answers are appended to whatever Result already holds, so loading twice into
                    // the same object duplicates them.
                    this.Result.Add(item);
                }
            }
        }

        /// <summary>
        /// convert this item to text
        /// </summary>
        /// <param name="sb"></param>
        public override void ToString(StringBuilder sb)
        {
            Append(sb, Question.ToString());
            // Writes the separator with nothing after it, so the answer block begins right after
            // it even when there are no answers.
            Append(sb, SPLITCHAR, string.Empty);

            // results
            if (Result.Count > 0)
            {
                foreach (var item in Result)
                {
                    Append(sb, R_SPLIT, item.ToString());
                }
            }
        }
    }
}

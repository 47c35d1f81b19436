/*
 * Holds the answer to one survey question as its id plus an ordered list of key/value pairs,
 * written as one text line: the id, a non-breaking space, then 'key=value' pairs joined by '¡'.
 * Score and IsYes interpret only the key of the first pair.
 */
using Zenlanix.Fleet.Services.AssetHealth.WorkOrder;
using Zenlanix.Standard;
using System;
using System.Collections.Generic;
using System.Text;


namespace Zenlanix.Fleet.Services.AssetHealth.WorkOrder
{
     /// <summary>
    /// Work Order Survey Result Detail
    /// </summary>
    public class WorkOrderSurveyResultDetail : TextableDTO
    {
        /// <summary>
        /// Non-breaking space between the question id and the pair list.
        /// </summary>
        private const char SPLITCHAR = '\u00A0';
        private const char KV_SPLITCHAR = '¡';

        /// <summary>
        /// the score if the response is an number
        /// </summary>
        public int? Score
        {
            get
            {
                if (this.Values.Count == 0)
                {
                    return null;
                }

                int n = 0;
                // For example, Values [("4","Good")] gives 4; a key such as "Yes" gives null.
                if (int.TryParse(this.Values[0].Key, out n))
                {
                    return n;
                }
                return null;
            }
        }
        
        /// <summary>
        /// whether the response is yes or no
        /// </summary>
        public bool? IsYes
        {
            get
            {
                if (this.Values.Count == 0)
                {
                    return null;
                }

                var key = this.Values[0].Key;
                // Compares case-insensitively, so "YES" and "no" both match; any other key gives
                // null.
                if (string.Compare(key, "Yes", true) == 0)
                {
                    return true;
                }
                else if (string.Compare(key, "No", true) == 0)
                {
                    return false;
                }
                return null;
            }
        }

        /// <summary>
        /// question id
        /// </summary>
        public string QuestionId { get; set; }
        /// <summary>
        /// items
        /// </summary>
        public List<KeyValuePair<string, string>> Values { get; private set; } = new List<KeyValuePair<string, string>>();

        /// <summary>
        /// load this item from text
        /// </summary>
        /// <param name="txt"></param>
        public override void LoadText(string txt)
        {
            var items = txt.Split(SPLITCHAR);
            this.QuestionId = items[0];
            // An answer with no pairs is written as the id plus a trailing separator, so items[1]
            // is empty here and Values stays empty.
            if (!string.IsNullOrWhiteSpace(items[1]))
            {
                FillKeyValues(items[1], this.Values);
            }
        }

        /// <summary>
        /// convert this item to text
        /// </summary>
        /// <param name="sb"></param>
        public override void ToString(StringBuilder sb)
        {
            Append(sb, QuestionId);
            Append(sb, SPLITCHAR, KeyValuesToString(this.Values));
        }


        private static string KeyValuesToString(List<KeyValuePair<string, string>> items)
        {
            var sb = new StringBuilder();
            foreach (var item in items)
            {
                if (sb.Length > 0)
                {
                    sb.Append(KV_SPLITCHAR);
                }
                // For a pair to read back unchanged, keys must not contain '=' or '¡' and values
                // must not contain '¡'.
                sb.Append(string.Format("{0}={1}", item.Key, item.Value));
            }
            return sb.ToString();
        }


        private static void FillKeyValues(string s, List<KeyValuePair<string, string>> items)
        {
            var arr = s.Split(KV_SPLITCHAR);
            foreach (var a in arr)
            {
                // Splits at the first '=', so "a=b=c" gives key "a" and value "b=c".
                var idx = a.IndexOf('=');
                var k = a.Substring(0, idx);
                var v = a.Substring(idx + 1);
                // Pairs are appended to the given list, which is not cleared first.
                items.Add(new KeyValuePair<string, string>(k, v));
            }
        }


    }
}

/*
 * Holds a curfew definition and turns it into nested text and back. The top level puts '©' between
 * twelve fields. The last field holds the time periods joined by '«', and each period is loaded by
 * CurfewTimePeriodInfo, whose own fields use '¬'. The three separators must stay distinct for the
 * nesting to split correctly.
 */
namespace Zenlanix.Fleet.Services.AssetHealth {
    using Zenlanix.Standard;
    using System;
    using System.Collections.Generic;
    using System.Text;
    public class CurfewInfo : TextableDTO {
        private const char SPLIT_CHAR = '©';
        private const char SPLIT_CHAR1 = '«';
        public string Id {
            get;
            set;
        }
        public string Title {
            get;
            set;
        }
        public string Day {
            get;
            set;
        }
        public string StartTime {
            get;
            set;
        }
        public string EndTime {
            get;
            set;
        }
        public bool IsEnabled {
            get;
            set;
        }
        public DateTime? DateAdded {
            get;
            set;
        }
        public string AddBy {
            get;
            set;
        }
        public DateTime? DateUpdated {
            get;
            set;
        }
        public string UpdatedBy {
            get;
            set;
        }
        public string TimePeriod {
            get;
            set;
        }
        public CurfewTimePeriodInfo[] TimePeriods {
            get;
            set;
        }
        public override void LoadText(string txt) {
            string[] fields = txt.Split(SPLIT_CHAR);
            Id = fields[0];
            Title = fields[1];
            Day = fields[2];
            StartTime = fields[3];
            EndTime = fields[4];
            // Any value other than 1 counts as disabled; ToString writes "1" or "0".
            IsEnabled = ParseInt32(fields[5]) == 1;
            DateAdded = ParseDateTime(fields[6]);
            AddBy = fields[7];
            DateUpdated = ParseDateTime(fields[8]);
            UpdatedBy = fields[9];
            TimePeriod = fields[10];
            // A blank period field leaves TimePeriods unassigned, so on a new object it stays null
            // rather than becoming an empty array.
            if (!string.IsNullOrWhiteSpace(fields[11])) {
                string[] strs = fields[11].Split(SPLIT_CHAR1);
                var list = new List<CurfewTimePeriodInfo>(strs.Length);
                foreach (var str in strs) {
                    var item = new CurfewTimePeriodInfo();
                    item.LoadText(str);
                    list.Add(item);
                }
                TimePeriods = list.ToArray();
            }
        }
        public override void ToString(StringBuilder sb) {
            Append(sb, Id);
            Append(sb, SPLIT_CHAR, Title);
            Append(sb, SPLIT_CHAR, Day);
            Append(sb, SPLIT_CHAR, StartTime);
            Append(sb, SPLIT_CHAR, EndTime);
            Append(sb, SPLIT_CHAR, IsEnabled ? "1" : "0");
            Append(sb, SPLIT_CHAR, DateAdded);
            Append(sb, SPLIT_CHAR, AddBy);
            Append(sb, SPLIT_CHAR, DateUpdated);
            Append(sb, SPLIT_CHAR, UpdatedBy);
            Append(sb, SPLIT_CHAR, TimePeriod);
            // The separator before the periods is written even when there are none. The text
            // therefore always has twelve fields, and LoadText can read fields[11] without going
            // out of range.
            sb.Append(SPLIT_CHAR);
            if (TimePeriods != null && TimePeriods.Length > 0) {
                for (var i = 0; i < TimePeriods.Length; i++) {
                    var item = TimePeriods[i];
                    // The first period gets no leading '«', so N periods produce N-1 separators
                    // and splitting yields exactly N items.
                    if (i == 0)
                        Append(sb, item.ToString());
                    else
                        Append(sb, SPLIT_CHAR1, item.ToString());
                }
            }
        }
    }
}

/*
 * Holds one curfew time span as four text parts, the begin and end hours and minutes, written and
 * read in that order with '¬' between them. The parts stay strings and are never parsed as
 * numbers.
 */
namespace Zenlanix.Fleet.Services.AssetHealth {
    using Zenlanix.Standard;
    using System.Text;
    public class CurfewTimePeriodInfo : TextableDTO {
        private const char SPLIT_CHAR = '¬';
        public string BeginHours {
            get;
            set;
        }
        public string BeginMinutes {
            get;
            set;
        }
        public string EndHours {
            get;
            set;
        }
        public string EndMinutes {
            get;
            set;
        }
        public override void LoadText(string txt) {
            // Text with fewer than four parts throws IndexOutOfRangeException.
            string[] strArray = txt.Split(SPLIT_CHAR);
            BeginHours = strArray[0];
            BeginMinutes = strArray[1];
            EndHours = strArray[2];
            EndMinutes = strArray[3];
        }
        public override void ToString(StringBuilder sb) {
            Append(sb, this.BeginHours);
            Append(sb, SPLIT_CHAR, this.BeginMinutes);
            Append(sb, SPLIT_CHAR, this.EndHours);
            Append(sb, SPLIT_CHAR, this.EndMinutes);
        }
    }
}

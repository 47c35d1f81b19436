/*
 * Holds an acknowledged alert and turns it into one line of twenty-one 'ª'-separated fields and
 * back. The fields cover the alert times, the asset details, the list of repeated alert ids, the
 * work order and the acknowledgement. The repeated ids travel as one comma-separated field inside
 * the line. LoadText reads each field by fixed index, so the field order in ToString is the
 * contract between the two methods.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.AssetHealth
{
	public class AcknowledgedAlertItem : TextableDTO
	{
		private const char SPLIT = 'ª';

        #region data members

        public long ID { get; set; }
        public DateTime AlertTime { get; set; }
        public DateTime AlertLocalTime { get; set; }
        public DateTime LastAlertTime { get; set; }
        public DateTime LastAlertLocalTime { get; set; }
        public string AlertType { get; set; }
        public string Description { get; set; }
        public long AssetID { get; set; }
        public string VIN { get; set; }
        public string AssetName { get; set; }
        public string ModelName { get; set; }
        public string MakeName { get; set; }
        public double EngineHours { get; set; }
        /// <summary>
        /// The private setter and the initializer mean this list is never null. LoadText adds to it
        /// and does not clear it, so loading twice into the same instance collects both sets of
        /// ids.
        /// </summary>
        public List<long> RepeatedAlerts { get; private set; } = new List<long>();

        public long WorkOrderId	{ get; set; }
		public string AcknowledgedBy { get; set; }
		public DateTime AcknowledgedTime { get; set; }
		public DateTime AcknowledgedLocalTime { get; set; }
		public string AcknowledgedComment { get; set; }
		public int OpenWorkOrderCount { get; set; }
        public string Comment { get; set; }

        #endregion data members

        #region Member Functions
        /// <summary>
        /// handling text
        /// </summary>
        /// <param name="txt"></param>
        public override void LoadText(string txt)
        {
            string[] s = txt.Split(SPLIT);

            ID = ParseInt64(s[0]);
            // Each .Value needs ParseDateTime to return a value. A null result throws
            // InvalidOperationException, so all four alert times must be present in the text.
            AlertTime = ParseDateTime(s[1]).Value;
            AlertLocalTime = ParseDateTime(s[2]).Value;
            LastAlertTime = ParseDateTime(s[3]).Value;
            LastAlertLocalTime = ParseDateTime(s[4]).Value;
            AlertType = s[5];
            Description = s[6];
            AssetID = ParseInt64(s[7]);
            VIN = s[8];
            AssetName = s[9];
            ModelName = s[10];
            MakeName = s[11];
            EngineHours = ParseDouble(s[12]);
            //s[13] : repeatedAlarts
            string[] repeats = s[13].Split(new char[] {','}, System.StringSplitOptions.RemoveEmptyEntries);
            // RemoveEmptyEntries makes an empty field give no ids and skips doubled commas. For
            // example, "12,,15" gives 12 and 15.
            foreach (string repeat in repeats)
                RepeatedAlerts.Add(ParseInt64(repeat));

            WorkOrderId = ParseInt64(s[14]);
            AcknowledgedBy = s[15];
            // Both acknowledgement times are required in the same way as the alert times above.
            AcknowledgedTime = ParseDateTime(s[16]).Value;
            AcknowledgedLocalTime = ParseDateTime(s[17]).Value;
            AcknowledgedComment = s[18];
            OpenWorkOrderCount = ParseInt32(s[19]);
            // No text field may contain 'ª', because that would shift every later index. A line
            // with fewer than twenty-one fields throws IndexOutOfRangeException.
            Comment = s[20];
        }

        public override void ToString(StringBuilder sb)
        {
            Append(sb, ID); //0
            Append(sb, SPLIT, AlertTime); //1
            Append(sb, SPLIT, AlertLocalTime); //2
            Append(sb, SPLIT, LastAlertTime);
            Append(sb, SPLIT, LastAlertLocalTime);
            Append(sb, SPLIT, AlertType); //5
            Append(sb, SPLIT, Description);
            Append(sb, SPLIT, AssetID);
            Append(sb, SPLIT, VIN);
            Append(sb, SPLIT, AssetName);
            Append(sb, SPLIT, ModelName); //10
            Append(sb, SPLIT, MakeName);
            Append(sb, SPLIT, EngineHours);
            // An empty list is written as an empty field, which LoadText reads back as no ids. For
            // example, [7, 9] becomes "7,9".
            Append(sb, SPLIT, string.Join( ",", RepeatedAlerts));
            Append(sb, SPLIT, WorkOrderId);
            Append(sb, SPLIT, AcknowledgedBy);//15
            Append(sb, SPLIT, AcknowledgedTime);
            Append(sb, SPLIT, AcknowledgedLocalTime);
            Append(sb, SPLIT, AcknowledgedComment);
            Append(sb, SPLIT, OpenWorkOrderCount);
            Append(sb, SPLIT, Comment); //20
        }

        #endregion
    }
}

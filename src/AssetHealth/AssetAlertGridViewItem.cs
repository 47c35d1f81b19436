/*
 * Holds one row of an asset alert grid: the alert times, the asset details, engine hours at the
 * alert and now, status flags, repeated alert ids and the linked work order. It turns the row into
 * twenty-two 'ª'-separated fields and back. The trailing comments in ToString give each field's
 * index, and LoadText reads the same indexes. The repeated ids go as one comma-separated field.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.AssetHealth
{
	public class AssetAlertGridViewItem : TextableDTO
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
        public double CurrentEngineHours { get; set; }
        public bool Completed { get; set; }
        public bool Acknowledged { get; set; }
		/// <summary>
		/// The initializer means this list is never null. LoadText adds to it without clearing it,
		/// so loading twice into the same instance collects both sets of ids.
		/// </summary>
		public List<long> RepeatedAlerts { get; private set; } = new List<long>();
		/// <summary>
		/// -1 stays only until LoadText runs, which always overwrites it from field 17.
		/// </summary>
		public long WorkOrderId { get; set; } = -1;
        public string WorkOrderNumber { get; set; }
        public string WorkOrderStatus { get; set; }
        public int OpenWorkOrderCount {get;set;}
        public string Comment {get;set;}

		#endregion data members  

        #region Member Functions
        public override void LoadText(string txt)
        {
            string[] s = txt.Split(SPLIT);
            ID = ParseInt64(s[0]);
            // Each .Value throws InvalidOperationException if ParseDateTime gives null, so all
            // four times must be present.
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
            CurrentEngineHours = ParseDouble(s[13]);
            // Only the exact text "1" gives true. For example, "0", "" or "true" all give false.
            Completed = ((s[14] == "1") ? true : false);
            Acknowledged = ((s[15] == "1") ? true : false);
            string[] repeats = s[16].Split(new char[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries);
            // The split above uses RemoveEmptyEntries, so an empty field adds no ids. For example,
            // "4,,8" adds 4 and 8.
            foreach (string repeat in repeats)
                RepeatedAlerts.Add(ParseInt64(repeat));
            WorkOrderId = ParseInt64(s[17]);
            WorkOrderNumber = s[18];
            WorkOrderStatus = s[19];
            OpenWorkOrderCount = ParseInt32(s[20]);
            // No text field may contain 'ª', because that would shift every later index. A line
            // with fewer than twenty-two fields throws IndexOutOfRangeException.
            Comment = s[21];
        }

        public override void ToString(StringBuilder sb)
        {
            Append(sb, ID);////0
            Append(sb, SPLIT, AlertTime);////1
            Append(sb, SPLIT, AlertLocalTime);////2
            Append(sb, SPLIT, LastAlertTime);////3
            Append(sb, SPLIT, LastAlertLocalTime);////4
            Append(sb, SPLIT, AlertType);////5
            Append(sb, SPLIT, Description);////6
            Append(sb, SPLIT, AssetID);////7
            Append(sb, SPLIT, VIN);////8
            Append(sb, SPLIT, AssetName);////9
            Append(sb, SPLIT, ModelName);////10
            Append(sb, SPLIT, MakeName);////11
            Append(sb, SPLIT, EngineHours);////12
            Append(sb, SPLIT, CurrentEngineHours);////13
            // Flags are written as "1" or "0" to match the exact "1" test in LoadText.
            Append(sb, SPLIT, (Completed == true ? "1" : "0"));////14
            Append(sb, SPLIT, (Acknowledged == true ? "1" : "0"));////15
            // An empty list is written as an empty field. For example, [4, 8] becomes "4,8".
            Append(sb, SPLIT, string.Join(",", RepeatedAlerts));////16
            // A row that never had a work order set is written with -1 here.
            Append(sb, SPLIT, WorkOrderId);////17
            Append(sb, SPLIT, WorkOrderNumber);////18
            Append(sb, SPLIT, WorkOrderStatus);////19
            Append(sb, SPLIT, OpenWorkOrderCount);////20
            Append(sb, SPLIT, Comment);////21
        }

        #endregion
    }
}

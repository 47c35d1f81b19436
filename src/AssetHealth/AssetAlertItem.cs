/*
 * Holds one asset alert and turns it into a single line of text, and back, with 25 fields
 * separated by 'ª'. ToString writes the fields in a fixed order and LoadText reads them back by
 * position, so both methods share one layout: index 0 is ID and index 24 is Comment. Booleans
 * travel as "1" or "0", the category as its integer value, and the repeated alert IDs as one
 * comma-joined field.
 */
namespace Zenlanix.Fleet.Services.AssetHealth {
    using Zenlanix.Standard;
    using System;
    using System.Collections.Generic;
    using System.Text;
    public class AssetAlertItem : TextableDTO {
        /// <summary>
        /// Separates the fields, so a field value that contains this character would shift every
        /// later field on reading.
        /// </summary>
        private const char SPLIT = 'ª';
        public long ID { get; set; }
        public DateTime AlertTime { get; set; }
        public DateTime AlertLocalTime { get; set; }
        public string AlertType { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public long AssetID { get; set; }
        public string VIN { get; set; }
        public string AssetName { get; set; }
        public string ModelName { get; set; }
        public string MakeName { get; set; }
        public string AssetTypeName { get; set; }
        public double EngineHours { get; set; }
        public bool Completed { get; set; }
        public DateTime? CompletedDate { get; set; }
        public AssetAlertCategory Category { get; set; }
        public string ServiceDescription { get; set; }
        public string ScheduleID { get; set; }
        public string IntervalID { get; set; }
        public bool Recurring { get; set; }
        public int Priority { get; set; }
        public double ExpectedCost { get; set; }
        public List<long> RepeatedAlerts { get; set; } = new List<long>();
        public int AlertCount { get; set; }
        public string Comment { get; set; }
        public override void LoadText(string txt) {
            // Fields are taken by index, so text with fewer than 25 parts throws
            // IndexOutOfRangeException. A new field has to be added at the same position here and
            // in ToString.
            string[] strArrays = txt.Split(SPLIT);
            ID = ParseInt64(strArrays[0]);
            // ParseDateTime yields a nullable value, and .Value makes a null alert time throw
            // InvalidOperationException. CompletedDate on field 14 keeps the null instead.
            AlertTime = ParseDateTime(strArrays[1]).Value;
            AlertLocalTime = ParseDateTime(strArrays[2]).Value;
            AlertType = strArrays[3];
            Title = strArrays[4];
            Description = strArrays[5];
            AssetID = ParseInt64(strArrays[6]);
            VIN = strArrays[7];
            AssetName = strArrays[8];
            ModelName = strArrays[9];
            MakeName = strArrays[10];
            AssetTypeName = strArrays[11];
            EngineHours = ParseDouble(strArrays[12]);
            Completed = strArrays[13] == "1";
            CompletedDate = ParseDateTime(strArrays[14]);
            Category = (AssetAlertCategory)ParseInt32(strArrays[15]);
            ServiceDescription = strArrays[16];
            ScheduleID = strArrays[17];
            IntervalID = strArrays[18];
            Recurring = strArrays[19] == "1";
            Priority = ParseInt32(strArrays[20]);
            ExpectedCost = ParseDouble(strArrays[21]);
            // Empty entries are dropped, so an empty field adds nothing and "5,9" adds 5 and 9.
            // The IDs are added to whatever the list already holds.
            foreach (string repeatedAlert in strArrays[22].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries)) {
                RepeatedAlerts.Add(ParseInt64(repeatedAlert));
            }
            AlertCount = ParseInt32(strArrays[23]);
            Comment = strArrays[24];
        }
        public override void ToString(StringBuilder sb) {
            Append(sb, ID);
            Append(sb, SPLIT, AlertTime);
            Append(sb, SPLIT, AlertLocalTime);
            Append(sb, SPLIT, AlertType);
            Append(sb, SPLIT, Title);
            Append(sb, SPLIT, Description);
            Append(sb, SPLIT, AssetID);
            Append(sb, SPLIT, VIN);
            Append(sb, SPLIT, AssetName);
            Append(sb, SPLIT, ModelName);
            Append(sb, SPLIT, MakeName);
            Append(sb, SPLIT, AssetTypeName);
            Append(sb, SPLIT, EngineHours);
            Append(sb, SPLIT, Completed ? "1" : "0");
            Append(sb, SPLIT, CompletedDate);
            Append(sb, SPLIT, (int)Category);
            Append(sb, SPLIT, ServiceDescription);
            Append(sb, SPLIT, ScheduleID);
            Append(sb, SPLIT, IntervalID);
            Append(sb, SPLIT, Recurring ? "1" : "0");
            Append(sb, SPLIT, Priority);
            Append(sb, SPLIT, ExpectedCost);
            // An empty list writes an empty field, which LoadText reads back as no IDs.
            Append(sb, SPLIT, string.Join(",", RepeatedAlerts));
            Append(sb, SPLIT, AlertCount);
            Append(sb, SPLIT, Comment);
        }
    }
}

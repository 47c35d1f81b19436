/*
 * Carries one asset's detail record and converts it to and from a single line of text whose fields
 * are separated by SPLITCHAR. ToString writes 33 fields in a fixed order, and LoadText reads them
 * back by position, so both methods must list the fields in the same order. A new field has to go
 * at the same index in both. Numbers, dates and nullable values go through the base class's Append
 * and Parse helpers. Booleans travel as "1" or "0", and the two enums travel as their integer
 * values.
 */
using System;
using System.Text;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.Asset
{
    //assetDetails info extends
    public class AssetDetailInfo2 : TextableDTO
    {
        //"¯" ASCII 175 Macron
		private const char SPLITCHAR = '\xaf';
        /// <summary>
        /// Defaults to -1 until it is set or loaded; MakeID, TypeID, ModelID and MakeYear use the
        /// same -1 default.
        /// </summary>
        public long ID { get; set; } = -1l;

        public string Name { get; set; }

        public string Name2 { get; set; }

        public string VIN { get; set; }

        public int MakeID { get; set; } = -1;

        public int TypeID { get; set; } = -1;

        public int ModelID { get; set; } = -1;

        public string MakeName { get; set; }

        public string ModelName { get; set; }

        public string TypeName { get; set; }

        public int MakeYear { get; set; } = -1;

        public string Description { get; set; }

        public string AquisitionType { get; set; }

        public string CostCenter { get; set; }

        public string EQClass { get; set; }

        public bool OnRoad { get; set; }

        public bool TelematicsEnabled { get; set; }

        public bool Hidden { get; set; }

        public double? EngineHours { get; set; }

        public double? Odometer { get; set; }

        public double? UnderCarriageHours { get; set; }

        public DateTime? EngineHoursLocalTime { get; set; }

        public DateTime? OdometerLocalTime { get; set; }

        public string PairedDeviceSN { get; set; }

        public string IconFileName { get; set; }

        public DateTime? AddedTime { get; set; }

        public DateTime? AddedLocalTime { get; set; }

        public string AddedByUserName { get; set; }

        public string OdometerUnits { get; set; }

        public bool Attachment { get; set; }

        public AssetShareStatus ShareStatus { get; set; }

        public AssetCustomStatus CustomStatus { get; set; }

        public bool Preloaded { get; set; }

        public override void LoadText(string txt)
        {
			// Text fields must not contain SPLITCHAR, because an extra separator would shift every
			// later token onto the wrong property; fewer than 33 tokens makes the indexing below
			// throw IndexOutOfRangeException.
			string[] tk = txt.Split(SPLITCHAR);
            ID = ParseInt64(tk[0]);
            Name = tk[1];
            Name2 = tk[2];
            VIN = tk[3];
            // In the text, the order is make, model, type, which differs from the order the
            // properties are declared in; ToString writes the same make, model, type order.
            MakeID = ParseInt32(tk[4]);
            ModelID = ParseInt32(tk[5]);
            TypeID = ParseInt32(tk[6]);
            MakeName = tk[7];
            ModelName = tk[8];
            TypeName = tk[9];
            MakeYear = ParseInt32(tk[10]);
            Description = tk[11];
            AquisitionType = tk[12];
            CostCenter = tk[13];
            EQClass = tk[14];
            // Only a token that parses to exactly 1 gives true; 0 or any other number gives false.
            OnRoad = ParseInt32(tk[15]) == 1;
            TelematicsEnabled = ParseInt32(tk[16]) == 1;
            Hidden = ParseInt32(tk[17]) == 1;
            EngineHours = ParseNullableDouble(tk[18]);
            Odometer = ParseNullableDouble(tk[19]);
            UnderCarriageHours = ParseNullableDouble(tk[20]);
            EngineHoursLocalTime = ParseDateTime(tk[21]);
            OdometerLocalTime = ParseDateTime(tk[22]);
            PairedDeviceSN = tk[23];
            IconFileName = tk[24];
            AddedTime = ParseDateTime(tk[25]);
            AddedLocalTime = ParseDateTime(tk[26]);
            AddedByUserName = tk[27];
            OdometerUnits = tk[28];
            Attachment = ParseInt32(tk[29]) == 1;
            // The stored integer is cast to the enum without a range check, so a number with no
            // named member still loads as that raw value.
            ShareStatus = (AssetShareStatus)ParseInt32(tk[30]);
            CustomStatus = (AssetCustomStatus)ParseInt32(tk[31]);
            Preloaded = ParseInt32(tk[32]) == 1;
        }

        public override void ToString(StringBuilder sb)
        {
			// The first call passes no separator and each later call passes SPLITCHAR, which puts
			// one separator between neighbouring fields as the Split in LoadText expects.
			Append(sb, ID);
			Append(sb, SPLITCHAR, Name);
			Append(sb, SPLITCHAR, Name2);
			Append(sb, SPLITCHAR, VIN);
			Append(sb, SPLITCHAR, MakeID);
			Append(sb, SPLITCHAR, ModelID);
			Append(sb, SPLITCHAR, TypeID);
			Append(sb, SPLITCHAR, MakeName);
			Append(sb, SPLITCHAR, ModelName);
			Append(sb, SPLITCHAR, TypeName);
			Append(sb, SPLITCHAR, MakeYear);
			Append(sb, SPLITCHAR, Description);
			Append(sb, SPLITCHAR, AquisitionType);
			Append(sb, SPLITCHAR, CostCenter);
			Append(sb, SPLITCHAR, EQClass);
			// Booleans are written as "1" or "0" to match the == 1 test in LoadText.
			Append(sb, SPLITCHAR, OnRoad ? "1" : "0");
			Append(sb, SPLITCHAR, TelematicsEnabled ? "1" : "0");
			Append(sb, SPLITCHAR, Hidden ? "1" : "0");
			Append(sb, SPLITCHAR, EngineHours);
			Append(sb, SPLITCHAR, Odometer);
			Append(sb, SPLITCHAR, UnderCarriageHours);
			Append(sb, SPLITCHAR, EngineHoursLocalTime);
			Append(sb, SPLITCHAR, OdometerLocalTime);
			Append(sb, SPLITCHAR, PairedDeviceSN);
			Append(sb, SPLITCHAR, IconFileName);
			Append(sb, SPLITCHAR, AddedTime);
			Append(sb, SPLITCHAR, AddedLocalTime);
			Append(sb, SPLITCHAR, AddedByUserName);
			Append(sb, SPLITCHAR, OdometerUnits);
			Append(sb, SPLITCHAR, Attachment ? "1" : "0");
			// Enums are written as their int values, which LoadText casts back.
			Append(sb, SPLITCHAR, (int)ShareStatus);
			Append(sb, SPLITCHAR, (int)CustomStatus);
			Append(sb, SPLITCHAR, Preloaded ? "1" : "0");
        }

    }//end class
}

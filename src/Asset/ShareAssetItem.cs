/*
 * Describes one shared asset and turns it into one line of fifteen '¯'-separated fields and back.
 * The nested AssetShareInfo is turned into its own text, Base64-encoded into the last field, and
 * decoded again before its LoadText runs, so its text stays within that one field. Make year,
 * engine hours and odometer are nullable and go through the base class's nullable parse helpers.
 * LoadText reads every field by fixed index, so ToString and LoadText must keep the same field
 * order.
 */
using System;
using System.Text;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.Asset
{
	/// <summary>
	/// This class holds share asset information
	/// </summary>
	public class ShareAssetItem: TextableDTO
	{
		private const char SPLITCHAR = '¯';
		#region data members
		public Int64 AssetId{get;set;}
			
		public string AssetName{get;set;}
			
		public string AssetCustomerName{get;set;}
			
		public string VIN{get;set;}
			
		public int? MakeYear{get;set;}
			
		public string MakeName{get;set;}
			
		public string ModelName{get;set;}

		public string TypeName{get;set;}
			
		public double? EngineHours{get;set;}
			
		public double? Odometer{get;set;}
			
		public string OdometerUnits{get;set;}
			
		public bool OnRoad{get;set;}

        public bool Hide { get; set; }

        public bool TelematicsEnabled{get;set;}

        public AssetShareInfo ShareInfo{get;set;}
		#endregion
        #region Member Functions

        public override void LoadText(string txt)
        {
            string[] values = txt.Split(SPLITCHAR);

            AssetId = ParseInt64(values[0]);
            AssetName = values[1];
            AssetCustomerName = values[2];
            VIN = values[3];
            MakeYear = ParseNullableInt32(values[4]);
            MakeName = values[5];
            ModelName = values[6];
            TypeName = values[7];
            EngineHours = ParseNullableDouble(values[8]);
            Odometer = ParseNullableDouble(values[9]);
            OdometerUnits = values[10];
            // Each flag is true only for the exact text "1". For example, "true" or "" gives
            // false.
            OnRoad = values[11] == "1";
            Hide = values[12] == "1";
            TelematicsEnabled = values[13] == "1";
            // When the last field is empty or whitespace, ShareInfo is left as it is, which on a
            // new instance is null.
            if (!string.IsNullOrWhiteSpace(values[14]))
            {
                ShareInfo = new AssetShareInfo();
                ShareInfo.LoadText(FromBase64String(values[14]));
            }
        }

        public override void ToString(StringBuilder sb)
        {
            Append(sb, AssetId);
            Append(sb, SPLITCHAR, AssetName);
            Append(sb, SPLITCHAR, AssetCustomerName);
            Append(sb, SPLITCHAR, VIN);
            Append(sb, SPLITCHAR, MakeYear);
            Append(sb, SPLITCHAR, MakeName);
            Append(sb, SPLITCHAR, ModelName);
            Append(sb, SPLITCHAR, TypeName);
            Append(sb, SPLITCHAR, EngineHours);
            Append(sb, SPLITCHAR, Odometer);
            Append(sb, SPLITCHAR, OdometerUnits);
            Append(sb, SPLITCHAR, OnRoad ? "1" : "0");
            Append(sb, SPLITCHAR, Hide ? "1" : "0");
            Append(sb, SPLITCHAR, TelematicsEnabled ? "1" : "0");
            // An empty last field is still written when ShareInfo is null, so the line always has
            // fifteen fields and values[14] exists when it is read back.
            if (this.ShareInfo != null)
                Append(sb, SPLITCHAR, ToBase64String(this.ShareInfo.ToString()));
            else
                Append(sb, SPLITCHAR, string.Empty);
        }

        #endregion
    }
}

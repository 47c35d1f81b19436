/*
 * Carries one asset's details and converts them to and from a single delimited string.
 * ToString(StringBuilder) writes the fields in a fixed order separated by SPLITCHAR, storing each
 * nested object as Base64 of its own ToString() and each array as SPLITCHAR1-separated Base64
 * items inside one field. LoadText splits on the same characters, reads fields back by position
 * and rebuilds nested objects through FromXmlString, so the two methods must list fields in the
 * same order. MoveStatus and DisplayName are computed on read and are not part of the text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Security;
using System.ServiceModel;
using Zenlanix.Standard;

using Zenlanix;

using Zenlanix.Fleet.Services.Device;
using Zenlanix.Fleet.Services.JobSite;
using Zenlanix.Fleet.Services.User;
using Zenlanix.Fleet.Services.Inspection;

namespace Zenlanix.Fleet.Services.Asset
{
	public class AssetDetailInfo : TextableDTO
	{
		public long ID { get; set; }

		public string Name { get; set; }

        public string Name2 { get; set; }

		public string VIN { get; set; }

		public int MakeID { get; set; }

		public int TypeID { get; set; }

		public int ModelID { get; set; }

        public string MakeName { get; set; }

        public string ModelName { get; set; }

        public string TypeName { get; set; }
		
		public int MakeYear { get; set; }

        public string Description { get; set; }

		public string AquisitionType { get; set; }

		public string CostCenter { get; set; }

		public DateTime? DateAddedUtc { get; set; }

		public DateTime? DateAddedLocal { get; set; }

		public string GroupNames { get; set; }

		public string GroupIds { get; set; }

		public string CurrentJobSiteNames { get; set; }

		public string LastForeman { get; set; }

		public string AssetIconUrl { get; set;}

		public string MapViewIconUrl { get; set;}

		public bool OnRoad { get; set;}

		public bool TelematicsEnabled { get; set; }
		
		public bool Attachment { get; set; }

		public string CurrentOperator { get; set; }

		public double? FuelLevel { get; set; }

		public AssetShareStatus ShareStatus { get; set; }

		public AssetAddressInfo CurrentLocation { get; set; }

		public AssetEngineHoursInfo CurrentHours { get; set; }

		public AssetIdlehoursInfo CurrentIdleHours { get; set; }
		
		public AssetOdometerInfo CurrentOdometer { get; set; }

        public AssetAlertsInfo[] Alerts { get; set; }

		/// <summary>
		/// Derived on every read: with no CurrentLocation it is Unknown, otherwise its data source,
		/// event type and speed decide through AssetHelper.DetermineMoveStatus. It is not stored,
		/// so changing CurrentLocation is the only way to change it.
		/// </summary>
		public AssetMoveStatus MoveStatus
		{
			get
			{
				if(CurrentLocation == null) { return AssetMoveStatus.Unknown; }
				return AssetHelper.DetermineMoveStatus(CurrentLocation.DataSource, CurrentLocation.EventType, CurrentLocation.Speed);
			}
		}

		public InspectReportItem InspectReportItem { get; set; }

		public AssetPMPlanInfo[] PMPlanInfos { get; set; }

		public AssetStatusInfo[] AssetStatus { get; set; }

		public AssetMaintenanceRecordInfo AssetMaintenanceRecord { get; set; }

		public int AttachmentCount { get; set; }
		
		/// <summary>
		/// Falls back from Name2 to Name to VIN to ID, skipping null, empty or whitespace values;
		/// e.g. Name2 " ", Name null and VIN "ABC" give "ABC", and if all three are blank an ID of
		/// 17 gives "17", so the result is never blank.
		/// </summary>
		public string DisplayName
		{
			get
			{
				string n = Name2;

				if(string.IsNullOrWhiteSpace(n)) { n = Name; }
				if(string.IsNullOrWhiteSpace(n)) { n = VIN; }
				if(string.IsNullOrWhiteSpace(n)) { n = ID.ToString(); }

				return n;
			}
		}

		#region Text Serialization

		/// <summary>
		/// Plain string fields such as Name are written without encoding, so one containing this
		/// character would split into an extra field and shift every later position.
		/// </summary>
		const char SPLITCHAR = '\x00AF';//'¯';	// Must be rare character.
		/// <summary>
		/// Separates items inside an array field; the items are Base64 text, which contains neither
		/// separator.
		/// </summary>
		const char SPLITCHAR1 = '\x00AA';//'ª';	// Must be rare character.

		/// <summary>
		/// Reads fields by fixed index, so text with fewer than 36 fields throws at indexing, while
		/// fields 36 and 37 are read only when present. A blank nested or array field leaves that
		/// property as it was instead of setting it to null, which matters if one instance is
		/// loaded more than once.
		/// </summary>
		public override void LoadText(string txt)
		{
			string[] sa = txt.Split(SPLITCHAR);

			this.ID         = ParseInt64(sa[ 0]);
			this.Name       = sa[ 1];
            this.Name2      = sa[ 2];
			this.VIN        = sa[ 3];
			this.MakeID     = ParseInt32(sa[ 4]);
			// Index 5 is ModelID and 6 is TypeID, the order ToString writes, not the order the
			// properties are declared in.
			this.ModelID    = ParseInt32(sa[ 5]);
			this.TypeID     = ParseInt32(sa[ 6]);
			this.MakeName   = sa[ 7];
			this.ModelName  = sa[ 8];
			this.TypeName   = sa[ 9];
			this.MakeYear   = ParseInt32(sa[10]);

			this.Description        = sa[11];
			this.AquisitionType     = sa[12];
			this.CostCenter         = sa[13];
			this.DateAddedUtc       = ParseDateTime(sa[14]);
			this.DateAddedLocal     = ParseDateTime(sa[15]);

			this.GroupNames         = sa[16];
			this.CurrentJobSiteNames = sa[17];
			this.LastForeman        = sa[18];

			this.AssetIconUrl       = sa[19];
			this.MapViewIconUrl     = sa[20];

			// Only 1 gives true; 0 or any other number gives false, matching the "1" or "0" that
			// ToString writes.
			this.OnRoad             = (ParseInt32(sa[21]) == 1);
			this.TelematicsEnabled  = (ParseInt32(sa[22]) == 1);
            this.Attachment         = (ParseInt32(sa[23]) == 1);

			this.CurrentOperator    = sa[24];
			this.FuelLevel			= ParseNullableDouble(sa[25]);

			// A number with no matching AssetShareStatus name is still cast and kept, since a C#
			// enum cast does not check its value.
			this.ShareStatus        = (AssetShareStatus)ParseInt32(sa[26]);

			if(!string.IsNullOrWhiteSpace(sa[27]))
			{
				this.CurrentLocation = new AssetAddressInfo();
				this.CurrentLocation.FromXmlString(FromBase64String(sa[27]));
			}
			if(!string.IsNullOrWhiteSpace(sa[28]))
			{
				this.CurrentHours = new AssetEngineHoursInfo();
				this.CurrentHours.FromXmlString(FromBase64String(sa[28]));
			}
			if(!string.IsNullOrWhiteSpace(sa[29]))
			{
				this.CurrentIdleHours = new AssetIdlehoursInfo();
				this.CurrentIdleHours.FromXmlString(FromBase64String(sa[29]));
			}
			if(!string.IsNullOrWhiteSpace(sa[30]))
			{
				this.CurrentOdometer = new AssetOdometerInfo();
				this.CurrentOdometer.FromXmlString(FromBase64String(sa[30]));
			}

			if(!string.IsNullOrWhiteSpace(sa[31]))
			{
				this.InspectReportItem = new InspectReportItem();
				this.InspectReportItem.FromXmlString(FromBase64String(sa[31]));
			}

			if(!string.IsNullOrWhiteSpace(sa[32]))
			{
				this.AssetMaintenanceRecord = new AssetMaintenanceRecordInfo();
				this.AssetMaintenanceRecord.FromXmlString(FromBase64String(sa[32]));
			}

			if(!string.IsNullOrWhiteSpace(sa[33]))
			{
				// Blank parts, such as one before the first item, are skipped below so they do not
				// become empty objects.
				string[] sa4 = sa[33].Split(SPLITCHAR1);

				var list = new System.Collections.Generic.List<AssetAlertsInfo>();
				foreach(string s in sa4)
				{
					if(string.IsNullOrWhiteSpace(s)) { continue; }
					AssetAlertsInfo obj = new AssetAlertsInfo();
					obj.FromXmlString(FromBase64String(s));
					list.Add(obj);
				}
				this.Alerts = list.ToArray();
			}

			if(!string.IsNullOrWhiteSpace(sa[34]))
			{
				string[] sa4 = sa[34].Split(SPLITCHAR1);

				var list = new System.Collections.Generic.List<AssetPMPlanInfo>();
				foreach(string s in sa4)
				{
					if(string.IsNullOrWhiteSpace(s)) { continue; }
					AssetPMPlanInfo obj = new AssetPMPlanInfo();
					obj.FromXmlString(FromBase64String(s));
					list.Add(obj);
				}
				this.PMPlanInfos = list.ToArray();
			}

			if(!string.IsNullOrWhiteSpace(sa[35]))
			{
				string[] sa4 = sa[35].Split(SPLITCHAR1);

				var list = new System.Collections.Generic.List<AssetStatusInfo>();
				foreach(string s in sa4)
				{
					if(string.IsNullOrWhiteSpace(s)) { continue; }
					AssetStatusInfo obj = new AssetStatusInfo();
					obj.FromXmlString(FromBase64String(s));
					list.Add(obj);
				}
				this.AssetStatus = list.ToArray();
			}

			// Checked by length so a string that ends after field 35 still loads, leaving
			// AttachmentCount and GroupIds unchanged.
			if(sa.Length > 36)
			{
				this.AttachmentCount = ParseInt32(sa[36]);
			}

			if(sa.Length > 37)
			{
				this.GroupIds = sa[37];
			}
		}
		
		/// <summary>
		/// Writes 38 fields, indices 0 to 37, in the order LoadText reads them; inserting a field
		/// anywhere but the end would shift every later index LoadText uses.
		/// </summary>
		public override void ToString(StringBuilder sb)
		{
			Append(sb,            this.ID);
			Append(sb, SPLITCHAR, this.Name);
			Append(sb, SPLITCHAR, this.Name2);
			Append(sb, SPLITCHAR, this.VIN);
			Append(sb, SPLITCHAR, this.MakeID);
			Append(sb, SPLITCHAR, this.ModelID);
			Append(sb, SPLITCHAR, this.TypeID);
			Append(sb, SPLITCHAR, this.MakeName);
			Append(sb, SPLITCHAR, this.ModelName);
			Append(sb, SPLITCHAR, this.TypeName);
			Append(sb, SPLITCHAR, this.MakeYear);

			Append(sb, SPLITCHAR, this.Description);
			Append(sb, SPLITCHAR, this.AquisitionType);
			Append(sb, SPLITCHAR, this.CostCenter);
			Append(sb, SPLITCHAR, this.DateAddedUtc);
			Append(sb, SPLITCHAR, this.DateAddedLocal);

			Append(sb, SPLITCHAR, this.GroupNames);
			Append(sb, SPLITCHAR, this.CurrentJobSiteNames);
			Append(sb, SPLITCHAR, this.LastForeman);

			Append(sb, SPLITCHAR, this.AssetIconUrl);
			Append(sb, SPLITCHAR, this.MapViewIconUrl);

			Append(sb, SPLITCHAR, (this.OnRoad            ? "1" : "0"));
			Append(sb, SPLITCHAR, (this.TelematicsEnabled ? "1" : "0"));
			Append(sb, SPLITCHAR, (this.Attachment ? "1" : "0"));

			Append(sb, SPLITCHAR, this.CurrentOperator);
			Append(sb, SPLITCHAR, this.FuelLevel);

			Append(sb, SPLITCHAR, (int)this.ShareStatus);

			// Each nested object becomes Base64 of its own ToString(), which LoadText decodes and
			// feeds to FromXmlString; a null object writes an empty field.
			Append(sb, SPLITCHAR, (this.CurrentLocation   == null ? string.Empty : ToBase64String(this.CurrentLocation.ToString())));
			Append(sb, SPLITCHAR, (this.CurrentHours      == null ? string.Empty : ToBase64String(this.CurrentHours.ToString())));
			Append(sb, SPLITCHAR, (this.CurrentIdleHours  == null ? string.Empty : ToBase64String(this.CurrentIdleHours.ToString())));
			Append(sb, SPLITCHAR, (this.CurrentOdometer   == null ? string.Empty : ToBase64String(this.CurrentOdometer.ToString())));

			Append(sb, SPLITCHAR, (this.InspectReportItem == null ? string.Empty : ToBase64String(this.InspectReportItem.ToString())));
			Append(sb, SPLITCHAR, (this.AssetMaintenanceRecord == null ? string.Empty : ToBase64String(this.AssetMaintenanceRecord.ToString())));

			// Opens the Alerts field empty, then each non-null item follows behind SPLITCHAR1;
			// e.g. three alerts with one null write two items and load back as a two-item array,
			// and a null or empty array loads with Alerts left unset.
			Append(sb, SPLITCHAR, "");
			if(this.Alerts != null && this.Alerts.Length > 0)
			{
				foreach(AssetAlertsInfo obj in this.Alerts)
				{
					if(obj == null) { continue; }
					Append(sb, SPLITCHAR1, ToBase64String(obj.ToString()));
				}
			}

			Append(sb, SPLITCHAR, "");
			if(this.PMPlanInfos != null && this.PMPlanInfos.Length > 0)
			{
				foreach(AssetPMPlanInfo obj in this.PMPlanInfos)
				{
					if(obj == null) { continue; }
					Append(sb, SPLITCHAR1, ToBase64String(obj.ToString()));
				}
			}

			Append(sb, SPLITCHAR, "");
			if(this.AssetStatus != null && this.AssetStatus.Length > 0)
			{
				foreach(AssetStatusInfo obj in this.AssetStatus)
				{
					if(obj == null) { continue; }
					Append(sb, SPLITCHAR1, ToBase64String(obj.ToString()));
				}
			}

			// GroupIds goes last, after AttachmentCount, so it lands at index 37 where LoadText
			// looks for it.
			Append(sb, SPLITCHAR, this.AttachmentCount);
			Append(sb, SPLITCHAR, this.GroupIds);
		}
		#endregion
	}
}

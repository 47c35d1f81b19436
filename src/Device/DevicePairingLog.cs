/*
 * Records one pairing of a device with an asset, with customer, installer and reading details, and
 * converts it to and from a single line of text whose fields are split by the ª character.
 * ToString writes the 23 fields in a fixed order and LoadText reads them back by position, so the
 * two lists must change together.
 */
using Zenlanix.Standard;
using System;
using System.Text;

namespace Zenlanix.Fleet.Services.Device
{
	public class DevicePairingLog : TextableDTO
	{
		/// <summary>
		/// No field value may contain this character, or splitting would shift every later field to
		/// the wrong index.
		/// </summary>
		const char SPLIT = 'ª';   //Alt + 0170.

		public long Id { get; set; }
		public string CustomerId { get; set; }
		public string CustomerName { get; set; }
		public DateTime InstallTime_UTC { get; set; }
		public DateTime InstallTime_Local { get; set; }

		public long AssetId { get; set; }
		public string AssetVIN { get; set; }
		public string AssetName { get; set; }

		public long DeviceId { get; set; }
		public string DeviceType { get; set; }
		public string SerialNumber { get; set; }
		public string Source { get; set; }
		public string SourceName { get; set; }
		public string InstallerId { get; set; }
		public string InstallerName { get; set; }
		public string InstallerCompany { get; set; }
		public string MountionLocation { get; set; }
		public double EngineHours { get; set; }
		public double Odometer { get; set; }
		public string OdometerUnit { get; set; }
		public string Notes { get; set; }
		public string SalesOrderNumber { get; set; }
		public int Status { get; set; }

		/// <summary>
		/// The text must split into at least 23 parts, or indexing throws IndexOutOfRangeException.
		/// Both install times go through .Value, so a date that ParseDateTime returns as null also
		/// throws.
		/// </summary>
		public override void LoadText(string txt)
		{
			var arr = txt.Split(SPLIT);
			this.Id = ParseInt64(arr[0]);
			this.CustomerId = arr[1];
			this.CustomerName = arr[2];
			this.InstallTime_UTC = ParseDateTime(arr[3]).Value;
			this.InstallTime_Local = ParseDateTime(arr[4]).Value;
			this.AssetId = ParseInt64(arr[5]);
			this.AssetVIN = arr[6];
			this.AssetName = arr[7];
			this.DeviceId = ParseInt64(arr[8]);
			this.SerialNumber = arr[9];
			this.Source = arr[10];
			this.SourceName = arr[11];
			this.InstallerId = arr[12];
			this.InstallerName = arr[13];
			this.MountionLocation = arr[14];
			this.EngineHours = ParseDouble(arr[15]);
			this.Odometer = ParseDouble(arr[16]);
			this.OdometerUnit = arr[17];
			this.Notes = arr[18];
			// Positions follow the written order, not the order the properties are declared in:
			// DeviceType is field 19 and InstallerCompany is field 20, after Notes at 18.
			this.DeviceType = arr[19];
			this.InstallerCompany = arr[20];
			this.SalesOrderNumber = arr[21];
			Status = ParseInt32(arr[22]);
		}

		public override void ToString(StringBuilder sb)
		{
			Append(sb, Id);
			Append(sb, SPLIT, CustomerId);
			Append(sb, SPLIT, CustomerName);
			Append(sb, SPLIT, InstallTime_UTC);
			Append(sb, SPLIT, InstallTime_Local);
			Append(sb, SPLIT, AssetId);
			Append(sb, SPLIT, AssetVIN);
			Append(sb, SPLIT, AssetName);
			Append(sb, SPLIT, DeviceId);
			Append(sb, SPLIT, SerialNumber);
			Append(sb, SPLIT, Source);
			Append(sb, SPLIT, SourceName);
			Append(sb, SPLIT, InstallerId);
			Append(sb, SPLIT, InstallerName);
			Append(sb, SPLIT, MountionLocation);
			Append(sb, SPLIT, EngineHours);
			Append(sb, SPLIT, Odometer);
			Append(sb, SPLIT, OdometerUnit);
			Append(sb, SPLIT, Notes);
			Append(sb, SPLIT, DeviceType);
			Append(sb, SPLIT, InstallerCompany);
			Append(sb, SPLIT, SalesOrderNumber);
			Append(sb, SPLIT, Status);
		}
	}
}

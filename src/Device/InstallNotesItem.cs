/*
 * Holds one install note for a device and asset and converts it to and from one line of text. The
 * line has nine fields split by ª, stores the times as raw ticks, and joins the image addresses
 * with ´ in the last field.
 */
using Zenlanix.Standard;
using System;
using System.Linq;
using System.Text;

namespace Zenlanix.Fleet.Services.Device
{
	public class InstallNotesItem : TextableDTO
	{
		const char SPLIT_CHAR = 'ª';
		const char SP = '´';

		public long Id { get; set; }
		public long DeviceId { get; set; }
		public long AssetId { get; set; }
		public string AssetName { get; set; }
		public DateTime InstallTime { get; set; }
		public DateTime InstallTimeLocal { get; set; }
		public string InstallerName { get; set; }
		public string Notes { get; set; }
		public string[] ImageAddresses { get; set; }

		public override void LoadText(string s)
		{
			var arr = s.Split(SPLIT_CHAR);
			this.Id = ParseInt64(arr[0]);
			this.DeviceId = ParseInt64(arr[1]);
			this.AssetId = ParseInt64(arr[2]);
			this.AssetName = arr[3];
			// Ticks carry no DateTimeKind, so both times come back as Unspecified whatever kind
			// they had when written.
			this.InstallTime = new DateTime(ParseInt64(arr[4]));
			this.InstallTimeLocal = new DateTime(ParseInt64(arr[5]));
			this.InstallerName = arr[6];
			this.Notes = arr[7];
			// An empty last field, which is what gets written when there are no images, leaves
			// ImageAddresses null rather than an empty array. Example: "x´y" gives ["x", "y"].
			if (!string.IsNullOrWhiteSpace(arr[8]))
				this.ImageAddresses = arr[8].Split(SP);
		}

		public override void ToString(StringBuilder sb)
		{
			sb.Append(this.Id);
			sb.Append(SPLIT_CHAR);
			Append(sb, this.DeviceId);
			sb.Append(SPLIT_CHAR);
			Append(sb, this.AssetId);
			sb.Append(SPLIT_CHAR);
			// A null AssetName is written as nothing, so it reads back as an empty string rather
			// than null.
			sb.Append(this.AssetName == null ? string.Empty : this.AssetName);
			sb.Append(SPLIT_CHAR);
			Append(sb, this.InstallTime.Ticks);
			sb.Append(SPLIT_CHAR);
			Append(sb, this.InstallTimeLocal.Ticks);
			sb.Append(SPLIT_CHAR);
			sb.Append(this.InstallerName);
			sb.Append(SPLIT_CHAR);
			sb.Append(this.Notes);
			sb.Append(SPLIT_CHAR);
			if (this.ImageAddresses != null && this.ImageAddresses.Length > 0)
			{
				sb.Append(string.Join(SP.ToString(), this.ImageAddresses));
			}
		}
	}
}

/*
 * Converts one asset dispatch record to and from a single line of text whose fields are joined by
 * one separator character. ToString writes the 26 fields in a fixed order, and LoadText splits on
 * the same character and reads each field back by its position. Numbers and dates go through the
 * base class's parse and append helpers, and the two flags are written as 1 or 0.
 */
using Zenlanix.Standard;
using System;
using System.Text;

namespace Zenlanix.Fleet.Services.JobSite
{
	public class JobSiteAssetDispatchInfo : TextableDTO
	{
		/// <summary>
		/// Separator between fields; a text field that contains this character would shift every
		/// later field when read back.
		/// </summary>
		private const char SPLITCHAR = '\u00AB';

		public long DispatchId { get; set; }
		public long JobSiteRequirmentId { get; set; }
		public long AssetId { get; set; }
		public string AssetName { get; set; }
		public string AssetTypeName { get; set; }
		public string AssetMakeName { get; set; }
		public string AssetModelName { get; set; }
		public DateTime? MoveDate { get; set; }
		public DateTime? BeginDate { get; set; }
		public DateTime? EndDate { get; set; }
		public bool Completed { get; set; }
		public string CompletedBy { get; set; }
		public DateTime? CompletedTime { get; set; }
		public string AddedByName { get; set; }
		public DateTime? AddedOn { get; set; }
		public string LastUpdatedByName { get; set; }
		public DateTime? LastUpdatedOn { get; set; }
		public string Notes { get; set; }

		public string RequiredJobSiteName { get; set; }
		public string CurrentJobSiteName { get; set; }

		public string PointOfContact { get; set; }
		public string AssignedToAssetName { get; set; }

		public bool Deleted { get; set; }
		public string DeletedByName { get; set; }
		public DateTime? DeletedOn { get; set; }
		public string DeletedNotes { get; set; }

		/// <summary>
		/// Expects the full layout ToString produces: fewer than 26 parts throws
		/// IndexOutOfRangeException at the first missing index, while extra parts are ignored.
		/// </summary>
		public override void LoadText(string txt)
		{
			// Position in this array is the only link to a property, so adding or moving a field
			// means changing both methods in the same order.
			string[] p = txt.Split(SPLITCHAR);
			DispatchId = ParseInt64(p[0]);
			JobSiteRequirmentId = ParseInt64(p[1]);
			AssetId = ParseInt64(p[2]);
			AssetName = p[3];
			AssetTypeName = p[4];
			AssetMakeName = p[5];
			AssetModelName = p[6];
			MoveDate = ParseDateTime(p[7]);
			BeginDate = ParseDateTime(p[8]);
			EndDate = ParseDateTime(p[9]);
			Completed = IsTrue(p[10]);
			CompletedBy = p[11];
			CompletedTime = ParseDateTime(p[12]);
			AddedByName = p[13];
			AddedOn = ParseDateTime(p[14]);
			LastUpdatedByName = p[15];
			LastUpdatedOn = ParseDateTime(p[16]);
			Notes = p[17];

			RequiredJobSiteName = p[18];
			CurrentJobSiteName = p[19];

			PointOfContact = p[20];
			AssignedToAssetName = p[21];

			Deleted = IsTrue(p[22]);
			DeletedByName = p[23];
			DeletedOn = ParseDateTime(p[24]);
			DeletedNotes = p[25];
		}

		public override void ToString(StringBuilder sb)
		{
			// The first field has no separator before it, so n fields produce n-1 separators and
			// split back into n parts.
			Append(sb, DispatchId);
			Append(sb, SPLITCHAR, JobSiteRequirmentId);
			Append(sb, SPLITCHAR, AssetId);
			Append(sb, SPLITCHAR, AssetName);
			Append(sb, SPLITCHAR, AssetTypeName);
			Append(sb, SPLITCHAR, AssetMakeName);
			Append(sb, SPLITCHAR, AssetModelName);
			Append(sb, SPLITCHAR, MoveDate);
			Append(sb, SPLITCHAR, BeginDate);
			Append(sb, SPLITCHAR, EndDate);
			// Written as 1 or 0 and read back through IsTrue in LoadText.
			Append(sb, SPLITCHAR, Completed ? "1" : "0");
			Append(sb, SPLITCHAR, CompletedBy);
			Append(sb, SPLITCHAR, CompletedTime);
			Append(sb, SPLITCHAR, AddedByName);
			Append(sb, SPLITCHAR, AddedOn);
			Append(sb, SPLITCHAR, LastUpdatedByName);
			Append(sb, SPLITCHAR, LastUpdatedOn);
			Append(sb, SPLITCHAR, Notes);

			Append(sb, SPLITCHAR, RequiredJobSiteName);
			Append(sb, SPLITCHAR, CurrentJobSiteName);

			Append(sb, SPLITCHAR, PointOfContact);
			Append(sb, SPLITCHAR, AssignedToAssetName);

			Append(sb, SPLITCHAR, Deleted ? "1" : "0");
			Append(sb, SPLITCHAR, DeletedByName);
			Append(sb, SPLITCHAR, DeletedOn);
			Append(sb, SPLITCHAR, DeletedNotes);
		}
	}
}

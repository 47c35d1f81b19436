using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Zenlanix.Fleet.Services.MapView
{
	/// <summary>
	/// Represents the information of a JobSite
	/// </summary>
	public class MapViewJobSiteInfo : Zenlanix.Standard.TextableDTO
	{
		private const char SPLITCHAR = 'ª';

		#region Public properties

		/// <summary>
		/// ID
		/// </summary>
		public long ID { get; set; }

		/// <summary>
		/// Name
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// Latitude
		/// </summary>
		public double Latitude { get; set; }

		/// <summary>
		/// Longitude
		/// </summary>
		public double Longitude { get; set; }

		/// <summary>
		/// Radius
		/// </summary>
		public double Radius { get; set; }

		/// <summary>
		/// The unit of measure of the radius
		/// </summary>
		public string RadiusUOM { get; set; }

		/// <summary>
		/// Notes
		/// </summary>
		public string Notes { get; set; }

		/// <summary>
		/// Polygon
		/// </summary>
		public Zenlanix.Standard.Position[] Polygon { get; set; }

		/// <summary>
		/// The ID of the machine this job site is base on
		/// </summary>
		public long BaseonMachineID { get; set; }

		/// <summary>
		/// The color of this job site
		/// </summary>
		public string Color { get; set; }

		/// <summary>
		/// Fleet machine ids
		/// </summary>
		public long[] Assets { get; set; }

		/// <summary>
		/// Start date
		/// </summary>
		public DateTime? StartDate { get; set; }

		/// <summary>
		/// End date
		/// </summary>
		public DateTime? EndDate { get; set; }
		/// <summary>
		///Projected End Date
		/// </summary>
		public DateTime?  ProjectedEndDate { get; set; }

		/// <summary>
		/// Job code
		/// </summary>
		public string Code { get; set; }

		/// <summary>
		/// Region ID
		/// </summary>
		public int ReginId { get; set; }

		/// <summary>
		/// Region
		/// </summary>
		public string Region { get; set; }

		/// <summary>
		/// Job number
		/// </summary>
		public string Number { get; set; }

		/// <summary>
		/// Foreman
		/// </summary>
		public string Foreman { get; set; }

		/// <summary>
		/// jobsite's manager
		/// </summary>
		public string Manager { get; set; }

		/// <summary>
		/// phone
		/// </summary>
		public string Phone { get; set; }

		/// <summary>
		/// email
		/// </summary>
		public string Email { get; set; }

		/// <summary>
		/// jobsite's group
		/// </summary>
		public string Group { get; set; }

		/// <summary>
		/// Address1
		/// </summary>
		public string Address1 { get; set; }

		/// <summary>
		/// Address2
		/// </summary>
		public string Address2 { get; set; }

		/// <summary>
		/// City
		/// </summary>
		public string City { get; set; }

		/// <summary>
		/// State
		/// </summary>
		public string State { get; set; }

		/// <summary>
		/// Zip
		/// </summary>
		public string Zip { get; set; }

		/// <summary>
		/// County
		/// </summary>
		public string County { get; set; }

		/// <summary>
		/// JobSiteTypes
		/// </summary>
		public string JobSiteTypes { get; set; }
		#endregion

		/// <summary>
		/// uses the given string to load this instance
		/// </summary>
		/// <param name="txt"></param>
		public override void LoadText(string txt)
		{
			// The text is split on every SPLITCHAR, so a Name, Notes or address containing that
			// character shifts every later field. Fields are read by fixed position 0 to 29 and
			// must match the order ToString writes them in.
			string[] propertyValues = txt.Split(new char[] { SPLITCHAR });

			this.ID = Convert.ToInt64(propertyValues[0]);
			this.Name = propertyValues[1];
			this.Latitude = ParseDouble(propertyValues[2]);
			this.Longitude = ParseDouble(propertyValues[3]);
			this.Radius = ParseDouble(propertyValues[4]);
			this.RadiusUOM = propertyValues[5];
			this.Notes = propertyValues[6];
			this.BaseonMachineID = Convert.ToInt64(propertyValues[7]);
			this.Color = propertyValues[8];
			if(!String.IsNullOrWhiteSpace(propertyValues[9]))
				this.Polygon = Zenlanix.Standard.Position.ExtractPositions(propertyValues[9]);
			else
				this.Polygon = new Zenlanix.Standard.Position[0];

			if(!string.IsNullOrWhiteSpace(propertyValues[10]))
			{
				// Asset IDs are joined with commas inside one field. An empty field yields an
				// empty array rather than null.
				string[] idstring = propertyValues[10].Split(new char[] { ',' });
				List<long> ids = new List<long>(idstring.Length);
				foreach(string idstr in idstring)
				{
					ids.Add(Convert.ToInt64(idstr));
				}
				this.Assets = ids.ToArray();
			}
			else
				this.Assets = new long[0];

			// A value of "0" means no date, matching the 0 written by ToString for a null value.
			// Anything else is read as DateTime ticks, so a null StartDate stays null.
			if(propertyValues[11] != "0")
			{
				this.StartDate = new DateTime(long.Parse(propertyValues[11]));
			}
			if(propertyValues[12] != "0")
			{
				this.EndDate = new DateTime(long.Parse(propertyValues[12]));
			}

			this.Code = propertyValues[13];
			this.Region = propertyValues[14];
			this.Number = propertyValues[15];
			this.Foreman = propertyValues[16];
			this.Manager = propertyValues[17];
			this.Phone = propertyValues[18];
			this.Email = propertyValues[19];
			this.Group = propertyValues[20];
			this.Address1 = propertyValues[21];
			this.Address2 = propertyValues[22];
			this.City = propertyValues[23];
			this.State = propertyValues[24];
			this.Zip = propertyValues[25];
			this.County = propertyValues[26];
			this.JobSiteTypes = propertyValues[27];
			// ReginId sits at position 28, after JobSiteTypes, although the property is declared
			// much earlier. ToString writes it in the same position.
			this.ReginId = Convert.ToInt32(propertyValues[28]);
			// ProjectedEndDate is the last field, at position 29. New fields appended by ToString
			// must be read after it, or older strings with fewer fields fail with an index error.
			if(propertyValues[29] != "0")
			{
				this.ProjectedEndDate = new DateTime(long.Parse(propertyValues[29]));
			}
			
		}

		/// <summary>
		/// appends the values of this instance to the supplied string builder
		/// </summary>
		/// <param name="sb"></param>
		public override void ToString(System.Text.StringBuilder sb)
		{
			sb.Append(this.ID);
			sb.Append(SPLITCHAR);

			sb.Append(this.Name);
			sb.Append(SPLITCHAR);

			// Doubles are appended with the invariant culture's number format and read back by
			// ParseDouble, which uses it too, so both sides agree on the decimal separator.
			sb.Append(this.Latitude.ToString(CultureInfo.InvariantCulture));
			sb.Append(SPLITCHAR);

			sb.Append(this.Longitude.ToString(CultureInfo.InvariantCulture));
			sb.Append(SPLITCHAR);

			sb.Append(this.Radius.ToString(CultureInfo.InvariantCulture));
			sb.Append(SPLITCHAR);

			sb.Append(this.RadiusUOM);
			sb.Append(SPLITCHAR);

			sb.Append(this.Notes);
			sb.Append(SPLITCHAR);

			sb.Append(this.BaseonMachineID);
			sb.Append(SPLITCHAR);

			sb.Append(this.Color);
			sb.Append(SPLITCHAR);

			if(this.Polygon != null && Polygon.Length > 0)
				sb.Append(Zenlanix.Standard.Position.ToString(this.Polygon));

			// The separator is always written, even when Polygon or Assets are empty, so that the
			// field count stays fixed.
			sb.Append(SPLITCHAR);

			if(Assets != null && Assets.Length > 0)
				sb.Append(String.Join(",", Assets));
			sb.Append(SPLITCHAR);

			if(!this.StartDate.HasValue)
				sb.Append(0);
			else
				sb.Append(this.StartDate.Value.Ticks);
			sb.Append(SPLITCHAR);

			if(!this.EndDate.HasValue)
				sb.Append(0);
			else
				sb.Append(this.EndDate.Value.Ticks);
			sb.Append(SPLITCHAR);

			sb.Append(this.Code);
			sb.Append(SPLITCHAR);
			sb.Append(this.Region);
			sb.Append(SPLITCHAR);
			sb.Append(this.Number);
			sb.Append(SPLITCHAR);
			sb.Append(this.Foreman);
			sb.Append(SPLITCHAR);
			sb.Append(this.Manager);
			sb.Append(SPLITCHAR);
			sb.Append(this.Phone);
			sb.Append(SPLITCHAR);
			sb.Append(this.Email);
			sb.Append(SPLITCHAR);
			sb.Append(this.Group);
			sb.Append(SPLITCHAR);
			sb.Append(this.Address1);
			sb.Append(SPLITCHAR);
			sb.Append(this.Address2);
			sb.Append(SPLITCHAR);
			sb.Append(this.City);
			sb.Append(SPLITCHAR);
			sb.Append(this.State);
			sb.Append(SPLITCHAR);
			sb.Append(this.Zip);
			sb.Append(SPLITCHAR);
			sb.Append(this.County);
			sb.Append(SPLITCHAR);
			sb.Append(this.JobSiteTypes);
			sb.Append(SPLITCHAR);
			sb.Append(this.ReginId);
			sb.Append(SPLITCHAR);

			if(!this.ProjectedEndDate.HasValue)
				sb.Append(0);
			else
				sb.Append(this.ProjectedEndDate.Value.Ticks);
		}

	}
}

namespace Zenlanix.Fleet.Services.Asset
{
    using System;
    using System.Globalization;
    using System.Text;

    /// <summary>
    /// class: TripLocation
    /// </summary>
    public class TripLocation
    {
        private const char SPLITCHAR = 'ª';

        /// <summary>
        /// Gets or sets log id
        /// </summary>
        public long LogId { get; set; }

        /// <summary>
        /// Gets or sets AsofTime
        /// </summary>
        public DateTime AsofTime { get; set; }

        /// <summary>
        /// Gets or sets LocalAsofTime
        /// </summary>
        public DateTime LocalAsofTime { get; set; }

        /// <summary>
        /// Gets or sets latitude
        /// </summary>
        public double Latitude { get; set; }

        /// <summary>
        /// Gets or sets longitude
        /// </summary>
        public double Longitude { get; set; }

        /// <summary>
        /// Gets or sets odometer
        /// </summary>
        public double? Odometer { get; set; }

        /// <summary>
        /// Gets or sets odometer unit
        /// </summary>
        public string OdometerUnit { get; set; }

        /// <summary>
        /// Gets or sets city
        /// </summary>
        public string City { get; set; }

        /// <summary>
        /// Gets or sets street
        /// </summary>
        public string Street { get; set; }

        /// <summary>
        /// Gets or sets state
        /// </summary>
        public string State { get; set; }

        /// <summary>
        /// Flatten to string
        /// </summary>
        /// <returns>flattened text</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Ten columns in a fixed order; FromString reads them by position, so the order must
            // stay in step in both methods.
            sb.Append(this.LogId);
            sb.Append(SPLITCHAR);
            // Ticks keep the full time but drop DateTimeKind, so the reader always gets an
            // Unspecified kind.
            sb.Append(this.AsofTime.Ticks);
            sb.Append(SPLITCHAR);
            sb.Append(this.LocalAsofTime.Ticks);
            sb.Append(SPLITCHAR);
            // Numbers use the invariant culture, and FromString reads them back with it.
            sb.Append(this.Latitude.ToString(CultureInfo.InvariantCulture));
            sb.Append(SPLITCHAR);
            sb.Append(this.Longitude.ToString(CultureInfo.InvariantCulture));
            sb.Append(SPLITCHAR);
            // A null odometer is written as an empty column so that it comes back as null.
            sb.Append(this.Odometer.HasValue ? this.Odometer.Value.ToString(CultureInfo.InvariantCulture) : string.Empty);
            sb.Append(SPLITCHAR);
            // Null strings become empty columns and come back as empty strings, not null.
            sb.Append(this.OdometerUnit == null ? string.Empty : this.OdometerUnit);
            sb.Append(SPLITCHAR);
            sb.Append(this.City == null ? string.Empty : this.City);
            sb.Append(SPLITCHAR);
            sb.Append(this.Street == null ? string.Empty : this.Street);
            sb.Append(SPLITCHAR);
            sb.Append(this.State == null ? string.Empty : this.State);
            return sb.ToString();
        }

        /// <summary>
        /// Load from flattened string
        /// </summary>
        /// <param name="s">flattened text</param>
        public void FromString(string s)
        {
            // Fewer than ten columns throws IndexOutOfRangeException, and a bad number throws
            // FormatException.
            string[] cols = s.Split(SPLITCHAR);
            this.LogId = Convert.ToInt64(cols[0]);
            this.AsofTime = new DateTime(Convert.ToInt64(cols[1]));
            this.LocalAsofTime = new DateTime(Convert.ToInt64(cols[2]));
            this.Latitude = Convert.ToDouble(cols[3], CultureInfo.InvariantCulture);
            this.Longitude = Convert.ToDouble(cols[4], CultureInfo.InvariantCulture);
            // A blank column leaves Odometer as it was, which is null on a new instance.
            if (!string.IsNullOrWhiteSpace(cols[5]))
            {
                this.Odometer = Convert.ToDouble(cols[5], CultureInfo.InvariantCulture);
            }

            this.OdometerUnit = cols[6];
            this.City = cols[7];
            this.Street = cols[8];
            this.State = cols[9];
        }
    }
}

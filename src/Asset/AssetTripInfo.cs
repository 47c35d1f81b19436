/*
 * Pairs the start and end points of a trip, packed as two TripLocation strings joined by '«', and
 * derives distance, unit and duration from them. ToString and LoadText form the text round trip.
 * The derived properties are computed on each read and return null or empty unless both ends are
 * set.
 */
namespace Zenlanix.Fleet.Services.Asset
{
    using System;
	using System.Text;
    using Zenlanix.Standard;

    /// <summary>
    /// Asset Trip location
    /// </summary>
    public class AssetTripInfo : TextableDTO
    {
        /// <summary>
        /// This separator differs from the 'ª' used inside TripLocation, so splitting on it keeps
        /// each location's fields together.
        /// </summary>
        private const char SPLITCHAR = '«';

        /// <summary>
        /// Gets or sets trip on location
        /// </summary>
        public TripLocation TripOn { get; set; }

        /// <summary>
        /// Gets or sets trip off location
        /// </summary>
        public TripLocation TripOff { get; set; }


        /// <summary>
        /// Gets trip distance
        /// </summary>
        public double? TripDistance
        {
            get
            {
                if (this.TripOn != null && this.TripOff != null)
                {
                    if (this.TripOn.Odometer != null && this.TripOff.Odometer != null)
                    {
                        // Rounded to two decimals, so 1250.789 - 1200.456 = 50.333 gives 50.33.
                        // The result is negative if the end reading is lower, since nothing clamps
                        // it.
                        double res = this.TripOff.Odometer.Value - this.TripOn.Odometer.Value;
                        return Math.Round(res, 2);
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Gets trip distance unit
        /// </summary>
        public string TripDistanceUnit
        {
            get
            {
                string unit = string.Empty;
                if (this.TripOn != null && this.TripOff != null)
                {
                    // Only the start point's unit is used, and the end point's unit is not
                    // compared with it.
                    unit = this.TripOn.OdometerUnit;
                }

                return unit;
            }
        }

        /// <summary>
        /// Gets trip time
        /// </summary>
        public TimeSpan? TripTime
        {
            get
            {
                if (this.TripOn != null && this.TripOff != null)
                {
                    // Uses AsofTime, not LocalAsofTime.
                    return this.TripOff.AsofTime - this.TripOn.AsofTime;
                }
                else
                {
                    return null;
                }
            }
        }


        /// <summary>
        /// load text
        /// </summary>
        public override void LoadText(string txt)
        {
            // Blank input returns without touching TripOn or TripOff, so their previous values
            // survive.
            if (string.IsNullOrWhiteSpace(txt))
            {
                return;
            }

            string[] cols = txt.Split(SPLITCHAR);
            if (cols.Length == 0)
            {
                return;
            }

            // An empty first column, which ToString writes when TripOn is null, leaves TripOn as
            // it was.
            if (!string.IsNullOrWhiteSpace(cols[0]))
            {
                this.TripOn = new TripLocation();
                this.TripOn.FromString(cols[0]);
            }

            if (cols.Length > 1)
            {
                if (!string.IsNullOrWhiteSpace(cols[1]))
                {
                    this.TripOff = new TripLocation();
                    this.TripOff.FromString(cols[1]);
                }
            }
        }

        /// <inheritdoc>
        /// </inheritdoc>
        public override void ToString(StringBuilder sb)
        {
            if (this.TripOn != null)
            {
                sb.Append(this.TripOn.ToString());
            }

            // The separator is written even when a side is missing, so a trip with only TripOff
            // becomes "«..." and still loads into the right property.
            sb.Append(SPLITCHAR);

            if (this.TripOff != null)
            {
                sb.Append(this.TripOff.ToString());
            }
        }
    }
}

/*
 * Carries one harsh-driving event for an asset: the asset's identity and make, model and type, the
 * event time and type, a street address, and speed, duration and magnitude each with a units
 * string, plus an exclusion flag. OnXmlDeserialize and OnXmlSerialize turn it to and from child
 * elements of the same names, writing every value as text. Numbers are parsed back with Convert,
 * times travel as tick counts and the flag as "1" or "0". DisplayName picks the label to show.
 */
using System;
using Zenlanix.Standard;
using System.Xml.Linq;
using System.Globalization;
using Zenlanix.Fleet.Services.Asset;

namespace Zenlanix.Fleet.Services.OTRConfig
{
    public class HarshDrivingInfo : DTO
    {
        public long LogID { get; set; }
        public long AssetID { get; set; }
        public string Name { get; set; }
        public string Name2 { get; set; }
        public string VIN { get; set; }
        public int MakeID { get; set; }
        public int TypeID { get; set; }
        public int ModelID { get; set; }
        public string MakeName { get; set; }
        public string ModelName { get; set; }
        public string TypeName { get; set; }

        public DateTime AsofTime { get; set; }
        public DateTime AsofTimeLocal { get; set; }
        public string EventType { get; set; }

        public string Street { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string PostalCode { get; set; }
        public string Country { get; set; }

        public double StartingSpeed { get; set; }
        public string SpeedUnits { get; set; }
        public double Duration { get; set; }
        public string DurationUnits { get; set; }
        public double Magnitude { get; set; }
        public string MagnitudeUnits { get; set; }
        public bool Excluded { get; set; }

        /// <summary>
        /// HarshDringEvent and SpeedingBehavior are not read or written by the XML methods below,
        /// so they do not survive a trip through XML.
        /// </summary>
        public HarshDrivingEvents HarshDringEvent { get; set; }

        public SpeedingBehaviors SpeedingBehavior { get; set; }


        /// <summary>
        /// Returns the first of Name2, Name and VIN that is not null, empty or whitespace; VIN is
        /// returned as it is, even when blank. For example, Name2 "  " and Name "Truck 7" give
        /// "Truck 7".
        /// </summary>
        public string DisplayName
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(this.Name2))
                    return this.Name2;
                if (!string.IsNullOrWhiteSpace(this.Name))
                    return this.Name;
                return this.VIN;
            }
        }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            // IDs come back as strings and are parsed with Convert.ToInt64 or Convert.ToInt32,
            // with "-1" passed as the default. Text that is not a whole number in range makes
            // Convert throw FormatException or OverflowException.
            this.LogID = Convert.ToInt64(DTO.ReadSubnode(node, "LogID", "-1"));
            this.AssetID = Convert.ToInt64(DTO.ReadSubnode(node, "AssetID", "-1"));
            this.Name = DTO.ReadSubnode(node, "Name", string.Empty);
            this.Name2 = DTO.ReadSubnode(node, "Name2", string.Empty);
            this.VIN = DTO.ReadSubnode(node, "VIN", string.Empty);
            this.MakeID = Convert.ToInt32(DTO.ReadSubnode(node, "MakeID", "-1"));
            this.TypeID = Convert.ToInt32(DTO.ReadSubnode(node, "TypeID", "-1"));
            this.ModelID = Convert.ToInt32(DTO.ReadSubnode(node, "ModelID", "-1"));
            this.MakeName = DTO.ReadSubnode(node, "MakeName", string.Empty);
            this.ModelName = DTO.ReadSubnode(node, "ModelName", string.Empty);
            this.TypeName = DTO.ReadSubnode(node, "TypeName", string.Empty);
            // Times are stored as DateTime tick counts, so the round trip keeps the instant to the
            // tick but not DateTime.Kind: new DateTime(ticks) always gives Unspecified. The
            // default "0" yields DateTime.MinValue.
            this.AsofTime = new DateTime(Convert.ToInt64(DTO.ReadSubnode(node, "AsofTime", "0")));
            this.AsofTimeLocal = new DateTime(Convert.ToInt64(DTO.ReadSubnode(node, "AsofTimeLocal", "0")));
            this.EventType = DTO.ReadSubnode(node, "EventType", string.Empty);
            this.Street = DTO.ReadSubnode(node, "Street", string.Empty);
            this.City = DTO.ReadSubnode(node, "City", string.Empty);
            this.State = DTO.ReadSubnode(node, "State", string.Empty);
            this.PostalCode = DTO.ReadSubnode(node, "PostalCode", string.Empty);
            this.Country = DTO.ReadSubnode(node, "Country", string.Empty);
            this.StartingSpeed = DTO.ReadSubnode(node, "StartingSpeed", 0.0);
            this.SpeedUnits = DTO.ReadSubnode(node, "SpeedUnits", string.Empty);
            this.Duration = DTO.ReadSubnode(node, "Duration", 0.0);
            this.DurationUnits = DTO.ReadSubnode(node, "DurationUnits", string.Empty);
            this.Magnitude = DTO.ReadSubnode(node, "Magnitude", 0.0);
            this.MagnitudeUnits = DTO.ReadSubnode(node, "MagnitudeUnits", string.Empty);
            // Only the integer 1 reads as excluded; 0, 2 or any other number gives false. The
            // writer below produces only "1" or "0".
            this.Excluded = DTO.ReadSubnode(node, "Excluded", 0) == 1;
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            DTO.WriteString(node, "LogID", this.LogID.ToString());
            DTO.WriteString(node, "AssetID", this.AssetID.ToString());
            DTO.WriteString(node, "Name", this.Name);
            DTO.WriteString(node, "Name2", this.Name2);
            DTO.WriteString(node, "VIN", this.VIN);
            DTO.WriteString(node, "MakeID", this.MakeID.ToString());
            DTO.WriteString(node, "TypeID", this.TypeID.ToString());
            DTO.WriteString(node, "ModelID", this.ModelID.ToString());
            DTO.WriteString(node, "MakeName", this.MakeName);
            DTO.WriteString(node, "ModelName", this.ModelName);
            DTO.WriteString(node, "TypeName", this.TypeName);
            // Ticks are written as the integer count, so 2000-01-01 00:00 becomes
            // 630822816000000000, the value the reader passes to new DateTime.
            DTO.WriteString(node, "AsofTime", this.AsofTime.Ticks.ToString());
            DTO.WriteString(node, "AsofTimeLocal", this.AsofTimeLocal.Ticks.ToString());
            DTO.WriteString(node, "EventType", this.EventType);
            DTO.WriteString(node, "Street", this.Street);
            DTO.WriteString(node, "City", this.City);
            DTO.WriteString(node, "State", this.State);
            DTO.WriteString(node, "PostalCode", this.PostalCode);
            DTO.WriteString(node, "Country", this.Country);
            // ToString uses the invariant culture, so the decimal separator is always a point, as
            // the reader expects.
            DTO.WriteString(node, "StartingSpeed", this.StartingSpeed.ToString(CultureInfo.InvariantCulture));
            DTO.WriteString(node, "SpeedUnits", this.SpeedUnits);
            DTO.WriteString(node, "Duration", this.Duration.ToString(CultureInfo.InvariantCulture));
            DTO.WriteString(node, "DurationUnits", this.DurationUnits);
            DTO.WriteString(node, "Magnitude", this.Magnitude.ToString(CultureInfo.InvariantCulture));
            DTO.WriteString(node, "MagnitudeUnits", this.MagnitudeUnits);
            DTO.WriteString(node, "Excluded", this.Excluded ? "1" : "0");
        }


    }
}

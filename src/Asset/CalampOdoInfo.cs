namespace Zenlanix.Fleet.Services.Asset
{
    using System;
    using System.Xml.Linq;
    using Zenlanix.Standard;

    /// <summary>
    /// class: CalampOdoInfo
    /// </summary>
    public class CalampOdoInfo : DTO
    {
        /// <summary>
        /// Gets or sets asset id
        /// </summary>
        public long AssetId { get; set; }

        /// <summary>
        /// Gets or sets DeviceAirId
        /// </summary>
        public string DeviceAirId { get; set; }

        /// <summary>
        /// Gets or sets AsofTime
        /// </summary>
        public DateTime AsofTime { get; set; }

        /// <summary>
        /// Gets or sets AsofTimeLocal
        /// </summary>
        public DateTime AsofTimeLocal { get; set; }

        /// <summary>
        /// Gets or sets UOM
        /// </summary>
        public string UOM { get; set; }

        /// <summary>
        /// Gets or sets Gps
        /// </summary>
        public double Gps { get; set; }

        /// <summary>
        /// Gets or sets Gps_Calc
        /// </summary>
        public double Gps_Calc { get; set; }

        /// <summary>
        /// Gets or sets VBUS
        /// </summary>
        public double VBUS { get; set; }

        /// <summary>
        /// Gets or sets VBUS_Calc
        /// </summary>
        public double VBUS_Calc { get; set; }

        /// <summary>
        /// Read xml node
        /// </summary>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            // Missing elements fall back to the given defaults, so a partial node still loads.
            this.AssetId = Convert.ToInt64(ReadSubnode(node, "AssetId", 0));

            this.DeviceAirId = ReadSubnode(node, "DeviceAirId", string.Empty);
            // Times are stored as tick counts; a missing value becomes tick 0, the earliest
            // DateTime.
            this.AsofTime = new DateTime(Convert.ToInt64(ReadSubnode(node, "AsofTime", "0")));
            this.AsofTimeLocal = new DateTime(Convert.ToInt64(ReadSubnode(node, "AsofTimeLocal", "0")));
            this.UOM = ReadSubnode(node, "UOM", string.Empty);
            this.Gps = ReadSubnode(node, "Gps", 0.0);
            this.Gps_Calc = ReadSubnode(node, "Gps_Calc", 0.0);
            this.VBUS = ReadSubnode(node, "VBUS", 0.0);
            this.VBUS_Calc = ReadSubnode(node, "VBUS_Calc", 0.0);
        }

        /// <summary>
        /// write xml node
        /// </summary>
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            WriteString(node, "AssetId", this.AssetId.ToString());
            // Null strings are passed straight to WriteString; the reader falls back to empty when
            // the element is missing.
            WriteString(node, "DeviceAirId", this.DeviceAirId);
            // Ticks keep the full time without time-zone information; the reader rebuilds it from
            // the same count.
            WriteString(node, "AsofTime", this.AsofTime.Ticks.ToString());
            WriteString(node, "AsofTimeLocal", this.AsofTimeLocal.Ticks.ToString());
            WriteString(node, "UOM", this.UOM);
            WriteFloat(node, "Gps", this.Gps);
            WriteFloat(node, "Gps_Calc", this.Gps_Calc);
            WriteFloat(node, "VBUS", this.VBUS);
            WriteFloat(node, "VBUS_Calc", this.VBUS_Calc);
        }
    }
}

/*
 * Holds one timestamped reading for an asset and device, with a raw value, a calculated value and
 * a unit, and serializes it as XML child elements. OEMDD2HourInfoSortCompare orders such records
 * by AsofTime, ascending by default.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.Asset
{
    public class OEMDD2HourInfo : DTO
    {
        //我需要的信息 Asset ID; Device sn; local time; raw unit; calculated unit

        public long AssetId { get; set; }

        public string SN { get; set; }

        public DateTime AsofTime { get; set; }

        public DateTime AsofTimeLocal { get; set; }

        public string UOM { get; set; }

        public double Raw { get; set; }

        public double Calculated { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            // The integer default 0 is widened by Convert.ToInt64, so a missing AssetId reads as
            // 0.
            AssetId = Convert.ToInt64(DTO.ReadSubnode(node, "AssetId", 0));

            SN = DTO.ReadSubnode(node, "SN", string.Empty);

            // Times are stored as tick counts and rebuilt with new DateTime(long), so DateTimeKind
            // comes back as Unspecified. A missing element reads as "0", which gives
            // DateTime.MinValue.
            AsofTime = new DateTime(Convert.ToInt64(DTO.ReadSubnode(node, "AsofTime", "0")));

            AsofTimeLocal = new DateTime(Convert.ToInt64(DTO.ReadSubnode(node, "AsofTimeLocal", "0")));

            UOM = DTO.ReadSubnode(node, "UOM", string.Empty);

            Raw = DTO.ReadSubnode(node, "Raw", 0.0);

            Calculated = DTO.ReadSubnode(node, "Calculated", 0.0);
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            DTO.WriteString(node, "AssetId", AssetId.ToString());

            DTO.WriteString(node, "SN", SN);

            DTO.WriteString(node, "AsofTime", AsofTime.Ticks.ToString());

            DTO.WriteString(node, "AsofTimeLocal", AsofTimeLocal.Ticks.ToString());

            DTO.WriteString(node, "UOM", UOM);

            DTO.WriteFloat(node, "Raw", Raw);

            DTO.WriteFloat(node, "Calculated", Calculated);
        }
    }

    public class OEMDD2HourInfoSortCompare : IComparer<OEMDD2HourInfo>
    {
        public bool IsAscendingOrder { get; set; } = true;

        /// <summary>
        /// Compares AsofTime only, so two records with equal times compare as 0; both arguments
        /// must be non-null. With IsAscendingOrder set to false, a result of -1 (x earlier) becomes
        /// 1, which puts later times first.
        /// </summary>
        public int Compare(OEMDD2HourInfo x, OEMDD2HourInfo y)
        {
            var rtn = x.AsofTime.CompareTo(y.AsofTime);

            if (!this.IsAscendingOrder)
                return rtn * -1;

            return rtn;
        }
    }
}

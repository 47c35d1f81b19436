/*
 * Holds one timestamped VBUS reading and its calculated counterpart for an asset and device,
 * serialized as XML child elements. PedigreeHourInfoSortCompare orders such records by AsofTime,
 * ascending unless IsAscendingOrder is false.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.Asset
{
    public class PedigreeHourInfo : DTO
    {
        //我需要的信息 Asset ID; Device sn; local time; raw unit; calculated unit

        public long AssetId { get; set; }

        public string DeviceSN { get; set; }

        public DateTime AsofTime { get; set; }

        public DateTime AsofTimeLocal { get; set; }

        public string UOM { get; set; }

        public double VBUS { get; set; }

        public double VBUS_Calc { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            // The integer default 0 is converted to long, so a missing AssetId reads as 0.
            AssetId = Convert.ToInt64(DTO.ReadSubnode(node, "AssetId", 0));

            DeviceSN = DTO.ReadSubnode(node, "DeviceSN", string.Empty);

            // Times round-trip as tick counts through new DateTime(long), which loses
            // DateTimeKind; a missing element yields DateTime.MinValue.
            AsofTime = new DateTime(Convert.ToInt64(DTO.ReadSubnode(node, "AsofTime", "0")));

            AsofTimeLocal = new DateTime(Convert.ToInt64(DTO.ReadSubnode(node, "AsofTimeLocal", "0")));

            UOM = DTO.ReadSubnode(node, "UOM", string.Empty);

            VBUS = DTO.ReadSubnode(node, "VBUS", 0.0);

            VBUS_Calc = DTO.ReadSubnode(node, "VBUS_Calc", 0.0);
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            DTO.WriteString(node, "AssetId", AssetId.ToString());

            DTO.WriteString(node, "DeviceSN", DeviceSN);

            DTO.WriteString(node, "AsofTime", AsofTime.Ticks.ToString());

            DTO.WriteString(node, "AsofTimeLocal", AsofTimeLocal.Ticks.ToString());

            DTO.WriteString(node, "UOM", UOM);

            // VBUS and VBUS_Calc are written with WriteFloat and read back as doubles, defaulting
            // to 0.0 when absent.
            DTO.WriteFloat(node, "VBUS", VBUS);

            DTO.WriteFloat(node, "VBUS_Calc", VBUS_Calc);
        }
    }

    public class PedigreeHourInfoSortCompare : IComparer<PedigreeHourInfo>
    {
        public bool IsAscendingOrder { get; set; } = true;

        /// <summary>
        /// Only AsofTime is compared, and both records must be non-null. Multiplying by -1 reverses
        /// the order: a 09:00 record against a 10:00 one gives -1 in ascending order and 1 in
        /// descending order.
        /// </summary>
        public int Compare(PedigreeHourInfo x, PedigreeHourInfo y)
        {
            var rtn = x.AsofTime.CompareTo(y.AsofTime);

            if (!this.IsAscendingOrder)
                return rtn * -1;

            return rtn;
        }
    }
}

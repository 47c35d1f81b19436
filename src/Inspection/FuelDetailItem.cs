/*
 * Encodes one fuel dispensing record as a single delimited line and parses it back. ToString and
 * LoadText use the same fourteen positions, so a field added to one must be added at the same
 * index in the other. The caller supplies the separator, and DefaultSplitChar provides this
 * class's default.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.Inspection
{
    public class FuelDetailItem : Zenlanix.Standard.CustomizeTextableDTO
    {
        private const char SPLITCHAR = 'ª';

        public Int64 Id { get; set; }
        public DateTime CommitTimeLocal { get; set; }
        public Int64 AssetId { get; set; }
        public String VIN { get; set; }
        public String AssetName { get; set; }
        public double AssetMeter { get; set; }
        public String AssetMeterUnits { get; set; }
        public double MasterMeter { get; set; }
        public double QtyPumped { get; set; }
        public double QtyOnTruck { get; set; }
        public String QtyUnits { get; set; }
        public string EquipmentCondition { get; set; }
        public string JobsiteCode { get; set; }
        public string JobsiteName { get; set; }

        protected override char DefaultSplitChar
        {
            get
            {
                return SPLITCHAR;
            }
        }

        /// <summary>
        /// Dates are written as ticks and doubles in invariant culture, so 12.5 is written "12.5"
        /// under any locale. Null text fields are written empty, so they load back as empty strings
        /// rather than null.
        /// </summary>
        public override void ToString(StringBuilder sb, char splitchar)
        {
            sb.Append(Id);
            sb.Append(splitchar);
            sb.Append(CommitTimeLocal.Ticks);
            sb.Append(splitchar);
            sb.Append(AssetId);
            sb.Append(splitchar);
            sb.Append(VIN == null ? String.Empty : VIN);
            sb.Append(splitchar);
            sb.Append(AssetName == null ? String.Empty : AssetName);
            sb.Append(splitchar);
            sb.Append(AssetMeter.ToString(CultureInfo.InvariantCulture));
            sb.Append(splitchar);
            sb.Append(AssetMeterUnits == null ? String.Empty : AssetMeterUnits);
            sb.Append(splitchar);
            sb.Append(MasterMeter.ToString(CultureInfo.InvariantCulture));
            sb.Append(splitchar);
            sb.Append(QtyPumped.ToString(CultureInfo.InvariantCulture));
            sb.Append(splitchar);
            sb.Append(QtyOnTruck.ToString(CultureInfo.InvariantCulture));
            sb.Append(splitchar);
            sb.Append(EquipmentCondition == null ? String.Empty : EquipmentCondition);
            sb.Append(splitchar);
            sb.Append(JobsiteCode);
            sb.Append(splitchar);
            sb.Append(JobsiteName);
            sb.Append(splitchar);
            sb.Append(QtyUnits);
        }

        /// <summary>
        /// Text fields must not contain the separator, because the split happens on every
        /// occurrence and any extra piece shifts the later fields. Fewer than fourteen pieces makes
        /// the read fail.
        /// </summary>
        public override void LoadText(String txt, char splitchar)
        {
            String[] p = txt.Split(splitchar);
            Id = Convert.ToInt64(p[0]);
            // The tick count restores the time exactly, but the resulting DateTime has an
            // unspecified Kind.
            CommitTimeLocal = new DateTime(Convert.ToInt64(p[1]));
            AssetId = Convert.ToInt64(p[2]);
            VIN = p[3];
            AssetName = p[4];
            AssetMeter = Convert.ToDouble(p[5], CultureInfo.InvariantCulture);
            AssetMeterUnits = p[6];
            MasterMeter = Convert.ToDouble(p[7], CultureInfo.InvariantCulture);
            QtyPumped = Convert.ToDouble(p[8], CultureInfo.InvariantCulture);
            QtyOnTruck = Convert.ToDouble(p[9], CultureInfo.InvariantCulture);
            EquipmentCondition = p[10];
            JobsiteCode = p[11];
            JobsiteName = p[12];
            QtyUnits = p[13];
        }
    }
}

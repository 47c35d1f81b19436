/*
 * Preventive-maintenance schedule with its intervals, turned into one 'ª'-separated text line and
 * back. The seventh field holds the intervals, each in PMIntervalItem's own '¯' format and joined
 * by '«', so the three separator levels stay distinct. ScheduleType holds a short code that
 * DeterminePMScheduleType turns into a PMScheduleTypes value. This happens each time
 * PMScheduleType, IsDistanceType or IsEngineHoursType is read.
 */
using System;
using System.Text;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.AssetHealth.WorkOrder
{
    public class PMScheduleItem : TextableDTO
    {
        private const char SP = 'ª';
        private const char SP1 = '«';

        public static PMScheduleTypes DeterminePMScheduleType(string scheduletype)
        {
            // Codes compare case-insensitively, so "pm" and "PM" both map to
            // AbsoluteHoursMaintenance, while "HM" maps to RelativeHoursMaintenance.
            if (string.Equals(scheduletype, "PM", StringComparison.OrdinalIgnoreCase))
            {
                return PMScheduleTypes.AbsoluteHoursMaintenance;
            }
            else if (string.Equals(scheduletype, "ADM", StringComparison.OrdinalIgnoreCase))
            {
                return PMScheduleTypes.AbsoluteDistanceMaintenance;
            }
            else if (string.Equals(scheduletype, "HM", StringComparison.OrdinalIgnoreCase))
            {
                return PMScheduleTypes.RelativeHoursMaintenance;
            }
            else if (string.Equals(scheduletype, "RDM", StringComparison.OrdinalIgnoreCase))
            {
                return PMScheduleTypes.RelativeDistanceMaintenance;
            }
            else if (string.Equals(scheduletype, "TBM", StringComparison.OrdinalIgnoreCase))
            {
                return PMScheduleTypes.TimeBasedMaintenance;
            }
            else
            {
                // A null, empty or unrecognised code throws here, so the computed properties below
                // throw too for such a ScheduleType.
                throw new Exception("Unknown schedule type.");
            }
        }

        public string Id { get; set; }
        public string Name { get; set; }
        public string ScheduleType { get; set; }
        public string Notes { get; set; }
        public string UOM { get; set; }
        public bool Enabled { get; set; } = true;
        public System.Collections.Generic.List<PMIntervalItem> Intervals { get; private set; } = new System.Collections.Generic.List<PMIntervalItem>();

        public PMScheduleTypes PMScheduleType => DeterminePMScheduleType(ScheduleType);

        public bool IsDistanceType
        {
            get
            {
                var t = PMScheduleType;
                // TimeBasedMaintenance counts as neither distance nor engine hours.
                return (t == PMScheduleTypes.AbsoluteDistanceMaintenance || t == PMScheduleTypes.RelativeDistanceMaintenance);
            }
        }

        public bool IsEngineHoursType
        {
            get
            {
                var t = PMScheduleType;
                return (t == PMScheduleTypes.AbsoluteHoursMaintenance || t == PMScheduleTypes.RelativeHoursMaintenance);
            }
        }

        public override void LoadText(string txt)
        {
            var v = txt.Split(SP);
            Id = v[0];
            Name = v[1];
            ScheduleType = v[2];
            Notes = v[3];
            UOM = v[4];
            Enabled = v[5] == "1";
            // An empty or whitespace seventh field means no intervals. New intervals are added to
            // the existing list, which is not cleared first, so loading twice into one object
            // repeats them.
            if (!string.IsNullOrWhiteSpace(v[6]))
            {
                var vv = v[6].Split(SP1);
                foreach (var t in vv)
                {
                    PMIntervalItem i = new PMIntervalItem();
                    i.LoadText(t);
                    Intervals.Add(i);
                }
            }
        }

        public override void ToString(StringBuilder sb)
        {
            Append(sb, Id);
            Append(sb, SP, Name);
            Append(sb, SP, ScheduleType);
            Append(sb, SP, Notes);
            Append(sb, SP, UOM);
            Append(sb, SP, Enabled ? "1" : "0");
            // An empty list still writes an empty seventh field, which keeps v[6] present on load.
            if (Intervals.Count == 0)
            {
                Append(sb, SP, string.Empty);
            }
            else
            {
                var o = new StringBuilder();
                foreach (var i in Intervals)
                {
                    // o.Append(i) appends the interval's ToString() text. For example, two
                    // intervals give "<first>«<second>" with no trailing separator.
                    if (o.Length > 0) o.Append(SP1);
                    o.Append(i);
                }
                Append(sb, SP, o.ToString());
            }
        }
    }
}

/*
 * Per-asset preventive-maintenance alert state that serializes to XML through the DTO hooks. Most
 * values are packed into one comma-separated subnode A, the service name goes separately into B,
 * and the unmaintained-alert count into C. OnXmlDeserialize reverses OnXmlSerialize and depends on
 * the same field order.
 */
using System;
using System.Globalization;

using System.Xml.Linq;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.AssetHealth
{
    public class PMAssetAlertItem : DTO
    {
        public string PMScheduleId { get; set; }
        public string PMIntervalId { get; set; }
        public string ServiceName { get; set; }
        public DateTime? LastAlertTime { get; set; }
        public long AssetId { get; set; }

        public DateTime? StartDate { get; set; }
        public double? StartHours { get; set; }
        public double? StartOdometer { get; set; }
        public int? StartIntervalValue { get; set; }

        public int UnMaintainedAlert { get; set; } = 0;

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            // Null values are written as -1, and numbers use the invariant culture, so fractions
            // use a point and never add commas. For example, a null StartHours and a StartOdometer
            // of 1520.5 give ",-1,1520.5,". PMScheduleId and PMIntervalId must not contain commas.
            WriteString(node, "A"
                , string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3},{4},{5},{6},{7}"
                                        , PMScheduleId
                                        , PMIntervalId
                                        , AssetId
                                        , LastAlertTime.HasValue ? LastAlertTime.Value.Ticks : -1
                                        , StartDate.HasValue ? StartDate.Value.Ticks : -1
                                        , StartHours.HasValue ? StartHours.Value : -1
                                        , StartOdometer.HasValue ? StartOdometer.Value : -1
                                        , StartIntervalValue.HasValue ? StartIntervalValue.Value : -1
                                    )
                        );
            // ServiceName stays out of the comma list and is passed through ToBase64String.
            WriteString(node, "B", ToBase64String(ServiceName));
            WriteString(node, "C", UnMaintainedAlert.ToString());
        }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            // A missing A node yields an empty string, which splits into one part, so reading v[1]
            // throws.
            var v = ReadSubnode(node, "A", string.Empty).Split(',');
            PMScheduleId = v[0];
            PMIntervalId = v[1];
            AssetId = Convert.ToInt64(v[2]);

            // Any negative value leaves the property null, so a real negative reading would come
            // back as null, while zero is kept. Rebuilt DateTimes have DateTimeKind.Unspecified.
            var t = Convert.ToInt64(v[3]);
            if (t >= 0) LastAlertTime = new DateTime(t);
            t = Convert.ToInt64(v[4]);
            if (t >= 0) StartDate = new DateTime(t);
            var h = Convert.ToDouble(v[5], CultureInfo.InvariantCulture);
            if (h >= 0) StartHours = h;
            var o = Convert.ToDouble(v[6], CultureInfo.InvariantCulture);
            if (o >= 0) StartOdometer = o;
            var i = Convert.ToInt32(v[7]);
            if (i >= 0) StartIntervalValue = i;

            ServiceName = FromBase64String(ReadSubnode(node, "B", string.Empty));
            UnMaintainedAlert = ReadSubnode(node, "C", 0);
        }
    }
}

/*
 * One service interval within a preventive-maintenance schedule, written as nine '¯'-separated
 * fields and read back in the same order. PMScheduleItem nests these lines inside its own text.
 */
using System;
using System.Text;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.AssetHealth.WorkOrder
{
    public class PMIntervalItem : TextableDTO
    {
        private const char SP = '¯';
        public string Id { get; set; }
        public string ScheduleId { get; set; }
        public string ServiceName { get; set; }
        public int Interval { get; set; }
        public int NotificationPeriod { get; set; }
        public bool Recurring { get; set; }
        public int Priority { get; set; }
        public double ExpectedCost { get; set; }
        public string ServiceDescription { get; set; }

        public override void LoadText(string txt)
        {
            // No field may contain '¯', or the later values shift, and fewer than nine parts
            // throws IndexOutOfRangeException.
            var v = txt.Split(SP);

            Id = v[0];
            ScheduleId = v[1];
            ServiceName = v[2];
            Interval = ParseInt32(v[3]);
            NotificationPeriod = ParseInt32(v[4]);
            // Only the exact text "1" loads as true, so "0", "true" or an empty field all give
            // false.
            Recurring = v[5] == "1";
            Priority = ParseInt32(v[6]);
            ExpectedCost = ParseDouble(v[7]);
            ServiceDescription = v[8];
        }

        public override void ToString(StringBuilder sb)
        {
            Append(sb, Id);
            Append(sb, SP, ScheduleId);
            Append(sb, SP, ServiceName);
            Append(sb, SP, Interval);
            Append(sb, SP, NotificationPeriod);
            Append(sb, SP, Recurring ? "1" : "0");
            Append(sb, SP, Priority);
            // ExpectedCost goes through the base double overloads of Append and ParseDouble.
            Append(sb, SP, ExpectedCost);
            Append(sb, SP, ServiceDescription);
        }
    }
}

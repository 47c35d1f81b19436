/*
 * Encodes a fuel truck check-in record as one line of eight fields joined by a fixed separator,
 * and parses it back in the same order. Each date is stored as its tick count.
 */
using System;
using System.Linq;
using System.Text;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.Inspection
{
    public class FuelTruckFuelReportItem : Zenlanix.Standard.TextableDTO
    {
        private const char SPLITCHAR = 'ª';

        public Int64 Id { get; set; }
        public DateTime LocalCalendarDate { get; set; }
        public Int64 AssetId { get; set; }
        public String VIN { get; set; }
        public String AssetName { get; set; }
        public String EmployeeName { get; set; }
        public DateTime CheckInTimeLocal { get; set; }
        public DateTime? CheckOutTimeLocal { get; set; }

        public override void LoadText(String s)
        {
            String[] p = s.Split(SPLITCHAR);
            this.Id = Convert.ToInt64(p[0]);
            this.LocalCalendarDate = new DateTime(Convert.ToInt64(p[1]));
            this.AssetId = Convert.ToInt64(p[2]);
            this.VIN = p[3];
            this.AssetName = p[4];
            this.EmployeeName = p[5];
            this.CheckInTimeLocal = new DateTime(Convert.ToInt64(p[6]));
            // A missing check-out is written as 0 ticks, so "0" means none and CheckOutTimeLocal
            // is left as it was, which is null on a new item. A check-out time of
            // DateTime.MinValue would also read back as none.
            if (p[7] != "0")
            {
                this.CheckOutTimeLocal = new DateTime(Convert.ToInt64(p[7]));
            }
        }

        public override void ToString(StringBuilder sb)
        {
            sb.Append(this.Id);
            sb.Append(SPLITCHAR);
            sb.Append(this.LocalCalendarDate.Ticks);
            sb.Append(SPLITCHAR);
            sb.Append(this.AssetId);
            sb.Append(SPLITCHAR);
            // Null text fields are written empty and load back as empty strings.
            sb.Append(VIN == null ? String.Empty : VIN);
            sb.Append(SPLITCHAR);
            sb.Append(AssetName == null ? String.Empty : AssetName);
            sb.Append(SPLITCHAR);
            sb.Append(EmployeeName == null ? String.Empty : EmployeeName);
            sb.Append(SPLITCHAR);
            sb.Append(this.CheckInTimeLocal.Ticks);
            sb.Append(SPLITCHAR);
            sb.Append(this.CheckOutTimeLocal.HasValue ? this.CheckOutTimeLocal.Value.Ticks : 0);
        }
    }
}

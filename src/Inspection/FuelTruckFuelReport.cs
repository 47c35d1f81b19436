/*
 * Holds one fuel-truck fuel report and converts it to and from a single flat string. ToString
 * writes eighteen fields separated by SPLITCHAR, with the fuel detail lines packed into field
 * eleven using two further separators. LoadText reads the fields back by fixed position, so the
 * two methods must change together. Dates travel as tick counts and doubles in the invariant
 * culture, while TotalQty is derived from Items and is not written.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.Inspection
{
    public class FuelTruckFuelReport : TextableDTO
    {

        /// <summary>
        /// Separators for the nested list: SP1 splits fields inside one FuelDetailItem, SP2 splits
        /// one item from the next; neither may equal SPLITCHAR or the outer split would cut through
        /// the items.
        /// </summary>
        static readonly char SP1 = (char)180;
        static readonly char SP2 = (char)181;
        const char SPLITCHAR = 'ª';

        public long Id { get; set; }
        public DateTime LocalCalendarDate { get; set; }
        public DateTime CheckInLocal { get; set; }
        public DateTime? CheckOutLocal { get; set; }
        public long AssetId { get; set; }
        public string VIN { get; set; }
        public string AssetName { get; set; }
        public string EmployeeNumber { get; set; }
        public string EmployeeId { get; set; }      
        public string EmployeeName { get; set; }


        public string CheckInDamagetoFueltruck { get; set; }
        public string CheckOutDamagetoFueltruck { get; set; }
        public string WitnessedAccident { get; set; }
        public string InvolvedAccident { get; set; }

        public double InchesLeftonTruck { get; set; }
        /// <summary>
        /// The private setter keeps the list instance fixed; LoadText adds to it rather than
        /// replacing it.
        /// </summary>
        public List<FuelDetailItem> Items { get; private set; } = new List<FuelDetailItem>();

        public double StartMasterMeter { get; set;}
        public double EndMasterMeter { get; set;}

        /// <summary>
        /// Summed from Items on each read, so an empty list gives 0; for example, items pumping
        /// 40.5 and 12 give 52.5.
        /// </summary>
        public double TotalQty
        {
            get
            {
                double result = 0;
                foreach (var detail in Items)
                {
                    result += detail.QtyPumped;
                }
                return result;
            }
        }


        public override void ToString(StringBuilder sb)
        {
            sb.Append(Id);
            sb.Append(SPLITCHAR);

            // Ticks keep the full DateTime value but not its Kind; new DateTime(ticks) in LoadText
            // comes back as Unspecified.
            sb.Append(LocalCalendarDate.Ticks);
            sb.Append(SPLITCHAR);

            sb.Append(AssetId);
            sb.Append(SPLITCHAR);

            sb.Append(VIN == null ? string.Empty : VIN);
            sb.Append(SPLITCHAR);

            sb.Append(AssetName == null ? string.Empty : AssetName);
            sb.Append(SPLITCHAR);

            sb.Append(EmployeeName == null ? string.Empty : EmployeeName);
            sb.Append(SPLITCHAR);

            sb.Append(WitnessedAccident == null ? string.Empty : WitnessedAccident);
            sb.Append(SPLITCHAR);

            sb.Append(InvolvedAccident == null ? string.Empty : InvolvedAccident);
            sb.Append(SPLITCHAR);

            sb.Append(InchesLeftonTruck.ToString(CultureInfo.InvariantCulture));
            sb.Append(SPLITCHAR);

            sb.Append(CheckInLocal.Ticks);
            sb.Append(SPLITCHAR);

            // 0 stands for no checkout; LoadText tests for the text "0", so a checkout of exactly
            // DateTime.MinValue would read back as null.
            sb.Append(CheckOutLocal == null ? 0 : CheckOutLocal.Value.Ticks);
            sb.Append(SPLITCHAR);

            // Items are joined by SP2 with no leading or trailing separator: three items give
            // item0 SP2 item1 SP2 item2, and none gives an empty field eleven.
            for (int i = 0; i < Items.Count; i++)
            {
                if (i == 0)
                {
                    Items[i].ToString(sb, FuelTruckFuelReport.SP1);
                }
                else
                {
                    sb.Append(FuelTruckFuelReport.SP2);
                    Items[i].ToString(sb, FuelTruckFuelReport.SP1);
                }
            }

            sb.Append(SPLITCHAR);

            sb.Append(CheckInDamagetoFueltruck == null ? string.Empty : CheckInDamagetoFueltruck);
            sb.Append(SPLITCHAR);

            sb.Append(CheckOutDamagetoFueltruck == null ? string.Empty : CheckOutDamagetoFueltruck);
            sb.Append(SPLITCHAR);

            // StringBuilder.Append writes nothing for a null string, so a null EmployeeId becomes
            // an empty field just like the guarded fields.
            sb.Append(EmployeeId);
            sb.Append(SPLITCHAR);

            // The doubles use the invariant culture's number format, and LoadText parses them with
            // the invariant culture, so both ends agree whatever their cultures.
            sb.Append(this.StartMasterMeter.ToString(CultureInfo.InvariantCulture));
            sb.Append(SPLITCHAR);
            sb.Append(this.EndMasterMeter.ToString(CultureInfo.InvariantCulture));
            sb.Append(SPLITCHAR);

            sb.Append(EmployeeNumber == null ? string.Empty : EmployeeNumber);
        }

        public override void LoadText(string txt)
        {
            // The indexes below mirror the write order in ToString, from 0 for Id to 17 for
            // EmployeeNumber; text with fewer than eighteen pieces throws.
            var a = txt.Split(SPLITCHAR);

            Id = Convert.ToInt64(a[0]);
            LocalCalendarDate = new DateTime(Convert.ToInt64(a[1]));

            AssetId = Convert.ToInt64(a[2]);
            VIN = a[3];
            AssetName = a[4];

            EmployeeName = a[5];
            WitnessedAccident = a[6];
            InvolvedAccident = a[7];
            InchesLeftonTruck = Convert.ToDouble(a[8], CultureInfo.InvariantCulture);

            CheckInLocal = new DateTime(Convert.ToInt64(a[9]));
            if (a[10] != "0")
                this.CheckOutLocal = new DateTime(Convert.ToInt64(a[10]));

            // An empty field eleven means no items; otherwise each SP2 piece is parsed with SP1 as
            // its inner separator.
            if (string.IsNullOrWhiteSpace(a[11]) == false)
            {
                var arr = a[11].Split(SP2);
                foreach (var detail in arr)
                {
                    FuelDetailItem item = new FuelDetailItem();
                    item.LoadText(detail, SP1);
                    Items.Add(item);
                }              
            }
            this.CheckInDamagetoFueltruck = a[12];
            this.CheckOutDamagetoFueltruck = a[13];
            this.EmployeeId = a[14];
            this.StartMasterMeter = Convert.ToDouble(a[15], CultureInfo.InvariantCulture);
            this.EndMasterMeter = Convert.ToDouble(a[16], CultureInfo.InvariantCulture);
            this.EmployeeNumber = a[17];
        }
    }
}

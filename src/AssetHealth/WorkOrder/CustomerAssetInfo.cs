using System;
using System.Text;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.AssetHealth.WorkOrder
{
    public class CustomerAssetInfo : TextableDTO
    {
        private const char SPLITCHAR = '\u00AD';
        
        public long Id { get; set; }
        public string Name { get; set; }
        public string VIN { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public string TypeName { get; set; }
        public double? Hours { get; set; } = null;
        public double? Odometer { get; set; } = null;
        public string OdometerUnits { get; set; }

        public override void LoadText(string txt)
        {
            // A field containing the separator, such as a name with a soft hyphen, shifts every
            // later field, and fewer than nine parts throws IndexOutOfRangeException.
            var vv = txt.Split(SPLITCHAR);
            Id = ParseInt64(vv[0]);
            Name = vv[1];
            VIN = vv[2];
            Make = vv[3];
            Model = vv[4];
            TypeName = vv[5];
            // Hours and Odometer are nullable, and how a null is written and read back rests on
            // the base Append and ParseNullableDouble overloads.
            Hours = ParseNullableDouble(vv[6]);
            Odometer = ParseNullableDouble(vv[7]);
            OdometerUnits = vv[8];
        }

        public override void ToString(StringBuilder sb)
        {
            Append(sb, Id);
            Append(sb, SPLITCHAR, Name);
            Append(sb, SPLITCHAR, VIN);
            Append(sb, SPLITCHAR, Make);
            Append(sb, SPLITCHAR, Model);
            Append(sb, SPLITCHAR, TypeName);
            Append(sb, SPLITCHAR, Hours);
            Append(sb, SPLITCHAR, Odometer);
            Append(sb, SPLITCHAR, OdometerUnits); 
        }
    }
}

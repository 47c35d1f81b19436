/*
 * Holds one business partner's fields and turns them into a single text record and back through
 * the TextableDTO LoadText and ToString overrides. ToString writes nine fields in a fixed order,
 * separated by SPLITCHAR. LoadText splits on the same character and reads the fields back by
 * position. Both methods must keep the same field order.
 */
using System;
using System.Text;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.Partner
{
    public class BusinessPartnerInfo : TextableDTO
    {
        static char SPLITCHAR = 'ª';

        public int Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string Notes { get; set; }
        public string Address { get; set; }
        

        public PartnerTypes PartnerType { get; set; }
        public string SalespersonIID { get; set; }
        public string SalespersonCode { get; set; }
        public string SalespersonName { get; set; }

        public override void LoadText(string txt)
        {
            // At least nine fields are needed; a shorter record throws IndexOutOfRangeException at
            // the first missing index. Field text must not contain SPLITCHAR, or every later field
            // shifts by one position.
            string[] arr = txt.Split(SPLITCHAR);
            this.Id = ParseInt32(arr[0]);
            this.Code = arr[1];
            this.Name = arr[2];
            this.Notes = arr[3];
            this.Address = arr[4];
            // PartnerType travels as its integer value, which is the same cast ToString writes.
            this.PartnerType = (PartnerTypes)ParseInt32(arr[5]);
            this.SalespersonIID = arr[6];
            this.SalespersonCode = arr[7];
            this.SalespersonName = arr[8];
        }

        public override void ToString(StringBuilder sb)
        {
            // The first field has no leading separator; every later Append puts SPLITCHAR before
            // its value.
            Append(sb, this.Id);
            Append(sb, SPLITCHAR, this.Code);
            Append(sb, SPLITCHAR, this.Name);
            Append(sb, SPLITCHAR, this.Notes);
            Append(sb, SPLITCHAR, this.Address);
            Append(sb, SPLITCHAR, (int)this.PartnerType);
            Append(sb, SPLITCHAR, this.SalespersonIID);
            Append(sb, SPLITCHAR, this.SalespersonCode);
            Append(sb, SPLITCHAR, this.SalespersonName);
        }
    }
}

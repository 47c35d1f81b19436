/*
 * Stores a payment card's details and converts them to and from one delimited string. ToString
 * writes seven fields in a fixed order, separated by SPLITCHAR. LoadText splits on the same
 * character and assigns the parts by position, so the two methods must keep the same field order.
 */
using Zenlanix.Standard;
using System;
using System.Text;

namespace Zenlanix.Fleet.Services.AssetHealth.WorkOrder
{
    public class CardItem : TextableDTO
    {
        private const char SPLITCHAR = (char)171;
        public string Brand { get; set; }
        public string Issuer { get; set; }
        public string Country { get; set; }
        public int ExpMonth { get; set; }
        public int ExpYear { get; set; }
        public string Funding { get; set; }
        public string Last4Number { get; set; }

        public override void LoadText(string txt)
        {
            // The parts are read by position, so the text must contain at least seven parts; with
            // fewer, the array indexing throws IndexOutOfRangeException.
            string[] fields = txt.Split(SPLITCHAR);
            Brand = fields[0];
            Issuer = fields[1];
            Country = fields[2];
            ExpMonth = ParseInt32(fields[3]);
            ExpYear = ParseInt32(fields[4]);
            Funding = fields[5];
            Last4Number = fields[6];
        }

        /// <summary>
        /// The order here defines positions 0 to 6, which LoadText reads back. Each field after
        /// Brand is preceded by SPLITCHAR, so the output has exactly six separators.
        /// </summary>
        public override void ToString(StringBuilder sb)
        {
            Append(sb, Brand);
            Append(sb, SPLITCHAR, Issuer);
            Append(sb, SPLITCHAR, Country);
            Append(sb, SPLITCHAR, ExpMonth);
            Append(sb, SPLITCHAR, ExpYear);
            Append(sb, SPLITCHAR, Funding);
            Append(sb, SPLITCHAR, Last4Number);
        }
    }
}

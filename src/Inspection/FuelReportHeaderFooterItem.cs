/*
 * Turns six header and footer text fields into one string joined by SPLITCHAR, and reads such a
 * string back in the same left, middle, right order.
 */
using System;
using System.Text;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.Inspection
{
    public class FuelReportHeaderFooterItem : TextableDTO
    {
        const char SPLITCHAR = 'ª';
        public string HeaderLeft { get; set; }
        public string HeaderMiddle { get; set; }
        public string HeaderRight { get; set; }
        public string FooterLeft { get; set; }
        public string FooterMiddle { get; set; }
        public string FooterRight { get; set; }

        public override void ToString(StringBuilder sb)
        {
            // A null property appends nothing, so it comes back from LoadText as an empty string,
            // not null.
            sb.Append(HeaderLeft);
            sb.Append(SPLITCHAR);

            sb.Append(HeaderMiddle);
            sb.Append(SPLITCHAR);

            sb.Append(HeaderRight);
            sb.Append(SPLITCHAR);

            sb.Append(FooterLeft);
            sb.Append(SPLITCHAR);

            sb.Append(FooterMiddle);
            sb.Append(SPLITCHAR);

            sb.Append(FooterRight);
        }

        public override void LoadText(string txt)
        {
            // Needs at least six pieces; text with fewer SPLITCHAR separators throws on the
            // missing index.
            var a = txt.Split(SPLITCHAR);
            HeaderLeft = a[0];
            HeaderMiddle = a[1];
            HeaderRight = a[2];
            FooterLeft = a[3];
            FooterMiddle = a[4];
            FooterRight = a[5];
        }
    }
}

/*
 * Holds a follower's user link, contact details and notification flags, and turns them into an
 * eight-field 'ª'-separated text record and back. The phone number is normalized by
 * PreparePhonenumber when set and formatted for display on each read. LoadText reads fields by
 * position in exactly the order ToString writes them.
 */
using System;
using System.Text;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.Partner
{
    public class FollowerInfo : TextableDTO
    {
        static char SPLITCHAR = 'ª';

        public int Id { get; set; }
        public string UserIID { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }

        string _MobilePhone = string.Empty;
        public string MobilePhone { get { return _MobilePhone; } set { _MobilePhone = PhoneNumber.PreparePhonenumber(value); } }

        public string MobilePhoneDisplayText
        {
            get
            {
                return PhoneNumber.FormatPhoneNumber(this.MobilePhone);
            }
        }
        public bool SendEmail { get; set; }
        public bool SendText { get; set; }
        public bool OptOut { get; set; }

        public override void LoadText(string txt)
        {
            // All eight fields are required; a shorter record throws IndexOutOfRangeException at
            // the first missing index.
            string[] arr = txt.Split(SPLITCHAR);
            this.Id = ParseInt32(arr[0]);
            this.UserIID = arr[1];
            this.Name = arr[2];
            this.Email = arr[3];
            this.MobilePhone = arr[4];
            this.SendEmail = IsTrue(arr[5]);
            this.SendText = IsTrue(arr[6]);
            this.OptOut = IsTrue(arr[7]); 
        }

        public override void ToString(StringBuilder sb)
        {
            Append(sb, this.Id);
            Append(sb, SPLITCHAR, this.UserIID);
            Append(sb, SPLITCHAR, this.Name);
            Append(sb, SPLITCHAR, this.Email);
            Append(sb, SPLITCHAR, this.MobilePhone);
            // The flags are written as "1" or "0" and read back through IsTrue.
            Append(sb, SPLITCHAR, this.SendEmail ? "1" : "0");
            Append(sb, SPLITCHAR, this.SendText ? "1" : "0");
            Append(sb, SPLITCHAR, this.OptOut ? "1" : "0");
        }
    }
}

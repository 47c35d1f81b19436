/*
 * Holds a contact's fields and turns them into a '¯'-separated text record and back. The
 * MobilePhone setter passes every value through PhoneNumber.PreparePhonenumber.
 * MobilePhoneDisplayText formats the stored value again on each read. LoadText needs the first
 * eight fields. It reads the last four only when the record is long enough, so shorter records
 * still load, while ToString always writes all twelve fields.
 */
using System;
using System.Text;
using Zenlanix.Standard;
using Zenlanix.Fleet.Services.User;

namespace Zenlanix.Fleet.Services.Partner
{
    public class ContactInfo : TextableDTO
    {
        static char SPLITCHAR = '¯';

        public long Id { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// The backing field starts as an empty string rather than null, so MobilePhone returns
        /// empty until it is first set.
        /// </summary>
        string _MobilePhone = string.Empty;
        public string MobilePhone { get { return _MobilePhone; } set { _MobilePhone = PhoneNumber.PreparePhonenumber(value); } }

        public string MobilePhoneDisplayText 
        { 
            get 
            { 
                return PhoneNumber.FormatPhoneNumber(this.MobilePhone); 
            } 
        }

        /// <summary>
        /// Email is the preference only on an object built directly; LoadText always overwrites it
        /// from the record.
        /// </summary>
        public ContactPreferences ContactPreference { get; set; } = ContactPreferences.Email;
        public string Notes { get; set; }
        public string Address { get; set; }
        public bool Active { get; set; }

        public bool OptOut { get; set; }
        public bool SurveyOptOut { get; set; }

        public bool CanOpenWO { get; set; }

        public int MobilePhoneStatus { get; set; }

        public override void LoadText(string txt)
        {
            string[] arr = txt.Split(SPLITCHAR);
            this.Id = ParseInt64(arr[0]);
            this.Name = arr[1];
            this.Email = arr[2];
            // Assigning through the property sends the raw text through PreparePhonenumber, so the
            // stored value can differ from the record's text.
            this.MobilePhone = arr[3];
            this.ContactPreference = (ContactPreferences)ParseInt32(arr[4]);
            this.Notes = arr[5];
            this.Address = arr[6];
            // Booleans are decoded with IsTrue; ToString writes them as "1" or "0".
            this.Active = IsTrue(arr[7]);

            // Each optional field is read only if its index exists. For example, a nine-field
            // record sets OptOut but leaves SurveyOptOut, CanOpenWO and MobilePhoneStatus as they
            // were, which is false, false and 0 on a new object.
            if (arr.Length > 8)
            {
                this.OptOut = IsTrue(arr[8]);
            }

            if (arr.Length > 9)
            {
                this.SurveyOptOut = IsTrue(arr[9]);
            }

            if (arr.Length > 10)
            {
                this.CanOpenWO = IsTrue(arr[10]);
            }

            if (arr.Length>11)
            {
                this.MobilePhoneStatus = ParseInt32(arr[11]);
            }
        }

        public override void ToString(StringBuilder sb)
        {
            Append(sb, this.Id);
            Append(sb, SPLITCHAR, this.Name);
            Append(sb, SPLITCHAR, this.Email);
            Append(sb, SPLITCHAR, this.MobilePhone);
            Append(sb, SPLITCHAR, (int)this.ContactPreference);
            Append(sb, SPLITCHAR, this.Notes);
            Append(sb, SPLITCHAR, this.Address);
            Append(sb, SPLITCHAR, this.Active ? "1" : "0");
            Append(sb, SPLITCHAR, this.OptOut ? "1" : "0");
            Append(sb, SPLITCHAR, this.SurveyOptOut ? "1" : "0");
            Append(sb, SPLITCHAR, this.CanOpenWO ? "1" : "0");

            // MobilePhoneStatus is written last as the twelfth field (index 11), the position the
            // last length check in LoadText reads.
            Append(sb, SPLITCHAR, this.MobilePhoneStatus);
        }
    }
}

/*
 * Stores one contact for a work order and converts it to and from a SPLIT_CHAR-delimited string of
 * twelve positional fields. Every phone value passes through PhoneNumber.PreparePhonenumber on
 * assignment, including values loaded from text. LoadText treats positions 0 to 7 as required and
 * reads 8, 9 and 11 only when the text is long enough. Shorter texts are still accepted.
 */
using Zenlanix.Fleet.Services.User;
using Zenlanix.Standard;
using System.Text;

namespace Zenlanix.Fleet.Services.AssetHealth.WorkOrder
{
    public class ContactInfo : TextableDTO
    {
        private const char SPLIT_CHAR = (char)172;

        public long Id { get; set; }
        public long WorkOrderId { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// The setter stores the result of PhoneNumber.PreparePhonenumber, not the raw value, so
        /// reading the property back can differ from what was assigned.
        /// </summary>
        public string MobilePhone
        {
            get { return _MobilePhone; }
            set { _MobilePhone = PhoneNumber.PreparePhonenumber(value); }
        }
        public string MobilePhoneDisplayText
        {
            get { return PhoneNumber.FormatPhoneNumber(MobilePhone); }
        }
        private string _MobilePhone = string.Empty;
        public ContactPreferences ContactPreference { get; set; }
        public string Notes { get; set; }
        public bool OptOut { get; set; }
        public bool OptOut_BC { get; set; }
        public bool SurveyOptOut_BC { get; set; }
        public int MobilePhoneStatus { get; set; }

        public override void LoadText(string txt)
        {
            string[] fields = txt.Split(SPLIT_CHAR);
            Id = ParseInt64(fields[0]);
            WorkOrderId = ParseInt64(fields[1]);
            Name = fields[2];
            Email = fields[3];
            MobilePhone = fields[4];
            ContactPreference = (ContactPreferences)ParseInt32(fields[5]);
            Notes = fields[6];
            // Any value above zero counts as true, so "1" and "2" both set the flag and "0" clears
            // it.
            OptOut = (ParseInt32(fields[7]) > 0);
            // Fields past index 7 are optional. For example, a ten-part text (indices 0 to 9) sets
            // both _BC flags but leaves MobilePhoneStatus at its default of 0. An eight-part text
            // leaves all three at their defaults.
            if (fields.Length > 8)
            {
                OptOut_BC = (ParseInt32(fields[8]) > 0);
            }
            if (fields.Length  > 9)
            {
                SurveyOptOut_BC = (ParseInt32(fields[9]) > 0);
            }
            // The check skips index 10, which ToString fills with the display text. That value is
            // derived from MobilePhone, so it is never read back.
            if (fields.Length > 11)
            {
                MobilePhoneStatus = ParseInt32(fields[11]);
            }
        }

        public override void ToString(StringBuilder sb)
        {
            Append(sb, Id);
            Append(sb, SPLIT_CHAR, WorkOrderId);
            Append(sb, SPLIT_CHAR, Name);
            Append(sb, SPLIT_CHAR, Email);
            Append(sb, SPLIT_CHAR, MobilePhone);
            Append(sb, SPLIT_CHAR, (int)ContactPreference);
            Append(sb, SPLIT_CHAR, Notes);
            Append(sb, SPLIT_CHAR, OptOut ? "1" : "0");
            Append(sb, SPLIT_CHAR, OptOut_BC ? "1" : "0");
            Append(sb, SPLIT_CHAR, SurveyOptOut_BC ? "1" : "0");
            // Position 10 holds the formatted phone number for readers of the text. LoadText
            // ignores it, but it must stay here so MobilePhoneStatus stays at index 11.
            Append(sb, SPLIT_CHAR, MobilePhoneDisplayText);
            Append(sb, SPLIT_CHAR, MobilePhoneStatus);
        }
    }
}

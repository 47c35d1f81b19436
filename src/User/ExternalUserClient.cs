/*
 * Defines three transfer objects that write themselves as one line of delimited text and read
 * themselves back, through TextableDTO's ToString(StringBuilder) and LoadText overrides. ToString
 * writes the fields in a fixed order with a separator character between them. LoadText splits on
 * that character and reads the fields back by position, so the two methods must keep the same
 * field order.
 */
using Zenlanix.Standard;
using System;
using System.Text;

namespace Zenlanix.Fleet.Services.User
{
    public class ExternalUserAccessLogInfo : TextableDTO
    {
        /// <summary>
        /// Fields are joined with 'ª'. A field value that contains this character would split into
        /// extra pieces and shift every later field.
        /// </summary>
        private const char SPLITCHAR = 'ª';

        public string UserIID
        {
            get;
            set;
        }

        public string UserId
        {
            get;
            set;
        }

        public string UserName
        {
            get;
            set;
        }

        public string ClientApp
        {
            get;
            set;
        }

        public string ClientType
        {
            get;
            set;
        }

        public DateTime? LogonTime
        {
            get;
            set;
        }

        public DateTime? LogoutTime
        {
            get;
            set;
        }

        public DateTime? LastActiveTime
        {
            get;
            set;
        }

        public override void LoadText(string txt)
        {
            // Expects at least eight pieces, in the order ToString writes them; with fewer,
            // indexing throws IndexOutOfRangeException. The three times go through the inherited
            // ParseDateTime and stay nullable.
            var values = txt.Split(new char[] { SPLITCHAR });
            this.UserIID = values[0];
            this.UserId = values[1];
            this.UserName = values[2];
            this.ClientApp = values[3];
            this.ClientType = values[4];
            this.LogonTime = ParseDateTime(values[5]);
            this.LogoutTime = ParseDateTime(values[6]);
            this.LastActiveTime = ParseDateTime(values[7]);
        }

        public override void ToString(StringBuilder sb)
        {
            Append(sb, this.UserIID);
            Append(sb, ExternalUserAccessLogInfo.SPLITCHAR, this.UserId);
            Append(sb, ExternalUserAccessLogInfo.SPLITCHAR, this.UserName);
            Append(sb, ExternalUserAccessLogInfo.SPLITCHAR, this.ClientApp);
            Append(sb, ExternalUserAccessLogInfo.SPLITCHAR, this.ClientType);
            Append(sb, ExternalUserAccessLogInfo.SPLITCHAR, this.LogonTime);
            Append(sb, ExternalUserAccessLogInfo.SPLITCHAR, this.LogoutTime);
            Append(sb, ExternalUserAccessLogInfo.SPLITCHAR, this.LastActiveTime);
        }
    }


    public class ExternalUserInfo : TextableDTO
    {
        private const char SPLIT = '²';

        public UserInfo AccountInfo
        {
            get;
            set;
        }

        public DateTime ExpireDate
        {
            get;
            set;
        }

        public string CompanyName
        {
            get;
            set;
        }

        /// <summary>
        /// The nested account text is the first field and uses a different separator, '²', so it
        /// must not itself contain '²'. A blank first field leaves AccountInfo null, which matches
        /// the empty field ToString writes for a null account. ExpireDate must parse, because
        /// .Value on a null result throws InvalidOperationException.
        /// </summary>
        public override void LoadText(string txt)
        {
            var values = txt.Split(new char[] { SPLIT });
            if (!string.IsNullOrWhiteSpace(values[0]))
            {
                this.AccountInfo = new UserInfo();
                this.AccountInfo.FromXmlString(values[0]);
            }

            this.ExpireDate = ParseDateTime(values[1]).Value;
            this.CompanyName = values[2];
        }

        public override void ToString(StringBuilder sb)
        {
            if (this.AccountInfo == null)
            {
                Append(sb, string.Empty);
            }
            else
            {
                // The account is written with its own ToString() and read back with FromXmlString
                // in LoadText.
                Append(sb, this.AccountInfo.ToString());
            }
            Append(sb, ExternalUserInfo.SPLIT, this.ExpireDate);
            Append(sb, ExternalUserInfo.SPLIT, this.CompanyName);
        }
    }



    public class CompanyAccessInfo : TextableDTO
    {
        private const char SPLIT = 'ª';

        public string CompanyId
        {
            get;
            set;
        }

        public string CompanyName
        {
            get;
            set;
        }

        public string Address
        {
            get;
            set;
        }

        public string Notes
        {
            get;
            set;
        }

        public bool Enabled
        {
            get;
            set;
        }

        public override void LoadText(string txt)
        {
            var values = txt.Split(new char[] { SPLIT });
            this.CompanyId = values[0];
            this.CompanyName = values[1];
            this.Address = values[2];
            this.Notes = values[3];
            // Only the exact text "1" loads as enabled; "0", "true" or anything else gives false,
            // which matches the "1"/"0" that ToString writes.
            this.Enabled = values[4] == "1";
        }

        public override void ToString(StringBuilder sb)
        {
            Append(sb, this.CompanyId);
            Append(sb, CompanyAccessInfo.SPLIT, this.CompanyName);
            Append(sb, CompanyAccessInfo.SPLIT, this.Address);
            Append(sb, CompanyAccessInfo.SPLIT, this.Notes);
            Append(sb, CompanyAccessInfo.SPLIT, this.Enabled ? "1" : "0");
        }
    }
}

/*
 * Keeps extra per-user settings as an id-to-string map and packs it into one Base64 text: UserIID,
 * then SP_CHAR1, then key=value pairs joined by SP_CHAR. Each of the four boolean properties reads
 * and writes its own fixed key as "true" or "false".
 */
using System.Collections.Generic;
using System.Text;

namespace Zenlanix.Fleet.Services.User
{
    public class UserAdditionalAttribute : Standard.TextableDTO
    {
        /// <summary>
        /// Neither separator may appear in UserIID or in any value, otherwise LoadText splits the
        /// text in the wrong places.
        /// </summary>
        const char SP_CHAR = '´';
        const char SP_CHAR1 = 'µ';

        public const int WORKORDER_FOLLOWER = 100;
        public const int ACCESS_ALL_ASSETS = 101;
        public const int EXCEL_EXPORTS = 102;
        public const int FLEET_BOT = 103;

        public string UserIID { get; set; }
        public Dictionary<int, string> Items { get; private set; } = new Dictionary<int, string>();

        /// <summary>
        /// Items is not cleared first, and Add throws ArgumentException for a key that is already
        /// present, so loading into a populated instance can fail.
        /// </summary>
        public override void LoadText(string txt)
        {
            if (string.IsNullOrEmpty(txt)) return;
            var txts = FromBase64String(txt);
            if (string.IsNullOrWhiteSpace(txts)) return;

            var sts = txts.Split(SP_CHAR1);
            UserIID = sts[0];

            // The decoded text must contain SP_CHAR1, otherwise sts[1] throws
            // IndexOutOfRangeException. Only the first '=' splits a pair, so "100=a=b" gives key
            // 100 and value "a=b". A non-numeric key throws FormatException.
            string[] sts1 = sts[1].Split(SP_CHAR);
            foreach (string sst in sts1)
            {
                int index = sst.IndexOf('=');
                if (index < 0) continue;
                var k = System.Convert.ToInt32(sst.Substring(0, index));
                var v = sst.Substring(index + 1);
                this.Items.Add(k, v);
            }
        }

        /// <summary>
        /// With UserIID "u1" and Items {100:"true"}, the text before encoding is "u1µ100=true".
        /// With no items it is "u1µ", which LoadText reads back as an empty map. A null UserIID
        /// appends nothing and loads back as an empty string.
        /// </summary>
        public override void ToString(StringBuilder sb)
        {
            StringBuilder sb1 = new StringBuilder();

            sb1.Append(this.UserIID);
            sb1.Append(SP_CHAR1);

            StringBuilder sb2 = new StringBuilder();
            foreach (var it in this.Items)
            {
                if (sb2.Length > 0) sb2.Append(SP_CHAR); // <-- use the 180 char here
                sb2.AppendFormat("{0}={1}", it.Key, it.Value == null ? string.Empty : it.Value);
            }
            sb1.Append(sb2);

            sb.Append(ToBase64String(sb1.ToString()));
        }

        void SetValue(int id, string val)
        {
            this.Items[id] = val;
        }

        void SetValue(int id, bool val)
        {
            this.Items[id] = val ? "true" : "false";
        }

        bool GetBoolean(int id)
        {
            string v = string.Empty;
            // On a missing key, TryGetValue sets v to null, so IsTrue receives null rather than
            // the empty string.
            this.Items.TryGetValue(id, out v);
            return IsTrue(v);
        }

        public bool WorkOrderFollower
        {
            get { return this.GetBoolean(WORKORDER_FOLLOWER); }
            set { this.SetValue(WORKORDER_FOLLOWER, value); }
        }

        public bool AccessAllAssets
        {
            get { return this.GetBoolean(ACCESS_ALL_ASSETS); }
            set { this.SetValue(ACCESS_ALL_ASSETS, value); }
        }

        public bool ExcelExports
        {
            get { return this.GetBoolean(EXCEL_EXPORTS); }
            set { this.SetValue(EXCEL_EXPORTS, value); }
        }

        public bool FleetBot
        {
            get { return this.GetBoolean(FLEET_BOT); }
            set { this.SetValue(FLEET_BOT, value); }
        }
    }
}

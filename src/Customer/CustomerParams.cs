/*
 * Keeps named configuration strings, such as service, API and WebSocket addresses, in a dictionary
 * whose keys ignore case, and turns that dictionary into one piece of text or back. LoadText
 * splits the text on 'ª' into pairs and cuts each pair at its first '='. ToString writes every
 * entry back as key=value, joined with 'ª' through TextableDTO.Append. Each typed property reads
 * through GetParam and writes straight into the dictionary under its own name.
 * PaymentServiceAddress is the one list-valued entry and is stored as a single ';'-joined string.
 */
using Zenlanix.Standard;
using System;
using System.Collections.Generic;
using System.Text;

namespace Zenlanix.Fleet.Services.Customer
{
    public class CustomerParams : TextableDTO
    {
        const char SPLIT_CHAR = 'ª';
        const char COL_CHAR = '=';
        /// <summary>
        /// A key that appears twice in loaded text, even with different case, ends up as one entry
        /// holding the later value.
        /// </summary>
        private Dictionary<string, string> Params = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// A missing key gives string.Empty rather than null, so getters of unset entries return an
        /// empty string.
        /// </summary>
        private string GetParam(string key)
        {
            string s;
            if(this.Params.TryGetValue(key, out s))
            {
                return s;
            }
            return string.Empty;
        }
        public override void LoadText(string txt)
        {
            // Example: "A=1ªB=x=y" splits into "A=1" and "B=x=y". Cutting only at the first '='
            // gives key "B" with value "x=y". A null txt throws NullReferenceException.
            string[] pairs = txt.Split(new char[] { SPLIT_CHAR });
            foreach(string pair in pairs)
            {
                // Skips the empty pieces that leading, trailing or doubled separators produce.
                if (string.IsNullOrWhiteSpace(pair)) continue;
                // A piece with no '=' gives -1, and Substring(0, -1) then throws
                // ArgumentOutOfRangeException.
                int index = pair.IndexOf(COL_CHAR);
                string key = pair.Substring(0, index);
                string val = pair.Substring(index + 1);
                // The indexer overwrites instead of throwing on a repeat. Entries already in the
                // dictionary that the text does not mention are kept.
                this.Params[key] = val;
            }
        }
        public override void ToString(StringBuilder sb)
        {
            foreach(var kv in this.Params)
            {
                // Values may contain '=' because loading cuts at the first one. A key containing
                // '=', or a key or value containing 'ª', would load back differently. A null value
                // concatenates as empty, so it comes back as "".
                string txt = kv.Key + COL_CHAR + kv.Value;
                TextableDTO.Append(sb, SPLIT_CHAR, txt);
            }
        }

        public string[] PaymentServiceAddress
        {
            get
            {
                // Example: a stored "s1;;s2" gives ["s1", "s2"], because RemoveEmptyEntries drops
                // the empty middle piece. A blank stored value gives an empty array.
                string st = this.GetParam("PaymentServiceAddress");
                if (string.IsNullOrWhiteSpace(st))
                {
                    return new string[0];
                }
                else
                {
                    return st.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                }
            }
            set
            {
                // Null and an empty array are both stored as an empty string, which the getter
                // turns back into an empty array. An element that contains ';' splits into several
                // elements on the next read.
                if(value == null || value.Length == 0)
                {
                    this.Params["PaymentServiceAddress"] = string.Empty;
                }
                else
                {
                    this.Params["PaymentServiceAddress"] = string.Join(";", value);
                }
            }
        }
        public string AiNotifyAddress
        {
            get => this.GetParam("AiNotifyAddress");
            // The value is stored as given. A null set here is returned as null by GetParam until
            // the object is written to text and loaded again.
            set => this.Params["AiNotifyAddress"] = value;
        }
        public string MapViewSearchAssetsApiAddress
        {
            get => this.GetParam("MapViewSearchAssetsApiAddress");
            set => this.Params["MapViewSearchAssetsApiAddress"] = value;
        }
        public string MapViewQueryViewAssetsApiAddress
        {
            get => this.GetParam("MapViewQueryViewAssetsApiAddress");
            set => this.Params["MapViewQueryViewAssetsApiAddress"] = value;
        }
        public string AssetListApiAddress
        {
            get => this.GetParam("AssetListApiAddress");
            set => this.Params["AssetListApiAddress"] = value;
        }
        public string WorkOrderListApiAddress
        {
            get => this.GetParam("WorkOrderListApiAddress");
            set => this.Params["WorkOrderListApiAddress"] = value;
        }
        public string AlertListApiAddress_AlertView
        {
            get => this.GetParam("AlertListApiAddress_AlertView");
            set => this.Params["AlertListApiAddress_AlertView"] = value;
        }
        public string AlertListApiAddress_AssetView
        {
            get => this.GetParam("AlertListApiAddress_AssetView");
            set => this.Params["AlertListApiAddress_AssetView"] = value;
        }
        public string AlertListApiAddress_Acknowledged
        {
            get => this.GetParam("AlertListApiAddress_Acknowledged");
            set => this.Params["AlertListApiAddress_Acknowledged"] = value;
        }

        public string WebSocketURL
        {
            get => this.GetParam("WebSocketURL");
            set => this.Params["WebSocketURL"] = value;
        }
    }
}

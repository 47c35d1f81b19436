/*
 * Converts an asset group, with its text fields and the IDs of its member assets, to and from one
 * line of text split by SPLITCHAR. The asset IDs are joined by commas in the fifth field.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Zenlanix.Standard;


namespace Zenlanix.Fleet.Services.Asset
{
    public class AssetGroupInfo : TextableDTO
    {
        //"ª" ASCII 170 Feminine Ordinal Indicator
		private const char SPLITCHAR = '\xaa';

        public string Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Code { get; set; }
        
        public long[] Assets { get; set; }

        public override void LoadText(string txt)
        {
			string[] tk = txt.Split(SPLITCHAR);
            Id = tk[0];
			Name = tk[1];
			Description = tk[2];
			Code = tk[3];
            // A blank fifth token means no assets and gives an empty array, not null; ToString
            // leaves that token empty when Assets is null or empty, so both reload as an empty
            // array.
            if (!string.IsNullOrWhiteSpace(tk[4]))
            {
                // For example, "3,17" gives {3, 17}; an empty entry, as in "3,,17", makes
                // Convert.ToInt64 throw FormatException.
                var ids = tk[4].Split(',');
                var vals = new List<long>(ids.Length);
                foreach(var id in ids)
                {
                    vals.Add(Convert.ToInt64(id));
                }
                Assets = vals.ToArray();
            }
            else
            {
                Assets = new long[0];
            }
        }

        public override void ToString(StringBuilder sb)
        {
			// Null strings append nothing, so they reload as empty strings; the four separators
			// are always written, so LoadText always finds a fifth token.
			sb.Append(Id);
			sb.Append(SPLITCHAR);
			sb.Append(Name);
			sb.Append(SPLITCHAR);
			sb.Append(Description);
			sb.Append(SPLITCHAR);
			sb.Append(Code);
			sb.Append(SPLITCHAR);
            if (Assets != null && Assets.Length > 0)
            {
                sb.Append(String.Join(",", Assets));
            }
        }

    }
}

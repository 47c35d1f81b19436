/*
 * Carries one engine-hours adjustment for an asset and maps it to and from XML through the DTO
 * base class's serialization hooks. The seven numeric fields are packed into a single
 * comma-separated "I" subnode using the invariant culture. The notes and the user name each get
 * their own subnode.
 */
using System;
using Zenlanix.Standard;
using System.Xml.Linq;
using System.Globalization;

namespace Zenlanix.Fleet.Services.Asset
{
    public class AssetEngineHoursAdjustInfo : DTO
    {
        public long LogId
        {
            get;
            set;
        }
        public long AssetId
        {
            get;
            set;
        }

        public DateTime AdjustmentTime
        {
            get;
            set;
        }
        public DateTime EngineHoursTime
        {
            get;
            set;
        }

        public DateTime AdjustmentLocalTime
        {
            get;
            set;
        }
        public DateTime EngineHoursLocalTime
        {
            get;
            set;
        }

        public double EngineHours
        {
            get;
            set;
        }

        public string Notes
        {
            get;
            set;
        }

        public string UserName
        {
            get;
            set;
        }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            // The invariant culture writes the hours with a '.' decimal point, so no comma appears
            // inside a value and splitting on ',' is unambiguous. A missing "I" node yields one
            // empty token, which makes Convert.ToInt64 throw FormatException.
            string[] tk = ReadSubnode(node, "I", string.Empty).Split(',');
            LogId = Convert.ToInt64(tk[0]);
            AssetId = Convert.ToInt64(tk[1]);
            AdjustmentTime = new DateTime(Convert.ToInt64(tk[2]));
            EngineHoursTime = new DateTime(Convert.ToInt64(tk[3]));
            AdjustmentLocalTime = new DateTime(Convert.ToInt64(tk[4]));
            EngineHoursLocalTime = new DateTime(Convert.ToInt64(tk[5]));
            EngineHours = Convert.ToDouble(tk[6], CultureInfo.InvariantCulture);
            // Notes is written through ToBase64String and read through FromBase64String, so the
            // two calls must stay paired.
            Notes = FromBase64String(ReadSubnode(node, "N", string.Empty));
            UserName = ReadSubnode(node, "M", string.Empty);
            
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            // The field order here must match the token indexes read in OnXmlDeserialize; for
            // example, LogId 5, AssetId 12 and 1234.5 hours give "5,12,<four tick counts>,1234.5".
            WriteString(node, "I", String.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3},{4},{5},{6}", LogId, AssetId, AdjustmentTime.Ticks, EngineHoursTime.Ticks, AdjustmentLocalTime.Ticks, EngineHoursLocalTime.Ticks, EngineHours));
            WriteString(node, "N", ToBase64String(Notes));
            WriteString(node, "M", UserName);
        }
    }
}

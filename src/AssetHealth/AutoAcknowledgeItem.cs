/*
 * Carries one auto-acknowledge log entry and maps it to and from the subnodes of an XML node.
 * OnXmlDeserialize and OnXmlSerialize each call the base first and then handle the same eight
 * element names, so a name changed in one must also change in the other.
 */
namespace Zenlanix.Fleet.Services.AssetHealth {
    using Zenlanix.Standard;
    using System;
    using System.Xml.Linq;
    public class AutoAcknowledgeItem : DTO {
        public long LogID {
            get;
            set;
        }
        public DateTime LogTime {
            get;
            set;
        }
        public string AlertType {
            get;
            set;
        }
        public int AutoAcknowledge {
            get;
            set;
        }
        public DateTime UpdatedOn {
            get;
            set;
        }
        public DateTime UpdatedOnLocal {
            get;
            set;
        }
        public string UpdatedBy {
            get;
            set;
        }
        public string UpdatedByName {
            get;
            set;
        }
        protected override void OnXmlDeserialize(XElement node) {
            base.OnXmlDeserialize(node);
            // Numeric fields are read as strings and then converted. A missing node gives 0, and
            // text that is not a number makes Convert.ToInt64 throw FormatException.
            LogID = Convert.ToInt64(ReadSubnode(node, "LogID", "0"));
            // A missing date falls back to DateTime.MinValue through the DateTime overload of
            // ReadSubnode.
            LogTime = ReadSubnode(node, "LogTime", DateTime.MinValue);
            AlertType = ReadSubnode(node, "AlertType", string.Empty);
            AutoAcknowledge = Convert.ToInt32(ReadSubnode(node, "AutoAcknowledge", "0"));
            UpdatedOn = ReadSubnode(node, "UpdatedOn", DateTime.MinValue);
            UpdatedOnLocal = ReadSubnode(node, "UpdatedOnLocal", DateTime.MinValue);
            UpdatedBy = ReadSubnode(node, "UpdatedBy", string.Empty);
            UpdatedByName = ReadSubnode(node, "UpdatedByName", string.Empty);
        }
        protected override void OnXmlSerialize(XElement node) {
            base.OnXmlSerialize(node);
            WriteString(node, "LogID", LogID.ToString());
            WriteDateTime(node, "LogTime", LogTime);
            WriteString(node, "AlertType", AlertType);
            // AutoAcknowledge is written as its decimal text, which Convert.ToInt32 reads back on
            // loading.
            WriteString(node, "AutoAcknowledge", AutoAcknowledge.ToString());
            WriteDateTime(node, "UpdatedOn", UpdatedOn);
            WriteDateTime(node, "UpdatedOnLocal", UpdatedOnLocal);
            WriteString(node, "UpdatedBy", UpdatedBy);
            WriteString(node, "UpdatedByName", UpdatedByName);
        }
    }
}

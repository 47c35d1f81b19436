/*
 * Holds a form template's identity, display options and per-language names, and maps them to and
 * from XML subnodes. Localized names and display texts are kept as language-keyed pairs under one
 * F element. They are looked up with a fallback to the default Name or DisplayText. The XML reader
 * supplies defaults for absent subnodes: the four display flags come out on and the other flags
 * off.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.Inspection
{
    public class FormTemplateItem : Zenlanix.Standard.DTO
    {
        public Int64 Id { get; set; }
        public String Name { get; set; }
        public String DisplayText { get; set; }
        public string Notes { get; set; }
        public Boolean LocationEnabled { get; set; }
        public Boolean NeedSignature { get; set; }
        public Boolean ForWorkOrder { get; set; }
        public Boolean DisplayCommitTime { get; set; } = true;
        public Boolean DisplayCommitBy { get; set; } = true;
        public Boolean DisplayInspectionTitle { get; set; } = true;
        public Boolean DisplayInspectionIssues { get; set; } = true;
        public TemplateStatus Status { get; set; }
        public Boolean Editable { get; set; }
        public String UID { get; set; }
        public String IssueId { get; set; }
        public String IssueName { get; set; }
        public String ReportLayoutId { get; set; }
        /// <summary>
        /// Pairs of language key and localized text. Duplicate keys are allowed, but lookups stop
        /// at the first case-insensitive match.
        /// </summary>
        public List<KeyValuePair<String, String>> LocalNames { get; private set; } = new List<KeyValuePair<string, string>>();
        public List<KeyValuePair<String, String>> LocalDisplayTexts { get; private set; } = new List<KeyValuePair<string, string>>();

        private const String LD = "LD";
        private const String LN = "LN";

        /// <summary>
        /// A blank language, or one with no entry, falls back to Name. For example, with the pair
        /// (fr, Camion), a request for "FR" returns Camion and a request for "de" returns Name.
        /// </summary>
        public String GetLocalName(String language)
        {
            if (String.IsNullOrWhiteSpace(language))
            {
                return Name;
            }
            foreach (var kv in LocalNames)
            {
                if (String.Equals(kv.Key, language, StringComparison.OrdinalIgnoreCase))
                {
                    return kv.Value;
                }
            }
            return Name;
        }

        /// <summary>
        /// Same lookup as GetLocalName, but against LocalDisplayTexts, with DisplayText as the
        /// fallback.
        /// </summary>
        public String GetLocalDisplayText(String language)
        {
            if (String.IsNullOrWhiteSpace(language))
            {
                return DisplayText;
            }
            foreach (var kv in LocalDisplayTexts)
            {
                if (String.Equals(kv.Key, language, StringComparison.OrdinalIgnoreCase))
                {
                    return kv.Value;
                }
            }
            return DisplayText;
        }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            this.Id = Convert.ToInt64(ReadSubnode(node, "A", "0"));
            this.Name = ReadSubnode(node, "B", string.Empty);
            this.DisplayText = ReadSubnode(node, "C", String.Empty);
            // Notes travel base64-encoded in subnode D and are decoded here. OnXmlSerialize
            // encodes them the same way.
            this.Notes = DTO.FromBase64String(ReadSubnode(node, "D", String.Empty));
            // Status is read through the integer overload, defaulting to 0 when E is absent, and
            // then cast to TemplateStatus.
            this.Status = (TemplateStatus)ReadSubnode(node, "E", 0);

            XElement element = node.Element("F");
            // F is optional on read. When it is present, its entries are appended to the language
            // lists rather than replacing them.
            if (element != null)
            {
                this.DeserializeLanguages(element);
            }

            this.LocationEnabled = IsTrue(ReadSubnode(node, "H", "0"));
            this.NeedSignature = IsTrue(ReadSubnode(node, "I", "0"));
            this.Editable = IsTrue(ReadSubnode(node, "EDT", "0"));
            this.IssueId = ReadSubnode(node, "ISUID", String.Empty);
            this.IssueName = ReadSubnode(node, "ISU", String.Empty);
            UID = ReadSubnode(node, "UID", string.Empty);
            this.ForWorkOrder = IsTrue(ReadSubnode(node, "FORWO", "0"));
            this.ReportLayoutId = ReadSubnode(node, "LAYOUTID", String.Empty);
            // These four flags default to "1" when their subnode is absent, matching the true
            // initializers on the properties. H, I, EDT and FORWO default to "0".
            this.DisplayCommitTime = IsTrue(ReadSubnode(node, "L", "1"));
            this.DisplayCommitBy = IsTrue(ReadSubnode(node, "M", "1"));
            this.DisplayInspectionTitle = IsTrue(ReadSubnode(node, "N", "1"));
            this.DisplayInspectionIssues = IsTrue(ReadSubnode(node, "O", "1"));
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            WriteString(node, "A", Id.ToString());
            WriteString(node, "B", Name);
            WriteString(node, "C", DisplayText);
            WriteString(node, "D", DTO.ToBase64String(Notes));
            WriteInteger(node, "E", (int)Status);

            // F is always written, even with no language entries, so the reader finds an empty
            // container rather than none.
            XElement elementLanguages = new XElement("F");
            node.Add(elementLanguages);
            SerializeLanguages(elementLanguages);

            WriteString(node, "H", LocationEnabled ? "1" : "0");
            WriteString(node, "I", NeedSignature ? "1" : "0");
            WriteString(node, "EDT", Editable ? "1" : "0");
            WriteString(node, "ISUID", IssueId);
            WriteString(node, "ISU", IssueName);
            WriteString(node, "UID", UID);
            WriteString(node, "FORWO", ForWorkOrder ? "1" : "0");
            WriteString(node, "LAYOUTID", ReportLayoutId);
            WriteString(node, "L", DisplayCommitTime ? "1" : "0");
            WriteString(node, "M", DisplayCommitBy ? "1" : "0");
            WriteString(node, "N", DisplayInspectionTitle ? "1" : "0");
            WriteString(node, "O", DisplayInspectionIssues ? "1" : "0");
        }

        /// <summary>
        /// Each localized name becomes an LN element and each display text an LD element. Both
        /// carry the language in attribute K and the text in attribute V.
        /// </summary>
        protected virtual void SerializeLanguages(XElement node)
        {
            foreach (var kv in LocalNames)
            {
                XElement element = new XElement(LN);
                node.Add(element);
                element.Add(new XAttribute("K", kv.Key));
                element.Add(new XAttribute("V", kv.Value));
            }
            foreach (var kv in LocalDisplayTexts)
            {
                XElement element = new XElement(LD);
                node.Add(element);
                element.Add(new XAttribute("K", kv.Key));
                element.Add(new XAttribute("V", kv.Value));
            }
        }

        /// <summary>
        /// Element names are compared case-insensitively, and unknown names are skipped. Every
        /// child must carry both K and V attributes, because their values are read before the name
        /// is checked.
        /// </summary>
        protected void DeserializeLanguages(XElement node)
        {
            foreach (var e in node.Elements())
            {
                String name = e.Name.ToString();
                String k = e.Attribute("K").Value;
                String v = e.Attribute("V").Value;

                if (String.Equals(name, LN, StringComparison.OrdinalIgnoreCase))
                {
                    LocalNames.Add(new KeyValuePair<string, string>(k, v));
                }
                else if (String.Equals(name, LD, StringComparison.OrdinalIgnoreCase))
                {
                    LocalDisplayTexts.Add(new KeyValuePair<string, string>(k, v));
                }
            }
        }
    }
}

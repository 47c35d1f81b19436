/*
 * One selectable option of a question, with display text, severity, color, value, tag and
 * per-language texts, stored as XML subnodes. GetText picks the text for a language from
 * LocalTexts and falls back to Text. The XML methods write and read the language list as L
 * elements with K and V attributes under a D element.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.Inspection
{
    public class SelectItem : DTO
    {
        public string Text { get; set; }

        public SeverityLeveles SeverityLevel { get; set; }

        public string BackgroundColor { get; set; }
        
        public string Value { get; set; }
        public string Tag { get; set; }

        public List<KeyValuePair<string, string>> LocalTexts { get; private set; } = new List<KeyValuePair<string, string>>();

        public string GetText(string language)
        {
            // A blank language, or one with no entry, returns the default Text; keys match
            // ignoring case, and if a language appears twice the first entry wins.
            if (string.IsNullOrWhiteSpace(language)) return Text;

            foreach (var p in LocalTexts)
            {
                if (string.Equals(p.Key, language, StringComparison.OrdinalIgnoreCase)) return p.Value;
            }

            return Text;
        }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            Text = DTO.ReadSubnode(node, "A", string.Empty);
            BackgroundColor = DTO.ReadSubnode(node, "B", string.Empty);
            // Severity is stored as its integer value and read with 0 as the default.
            SeverityLevel = (SeverityLeveles)DTO.ReadSubnode(node, "C", 0);

            Value = DTO.ReadSubnode(node, "V", string.Empty);
            Tag = DTO.ReadSubnode(node, "T", string.Empty);

            var subnode = node.Element("D");
            if (subnode != null)
            {
                foreach (var n in subnode.Elements())
                {
                    // Each child of D is read whatever its name, and each must carry both a K and
                    // a V attribute.
                    string key = n.Attribute("K").Value;
                    string value = n.Attribute("V").Value;

                    LocalTexts.Add(new KeyValuePair<string, string>(key, value));
                }
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            DTO.WriteString(node, "A", Text);
            DTO.WriteString(node, "B", BackgroundColor);
            DTO.WriteString(node, "C", ((int)SeverityLevel).ToString());

            DTO.WriteString(node, "V", Value);
            DTO.WriteString(node, "T", Tag);


            if (LocalTexts.Count > 0)
            {
                XElement subnode = new XElement("D");
                node.Add(subnode);

                foreach (var p in LocalTexts)
                {
                    XElement subnode1 = new XElement("L");
                    subnode.Add(subnode1);

                    subnode1.Add(new XAttribute("K", p.Key));
                    subnode1.Add(new XAttribute("V", p.Value));
                }
            }
        }
    }
}

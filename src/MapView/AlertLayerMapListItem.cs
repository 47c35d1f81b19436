/*
 * Converts an alert layer's list entry to and from an XML element. Scalar fields become subnodes,
 * pivots nest under a Pivots element, and localized titles nest as LN elements under LocalTitles.
 * The serialize and deserialize overrides mirror each other by subnode name, so a key renamed on
 * one side must be renamed on the other. Each pivot gets its own child element and reads or writes
 * itself, which keeps the pivot layout out of this class.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.MapView
{
    public class AlertLayerMapListItem : Zenlanix.Standard.DTO
    {
        /// <summary>
        /// Element name for each localized title entry. SerializeLanguages writes it, and
        /// DeserializeLanguages matches it ignoring case.
        /// </summary>
        private const string LN = "LN";

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            LayerId = DTO.ReadSubnode(node, "Id", string.Empty);
            Title = DTO.ReadSubnode(node, "Title", string.Empty);
            LegendUrl = DTO.ReadSubnode(node, "Url", string.Empty);
            Priority = DTO.ReadSubnode(node, "P", 0);
            // Pivots is optional. The serializer writes no Pivots element when the list is empty,
            // so a missing node simply leaves Pivots empty.
            XElement pivotsnode = node.Element("Pivots");
            if (pivotsnode != null)
            {
                foreach (XElement c in pivotsnode.Elements("P"))
                {
                    AlertLayerPivot p = new AlertLayerPivot();
                    p.FillFromXml(c);
                    Pivots.Add(p);
                }
            }
            XElement lntitlesnoe = node.Element("LocalTitles");
            if (lntitlesnoe != null)
            {
                DeserializeLanguages(lntitlesnoe);
            }
        }
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            DTO.WriteString(node, "Id", this.LayerId);
            DTO.WriteString(node, "Title", this.Title);
            DTO.WriteString(node, "Url", LegendUrl);
            // Priority is written as text and read back by ReadSubnode with an integer default of
            // 0.
            DTO.WriteString(node, "P", Priority.ToString());
            if (Pivots.Count > 0)
            {
                XElement xPivots = DTO.WriteString(node, "Pivots", null);
                foreach (AlertLayerPivot p in Pivots)
                {
                    XElement xp = DTO.WriteString(xPivots, "P", null);
                    p.ToXml(xp);
                }
            }
            // LocalTitles is written even when the list is empty, unlike Pivots, which is skipped
            // when it has no entries.
            XElement ln = DTO.WriteString(node, "LocalTitles", string.Empty);
            SerializeLanguages(ln);
        }
        protected virtual void SerializeLanguages(XElement node)
        {
            foreach (KeyValuePair<string, string> p in this.LocalTitles)
            {
                XElement ele = new XElement(LN);
                node.Add(ele);
                ele.Add(new XAttribute("K", p.Key));
                ele.Add(new XAttribute("V", p.Value));
            }
        }
        /// <summary>
        /// Takes each child's K attribute as the key and its V attribute as the value. Only
        /// children named LN, in any case, are appended, and they are added after any entries
        /// already in LocalTitles.
        /// </summary>
        protected void DeserializeLanguages(XElement node)
        {
            foreach (XElement x in node.Elements())
            {
                string lnname = x.Name.ToString();
                string src = x.Attribute("K").Value;
                string s = x.Attribute("V").Value;
                if (string.Equals(lnname, LN, StringComparison.OrdinalIgnoreCase))
                {
                    this.LocalTitles.Add(new KeyValuePair<string, string>(src, s));
                }
            }
        }

        public string LayerId { get; set; }
        public string Title { get; set; }
        public string LegendUrl { get; set; }
        /// <summary>
        /// Kept as an ordered list of pairs rather than a dictionary, so duplicate keys survive as
        /// read.
        /// </summary>
        public List<KeyValuePair<string, string>> LocalTitles { get; private set; } = new List<KeyValuePair<string, string>>();

        public int Priority { get; set; }
        public List<AlertLayerPivot> Pivots { get; private set; } = new List<AlertLayerPivot>();
    }
}

/*
 * Extends the customer record with admin user, branch, unit choices, style, notes, logo and named
 * links, and writes these to XML subnodes or reads them back after the base class has handled its
 * own part. Notes and SiteHeaderNotes go through the ToBase64String and FromBase64String helpers,
 * so the stored text is the encoded form. The unit enums travel as integers, three of them under
 * the short names AU, VU and WU. Links become a Links element with one Link child per entry, each
 * holding Key and Val attributes. A round trip depends on both methods using the same subnode
 * names.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Zenlanix.Standard;
using Zenlanix.Standard.Units;
namespace Zenlanix.Fleet.Services.Customer
{
    public class CustomerDetail2 : CustomerInfo
    {
        /// <summary>
        /// Keys compare without regard to case, so "Home" and "home" are the same entry; the
        /// private setter means outside code can change the contents but cannot swap in a
        /// dictionary with different key rules.
        /// </summary>
        public Dictionary<string, string> Links { get; private set; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public string AdminUserId { get; set; }
        public string Branch { get; set; }
        public int BaseUtcOffset { get; set; }
        public DistanceUnits OdometerUnit { get; set; }
        public AreaUnits AreaUnit { get; set; }
        public VolumnUnits VolumnUnit { get; set; }
        public WeightUnits WeightUnit { get; set; }
        public int MainStyleID { get; set; }
        public string Notes { get; set; }
        public string SiteHeaderNotes { get; set; }
        public byte[] LOGO { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            // TimeZoneId comes from the base class but is stored under the subnode name
            // "TimeZone", which the writer also uses.
            this.TimeZoneId = ReadSubnode(node, "TimeZone", string.Empty);
            this.AdminUserId = ReadSubnode(node, "AdminUserId", string.Empty);
            this.MainStyleID = ReadSubnode(node, "MainStyleID", 0);
            this.Notes = FromBase64String(ReadSubnode(node, "Notes", string.Empty));
            this.SiteHeaderNotes = FromBase64String(ReadSubnode(node, "SiteHeaderNotes", string.Empty));
            this.Branch = ReadSubnode(node, "Branch", string.Empty);
            // A missing subnode gives 0, and the cast accepts any integer, including one that is
            // not a defined member of the enum.
            this.OdometerUnit = (DistanceUnits)ReadSubnode(node, "OdometerUnit", 0);
            this.AreaUnit = (AreaUnits)ReadSubnode(node, "AU", 0);
            this.VolumnUnit = (VolumnUnits)ReadSubnode(node, "VU", 0);
            this.WeightUnit = (WeightUnits)ReadSubnode(node, "WU", 0);
            this.BaseUtcOffset = ReadSubnode(node, "BaseUtcOffset", 0);
            {
                // When there is no LOGO element the property is left as it is, which matches the
                // writer skipping a null logo.
                XElement ln = node.Element("LOGO");
                if (ln != null) this.LOGO = ReadBytes(ln);
            }
            {
                XElement linksnode = node.Element("Links");
                if(linksnode != null)
                {
                    foreach (var snode in linksnode.Elements("Link"))
                    {
                        // Attribute(...) returns null when the attribute is absent, so a Link
                        // element without Key or Val throws NullReferenceException here.
                        string key = snode.Attribute("Key").Value;
                        string val = snode.Attribute("Val").Value;
                        // Add throws ArgumentException if the XML repeats a key, and because of
                        // the dictionary's comparer, keys that differ only in case count as
                        // repeats.
                        this.Links.Add(key, val);
                    }
                }
            }
        }
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "AdminUserId", this.AdminUserId);
            WriteString(node, "TimeZone", this.TimeZoneId);
            WriteString(node, "MainStyleID", this.MainStyleID.ToString());
            WriteString(node, "Notes", ToBase64String(this.Notes));
            WriteString(node, "SiteHeaderNotes", ToBase64String(this.SiteHeaderNotes));
            WriteString(node, "Branch", this.Branch);
            WriteInteger(node, "OdometerUnit", (int)this.OdometerUnit);
            WriteInteger(node, "AU", (int)this.AreaUnit);
            WriteInteger(node, "VU", (int)this.VolumnUnit);
            WriteInteger(node, "WU", (int)this.WeightUnit);
            WriteInteger(node, "BaseUtcOffset", this.BaseUtcOffset);
            if (this.LOGO != null) WriteBytes(node, "LOGO", this.LOGO);
            // An empty dictionary writes no Links element, and the reader treats a missing Links
            // element as having no links.
            if (this.Links.Count > 0)
            {
                // Creates the container with an empty value and keeps the returned element so that
                // each Link can be placed under it.
                XElement linksnode = WriteString(node, "Links", string.Empty);
                foreach (var kv in this.Links)
                {
                    XElement snode = WriteString(linksnode, "Link", string.Empty);
                    snode.Add(new XAttribute("Key", kv.Key));
                    snode.Add(new XAttribute("Val", kv.Value));
                }
            }
        }
    }
}

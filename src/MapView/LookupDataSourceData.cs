/*
 * Holds a lookup data source as an ordered list of value/display-text pairs, with a
 * case-insensitive lookup by value. In XML, ID and Name are plain subnodes. The pairs are packed
 * into one binary blob under Val: a 32-bit count, then each key and value as a length-prefixed
 * UTF-8 string written by BinaryWriter.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Linq;
using System.IO;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.MapView
{
    public class LookupDataSourceData:DTO
    {
        public string ID { get; set; }
        public string Name { get; set; }

        public void Add(string value,string displaytext)
        {
            this.Items.Add(new KeyValuePair<string, string>(value, displaytext));
        }

        public List<KeyValuePair<string, string>> Items { get;private set; } = new List<KeyValuePair<string, string>>();

        /// <summary>
        /// Scans the list in order and returns the display text of the first pair whose key matches
        /// ignoring case. Returns null when nothing matches.
        /// </summary>
        public string this[string key]
        {
            get{
                foreach (KeyValuePair<string, string> p in this.Items)
                {
                    if (string.Compare(key, p.Key, true) == 0)
                        return p.Value;
                }
                return null;
            }
        }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            this.ID = DTO.ReadSubnode(node, "ID", string.Empty);
            this.Name = DTO.ReadSubnode(node, "Name", string.Empty);
            XElement valnode=node.Element("Val");
            // A missing Val node or an empty blob means no items. This matches the serializer,
            // which omits Val when Items is empty.
            if( valnode== null )
                return;
            byte[] ss=DTO.ReadBytes(valnode);
            if(ss==null || ss.Length==0)
                return;
            using (MemoryStream ms = new MemoryStream(ss, false))
            {
                using (BinaryReader br = new BinaryReader(ms, System.Text.Encoding.UTF8))
                {
                    // Reads in the order written: the count, then a key and a value for each pair.
                    // For example, a count of 2 reads four strings.
                    int count = br.ReadInt32();
                    for (int i = 0; i < count; i++)
                    {
                        string key = br.ReadString();
                        string value = br.ReadString();
                        this.Items.Add(new KeyValuePair<string, string>(key, value));
                    }
                }
            }
        }
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            DTO.WriteString(node, "ID", this.ID);
            DTO.WriteString(node, "Name", this.Name);
            if (this.Items.Count > 0)
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    using (BinaryWriter bw = new BinaryWriter(ms, System.Text.Encoding.UTF8))
                    {
                        bw.Write(this.Items.Count);
                        foreach (KeyValuePair<string, string> p in this.Items)
                        {
                            // Null keys and values are written as empty strings, so they come back
                            // as empty, not null.
                            bw.Write((p.Key == null) ? string.Empty : p.Key);
                            bw.Write((p.Value == null) ? string.Empty : p.Value);
                        }
                        // Flushes before ToArray so that all buffered bytes are in the stream.
                        bw.Flush();
                        DTO.WriteBytes(node, "Val", ms.ToArray());
                    }
                }
            }
        }
    }
}

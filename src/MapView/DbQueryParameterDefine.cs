/*
 * Describes a database query parameter and converts it to and from XML, with one subnode per
 * property named after that property. Enum values are stored as integers and booleans as the words
 * true or false. Localized captions are stored as LN elements with K and V attributes under
 * LocalCaptions. Read and write use the same names, so both sides must change together.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using Zenlanix.Standard;
using Doc = System.Collections.Generic.KeyValuePair<string, string>;

namespace Zenlanix.Fleet.Services.MapView
{
    public class DbQueryParameterDefine : DTO
    {
        private const string LN = "LN";

        public string ID { get; set; }
        public string Name { get; set; }
        public string Caption { get; set; }
        public string Description { get; set; }
        public DataTypes DataType { get; set; }
        public string DefaultValue { get; set; }
        public QueryParameterDisplayStyles DisplayStyle { get; set; }
        public string LookupDatasourceID { get; set; }
        /// <summary>
        /// DisplayCaptionField starts as true, but deserialization overwrites it from its subnode.
        /// </summary>
        public bool DisplayCaptionField = true;
        public bool IsField;
        public bool IsAllAllowed;
        public bool MutipleSelect;

        public List<KeyValuePair<string, string>> LocalCaptions { get; private set; } = new List<KeyValuePair<string, string>>();

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            this.ID = DTO.ReadSubnode(node, "ID", string.Empty);
            this.Name = DTO.ReadSubnode(node, "Name", string.Empty);
            this.Caption = DTO.ReadSubnode(node, "Caption", string.Empty);
            this.Description = DTO.ReadSubnode(node, "Description", string.Empty);
            this.DefaultValue = DTO.ReadSubnode(node, "DefaultValue", string.Empty);
            // A missing DataType or DisplayStyle subnode defaults to "0", which gives the enum
            // member with value 0.
            this.DataType = (DataTypes)System.Convert.ToInt32(DTO.ReadSubnode(node, "DataType", "0"));
            this.DisplayStyle = (QueryParameterDisplayStyles)System.Convert.ToInt32(DTO.ReadSubnode(node, "DisplayStyle", "0"));
            this.LookupDatasourceID = DTO.ReadSubnode(node, "LookupDatasourceID", string.Empty);
            // Flags are read through IsTrue. The serializer writes "true" or "false", and a
            // missing subnode passes an empty string to IsTrue.
            this.DisplayCaptionField = DTO.IsTrue(DTO.ReadSubnode(node, "DisplayCaptionField", string.Empty));
            this.IsField = DTO.IsTrue(DTO.ReadSubnode(node, "IsField", string.Empty));
            this.IsAllAllowed = DTO.IsTrue(DTO.ReadSubnode(node, "IsAllAllowed", string.Empty));
            this.MutipleSelect = DTO.IsTrue(DTO.ReadSubnode(node, "MutipleSelect", string.Empty));
            XElement lcnode = node.Element("LocalCaptions");
            if (lcnode != null)
            {
                DeserializeLanguages(lcnode);
            }
        }
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            DTO.WriteString(node, "ID", this.ID);
            DTO.WriteString(node, "Name", this.Name);
            DTO.WriteString(node, "Caption", this.Caption);
            DTO.WriteString(node, "Description", this.Description);
            // Enums are written with WriteInteger; the reader parses the same subnode text with
            // Convert.ToInt32.
            DTO.WriteInteger(node, "DataType", (int)DataType);
            DTO.WriteString(node, "DefaultValue", this.DefaultValue);            
            DTO.WriteInteger(node, "DisplayStyle", (int)DisplayStyle);
            DTO.WriteString(node, "LookupDatasourceID", this.LookupDatasourceID);
            DTO.WriteString(node, "DisplayCaptionField", this.DisplayCaptionField ? "true" : "false");
            DTO.WriteString(node, "IsField", this.IsField ? "true" : "false");
            DTO.WriteString(node, "IsAllAllowed", this.IsAllAllowed ? "true" : "false");
            DTO.WriteString(node, "MutipleSelect", this.MutipleSelect ? "true" : "false");
            // LocalCaptions is written even when the list is empty.
            XElement ln =DTO.WriteString(node, "LocalCaptions", string.Empty);
            SerializeLanguages(ln);
        }

        protected virtual void SerializeLanguages(XElement node)
        {
            foreach (Doc p in this.LocalCaptions)
            {
                XElement ele = new XElement(LN);
                node.Add(ele);
                ele.Add(new XAttribute("K", p.Key));
                ele.Add(new XAttribute("V", p.Value));
            }
        }
        /// <summary>
        /// Appends a pair for each child named LN, ignoring case, with K as key and V as value.
        /// Pairs are added after any already in LocalCaptions.
        /// </summary>
        protected void DeserializeLanguages(XElement node)
        {
            foreach (XElement x in node.Elements())
            {
                string lnname = x.Name.ToString();
                string src = x.Attribute("K").Value;
                string s = x.Attribute("V").Value;
                if (string.Equals(lnname, LN, System.StringComparison.OrdinalIgnoreCase))
                {
                    this.LocalCaptions.Add(new Doc(src, s));
                }
            }
        }
    }
}

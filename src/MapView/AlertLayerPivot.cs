/*
 * Holds one pivot of an alert layer and converts it to and from XML. Text fields each get a
 * short-named subnode. The data type, display style and five flags are packed into one
 * comma-separated D subnode, in a fixed order that read and write must share. Localized captions
 * are stored as LN elements with K and V attributes under LocalCaptions.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.MapView
{
    public class AlertLayerPivot : DTO
    {
        private const string LN = "LN";

        public string ID { get; set; }
        public string Caption { get; set; }
        public string Name { get; set; }
        public DataTypes DataType { get; set; }
        public string DefaultValue { get; set; }
        public QueryParameterDisplayStyles DisplayStyle { get; set; }
        public string LookupDatasourceID { get; set; }
        public bool DisplayCaptionField { get; set; }
        public bool IsField { get; set; }
        public bool IsAllAllowed { get; set; }
        public bool MutipleSelect { get; set; }
        public bool IsCriteriaSQL { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            this.ID = DTO.ReadSubnode(node, "ID", string.Empty);
            this.Caption = DTO.ReadSubnode(node, "C", string.Empty);
            this.Name = DTO.ReadSubnode(node, "N", string.Empty);
            this.DefaultValue = DTO.ReadSubnode(node, "DF", string.Empty);
            this.LookupDatasourceID = DTO.ReadSubnode(node, "DS", string.Empty);

            // D holds seven comma-separated values: data type and display style as integers, then
            // five flags as 1 or 0. For example, "2,1,1,0,0,1,0" sets DataType 2, DisplayStyle 1,
            // DisplayCaptionField and MutipleSelect. The positions must match the format string in
            // OnXmlSerialize.
            string S = DTO.ReadSubnode(node, "D", string.Empty);
            // With no D value the method returns here. The enum and flag properties keep their
            // current values, and LocalCaptions is not read either.
            if (string.IsNullOrWhiteSpace(S))
                return;
            string[] ss = S.Split(',');
            this.DataType = (DataTypes)Convert.ToInt32(ss[0]);
            this.DisplayStyle = (QueryParameterDisplayStyles)Convert.ToInt32(ss[1]);
            // Each flag goes through IsTrue. The serializer writes flags as 1 or 0.
            this.DisplayCaptionField = DTO.IsTrue(ss[2]);
            this.IsField = DTO.IsTrue(ss[3]);
            this.IsAllAllowed = DTO.IsTrue(ss[4]);
            this.MutipleSelect = DTO.IsTrue(ss[5]);
            this.IsCriteriaSQL = DTO.IsTrue(ss[6]);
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
            DTO.WriteString(node, "C", this.Caption);
            DTO.WriteString(node, "N", this.Name);
            DTO.WriteString(node, "DF", this.DefaultValue);
            DTO.WriteString(node, "DS", this.LookupDatasourceID);
            // The order here fixes each value's index on read: 0 is DataType, 1 is DisplayStyle,
            // then DisplayCaptionField, IsField, IsAllAllowed, MutipleSelect and IsCriteriaSQL at
            // 2 to 6.
            DTO.WriteString(node, "D", string.Format("{0},{1},{2},{3},{4},{5},{6}",
                (int)DataType, (int)DisplayStyle, DisplayCaptionField ? 1 : 0,
                IsField ? 1 : 0, IsAllAllowed ? 1 : 0,
                MutipleSelect ? 1 : 0, IsCriteriaSQL?1:0 ));

            // LocalCaptions is written even when empty, so a read-back finds the node whenever D
            // was present.
            XElement ln = DTO.WriteString(node, "LocalCaptions", string.Empty);
            SerializeLanguages(ln);
        }
        protected virtual void SerializeLanguages(XElement node)
        {
            foreach (KeyValuePair<string, string> p in this.LocalCaptions)
            {
                XElement ele = new XElement(LN);
                node.Add(ele);
                ele.Add(new XAttribute("K", p.Key));
                ele.Add(new XAttribute("V", p.Value));
            }
        }
        /// <summary>
        /// For each child named LN, ignoring case, appends a pair with K as key and V as value.
        /// Children with other names add nothing.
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
                    this.LocalCaptions.Add(new KeyValuePair<string, string>(src, s));
                }
            }
        }

        public List<KeyValuePair<string, string>> LocalCaptions { get; private set; } = new List<KeyValuePair<string, string>>();
    }
}

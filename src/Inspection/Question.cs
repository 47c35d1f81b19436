/*
 * Defines one inspection question and its XML form on top of PageElement. Most settings are packed
 * into the comma-separated Z subnode at fixed positions, and selectable options go under SI. The
 * comparison text and default value have their own TC and DFT subnodes. OnXmlSerialize and
 * OnXmlDeserialize must keep these positions and names in step.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.Inspection
{
    public class Question : PageElement
    {
        public bool IsRequired { get; set; }

        public bool CanComment { get; set; }

        public bool IsImportant { get; set; }

        public bool MultipleSelect { get; set; }

        public bool VisibleToCustomer { get; set; }

        public LookupSources LookupSource { get; set; }
        
        public SeverityLeveles SeverityLevel { get; set; }
        public QuestionTypes QuestionType { get; set; }

        /// <summary>Used for task question</summary>
        public int SubType { get; set; }

        /// <summary>For question check.</summary>
        public string TextToCompare { get; set; }

        /// <summary>For question default value, could be a question, text expression, etc.</summary>
        public string DefaultValue { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            // Fields are read by position: 0 required, 1 comment, 2 important, 3 severity, 4
            // question type, 5 multiple select, then the optional 6 lookup source, 7 sub type and
            // 8 customer visibility. At least six fields are expected, and shorter data leaves the
            // optional ones at their defaults.
            string[] ss = DTO.ReadSubnode(node, "Z", string.Empty).Split(',');

            IsRequired = DTO.IsTrue(ss[0]);
            CanComment = DTO.IsTrue(ss[1]);
            IsImportant = DTO.IsTrue(ss[2]);
            SeverityLevel = (SeverityLeveles)Convert.ToInt32(ss[3]);
            QuestionType = (QuestionTypes)Convert.ToInt32(ss[4]);
            MultipleSelect = DTO.IsTrue(ss[5]);

            if (ss.Length > 6)
            {
                LookupSource = (LookupSources)Convert.ToInt32(ss[6]);
            }
            if (ss.Length > 7)
            {
                SubType = Convert.ToInt32(ss[7]);
            }
            if (ss.Length > 8)
            {
                // Only the exact text "1" counts as true here, which matches the 1 or 0 that
                // OnXmlSerialize writes.
                VisibleToCustomer = ss[8] == "1";
            }

            var subnode = node.Element("SI");
            if (subnode != null)
            {
                foreach (var n in subnode.Elements())
                {
                    var item = new SelectItem();
                    item.FillFromXml(n);
                    SelectItems.Add(item);
                }
            }

            TextToCompare = DTO.ReadSubnode(node, "TC", string.Empty);

            DefaultValue = DTO.ReadSubnode(node, "DFT", string.Empty);
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            // Always writes all nine fields, e.g. a required, important question with severity 2,
            // type 3 and all other settings at zero becomes "1,0,1,2,3,0,0,0,0".
            DTO.WriteString(node, "Z", DTO.StringFormat("{0},{1},{2},{3},{4},{5},{6},{7},{8}",
                IsRequired ? 1 : 0,
                CanComment ? 1 : 0,
                IsImportant ? 1 : 0,
                (int)SeverityLevel,
                (int)QuestionType,
                MultipleSelect ? 1 : 0,
                (int)LookupSource,
                SubType,
                VisibleToCustomer ? 1 : 0
                ));

            if (SelectItems.Count > 0)
            {
                XElement subnode1 = DTO.WriteString(node, "SI", string.Empty);

                foreach (var item in SelectItems)
                {
                    XElement subnode2 = DTO.WriteString(subnode1, "I", string.Empty);

                    item.ToXml(subnode2);
                }
            }
            DTO.WriteString(node, "TC", TextToCompare);
            DTO.WriteString(node, "DFT", DefaultValue);
        }

        public List<SelectItem> SelectItems { get; private set; } = new List<SelectItem>();
    }
}

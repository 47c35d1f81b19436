using System.Collections.Generic;
using System.Xml.Linq;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.Inspection
{
    /// <summary>
    /// Used for defining question's conditions
    /// </summary>
    public class ConditionalItem : DTO
    {
        public string QuestionId { get; set; }

        public string Operator { get; set; }

        public string Value { get; set; }

        /// <summary>
        /// For data range, it will be the lower value, another value is in variable Value
        /// </summary>
        public string Value1 { get; set; }

        /// <summary>
        /// Created with the object, so deserialization can add children without a null check;
        /// loading into an instance that already has children appends to them.
        /// </summary>
        public List<ConditionalItem> SubItems { get; private set; } = new List<ConditionalItem>();

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            QuestionId = DTO.ReadSubnode(node, "A", string.Empty);
            Operator = DTO.ReadSubnode(node, "B", string.Empty);
            Value = DTO.ReadSubnode(node, "C", string.Empty);
            Value1 = DTO.ReadSubnode(node, "D", string.Empty);

            var subnode = node.Element("SUB");
            if (subnode != null)
            {
                foreach (var n in subnode.Elements())
                {
                    var item = new ConditionalItem();
                    item.FillFromXml(n);
                    SubItems.Add(item);
                }
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            DTO.WriteString(node, "A", QuestionId);
            DTO.WriteString(node, "B", Operator);
            DTO.WriteString(node, "C", Value);
            DTO.WriteString(node, "D", Value1);

            if (SubItems.Count > 0)
            {
                XElement subnode = DTO.WriteString(node, "SUB", string.Empty);

                foreach (var item in SubItems)
                {
                    XElement subnode1 = DTO.WriteString(subnode, "I", string.Empty);

                    item.ToXml(subnode1);
                }
            }
        }
    }
}

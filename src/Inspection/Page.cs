using System.Collections.Generic;
using System.Xml.Linq;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.Inspection
{
    /// <summary>
    /// An element of a form page, known by its id.
    /// </summary>
    public class PageElement : DTO
    {
        public string Id { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            Id = ReadSubnode(node, "ID", string.Empty);
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "ID", Id);
        }
    }

    /// <summary>
    /// A page of a form template: its sections, written under "S".
    /// </summary>
    public class Page : DTO
    {
        public List<Section> Sections { get; private set; } = new List<Section>();

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            var subnode = node.Element("S");
            if (subnode != null)
            {
                foreach (var n in subnode.Elements())
                {
                    var sec = new Section();
                    sec.FillFromXml(n);
                    Sections.Add(sec);
                }
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            if (Sections.Count > 0)
            {
                XElement subnode = WriteString(node, "S", string.Empty);
                foreach (var sec in Sections)
                {
                    sec.ToXml(WriteString(subnode, "I", string.Empty));
                }
            }
        }
    }

    /// <summary>
    /// A section of a page: its questions, written under "Q".
    /// </summary>
    public class Section : PageElement
    {
        public List<Question> Questions { get; private set; } = new List<Question>();

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            var subnode = node.Element("Q");
            if (subnode != null)
            {
                foreach (var n in subnode.Elements())
                {
                    var q = new Question();
                    q.FillFromXml(n);
                    Questions.Add(q);
                }
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            if (Questions.Count > 0)
            {
                XElement subnode = WriteString(node, "Q", string.Empty);
                foreach (var q in Questions)
                {
                    q.ToXml(WriteString(subnode, "I", string.Empty));
                }
            }
        }
    }
}

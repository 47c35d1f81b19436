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
            ReadItems(node.Element("S"), Sections);
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteItems(node, "S", Sections);
        }

        /// <summary>
        /// Reads every child of the container (none when it is missing) and appends it to items.
        /// </summary>
        internal static void ReadItems<T>(XElement container, List<T> items) where T : DTO, new()
        {
            if (container == null)
                return;
            foreach (var n in container.Elements())
            {
                var item = new T();
                item.FillFromXml(n);
                items.Add(item);
            }
        }

        /// <summary>
        /// Writes each item as an "I" child of a container named name; an empty list writes no
        /// container.
        /// </summary>
        internal static void WriteItems<T>(XElement node, string name, List<T> items) where T : DTO
        {
            if (items.Count == 0)
                return;
            XElement container = WriteString(node, name, string.Empty);
            foreach (var item in items)
            {
                item.ToXml(WriteString(container, "I", string.Empty));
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
            Page.ReadItems(node.Element("Q"), Questions);
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            Page.WriteItems(node, "Q", Questions);
        }
    }
}

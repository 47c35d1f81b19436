// Replaces the absent framework (Zenlanix.Standard): records and helpers on System.Xml nodes.
using System.Xml;

namespace Zenlanix.Standard
{
    /// <summary>
    /// A record that writes its fields as children of a given node and reads them back.
    /// </summary>
    public abstract class XmlDTO : DataObjectBase
    {
        public abstract void ToXml(XmlNode parentnode);

        public abstract void FromXml(XmlNode parentnode);

        public static XmlNode AppendChild(XmlNode parentnode, string name, object value)
        {
            return XmlHelper.AppendChildNode(parentnode, name, value);
        }

        public static XmlNode AppendChildNode(XmlNode parentnode, string name, string value)
        {
            return XmlHelper.AppendChildNode(parentnode, name, value);
        }
    }

    public static class XmlHelper
    {
        /// <summary>
        /// Appends a child holding the value's text and returns it.
        /// </summary>
        public static XmlNode AppendChildNode(XmlNode parentnode, string name, object value)
        {
            XmlDocument doc = parentnode as XmlDocument ?? parentnode.OwnerDocument;
            XmlElement n = doc.CreateElement(name);
            n.InnerText = DataObjectBase.FormatValue(value);
            parentnode.AppendChild(n);
            return n;
        }

        /// <summary>
        /// The child's text, or an empty string when there is no such child.
        /// </summary>
        public static string GetSubNodeInnerText(XmlNode parentnode, string name)
        {
            XmlNode n = parentnode[name];
            return n == null ? string.Empty : n.InnerText;
        }

        public static bool GetSubNodeBoolean(XmlNode parentnode, string name)
        {
            return DataObjectBase.IsTrue(GetSubNodeInnerText(parentnode, name));
        }

        /// <summary>
        /// A document with a root element to write into.
        /// </summary>
        public static XmlDocument CreateXmlDocument()
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateElement("Root"));
            return doc;
        }
    }
}

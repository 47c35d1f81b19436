// Replaces the absent framework (Zenlanix.Standard): the XML form of a record.
using System;
using System.Xml.Linq;

namespace Zenlanix.Standard
{
    /// <summary>
    /// A record in XML form: subclasses write and read their fields as child elements.
    /// </summary>
    public abstract class DTO : DataObjectBase
    {
        protected virtual void OnXmlSerialize(XElement node) { }

        protected virtual void OnXmlDeserialize(XElement node) { }

        public XElement ToXml()
        {
            XElement node = new XElement(GetType().Name);
            ToXml(node);
            return node;
        }

        public void ToXml(XElement node)
        {
            OnXmlSerialize(node);
        }

        public void FillFromXml(XElement node)
        {
            OnXmlDeserialize(node);
        }

        public void FromXmlString(string xml)
        {
            FillFromXml(XElement.Parse(xml));
        }

        public override string ToString()
        {
            return ToXml().ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// The child's value converted to the default's type, or the default when the child is missing.
        /// </summary>
        public static T ReadSubnode<T>(XElement node, string name, T def)
        {
            XElement n = node.Element(name);
            if (n == null || (typeof(T) != typeof(string) && string.IsNullOrWhiteSpace(n.Value)))
                return def;
            return (T)ParseValue(n.Value, typeof(T));
        }

        public static DateTime? ReadNullableDatetime(XElement node, string name)
        {
            XElement n = node.Element(name);
            return n == null ? null : ParseDateTime(n.Value);
        }

        public static int ReadInt32(XElement node)
        {
            return ParseInt32(node.Value);
        }

        public static DateTime ReadDateTime(XElement node)
        {
            return ParseDateTime(node.Value) ?? DateTime.MinValue;
        }

        public static byte[] ReadBytes(XElement node)
        {
            return Convert.FromBase64String(node.Value);
        }

        public static XElement WriteString(XElement node, string name, string value)
        {
            XElement n = new XElement(name, value ?? string.Empty);
            node.Add(n);
            return n;
        }

        public static XElement WriteInteger(XElement node, string name, long value)
        {
            return WriteString(node, name, FormatValue(value));
        }

        public static XElement WriteFloat(XElement node, string name, double value)
        {
            return WriteString(node, name, FormatValue(value));
        }

        public static XElement WriteDateTime(XElement node, string name, DateTime value)
        {
            return WriteString(node, name, FormatValue(value));
        }

        /// <summary>
        /// A null date writes no child, which ReadNullableDatetime reads back as null.
        /// </summary>
        public static XElement WriteDateTime(XElement node, string name, DateTime? value)
        {
            return value.HasValue ? WriteDateTime(node, name, value.Value) : null;
        }

        public static XElement WriteBytes(XElement node, string name, byte[] value)
        {
            return WriteString(node, name, value == null ? string.Empty : Convert.ToBase64String(value));
        }
    }
}

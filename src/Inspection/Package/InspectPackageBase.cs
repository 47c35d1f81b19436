/*
 * Base class for package entries serialized with System.Xml. The AppendChild overloads each write
 * one child element per value, and the Read helpers find a child by name, ignoring case, and
 * convert it back. Strings are stored as Base64 of their UTF-8 bytes, integers as decimal text and
 * dates as tick counts. ToXml and FromXml apply these helpers to the shared audit, version and
 * issue fields, and subclasses can override them to add their own.
 */
using System;
using System.Text;
using System.Xml;

namespace Zenlanix.Fleet.Services.Inspection.Package
{
    public class InspectPackageBase
    {
        protected XmlNode AppendChild(XmlNode parentnode, string nodename, string value)
        {
            // Requires parentnode to belong to a document, since its OwnerDocument creates the
            // element; a null value leaves the element empty, and ReadString later turns that
            // empty text into an empty string, not null.
            XmlNode n = parentnode.OwnerDocument.CreateNode(System.Xml.XmlNodeType.Element, nodename, string.Empty);
            if(value != null)
                n.InnerText = ToBase64String(value);

            parentnode.AppendChild(n);
            return n;
        }

        protected XmlNode AppendChild(XmlNode parentnode, string nodename, int value)
        {
            XmlNode n = parentnode.OwnerDocument.CreateNode(System.Xml.XmlNodeType.Element, nodename, string.Empty);
            n.InnerText = value.ToString();

            parentnode.AppendChild(n);
            return n;
        }

        protected string ReadString(XmlNode parentnode, string nodename)
        {
            // Returns the decoded text of the first matching child, or null when no child has that
            // name; text that is not valid Base64 makes the conversion throw.
            foreach (XmlNode n in parentnode.ChildNodes)
            {
                if (string.Equals(n.Name, nodename, StringComparison.OrdinalIgnoreCase))
                {
                    return FromBase64String(n.InnerText);
                }
            }
            return null;
        }

        protected int ReadInt(XmlNode parentnode, string nodename)
        {
            foreach (XmlNode n in parentnode.ChildNodes)
            {
                if (string.Equals(n.Name, nodename, StringComparison.OrdinalIgnoreCase))
                {
                    return Convert.ToInt32(n.InnerText);
                }
            }
            // A missing node reads as 0, the same as a stored 0.
            return 0;
        }

        protected long ReadInt64(XmlNode parentnode, string nodename)
        {
            foreach (XmlNode n in parentnode.ChildNodes)
            {
                if (string.Equals(n.Name, nodename, StringComparison.OrdinalIgnoreCase))
                {
                    return Convert.ToInt64(n.InnerText);
                }
            }
            return 0;
        }

        protected DateTime ReadDateTime(XmlNode parentnode, string nodename)
        {
            foreach (XmlNode n in parentnode.ChildNodes)
            {
                if (string.Equals(n.Name, nodename, StringComparison.OrdinalIgnoreCase))
                {
                    // Rebuilds the value from its tick count, so Kind comes back as Unspecified
                    // whatever it was when written.
                    return new DateTime(Convert.ToInt64(n.InnerText));
                }
            }
            // A missing node yields DateTime.MinValue.
            return DateTime.MinValue;
        }

        protected XmlNode AppendChild(XmlNode parentnode, string nodename, long value)
        {
            XmlNode n = parentnode.OwnerDocument.CreateNode(System.Xml.XmlNodeType.Element, nodename, string.Empty);
            n.InnerText = value.ToString();

            parentnode.AppendChild(n);
            return n;
        }

        protected XmlNode AppendChild(XmlNode parentnode, string nodename, DateTime value)
        {
            XmlNode n = parentnode.OwnerDocument.CreateNode(System.Xml.XmlNodeType.Element, nodename, string.Empty);
            // Ticks keep the full precision of the value, e.g. one second after DateTime.MinValue
            // is written as 10000000.
            n.InnerText = value.Ticks.ToString();

            parentnode.AppendChild(n);
            return n;
        }

        private string ToBase64String(string s)
        {
            if (s == null) return s;

            return Convert.ToBase64String(Encoding.UTF8.GetBytes(s));
        }

        protected static string FromBase64String(string s)
        {
            if (s == null) return s;

            byte[] buffer = Convert.FromBase64String(s);
            return Encoding.UTF8.GetString(buffer);
        }

        /// <summary>
        /// Element order does not matter to FromXml, because each read searches the children by
        /// name.
        /// </summary>
        public virtual void ToXml(XmlNode parentnode)
        {
            AppendChild(parentnode, "AddedOn", AddedOn);
            AppendChild(parentnode, "LastUpdatedOn", LastUpdatedOn);

            AppendChild(parentnode, "AddedBy", AddedBy);
            AppendChild(parentnode, "LastUpdatedBy", LastUpdatedBy);

            AppendChild(parentnode, "Version", Version);

            AppendChild(parentnode, "IssueId", IssueId);
            AppendChild(parentnode, "IssueName", IssueName);
        }

        public virtual void FromXml(XmlNode parentnode)
        {
            AddedOn = ReadDateTime(parentnode, "AddedOn");
            LastUpdatedOn = ReadDateTime(parentnode, "LastUpdatedOn");

            AddedBy = ReadString(parentnode, "AddedBy");
            LastUpdatedBy = ReadString(parentnode, "LastUpdatedBy");
            // Version is read with ReadInt, so its node must hold plain decimal text as written by
            // the int AppendChild overload.
            Version = ReadInt(parentnode, "Version");

            IssueId = ReadString(parentnode, "IssueId");
            IssueName = ReadString(parentnode, "IssueName");
        }

        #region Fields
        public DateTime AddedOn { get; set; }

        public DateTime LastUpdatedOn { get; set; }

        public string AddedBy { get; set; }

        public string LastUpdatedBy { get; set; }

        public int Version { get; set; }

        public string IssueId { get; set; }
        public string IssueName { get; set; }
        #endregion
    }
}

/*
 * Base for credentials kept as XmlDocument text. The public ToXml and FillFromXml(string) create
 * or parse a document and pass its root element to protected virtual overloads, which subclasses
 * extend with their own fields. Only Enabled is written and read here; ID and CompanyID are not
 * part of the XML.
 */
using System.Xml;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.Credentials
{
    public class CredentialBase
    {
        public string ID = string.Empty;
        public string CompanyID = string.Empty;
        public bool Enabled = true;
        protected virtual void ToXml(XmlNode parentnode)
        {
            XmlHelper.AppendChildNode(parentnode, "Enabled", Enabled);
        }
        protected virtual void FillFromXml(XmlNode parentnode)
        {
            Enabled = XmlHelper.GetSubNodeBoolean(parentnode, "Enabled");
        }
        public System.Xml.XmlDocument ToXml()
        {
            XmlDocument doc = XmlHelper.CreateXmlDocument();
            this.ToXml(doc.DocumentElement);
            return doc;
        }
        public void FillFromXml(string xmlstr)
        {
            XmlDocument doc = new XmlDocument();
            // LoadXml throws XmlException on malformed text before any field is touched, so the
            // instance keeps its previous values.
            doc.LoadXml(xmlstr);
            this.FillFromXml(doc.DocumentElement);
        }
        public override string ToString()
        {
            XmlDocument doc = this.ToXml();
            return doc.InnerXml;
        }

    }
}

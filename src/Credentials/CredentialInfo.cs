/*
 * Wraps a credential as four strings, which are mapped to XML through the DTO base's hooks. The
 * Credential string holds XML text from which ToJDCredential builds a JDCredential.
 */
using Zenlanix.Standard;
using System.Xml.Linq;

namespace Zenlanix.Fleet.Services.Credentials
{
    public class CredentialInfo : DTO
    {
        public string ID { get; set; }
        public string CompanyID { get; set; }
        public string CredentialType { get; set; }
        public string Credential { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            ID = ReadSubnode(node, nameof(ID), string.Empty);
            CompanyID = ReadSubnode(node, nameof(CompanyID), string.Empty);
            CredentialType = ReadSubnode(node, nameof(CredentialType), string.Empty);
            Credential = ReadSubnode(node, nameof(Credential), string.Empty);
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            WriteString(node, nameof(ID), ID);
            WriteString(node, nameof(CompanyID), CompanyID);
            WriteString(node, nameof(CredentialType), CredentialType);
            WriteString(node, nameof(Credential), Credential);
        }
        /// <summary>
        /// Parses Credential first and then sets ID and CompanyID from the wrapper, so the result
        /// keeps the wrapper's values whatever the parsed text holds. A null argument throws
        /// NullReferenceException.
        /// </summary>
        public static JDCredential ToJDCredential(CredentialInfo credential)
        {
            JDCredential obj =new JDCredential();
            obj.FillFromXml(credential.Credential);
            obj.ID = credential.ID;
            obj.CompanyID = credential.CompanyID;
            return obj;
        }
    }
}

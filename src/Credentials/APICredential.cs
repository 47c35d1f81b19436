/*
 * Maps a stored API credential to and from XML through the DTO base's deserialize and serialize
 * hooks. Each property is read from, and written to, a child element named after it. Integers
 * travel as decimal text and IsEnabled as "1" or "0", so a serialized instance reads back with the
 * same values. Both overrides call the base first.
 */
using Zenlanix.Standard;
using System;
using System.Xml.Linq;

namespace Zenlanix.Fleet.Services.Credentials
{
    public class APICredential : DTO
    {
        public int ID { get; set; }
        public int ApiDefinitionId { get; set; }
        public string ApiName { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string ApiKey { get; set; }
        public string ApiSecret { get; set; }
        public string ApiToken { get; set; }
        public string ApiTokenSecret { get; set; }
        public string CompanyID { get; set; }
        public bool IsEnabled { get; set; }
        public string LastModifiedBy { get; set; }


        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            // Convert.ToInt32 throws FormatException on non-numeric text and OverflowException on
            // values outside the int range. "0" is the default passed to the read.
            ID = Convert.ToInt32(ReadSubnode(node, nameof(ID), "0"));
            ApiDefinitionId = Convert.ToInt32(ReadSubnode(node, nameof(ApiDefinitionId), "0"));
            ApiName = ReadSubnode(node, nameof(ApiName), string.Empty);
            UserName = ReadSubnode(node, nameof(UserName), string.Empty);
            Password = ReadSubnode(node, nameof(Password), string.Empty);
            ApiKey = ReadSubnode(node, nameof(ApiKey), string.Empty);
            ApiSecret = ReadSubnode(node, nameof(ApiSecret), string.Empty);
            ApiToken = ReadSubnode(node, nameof(ApiToken), string.Empty);
            ApiTokenSecret = ReadSubnode(node, nameof(ApiTokenSecret), string.Empty);
            CompanyID = ReadSubnode(node, nameof(CompanyID), string.Empty);
            // The int read is compared to zero. 1 or any positive number gives true, and 0 or a
            // negative number gives false, which matches the "1"/"0" that OnXmlSerialize writes.
            IsEnabled = ReadSubnode(node, nameof(IsEnabled), 0) > 0;
            LastModifiedBy = ReadSubnode(node, nameof(LastModifiedBy), string.Empty);
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            // Element names come from nameof. Renaming a property therefore changes its element
            // name, and data written under the old name is no longer read into it.
            WriteString(node, nameof(ID), ID.ToString());
            WriteString(node, nameof(ApiDefinitionId), ApiDefinitionId.ToString());
            WriteString(node, nameof(ApiName), ApiName);
            WriteString(node, nameof(UserName), UserName);
            WriteString(node, nameof(Password), Password);
            WriteString(node, nameof(ApiKey), ApiKey);
            WriteString(node, nameof(ApiSecret), ApiSecret);
            WriteString(node, nameof(ApiToken), ApiToken);
            WriteString(node, nameof(ApiTokenSecret), ApiTokenSecret);
            WriteString(node, nameof(CompanyID), CompanyID);
            WriteString(node, nameof(IsEnabled), IsEnabled ? "1": "0");
            WriteString(node, nameof(LastModifiedBy), LastModifiedBy);
        }
    }
}

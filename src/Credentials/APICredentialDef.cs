/*
 * Carries an API credential definition together with flags for each credential field, and maps it
 * to and from XML through the DTO base's deserialize and serialize hooks. Each property uses a
 * child element named after it. IsEnabled and the six Has flags travel as "1" or "0", the two ids
 * as decimal text, and the rest as plain strings. Reading and writing use the same names and
 * encodings, so a serialized instance reads back with the same values. Unlike APICredential, it
 * also carries CompanyType and Description.
 */
using Zenlanix.Standard;
using System;
using System.Xml.Linq;

namespace Zenlanix.Fleet.Services.Credentials
{
    public class APICredentialDef : DTO
    {
        public bool IsEnabled { get; set; }
        /// <summary>
        /// Each Has flag is stored apart from the string it names. Nothing in this class ties a
        /// flag to whether the matching string is empty.
        /// </summary>
        public bool HasUserName { get; set; }
        public bool HasPassword { get; set; }
        public bool HasApiKey { get; set; }
        public bool HasApiSecret { get; set; }
        public bool HasApiToken { get; set; }
        public bool HasApiTokenSecret { get; set; }
        public string ApiName { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string ApiKey { get; set; }
        public string ApiSecret { get; set; }
        public string ApiToken { get; set; }
        public string ApiTokenSecret { get; set; }
        public string CompanyType { get; set; }
        public string CompanyID { get; set; }
        public int ApiDefinitionId { get; set; }
        public int ID { get; set; }
        public string Description { get; set; }


        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            // Any positive number in a flag element reads as true. 0 or a negative number reads as
            // false.
            IsEnabled = ReadSubnode(node, nameof(IsEnabled), 0) > 0;
            HasUserName = ReadSubnode(node, nameof(HasUserName), 0) > 0;
            HasPassword = ReadSubnode(node, nameof(HasPassword), 0) > 0;
            HasApiKey = ReadSubnode(node, nameof(HasApiKey), 0) > 0;
            HasApiSecret = ReadSubnode(node, nameof(HasApiSecret), 0) > 0;
            HasApiToken = ReadSubnode(node, nameof(HasApiToken), 0) > 0;
            HasApiTokenSecret = ReadSubnode(node, nameof(HasApiTokenSecret), 0) > 0;
            ApiName = ReadSubnode(node, nameof(ApiName), string.Empty);
            UserName = ReadSubnode(node, nameof(UserName), string.Empty);
            Password = ReadSubnode(node, nameof(Password), string.Empty);
            ApiKey = ReadSubnode(node, nameof(ApiKey), string.Empty);
            ApiSecret = ReadSubnode(node, nameof(ApiSecret), string.Empty);
            ApiToken = ReadSubnode(node, nameof(ApiToken), string.Empty);
            ApiTokenSecret = ReadSubnode(node, nameof(ApiTokenSecret), string.Empty);
            CompanyType = ReadSubnode(node, nameof(CompanyType), string.Empty);
            CompanyID = ReadSubnode(node, nameof(CompanyID), string.Empty);
            // Ids are parsed with Convert.ToInt32. It throws on non-numeric or out-of-range text,
            // and the exception leaves properties read earlier set and later ones at their prior
            // values.
            ApiDefinitionId = Convert.ToInt32(ReadSubnode(node, nameof(ApiDefinitionId), "0"));
            ID = Convert.ToInt32(ReadSubnode(node, nameof(ID), "0"));
            Description = ReadSubnode(node, nameof(Description), string.Empty);
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            // Flags are written as "1" or "0" so that the compare-with-zero reads in
            // OnXmlDeserialize decode them back to the same bool.
            WriteString(node, nameof(IsEnabled), IsEnabled ? "1" : "0");
            WriteString(node, nameof(HasUserName), HasUserName ? "1" : "0");
            WriteString(node, nameof(HasPassword), HasPassword ? "1" : "0");
            WriteString(node, nameof(HasApiKey), HasApiKey ? "1" : "0");
            WriteString(node, nameof(HasApiSecret), HasApiSecret ? "1" : "0");
            WriteString(node, nameof(HasApiToken), HasApiToken ? "1" : "0");
            WriteString(node, nameof(HasApiTokenSecret), HasApiTokenSecret ? "1" : "0");
            WriteString(node, nameof(ApiName), ApiName);
            WriteString(node, nameof(UserName), UserName);
            WriteString(node, nameof(Password), Password);
            WriteString(node, nameof(ApiKey), ApiKey);
            WriteString(node, nameof(ApiSecret), ApiSecret);
            WriteString(node, nameof(ApiToken), ApiToken);
            WriteString(node, nameof(ApiTokenSecret), ApiTokenSecret);
            WriteString(node, nameof(CompanyType), CompanyType);
            WriteString(node, nameof(CompanyID), CompanyID);
            WriteString(node, nameof(ApiDefinitionId), ApiDefinitionId.ToString());
            WriteString(node, nameof(ID), ID.ToString());
            // Description is written last. Element order here matches the read order in
            // OnXmlDeserialize.
            WriteString(node, nameof(Description), Description);
        }
    }
}

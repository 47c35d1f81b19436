/*
 * Describes one API entry: its type, name, URL, authentication and return-type strings, job, two
 * integer settings, flags for each credential field, optional global key and secret strings, and
 * instruction text and image. Like the credential classes, it maps every property to a child
 * element named after it through the DTO base's hooks. Booleans are written as "1"/"0" and
 * integers as decimal text. Several flag names match string properties in APICredential and
 * APICredentialDef, but here they hold flags rather than values.
 */
using Zenlanix.Standard;
using System;
using System.Xml.Linq;

namespace Zenlanix.Fleet.Services.Credentials
{
    public class APIDictionary : DTO
    {
        public int Id { get; set; }
        public bool IsEnabled { get; set; }
        public string ApiType { get; set; }
        public string ApiName { get; set; }
        public string ApiUrl { get; set; }
        public string FriendlyName { get; set; }
        public string ApiDescription { get; set; }
        public string AuthenticationType { get; set; }
        public string DataReturnType { get; set; }
        public string ApiJob { get; set; }
        public int MaxFrequencyMinute { get; set; }
        public bool ContractorSpecificCredentials { get; set; }
        /// <summary>
        /// These six are bool flags, not values. An element named ApiKey here holds "1" or "0",
        /// while in APICredential an element with the same name holds the key text.
        /// </summary>
        public bool ApiUsername { get; set; }
        public bool ApiPassword { get; set; }
        public bool ApiKey { get; set; }
        public bool ApiSecret { get; set; }
        public bool ApiToken { get; set; }
        public bool ApiTokenSecret { get; set; }
        public bool GlobalApiKey { get; set; }
        public bool GlobalApiSecret { get; set; }
        /// <summary>
        /// These two strings are read and written as given. No encryption or decryption happens in
        /// this class.
        /// </summary>
        public string GlobalApiKeyEncrypted { get; set; }
        public string GlobalApiSecretEncrypted { get; set; }
        public string InstructionText { get; set; }
        public string InstructionImage { get; set; }
        public int TokenExpirationDays { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            // Int fields use Convert.ToInt32, which throws FormatException on non-numeric text and
            // OverflowException beyond the int range. One bad element stops the read part way,
            // leaving earlier properties already set.
            Id = Convert.ToInt32(ReadSubnode(node, nameof(Id), "0"));
            IsEnabled = ReadSubnode(node, nameof(IsEnabled), 0) > 0;
            ApiType = ReadSubnode(node, nameof(ApiType), string.Empty);
            ApiName = ReadSubnode(node, nameof(ApiName), string.Empty);
            ApiUrl = ReadSubnode(node, nameof(ApiUrl), string.Empty);
            FriendlyName = ReadSubnode(node, nameof(FriendlyName), string.Empty);
            ApiDescription = ReadSubnode(node, nameof(ApiDescription), string.Empty);
            AuthenticationType = ReadSubnode(node, nameof(AuthenticationType), string.Empty);
            DataReturnType = ReadSubnode(node, nameof(DataReturnType), string.Empty);
            ApiJob = ReadSubnode(node, nameof(ApiJob), string.Empty);
            MaxFrequencyMinute = Convert.ToInt32(ReadSubnode(node, nameof(MaxFrequencyMinute), "0"));
            // Flags decode by comparing the int read to zero: any positive value is true, and zero
            // or negative is false.
            ContractorSpecificCredentials = ReadSubnode(node, nameof(ContractorSpecificCredentials), 0) > 0;
            ApiUsername = ReadSubnode(node, nameof(ApiUsername), 0) > 0;
            ApiPassword = ReadSubnode(node, nameof(ApiPassword), 0) > 0;
            ApiKey = ReadSubnode(node, nameof(ApiKey), 0) > 0;
            ApiSecret = ReadSubnode(node, nameof(ApiSecret), 0) > 0;
            ApiToken = ReadSubnode(node, nameof(ApiToken), 0) > 0;
            ApiTokenSecret = ReadSubnode(node, nameof(ApiTokenSecret), 0) > 0;
            GlobalApiKey = ReadSubnode(node, nameof(GlobalApiKey), 0) > 0;
            GlobalApiSecret = ReadSubnode(node, nameof(GlobalApiSecret), 0) > 0;
            GlobalApiKeyEncrypted = ReadSubnode(node, nameof(GlobalApiKeyEncrypted), string.Empty);
            GlobalApiSecretEncrypted = ReadSubnode(node, nameof(GlobalApiSecretEncrypted), string.Empty);
            InstructionText = ReadSubnode(node, nameof(InstructionText), string.Empty);
            InstructionImage = ReadSubnode(node, nameof(InstructionImage), string.Empty);
            TokenExpirationDays = Convert.ToInt32(ReadSubnode(node, nameof(TokenExpirationDays), "0"));
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            // ApiType is written before IsEnabled, the reverse of the read order. Each read in
            // OnXmlDeserialize names the element it wants.
            WriteString(node, nameof(Id), Id.ToString());
            WriteString(node, nameof(ApiType), ApiType);
            WriteString(node, nameof(IsEnabled), IsEnabled ? "1" : "0");
            WriteString(node, nameof(ApiName), ApiName);
            WriteString(node, nameof(ApiUrl), ApiUrl);
            WriteString(node, nameof(FriendlyName), FriendlyName);
            WriteString(node, nameof(ApiDescription), ApiDescription);
            WriteString(node, nameof(AuthenticationType), AuthenticationType);
            WriteString(node, nameof(DataReturnType), DataReturnType);
            WriteString(node, nameof(ApiJob), ApiJob);
            WriteString(node, nameof(MaxFrequencyMinute), MaxFrequencyMinute.ToString());
            WriteString(node, nameof(ContractorSpecificCredentials), ContractorSpecificCredentials ? "1" : "0");
            WriteString(node, nameof(ApiUsername), ApiUsername ? "1" : "0");
            WriteString(node, nameof(ApiPassword), ApiPassword ? "1" : "0");
            WriteString(node, nameof(ApiKey), ApiKey ? "1" : "0");
            WriteString(node, nameof(ApiSecret), ApiSecret ? "1" : "0");
            WriteString(node, nameof(ApiToken), ApiToken ? "1" : "0");
            WriteString(node, nameof(ApiTokenSecret), ApiTokenSecret ? "1" : "0");
            WriteString(node, nameof(GlobalApiKey), GlobalApiKey ? "1" : "0");
            WriteString(node, nameof(GlobalApiSecret), GlobalApiSecret ? "1" : "0");
            WriteString(node, nameof(GlobalApiKeyEncrypted), GlobalApiKeyEncrypted);
            WriteString(node, nameof(GlobalApiSecretEncrypted), GlobalApiSecretEncrypted);
            WriteString(node, nameof(InstructionText), InstructionText);
            WriteString(node, nameof(InstructionImage), InstructionImage);
            // Written as decimal text so that the Convert.ToInt32 read in OnXmlDeserialize parses
            // it back. A negative value round-trips unchanged.
            WriteString(node, nameof(TokenExpirationDays), TokenExpirationDays.ToString());
        }
    }
}

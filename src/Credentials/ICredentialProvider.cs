/*
 * Declares reads, updates and deletes for a customer's API credential definitions and API
 * dictionaries, plus a separate group of calls for AEMP credentials keyed by companyid.
 */
using Zenlanix.Service.Credential.Common;

namespace Zenlanix.Fleet.Services.Credentials
{
    public interface ICredentialProvider
    {
        APIDictionary[] GetAPIDictionaries(string custid);
        APICredentialDef[] GetAPICredentialDefs(string custid);
        void UpdateApiCredentialDefs(string custid, APICredentialDef credential, string useriid);
        void DeleteApiCredential(string custid, int id, string useriid);

        
        AEMPInfo[] GetAEMPCredentials(string companyid);
        /// <summary>
        /// AEMP entries are deleted by a string id, while API credentials above are deleted by an
        /// int id.
        /// </summary>
        void DeleteAEMPCredential(string companyid, string id);
        void UpdateAEMPCredential(string companyid, AEMPInfo aemp);
    }
}

/*
 * Remote operations of CredentialProvider for API dictionaries, API credential definitions and
 * AEMP credentials. Queries go through the generic Invoke_<T>, which returns the result typed as
 * the declared array. Updates and deletes go through the non-generic Invoke_, with the arguments
 * passed in the order listed.
 */
using Zenlanix;
using Zenlanix.Standard;
using Zenlanix.Service;
using Zenlanix.Service.Credential;
using Zenlanix.Service.Credential.Common;

namespace Zenlanix.Fleet.Services.Credentials
{
	public partial class CredentialProvider : RemoteClientBase
	{
		public APIDictionary[] GetAPIDictionaries(string custid)
		{
			return Invoke_<APIDictionary[]>("GetAPIDictionaries", custid);
		}
		
		public APICredentialDef[] GetAPICredentialDefs(string custid)
		{
			return Invoke_<APICredentialDef[]>("GetAPICredentialDefs", custid);
		}
		
		/// <summary>
		/// The API credential update and delete also pass the acting user's iid, while the AEMP
		/// update and delete take only the company id and the item or its id.
		/// </summary>
		public void UpdateApiCredentialDefs(string custid, APICredentialDef credential, string useriid)
		{
			Invoke_("UpdateApiCredentialDefs", custid, credential, useriid);
		}
		
		public void DeleteApiCredential(string custid, int id, string useriid)
		{
			Invoke_("DeleteApiCredential", custid, id, useriid);
		}

		public AEMPInfo[] GetAEMPCredentials(string companyid)
		{
			return Invoke_<AEMPInfo[]>("GetAEMPCredentials", companyid);
		}

		public void DeleteAEMPCredential(string companyid, string id)
		{
			Invoke_("DeleteAEMPCredential", companyid, id);
		}
		
		public void UpdateAEMPCredential(string companyid, AEMPInfo aemp)
		{
			Invoke_("UpdateAEMPCredential", companyid, aemp);
		}
	}
}

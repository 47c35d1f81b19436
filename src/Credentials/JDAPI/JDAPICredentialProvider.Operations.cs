/*
 * Remote operations of JDAPICredentialProvider: building authorization URLs from a customer and a
 * redirect URL, listing, reading and deleting tokens and notification subscriptions, and reading
 * organizations for a token. Each method forwards its arguments, in order, to the inherited
 * Invoke_ or Invoke_<T> under an operation name equal to its own name. It returns the typed result
 * where there is one.
 */
using Zenlanix;
using Zenlanix.Standard;
using Zenlanix.Service;
using Zenlanix.Service.Credential;
using Zenlanix.Service.Credential.JDAPI;

namespace Zenlanix.Fleet.Services.Credentials.JDAPI
{
	public partial class JDAPICredentialProvider : RemoteClientBase
	{
		public string CreateJDLinkAuthUrl(string custid, string redirecturl)
		{
			return Invoke_<string>("CreateJDLinkAuthUrl", custid, redirecturl);
		}
		
		public string CreateJDSubPubAuthUrl(string custid, string redirecturl, string displayname)
		{
			return Invoke_<string>("CreateJDSubPubAuthUrl", custid, redirecturl, displayname);
		}
		
		public string CreateMyJDAPIAuthUrl(string custid, string redirecturl)
		{
			return Invoke_<string>("CreateMyJDAPIAuthUrl", custid, redirecturl);
		}
		
		public void DeleteNotificationSubscription(string custid, string subid)
		{
			Invoke_("DeleteNotificationSubscription", custid, subid);
		}
		
		/// <summary>
		/// Besides the token id, a deletion carries who deleted the token and the notes, both
		/// forwarded as given.
		/// </summary>
		public void DeleteToken(string custid, string tokenid, string deletedby, string deletenotes)
		{
			Invoke_("DeleteToken", custid, tokenid, deletedby, deletenotes);
		}
		
		public AuthTokenItem[] GetJDLinkTokenItems(string custid)
		{
			return Invoke_<AuthTokenItem[]>("GetJDLinkTokenItems", custid);
		}
		
		public AuthTokenItem[] GetMyJDAPITokenItems(string custid)
		{
			return Invoke_<AuthTokenItem[]>("GetMyJDAPITokenItems", custid);
		}

		public SubscriptionItem[] GetNotificationSubscriptions(string custid)
		{
			return Invoke_<SubscriptionItem[]>("GetNotificationSubscriptions", custid);
		}
		
		public AuthTokenData GetTokenData(string custid, string tokenid)
		{
			return Invoke_<AuthTokenData>("GetTokenData", custid, tokenid);
		}

		/// <summary>
		/// JDOrganizationInfo and its array type are among the types JDAPICredentialProvider
		/// registers as known types.
		/// </summary>
		public JDOrganizationInfo[] GetOrganizations(string custid, string tokenid)
		{
			return Invoke_<JDOrganizationInfo[]>("GetOrganizations", custid, tokenid);
		}

		public string GetJDOrganizationUrl(string custid, string tokenid)
		{
			return Invoke_<string>("GetJDOrganizationUrl", custid, tokenid);
		}
	}
}

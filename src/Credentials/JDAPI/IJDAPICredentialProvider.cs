/*
 * Declares the calls that build authorization urls, list, read and delete the resulting tokens,
 * manage notification subscriptions and read organizations, all scoped by custid. Each create call
 * takes a redirecturl and returns a url string, and the subscription variant also takes a
 * displayname. The organization reads need a tokenid as well as the custid.
 */
using Zenlanix.Service.Credential.JDAPI;

namespace Zenlanix.Fleet.Services.Credentials.JDAPI
{
    public interface IJDAPICredentialProvider
    {
        string CreateMyJDAPIAuthUrl(string custid, string redirecturl);
        string CreateJDLinkAuthUrl(string custid, string redirecturl);
        string CreateJDSubPubAuthUrl(string custid, string redirecturl, string displayname);
        void DeleteToken(string custid, string tokenid, string deletedby, string deletenotes);
        AuthTokenItem[] GetMyJDAPITokenItems(string custid);
        AuthTokenItem[] GetJDLinkTokenItems(string custid);
        AuthTokenData GetTokenData(string custid, string tokenid);
        SubscriptionItem[] GetNotificationSubscriptions(string custid);
        void DeleteNotificationSubscription(string custid, string subid);

        JDOrganizationInfo[] GetOrganizations(string custid, string tokenid);
        string GetJDOrganizationUrl(string custid, string tokenid);
    }
}

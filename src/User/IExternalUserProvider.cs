/*
 * Declares operations on external users: lookup by id or uid, filtered listing, add, update and
 * delete. It also covers the companies each user may reach and an access log query over a logon
 * date range. System is imported only for the DateTime parameters of that log query, and every
 * member carries a distinct action key.
 */
using System;
using Zenlanix;

namespace Zenlanix.Fleet.Services.User
{
    public interface IExternalUserProvider
    {
        [ZenlanixServiceActionKey("8eaa57e5-33b9-495e-80d8-b5845f91f3f1")]
        bool UserIdExists(string id);

        [ZenlanixServiceActionKey("adc11a11-bcf7-4f99-9c90-bdff95041a6e")]
        ExternalUserInfo GetExternalUserByID(string id);

        [ZenlanixServiceActionKey("5119e8f3-5e29-4fdd-8bb7-8deefe913a07")]
        ExternalUserInfo GetExternalUserByUID(string uid);

        [ZenlanixServiceActionKey("1ba21814-3077-4d01-ba09-986e212fbfc0")]
        ExternalUserInfo[] GetExternalUsers(string filter);

        [ZenlanixServiceActionKey("734c25eb-0885-4cca-9b7d-87cd8636e3ae")]
        void UpdateExternalUser(ExternalUserInfo user);

        /// <summary>
        /// AddNewUser takes the password separately from the ExternalUserInfo and returns an
        /// ExternalUserInfo.
        /// </summary>
        [ZenlanixServiceActionKey("b87ba8c1-0922-44eb-8dac-26935e1e2a1c")]
        ExternalUserInfo AddNewUser(ExternalUserInfo user, string pwd);

        [ZenlanixServiceActionKey("b1f2d348-87b1-4b4c-8556-66d747d1bcf9")]
        bool DeleteUser(string useriid);

        [ZenlanixServiceActionKey("b1fcca2c-18ee-4bd2-8fce-f1e3e12dccfa")]
        void RemoveCustomerAccess(string useriid, string custid);

        /// <summary>
        /// AddCustomerAccess applies one enabled flag to a whole array of custids, while
        /// UpdateCustomerAccess and RemoveCustomerAccess act on a single custid.
        /// </summary>
        [ZenlanixServiceActionKey("d37a270c-b374-4375-986b-79578e3325c5")]
        void AddCustomerAccess(string useriid, string[] custids, bool enabled);

        [ZenlanixServiceActionKey("67ad5a04-b1ab-4c55-8732-860b1919f543")]
        void UpdateCustomerAccess(string useriid, string custid, bool enabled);

        [ZenlanixServiceActionKey("e87d85b9-1bac-4fcd-899a-d09fd987b3cc")]
        CompanyAccessInfo[] GetCompanyAccesses(string useriid);

        [ZenlanixServiceActionKey("94c7ef81-a721-4bed-9cb1-795dacae95f7")]
        CompanyAccessInfo[] GetAllCompany();

        [ZenlanixServiceActionKey("a7824aef-5955-493e-80d7-cadfbbc43dd3")]
        ExternalUserAccessLogInfo[] GetExternalUserAccessLogs(DateTime logonstartdate, DateTime logonenddate, string filter);

        /// <summary>
        /// GetCompanyAccesses returns typed CompanyAccessInfo records, but this underscore-prefixed
        /// member returns a single string.
        /// </summary>
        [ZenlanixServiceActionKey("3daf4ee8-52f7-4bcb-a065-7b94759e8629")]
        string _GetAvailableCustomers(string externaluseriid);
    }
}

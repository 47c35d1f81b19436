/*
 * Client proxy for the IExternalUserProvider service, covering external users, their company
 * access and their access logs. Most methods pass their arguments to the inherited Invoke_ under a
 * matching operation name. GetAvailableCustomers instead calls _GetAvailableCustomers for one
 * string and parses it here into key/value pairs.
 */
using Zenlanix.Standard;
using System;
using System.Linq;
using System.Collections.Generic;

namespace Zenlanix.Fleet.Services.User
{
    public class ExternalUserProvider : RemoteClientBase, IExternalUserProvider
    {
        static ExternalUserProvider()
        {
            RegisterKnownTypes(UserQueryClient.DataTypes);
        }

        public ExternalUserProvider(string[] servers) : base(servers)
        {
        }

        public ExternalUserProvider(string[] servers, TransferChannelBase channel) : base(servers, channel)
        {
        }

        protected override string ServiceTypeClassName
        {
            get { return CLASSNAME; }
        }

        private static readonly string CLASSNAME = typeof(IExternalUserProvider).FullName;


        /// <summary>
        /// Sends the ExternalUserInfo with the password as a separate argument, and returns the
        /// user object the service sends back.
        /// </summary>
        public ExternalUserInfo AddNewUser(ExternalUserInfo user, string pwd)
        {
            return Invoke_<ExternalUserInfo>("AddNewUser", user, pwd);
        }

        public bool DeleteUser(string useriid)
        {
            return Invoke_<bool>("DeleteUser", useriid);
        }

        public CompanyAccessInfo[] GetAllCompany()
        {
            return Invoke_<CompanyAccessInfo[]>("GetAllCompany");
        }

        public CompanyAccessInfo[] GetCompanyAccesses(string useriid)
        {
            return Invoke_<CompanyAccessInfo[]>("GetCompanyAccesses", useriid);
        }

        public ExternalUserInfo GetExternalUserByID(string id)
        {
            return Invoke_<ExternalUserInfo>("GetExternalUserByID", id);
        }

        public ExternalUserInfo GetExternalUserByUID(string uid)
        {
            return Invoke_<ExternalUserInfo>("GetExternalUserByUID", uid);
        }

        public ExternalUserInfo[] GetExternalUsers(string filter)
        {
            return Invoke_<ExternalUserInfo[]>("GetExternalUsers", filter);
        }

        public void RemoveCustomerAccess(string useriid, string custid)
        {
            Invoke_("RemoveCustomerAccess", useriid, custid);
        }

        /// <summary>
        /// Sends an array of customer ids with one enabled flag for all of them, while
        /// UpdateCustomerAccess and RemoveCustomerAccess each take a single customer id.
        /// </summary>
        public void AddCustomerAccess(string useriid, string[] custids, bool enabled)
        {
            Invoke_("AddCustomerAccess", useriid, custids, enabled);
        }

        public void UpdateCustomerAccess(string useriid, string custid, bool enabled)
        {
            Invoke_("UpdateCustomerAccess", useriid, custid, enabled);
        }

        public void UpdateExternalUser(ExternalUserInfo user)
        {
            Invoke_("UpdateExternalUser", user);
        }

        public bool UserIdExists(string id)
        {
            return Invoke_<bool>("UserIdExists",  id);
        }

        public ExternalUserAccessLogInfo[] GetExternalUserAccessLogs(DateTime logonstartdate, DateTime logonenddate, string filter)
        {
            return Invoke_<ExternalUserAccessLogInfo[]>("GetExternalUserAccessLogs", logonstartdate, logonenddate, filter);
        }

        public string _GetAvailableCustomers(string externaluseriid)
        {
            return Invoke_<string>("_GetAvailableCustomers", externaluseriid);
        }

        /// <summary>
        /// Splits the result into entries on ';' and splits each entry on ',' into key and value.
        /// For example, "A1,North;B2,South" gives (A1, North) and (B2, South). A null, empty or
        /// whitespace result returns an empty array.
        /// </summary>
        public KeyValuePair<string, string>[] GetAvailableCustomers(string externaluseriid)
        {
            var rst = _GetAvailableCustomers(externaluseriid);
            if (string.IsNullOrWhiteSpace(rst))
            {
                return new KeyValuePair<string, string>[0];
            }
            var list = rst.Split(new[] { ';' });
            if (list == null || list.Length == 0)
            {
                return new KeyValuePair<string, string>[0];
            }
            var custs = new List<KeyValuePair<string, string>>();
            foreach (var l in list)
            {
                // Each entry needs at least one comma, because x[1] is read without a check. A
                // piece with no comma, such as the empty piece after a trailing ';', throws
                // IndexOutOfRangeException, and any text after a second comma is dropped.
                var x = l.Split(new[] { ',' });
                var c = new KeyValuePair<string, string>(x[0], x[1]);
                custs.Add(c);
            }
            return custs.ToArray();
        }
    }
}

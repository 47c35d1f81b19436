/*
 * Client proxy for the IContactManager service, which covers user groups and per-user permissions
 * under a customer id. Each instance method passes its arguments, in order, to the inherited
 * Invoke_ under an operation name that matches the method. The static ContactTypeToName maps
 * contact types to display text and makes no remote call.
 */
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.User
{
    public class ContactClient : RemoteClientBase, IContactManager
    {
        /// <summary>
        /// Runs once before the class is first used, which includes a call to the static
        /// ContactTypeToName, and registers UserQueryClient's type list through the inherited
        /// RegisterKnownTypes.
        /// </summary>
        static ContactClient()
        {
            RegisterKnownTypes(UserQueryClient.DataTypes);
        }

        /// <summary>
        /// Maps each named contact type to a display label with spaces, for example FleetManager to
        /// "Fleet Manager". Other and any value not listed, such as an integer cast to
        /// ContactTypes, both give an empty string.
        /// </summary>
        public static string ContactTypeToName(ContactTypes ct)
        {
            switch (ct)
            {
                case ContactTypes.Driver:
                    return "Driver";
                case ContactTypes.FleetManager:
                    return "Fleet Manager";
                case ContactTypes.Foreman:
                    return "Foreman";
                case ContactTypes.InventoryManager:
                    return "Inventory Manager";
                case ContactTypes.RentalManager:
                    return "Rental Manager";
                case ContactTypes.ServiceManager:
                    return "Service Manager";
                case ContactTypes.Technician:
                    return "Technician";
                case ContactTypes.Other:
                    return string.Empty;
                default:
                    return string.Empty;
            }
        }

        public ContactClient(string[] servers) : base(servers)
        {
        }

        public ContactClient(string[] servers, TransferChannelBase channel) : base(servers, channel)
        {
        }

        protected override string ServiceTypeClassName
        {
            get { return CLASSNAME; }
        }

        /// <summary>
        /// Set from the interface's full name when the type is initialized. Placing it after the
        /// property is fine, because static field initializers run before the static constructor
        /// body.
        /// </summary>
        private static readonly string CLASSNAME = typeof(IContactManager).FullName;

        public UserGroupInfo AddGroup(string custid, UserGroupInfo grp, string addby)
        {
            return Invoke_<UserGroupInfo>("AddGroup", custid, grp, addby);
        }

        public void AddUserToGroup(string custid, string useriid, string groupid)
        {
            Invoke_("AddUserToGroup", custid, useriid, groupid);
        }

        public void DeleteGroup(string custid, string grpid, string deletedby)
        {
            Invoke_("DeleteGroup", custid, grpid, deletedby);
        }

        public UserGroupInfo GetGroup(string custid, string grpid)
        {
            return Invoke_<UserGroupInfo>("GetGroup", custid, grpid);
        }

        public UserGroupInfo[] GetGroups(string custid)
        {
            return Invoke_<UserGroupInfo[]>("GetGroups", custid);
        }

        public UserGroupInfo[] GetGroupsByUser(string custid, string useriid)
        {
            return Invoke_<UserGroupInfo[]>("GetGroupsByUser", custid, useriid);
        }

        public PermissionItem[] GetUserPermissions(string custid, string useriid)
        {
            return Invoke_<PermissionItem[]>("GetUserPermissions", custid, useriid);
        }

        public UserInfo[] GetUsersByGroup(string custid, string groupid)
        {
            return Invoke_<UserInfo[]>("GetUsersByGroup", custid, groupid);
        }

        public void RemoveUserFromGroup(string custid, string useriid, string groupid)
        {
            Invoke_("RemoveUserFromGroup", custid, useriid, groupid);
        }

        /// <summary>
        /// Sends a whole array of user ids in one call, where AddUserToGroup and
        /// RemoveUserFromGroup each send a single user.
        /// </summary>
        public void ResetUsersInGroup(string custid, string groupid, string[] useriids)
        {
            Invoke_("ResetUsersInGroup", custid, groupid, useriids);
        }

        public void UpdateGroup(string custid, UserGroupInfo grp, string updatedby)
        {
            Invoke_("UpdateGroup", custid, grp, updatedby);
        }

        public void UpdateUserPermissions(string custid, string useriid, PermissionItem[] permissions)
        {
            Invoke_("UpdateUserPermissions", custid, useriid, permissions);
        }

        public void SaveUserGroups(string custid, string useriid, string[] groupids)
        {
            Invoke_("SaveUserGroups", custid, useriid, groupids);
        }
    }
}

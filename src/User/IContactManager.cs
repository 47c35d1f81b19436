/*
 * Declares contact group management scoped by custid: creating, reading, updating and deleting
 * groups, linking users to groups, and reading or writing per-user permission items. Membership
 * can be changed one user and group pair at a time, or passed as an array from either the group
 * side or the user side.
 */
using Zenlanix;

namespace Zenlanix.Fleet.Services.User
{
    public interface IContactManager
    {
        /// <summary>
        /// AddGroup returns a UserGroupInfo while UpdateGroup returns nothing, and each takes the
        /// acting user's identifier as its last string argument.
        /// </summary>
        [ZenlanixServiceActionKey("f47d13be-b61c-4de8-841b-a90ca4c64082")]
        UserGroupInfo AddGroup(string custid, UserGroupInfo grp, string addby);

        [ZenlanixServiceActionKey("1f4c086f-4def-4ff7-9955-08d45039b1dc")]
        void UpdateGroup(string custid, UserGroupInfo grp, string updatedby);

        [ZenlanixServiceActionKey("0f9c9708-56cb-4724-95ca-e1999c61a93a")]
        void DeleteGroup(string custid, string grpid, string deletedby);

        [ZenlanixServiceActionKey("e1b8e48f-5d91-46da-b735-c0dfe9d94264")]
        UserGroupInfo GetGroup(string custid, string grpid);

        /// <summary>
        /// GetGroups is the only member here with no ZenlanixServiceActionKey attribute.
        /// </summary>
        UserGroupInfo[] GetGroups(string custid);

        [ZenlanixServiceActionKey("305602d3-3203-4824-8e7b-25fd7b5eb99c")]
        void AddUserToGroup(string custid, string useriid, string groupid);

        [ZenlanixServiceActionKey("3ad454b5-08b2-49f6-9880-a069b37c5336")]
        void RemoveUserFromGroup(string custid, string useriid, string groupid);

        /// <summary>
        /// ResetUsersInGroup takes an array of user ids for one group, whereas SaveUserGroups takes
        /// an array of group ids for one user.
        /// </summary>
        [ZenlanixServiceActionKey("57e447b2-0409-4b69-9ac9-f515c86cf017")]
        void ResetUsersInGroup(string custid, string groupid, string[] useriids);

        [ZenlanixServiceActionKey("df5568b9-81fb-46c9-a006-414a8d80f4ed")]
        UserGroupInfo[] GetGroupsByUser(string custid, string useriid);

        [ZenlanixServiceActionKey("9eeb7956-c68e-4501-aa1e-641875ec25f1")]
        UserInfo[] GetUsersByGroup(string custid, string groupid);

        [ZenlanixServiceActionKey("9f94d5c8-0606-4e7d-8017-f333ddf3b015")]
        PermissionItem[] GetUserPermissions(string custid, string useriid);

        /// <summary>
        /// The permissions come in as an array of the same PermissionItem type that
        /// GetUserPermissions returns.
        /// </summary>
        [ZenlanixServiceActionKey("ff402b30-3113-4344-bee0-72506082be17")]
        void UpdateUserPermissions(string custid, string useriid, PermissionItem[] permissions);

        [ZenlanixServiceActionKey("6d3a7b66-d0bc-402a-826e-d855053c510c")]
        void SaveUserGroups(string custid, string useriid, string[] groupids);
    }
}

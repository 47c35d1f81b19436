/*
 * Declares reads and updates of feature and permission data for a user under a custid.
 * Zenlanix.Standard supplies StringKeyValue for the list of available features.
 */
using Zenlanix;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.User
{
    public interface IPermissionProvider
    {

        [ZenlanixServiceActionKey("c088da9f-b30c-457a-9356-2900b5f813e7")]
        string _GetFeaturesDefinedOnUser(string custid, string useriid);
        /// <summary>
        /// Features are passed as one string, together with the operatoriid, and the call returns
        /// nothing.
        /// </summary>
        [ZenlanixServiceActionKey("3933d88f-e17d-4c05-82a4-642529167434")]
        void _UpdateFeaturesForUser(string custid, string useriid, string features, string operatoriid);
        [ZenlanixServiceActionKey("a3149a11-8542-472e-93fd-1f863cb52062")]
        string _GetUserPermissions(string custid, string useriid);
        [ZenlanixServiceActionKey("82dd6e79-98c4-4ff5-acb6-47d974c22ad8")]
        StringKeyValue[] GetAvailableFeatures(string custid);
    }
}

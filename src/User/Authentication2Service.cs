/*
 * Declares a second authentication contract whose login, token and password calls all return
 * LoginResult2. It sits alongside two enums for verification types and login steps. Each member
 * carries a ZenlanixServiceActionKey with its own GUID, and these keys differ from the ones
 * IAuthentication uses for similarly named calls.
 */
using Zenlanix;

namespace Zenlanix.Fleet.Services.User
{
    public interface IAuthentication2
    {
        [ZenlanixServiceActionKey("470d9fd2-1061-46c4-a6aa-2b3476bf3994")]
        LoginResult2 Login(string appname, string username, string password, string devicetype);

        /// <summary>
        /// Login2 takes the same arguments as Login, plus a deviceid.
        /// </summary>
        [ZenlanixServiceActionKey("953ec767-9c8b-4cbe-af4e-5f44f3843b1b")]
        LoginResult2 Login2(string appname, string username, string password, string devicetype, string deviceid);

        [ZenlanixServiceActionKey("90115bc3-b33b-42d2-82a6-9a3259c9330a")]
        void ClearLoginToken(string token);

        [ZenlanixServiceActionKey("01c29cd9-0a51-4f6c-8960-fe374dce2a4c")]
        LoginResult2 LoginByToken(string token, string verifycode);

        /// <summary>
        /// SetPasswordByToken takes the same token and verifycode as LoginByToken, plus the new
        /// password, and also yields a LoginResult2.
        /// </summary>
        [ZenlanixServiceActionKey("a33b0ec9-a1a8-488d-83a9-25b5da08f1a9")]
        LoginResult2 SetPasswordByToken(string token, string verifycode, string newpwd);

        [ZenlanixServiceActionKey("a4880eb2-9562-4921-aada-c990ff08ede3")]
        void AcceptTermofuse(string uid, int termofuseid);

        [ZenlanixServiceActionKey("ae745768-d21a-4650-9c2b-4a76e67bd95f")]
        void ForgetPassword(string userid);

        [ZenlanixServiceActionKey("8bf8153c-d3b9-46ef-8de7-57e6700d7e17")]
        void ResetPassword(string uid, string newpwd, bool istemppwd, string resetby);

        [ZenlanixServiceActionKey("8acd0f62-013f-4d85-ac0f-2334b6bbe074")]
        void Logout(string sessionid);

        [ZenlanixServiceActionKey("d59f77ad-4813-4b4e-9574-a3039d7c9a7a")]
        LoginSession GetLoginSession(string sessionid);
    }

    /// <summary>
    /// Neither enum sets values, so both number their members 0 to 4 in declared order: None is 0
    /// and Auto is 4, and ReturnToLoginPage is 0 and EnterSystem is 4. Inserting or reordering
    /// members shifts any stored or transmitted numbers.
    /// </summary>
    public enum LoginVerifyTypes { None, Email, SMS, OrganizationSetting, Auto }

    public enum LoginSteps { ReturnToLoginPage, InputVerifyCode, OpenTermsForm, InputPasswordAndVerifyCode, EnterSystem }
}

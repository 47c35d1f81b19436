/*
 * Declares the first authentication contract. Its Login returns LoginResult and takes username
 * before appname, the reverse of the order in IAuthentication2.Login. It also declares
 * ChangePassword and ChangeTempPassword, which IAuthentication2 lacks, and every member has its
 * own action key.
 */
using Zenlanix;

namespace Zenlanix.Fleet.Services.User
{
	public interface IAuthentication
	{
		[ZenlanixServiceActionKey("4a0559bd-f27e-467d-ba4f-8a349fe91a3a")]
		LoginResult Login(string username, string password, string appname, string devicetype, string devicetoken);
		[ZenlanixServiceActionKey("2f8f8773-d40e-4201-8627-8da041baed9a")]
		void Logout(string sessionid);
		[ZenlanixServiceActionKey("9fee5e88-90c4-45b9-853a-25f2c406fa1d")]
		LoginSession GetLoginSession(string sessionid);
		[ZenlanixServiceActionKey("a1c2df69-3e08-4076-b69b-15861c9b3ca4")]
		void AcceptTermofuse(string uid, int termofuseid);
		[ZenlanixServiceActionKey("9761237d-13ab-4e3a-899f-e55159f62aa9")]
		void ForgetPassword(string userid);
		[ZenlanixServiceActionKey("6c8649c9-59bd-48ef-ac0c-b4fc45d10653")]
		void ResetPassword(string uid, string newpwd, bool istemppwd, string resetby);
		[ZenlanixServiceActionKey("220f18d8-cd9a-453b-8269-747e83764ec4")]
		void ChangePassword(string uid, string oldpwd, string newpwd, string loginsession);
        /// <summary>
        /// ChangeTempPassword identifies the user only by the loginsession string, with no uid or
        /// old password, unlike ChangePassword.
        /// </summary>
        [ZenlanixServiceActionKey("a8fc5b5b-c066-4053-8b06-d6060b888b01")]
		void ChangeTempPassword(string loginsession, string newpwd);
	}
}

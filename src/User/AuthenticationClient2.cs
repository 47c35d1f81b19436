/*
 * Client proxy for the IAuthentication2 service, built like the other user clients. Its methods
 * pass their arguments to the inherited Invoke_ under a remote operation name, and its static
 * setup registers UserQueryClient's type list once.
 */
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.User
{
    public class AuthenticationClient2 : RemoteClientBase, IAuthentication2
	{
        static AuthenticationClient2()
		{
            RegisterKnownTypes(UserQueryClient.DataTypes);
        }
		
		private static readonly string CLASSNAME = typeof(IAuthentication2).FullName;
		
		public AuthenticationClient2(string[] servers) : base(servers)
		{
		}
		
		public AuthenticationClient2(string[] servers, TransferChannelBase channel) : base(servers, channel)
		{
		}
		
		protected override string ServiceTypeClassName
		{
			get { return CLASSNAME; }
		}

        public void AcceptTermofuse(string uid, int termofuseid)
        {
            Invoke_("AcceptTermofuse", uid, termofuseid);
        }

        public void ClearLoginToken(string token)
        {
            Invoke_("ClearLoginToken", token);
        }

        public void ForgetPassword(string userid)
        {
            Invoke_("ForgetPassword", userid);
        }

        public LoginSession GetLoginSession(string sessionid)
        {
            return Invoke_<LoginSession>("GetLoginSession", sessionid);
        }

        /// <summary>
        /// With no device id given, the inherited ClientHost is sent as deviceid, or an empty
        /// string when ClientHost is null. For example, a null ClientHost sends deviceid "".
        /// </summary>
        public LoginResult2 Login(string appname, string username, string password, string devicetype)
        {
            return Login2(appname, username, password, devicetype, this.ClientHost == null? string.Empty : this.ClientHost);
        }

        public LoginResult2 Login2(string appname, string username, string password, string devicetype, string deviceid)
        {
            return Invoke_<LoginResult2>("Login2", appname, username, password, devicetype, deviceid);
        }

        /// <summary>
        /// Both Login overloads end in Login2, so every login in this class reaches the remote
        /// "Login2" operation; this overload only renames the call.
        /// </summary>
        public LoginResult2 Login(string appname, string username, string password, string devicetype, string deviceid)
        {
            return Login2(appname, username, password, devicetype, deviceid);
        }

        /// <summary>
        /// The token calls, LoginByToken and SetPasswordByToken, each pair the token with a
        /// verifycode and return a LoginResult2, as a password login does.
        /// </summary>
        public LoginResult2 LoginByToken(string token, string verifycode)
        {
            return Invoke_<LoginResult2>("LoginByToken", token, verifycode);
        }

        public void Logout(string sessionid)
        {
            Invoke_("Logout", sessionid);
        }

        public void ResetPassword(string uid, string newpwd, bool istemppwd, string resetby)
        {
            Invoke_("ResetPassword", uid, newpwd, istemppwd, resetby);
        }

        public LoginResult2 SetPasswordByToken(string token, string verifycode, string newpwd)
        {
            return Invoke_<LoginResult2>("SetPasswordByToken", token, verifycode, newpwd);
        }
    }
}

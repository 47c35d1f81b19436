/*
 * Client proxy for the IAuthentication service. Each method passes its arguments, unchanged and in
 * order, with a remote operation name to the inherited Invoke_ or InvokeAsync_, and returns the
 * typed result when there is one. The server list and the optional channel go straight to the base
 * constructor.
 */
using Zenlanix.Standard;
using System;
using System.Threading.Tasks;

namespace Zenlanix.Fleet.Services.User
{

	public class AuthenticateClient : RemoteClientBase, IAuthentication
	{
        /// <summary>
        /// Runs once, before the first instance is created or any static member is used, and hands
        /// UserQueryClient's type list to the inherited RegisterKnownTypes.
        /// </summary>
        static AuthenticateClient()
		{
            RegisterKnownTypes(UserQueryClient.DataTypes);
        }
		
		private static readonly string CLASSNAME = typeof(IAuthentication).FullName;
		
		public AuthenticateClient(string[] servers) : base(servers)
		{
		}
		
		public AuthenticateClient(string[] servers, TransferChannelBase channel) : base(servers, channel)
		{
		}
		
		/// <summary>
		/// Returns the interface's full name, which is read once into CLASSNAME.
		/// </summary>
		protected override string ServiceTypeClassName
		{
			get { return CLASSNAME; }
		}

        /// <summary>
        /// The remote operation is named "_Login", not "Login", and the async overload sends that
        /// same name.
        /// </summary>
        public LoginResult Login(string username, string password, string appname, string devicetype, string devicetoken)
        {
            return Invoke_<LoginResult>("_Login", username, password, appname, devicetype, devicetoken);
        }

        public async Task<LoginResult> LoginAsync(string username, string password, string appname, string devicetype, string devicetoken)
        {
            return await InvokeAsync_<LoginResult>("_Login", username, password, appname, devicetype, devicetoken);
        }

        /// <summary>
        /// The three-argument overloads set devicetype to "browser" and devicetoken to an empty
        /// string, then call the five-argument form.
        /// </summary>
        public LoginResult Login(string username, string password, string appname)
        {
            return Login(username, password, appname, "browser", string.Empty);
        }

        public async Task<LoginResult> LoginAsync(string username, string password, string appname)
        {
            return await LoginAsync(username, password, appname, "browser", string.Empty);
        }

        public void Logout(string sessionid)
        {
            Invoke_("Logout", sessionid);
        }

        public LoginSession GetLoginSession(string sessionid)
        {
            return Invoke_<LoginSession>("GetLoginSession", sessionid);
        }

        public void AcceptTermofuse(string uid, int termofuseid)
        {
            Invoke_("AcceptTermofuse", uid, termofuseid);
        }

		public void ForgetPassword(string userid)
		{
            Invoke_("ForgetPassword", userid);
        }

        public void ResetPassword(string uid, string newpwd, bool istemppwd, string resetby)
        {
            Invoke_("ResetPassword", uid, newpwd, istemppwd, resetby);
        }

        public void ChangePassword(string uid, string oldpwd, string newpwd, string loginsession)
        {
            Invoke_("ChangePassword", uid, oldpwd, newpwd, loginsession);
        }

        public void ChangeTempPassword(string loginsession, string newpwd)
        {
            Invoke_("ChangeTempPassword", loginsession, newpwd);
        }
    }
}

/*
 * Sets up CredentialProvider as a remote client for ICredentialProvider. Its static constructor
 * builds a list of credential types, each with its array type, and registers that list with
 * RemoteClientBase along with the base provider types. It keeps the list in DataTypes so
 * RegisterKnownTypes can register the same set again.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Zenlanix;
using Zenlanix.Standard;
using Zenlanix.Service;
using Zenlanix.Service.Credential;

namespace Zenlanix.Fleet.Services.Credentials
{
	public partial class CredentialProvider : RemoteClientBase, ICredentialProvider
	{
		private static readonly string CLASSNAME = typeof(ICredentialProvider).FullName;
		public static readonly Type[] DataTypes;

		/// <summary>
		/// Runs once before the type is first used, so a first call to RegisterKnownTypes runs this
		/// constructor and then registers the set a second time.
		/// </summary>
		static CredentialProvider()
		{
			List<Type> td = new List<Type>() {
					typeof(CredentialInfo),
					typeof(CredentialInfo[]),
					typeof(JDCredential),
					typeof(JDCredential[]),
					typeof(JDOAuthData),
					typeof(JDOAuthData[]),
					typeof(APICredential),
					typeof(APICredential[]),
					typeof(APICredentialDef),
					typeof(APICredentialDef[]),
					typeof(APIDictionary),
					typeof(APIDictionary[]),
				};
			RemoteClientBase.RegisterKnownTypes(td);
			CredentialProviderBase.RegisterKnownTypes();
			DataTypes = td.ToArray();
		}
		
		public static void RegisterKnownTypes()
		{
			RemoteClientBase.RegisterKnownTypes(DataTypes);
			CredentialProviderBase.RegisterKnownTypes();
		}

		public CredentialProvider(string[] servers)
			: base(servers)
		{
		}

		public CredentialProvider(string[] servers, TransferChannelBase channel)
			: base(servers, channel)
		{
		}

		protected override string ServiceTypeClassName { get { return CLASSNAME; } }
	}
}

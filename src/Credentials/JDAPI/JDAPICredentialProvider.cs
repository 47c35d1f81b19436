/*
 * Sets up JDAPICredentialProvider as a remote client for IJDAPICredentialProvider. Its static
 * constructor registers the base credential provider's data types and then JDOrganizationInfo with
 * its array type, and RegisterKnownTypes repeats the same two registrations.
 */
using System;

using Zenlanix;
using Zenlanix.Standard;
using Zenlanix.Service;
using Zenlanix.Service.Credential;
using Zenlanix.Service.Credential.JDAPI;

namespace Zenlanix.Fleet.Services.Credentials.JDAPI
{
	public partial class JDAPICredentialProvider : RemoteClientBase, IJDAPICredentialProvider
	{
		private static readonly string CLASSNAME = typeof(IJDAPICredentialProvider).FullName;
		public static readonly Type[] DataObjects;

		static JDAPICredentialProvider()
		{
			DataObjects = new Type[] {
				typeof(JDOrganizationInfo) ,
				typeof(JDOrganizationInfo[]) ,
			};
			RemoteClientBase.RegisterKnownTypes(CredentialProviderBase.DataObjects);
			RemoteClientBase.RegisterKnownTypes(DataObjects);
		}

		/// <summary>
		/// A first call here triggers the static constructor, so both sets are registered there and
		/// then again here.
		/// </summary>
		public static void RegisterKnownTypes()
		{
			RemoteClientBase.RegisterKnownTypes(CredentialProviderBase.DataObjects);
			RemoteClientBase.RegisterKnownTypes(DataObjects);
		}

		public JDAPICredentialProvider(string[] servers)
			: base(servers)
		{
		}

		public JDAPICredentialProvider(string[] servers, TransferChannelBase channel)
			: base(servers, channel)
		{
		}

		protected override string ServiceTypeClassName { get { return CLASSNAME; } }
	}
}

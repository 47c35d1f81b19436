// Replaces the absent framework (Zenlanix.Service.Credential): the shared credential records.
using System;
using Zenlanix.Standard;

namespace Zenlanix.Service.Credential.Common
{
    public class AEMPInfo : DTO { }
}

namespace Zenlanix.Service.Credential.JDAPI
{
    public class AuthTokenItem : DTO { }
    public class AuthTokenData : DTO { }
    public class SubscriptionItem : DTO { }
}

namespace Zenlanix.Service.Credential
{
    public static class CredentialProviderBase
    {
        public static readonly Type[] DataObjects = new Type[]
        {
            typeof(Common.AEMPInfo), typeof(Common.AEMPInfo[]),
            typeof(JDAPI.AuthTokenItem), typeof(JDAPI.AuthTokenItem[]),
            typeof(JDAPI.AuthTokenData), typeof(JDAPI.AuthTokenData[]),
            typeof(JDAPI.SubscriptionItem), typeof(JDAPI.SubscriptionItem[]),
        };

        public static void RegisterKnownTypes()
        {
            RemoteClientBase.RegisterKnownTypes(DataObjects);
        }
    }
}

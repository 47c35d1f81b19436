using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.JobSite
{
    /// <summary>
    /// Base of the job-site clients; registers the job-site records before any call.
    /// </summary>
    public abstract class JobSiteClientBase : RemoteClientBase
    {
        static JobSiteClientBase()
        {
            RegisterKnownTypes(JobSiteDataObjects.DataTypes);
        }

        protected JobSiteClientBase(string[] servers)
            : base(servers) { }

        protected JobSiteClientBase(string[] servers, TransferChannelBase channel)
            : base(servers, channel) { }
    }
}

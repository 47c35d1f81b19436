/*
 * Checks that SystemOptionProvider asks ISystemOption for curfew movement tolerances, with the
 * customer id as the only argument, and that the default and per-job-site values come back intact.
 */
using Xunit;
using Zenlanix.Fleet.Services.SystemOption;
using Zenlanix.Standard.Hosting;

namespace Zenlanix.Fleet.Services.Tests
{
    public class SystemOptionTests
    {
        [Fact]
        public void GetCurfewMovementTolerance_travels_to_the_system_option_service()
        {
            using (ServiceHostStandIn host = new ServiceHostStandIn())
            {
                CurfewMovementTolerance answer = new CurfewMovementTolerance { DefaultTolerance = 0.0005m };
                // A job site id above the int range and small decimal tolerances check that
                // neither is narrowed or rounded in transport.
                answer.JobSites.Add(new JobSiteCurfewMovementTolerance { JobSiteId = 9000000001L, JobSiteName = "North", Tolerance = 0.001m });
                host.SetAnswer("GetCurfewMovementTolerance", answer);
                CurfewMovementTolerance tol = new SystemOptionProvider(new[] { host.Address }).GetCurfewMovementTolerance("C001");

                Assert.Equal(typeof(ISystemOption).FullName, host.LastCall.Service);
                Assert.Equal("GetCurfewMovementTolerance", host.LastCall.Operation);
                Assert.Equal(1, host.LastCall.ArgumentCount);
                Assert.Equal("C001", host.LastCall.Argument<string>(0));
                Assert.Equal(0.0005m, tol.DefaultTolerance);
                JobSiteCurfewMovementTolerance site = Assert.Single(tol.JobSites);
                Assert.Equal(9000000001L, site.JobSiteId);
                Assert.Equal("North", site.JobSiteName);
                Assert.Equal(0.001m, site.Tolerance);
            }
        }
    }
}

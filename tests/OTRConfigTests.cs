/*
 * Checks that OTRConfigClient sends harsh-driving queries and exclusions to IOTRConfigManager with
 * their arguments in order, and that event fields come back intact.
 */
using System;
using Xunit;
using Zenlanix.Fleet.Services.OTRConfig;
using Zenlanix.Standard.Hosting;

namespace Zenlanix.Fleet.Services.Tests
{
    public class OTRConfigTests
    {
        [Fact]
        public void Harsh_driving_events_are_listed_and_excluded_through_the_OTR_service()
        {
            using (ServiceHostStandIn host = new ServiceHostStandIn())
            {
                OTRConfigClient client = new OTRConfigClient(new[] { host.Address });
                DateTime start = new DateTime(2024, 5, 1, 0, 0, 0, DateTimeKind.Utc);

                host.SetAnswer("GetHarshDrivingEvents", new[] { new HarshDrivingInfo { LogID = 70, AssetID = 7, Name = "Truck", VIN = "V1", AsofTime = start.AddHours(3), StartingSpeed = 42.5, Magnitude = 0.45, Excluded = true } });
                HarshDrivingInfo e = Assert.Single(client.GetHarshDrivingEvents("C1", start, start.AddDays(1)));
                Assert.Equal(typeof(IOTRConfigManager).FullName, host.LastCall.Service);
                Assert.Equal("GetHarshDrivingEvents", host.LastCall.Operation);
                Assert.Equal(new object[] { "C1", start, start.AddDays(1) }, CallArguments.Args(host.LastCall));
                // AsofTime is compared by Ticks, so the Kind of the returned value doesn't matter.
                // DisplayName shows Name here even though a VIN is also set.
                Assert.Equal((70L, "Truck", start.AddHours(3).Ticks, 42.5, 0.45, true), (e.LogID, e.DisplayName, e.AsofTime.Ticks, e.StartingSpeed, e.Magnitude, e.Excluded));

                // Exclusion returns no value to check, so only the operation and the arguments are
                // asserted; the asset id is sent as long.
                client.ExcludedHarshDrivingEvents("C1", 7, new long[] { 70, 71 }, "U1", "sensor fault");
                Assert.Equal("ExcludedHarshDrivingEvents", host.LastCall.Operation);
                Assert.Equal(new object[] { "C1", 7L, new long[] { 70, 71 }, "U1", "sensor fault" }, CallArguments.Args(host.LastCall));
            }
        }
    }
}

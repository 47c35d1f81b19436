/*
 * Exercises the customer-side clients and value types. CustomerProvider and ModuleProvider calls
 * go to a ServiceHostStandIn, which answers each operation name with the value given to SetAnswer
 * and records the call. The tests check the service interface, the operation, the arguments sent
 * and the reply. CustomerDetail time conversion, LicenseInfo expiry arithmetic and LicenseInfo's
 * XML round trip are checked without any host.
 */
using System;
using Xunit;
using Zenlanix.Fleet.Services.Customer;
using Zenlanix.Standard.Hosting;

namespace Zenlanix.Fleet.Services.Tests
{
    public class CustomerTests
    {
        /// <summary>
        /// One host serves two clients in turn. LastCall reflects only the most recent call, so
        /// each block of asserts must follow its own call.
        /// </summary>
        [Fact]
        public void Customer_and_module_calls_travel_to_their_services()
        {
            using (ServiceHostStandIn host = new ServiceHostStandIn())
            {
                host.SetAnswer("GetCustomerDatabases", new[] { new CustomerDatabaseInfo { AppName = "Fleet", Server = "db1", DatabaseName = "FleetData", IntegratedSecurity = true } });
                // Assert.Single fails unless exactly one database comes back, which also shows the
                // array answer survives transport.
                CustomerDatabaseInfo db = Assert.Single(new CustomerProvider(new[] { host.Address }).GetCustomerDatabases("C1"));
                Assert.Equal(typeof(ICustomerProvider).FullName, host.LastCall.Service);
                Assert.Equal("GetCustomerDatabases", host.LastCall.Operation);
                Assert.Equal("C1", host.LastCall.Argument<string>(0));
                // The connection string is derived from the fields: db1 becomes Data Source,
                // FleetData becomes Initial Catalog, and true becomes Integrated Security=true.
                // TrustServerCertificate=true is appended after them.
                Assert.Equal("Data Source=db1;Initial Catalog=FleetData;Integrated Security=true;TrustServerCertificate=true", db.ConnectString);

                host.SetAnswer("GetModuleInfos", new[] { new ModuleInfo { ModuleCode = "WO", Name = "Work orders", IsActive = true, LastUpdatedOn = new DateTime(2024, 5, 1) } });
                ModuleProvider modules = new ModuleProvider(new[] { host.Address });
                ModuleInfo module = Assert.Single(modules.GetModuleInfos("C1"));
                Assert.Equal(("WO", true, new DateTime(2024, 5, 1)), (module.ModuleCode, module.IsActive, module.LastUpdatedOn));
                modules.SetCompanyModuleActive("C1", "WO", false, "trial over");
                Assert.Equal(typeof(IModuleProvider).FullName, host.LastCall.Service);
                Assert.Equal("SetCompanyModuleActive", host.LastCall.Operation);
                // CallArguments.Args gives every argument in order, so this also checks that the
                // false flag and the reason text are passed unchanged.
                Assert.Equal(new object[] { "C1", "WO", false, "trial over" }, CallArguments.Args(host.LastCall));
            }
        }

        [Fact]
        public void CustomerDetail_converts_times_with_its_zone_and_keeps_them_without_one()
        {
            // The zone has a fixed offset of minus five hours and no daylight rules, so the
            // expected values hold on any date and machine.
            TimeZoneInfo minusFive = TimeZoneInfo.CreateCustomTimeZone("Test-5", TimeSpan.FromHours(-5), "Test-5", "Test-5");
            CustomerDetail customer = new CustomerDetail { TimeZone = minusFive };
            DateTime utc = new DateTime(2024, 5, 1, 12, 0, 0, DateTimeKind.Utc);
            DateTime local = new DateTime(2024, 5, 1, 7, 0, 0);

            // 12:00 UTC minus five hours gives 07:00 in the customer's zone.
            Assert.Equal(local, customer.UtcToCustomerTime(utc));
            Assert.Equal(utc, customer.CustomerTimeToUtc(local));
            // The reverse conversion must mark its result as UTC, not only shift the clock.
            Assert.Equal(DateTimeKind.Utc, customer.CustomerTimeToUtc(local).Kind);

            // A detail with no TimeZone returns its input unchanged in both directions.
            CustomerDetail nozone = new CustomerDetail();
            Assert.Equal(utc, nozone.UtcToCustomerTime(utc));
            Assert.Equal(local, nozone.CustomerTimeToUtc(local));
        }

        /// <summary>
        /// A whitespace-only reply falls back to TimeZoneInfo.Local, which is why a null expected
        /// value is replaced by the local id.
        /// </summary>
        [Theory]
        [InlineData("America/Chicago", "America/Chicago")]
        [InlineData(" ", null)]
        public void GetCustomerTimeZoneInfo_falls_back_to_the_local_zone(string reply, string expected)
        {
            using (ServiceHostStandIn host = new ServiceHostStandIn())
            {
                host.SetAnswer("GetCustomerTimeZoneName", reply);
                TimeZoneInfo zone = new CustomerProvider(new[] { host.Address }).GetCustomerTimeZoneInfo("C1");

                Assert.Equal("GetCustomerTimeZoneName", host.LastCall.Operation);
                Assert.Equal("C1", host.LastCall.Argument<string>(0));
                Assert.Equal(expected ?? TimeZoneInfo.Local.Id, zone.Id);
            }
        }

        /// <summary>
        /// ExpireDate is set to 09:00, so only the date should count. The rows cover: expiry today
        /// (not yet expired); five days ago, inside a five-day grace; six days ago, past that
        /// grace; and yesterday with no grace.
        /// </summary>
        [Theory]
        [InlineData(0, 5, false, false)]
        [InlineData(-5, 5, true, false)]
        [InlineData(-6, 5, true, true)]
        [InlineData(-1, 0, true, true)]
        public void License_expiry_counts_whole_days_and_the_grace_period(int expiresInDays, int grace, bool expired, bool expiredWithGrace)
        {
            LicenseInfo lic = new LicenseInfo { ExpireDate = DateTime.Today.AddDays(expiresInDays).AddHours(9), GracePeriod = grace };

            Assert.Equal(expired, lic.Expired);
            Assert.Equal(expiredWithGrace, lic.ExpiredWithGracePeriod);
            // The grace end is the expiry date moved forward by the grace days, with a negative
            // grace counted as zero.
            Assert.Equal(lic.ExpireDate.AddDays(Math.Max(grace, 0)), lic.ExpireDateWithGracePeriod);
        }

        [Fact]
        public void License_items_allow_by_their_value_after_the_xml_round_trip()
        {
            LicenseInfo lic = new LicenseInfo { GracePeriod = 7, ExpireDate = new DateTime(2030, 1, 31) };
            lic.Items.Add(new LicenseItem { Key = "JobSites", Value = "1" });
            lic.Items.Add(new LicenseItem { Key = "GeoFence", Value = "0" });
            lic.Items.Add(new LicenseItem { Key = "CustomerRecord", Value = "true", Disabled = true });
            lic.Items.Add(new LicenseItem { Key = "TriggerCurfewAlerts", Value = "no" });
            LicenseInfo copy = new LicenseInfo();
            // The checks below read the copy, so they cover the XML form written by ToString
            // rather than the in-memory list.
            copy.FromXmlString(lic.ToString());

            Assert.Equal((7, new DateTime(2030, 1, 31), 4), (copy.GracePeriod, copy.ExpireDate, copy.Items.Count));
            // Key lookup ignores case, and the value 1 counts as allowed; an unknown key is not
            // allowed.
            Assert.True(copy.IsAllowed("jobsites"));
            Assert.False(copy.IsAllowed("NoSuchFeature"));
            // The value true still allows the item although it is marked Disabled, and the
            // Disabled flag survives the round trip on its own.
            Assert.True(copy.AllowCustomerRecord);
            Assert.True(copy["CustomerRecord"].Disabled);
            // The value no does not allow, and a feature with no item at all is not allowed
            // either.
            Assert.False(copy.AllowCurfewAlerts);
            Assert.False(copy.CanOpenWO);
        }
    }
}

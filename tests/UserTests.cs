/*
 * Exercises the user-related clients against the recording host. User queries, contact groups,
 * external users, user filters and grid layouts each go to their own service interface, and the
 * tests check the operation, the argument order and the reply. Login and AddNewUser are checked
 * for the checks they run before making a call. The filter and external-user tests cover replies
 * sent as separated text, including blank and null replies that become empty arrays.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xunit;
using Zenlanix.Fleet.Services.User;
using Zenlanix.Standard;
using Zenlanix.Standard.Hosting;

namespace Zenlanix.Fleet.Services.Tests
{
    public class UserTests
    {
        [Fact]
        public void GetUsersByCustomerID_travels_to_the_user_query_service()
        {
            using (ServiceHostStandIn host = new ServiceHostStandIn())
            {
                host.SetAnswer("GetUsersByCustomerID", new[]
                {
                    new UserInfo { UID = "U1", ID = "alice@example.com", Name = "Alice" },
                    new UserInfo { UID = "U2", ID = "bob@example.com", Name = "Bob" },
                });
                // The reply comes back as the host gave it: the text ali doesn't narrow it on the
                // client, so Bob is still present.
                UserInfo[] users = new UserQueryClient(new[] { host.Address }).GetUsersByCustomerID("C001", "ali");

                Assert.Equal(typeof(IUserQuery).FullName, host.LastCall.Service);
                Assert.Equal("GetUsersByCustomerID", host.LastCall.Operation);
                Assert.Equal(2, host.LastCall.ArgumentCount);
                Assert.Equal("C001", host.LastCall.Argument<string>(0));
                Assert.Equal("ali", host.LastCall.Argument<string>(1));
                Assert.Equal(new[] { "U1", "U2" }, Array.ConvertAll(users, u => u.UID));
                Assert.Equal("Alice", users[0].Name);
            }
        }

        [Fact]
        public void AddGroup_travels_to_the_contact_service()
        {
            using (ServiceHostStandIn host = new ServiceHostStandIn())
            {
                // The notes contain a semicolon, which must not split or cut the text on either
                // leg of the call.
                host.SetAnswer("AddGroup", new UserGroupInfo { ID = "G1", Name = "Drivers", Notes = "Night shift; north yard" });
                UserGroupInfo grp = new ContactClient(new[] { host.Address })
                    .AddGroup("C001", new UserGroupInfo { Name = "Drivers", Notes = "Night shift; north yard" }, "admin");

                Assert.Equal(typeof(IContactManager).FullName, host.LastCall.Service);
                Assert.Equal("AddGroup", host.LastCall.Operation);
                Assert.Equal("C001", host.LastCall.Argument<string>(0));
                Assert.Equal("Drivers", host.LastCall.Argument<UserGroupInfo>(1).Name);
                Assert.Equal("Night shift; north yard", host.LastCall.Argument<UserGroupInfo>(1).Notes);
                Assert.Equal("admin", host.LastCall.Argument<string>(2));
                Assert.Equal("G1", grp.ID);
                Assert.Equal("Night shift; north yard", grp.Notes);
            }
        }

        [Fact]
        public void GetExternalUsers_travels_to_the_external_user_service()
        {
            DateTime expire = new DateTime(2030, 1, 31, 0, 0, 0, DateTimeKind.Utc);
            using (ServiceHostStandIn host = new ServiceHostStandIn())
            {
                host.SetAnswer("GetExternalUsers", new[]
                {
                    new ExternalUserInfo { AccountInfo = new UserInfo { UID = "E1", ID = "ext@example.com", CompanyID = "External" }, ExpireDate = expire, CompanyName = "Acme" },
                });
                // The search text is passed exactly as typed, lower case included.
                ExternalUserInfo[] users = new ExternalUserProvider(new[] { host.Address }).GetExternalUsers("acme");

                Assert.Equal(typeof(IExternalUserProvider).FullName, host.LastCall.Service);
                Assert.Equal("GetExternalUsers", host.LastCall.Operation);
                Assert.Equal("acme", host.LastCall.Argument<string>(0));
                Assert.Single(users);
                Assert.Equal("ext@example.com", users[0].AccountInfo.ID);
                Assert.Equal("External", users[0].AccountInfo.CompanyID);
                Assert.Equal(expire, users[0].ExpireDate);
                Assert.Equal("Acme", users[0].CompanyName);
            }
        }

        [Fact]
        public void GetFilteredAssets_travels_to_the_user_filter_service()
        {
            using (ServiceHostStandIn host = new ServiceHostStandIn())
            {
                // An id above the int range checks that the returned long array isn't narrowed.
                host.SetAnswer("GetFilteredAssets", new long[] { 9000000001L, 42L });
                long[] assets = new UserFilterProvider(new[] { host.Address }).GetFilteredAssets("C001", 5, "U1");

                Assert.Equal(typeof(IUserFilterProvider).FullName, host.LastCall.Service);
                Assert.Equal("GetFilteredAssets", host.LastCall.Operation);
                Assert.Equal("C001", host.LastCall.Argument<string>(0));
                Assert.Equal(5, host.LastCall.Argument<int>(1));
                Assert.Equal("U1", host.LastCall.Argument<string>(2));
                Assert.Equal(new long[] { 9000000001L, 42L }, assets);
            }
        }

        [Fact]
        public void SetGridLayout_travels_to_the_user_profile_service()
        {
            using (ServiceHostStandIn host = new ServiceHostStandIn())
            {
                // The reply is the layout id, which the provider returns as an int.
                host.SetAnswer("SetGridLayout", 17);
                UserGridLayoutInfo layout = new UserGridLayoutInfo { LayoutId = "assets", UserIID = "U1", LayoutName = "Mine", Layout = "{cols:3}", IsDefault = true };
                int id = new UserProfileProvider(new[] { host.Address }).SetGridLayout("C001", layout, true);

                Assert.Equal(typeof(IUserProfileProvider).FullName, host.LastCall.Service);
                Assert.Equal("SetGridLayout", host.LastCall.Operation);
                Assert.Equal("C001", host.LastCall.Argument<string>(0));
                UserGridLayoutInfo sent = host.LastCall.Argument<UserGridLayoutInfo>(1);
                Assert.Equal("Mine", sent.LayoutName);
                Assert.Equal("{cols:3}", sent.Layout);
                Assert.True(sent.IsDefault);
                // IsPublic was never set and must arrive as false.
                Assert.False(sent.IsPublic);
                Assert.True(host.LastCall.Argument<bool>(2));
                Assert.Equal(17, id);
            }
        }

        [Fact]
        public async Task Login_and_AddNewUser_stop_on_their_own_checks()
        {
            using (ServiceHostStandIn host = new ServiceHostStandIn())
            {
                UserQueryClient client = new UserQueryClient(new[] { host.Address });
                // Null, empty and whitespace passwords are all rejected, by both Login and
                // LoginAsync, and Login's message is the same each time.
                foreach (string pwd in new[] { null, "", "  " })
                {
                    Assert.Equal("Invalid username or password", Assert.Throws<BusinessException>(() => client.Login("alice", pwd, "Fleet", "dev1")).Message);
                    await Assert.ThrowsAsync<BusinessException>(() => client.LoginAsync("alice", pwd, "Fleet", "dev1"));
                }
                // The rejection happens before any service call.
                Assert.Empty(host.Calls);

                // With UserIDExists answering true, AddNewUser stops after that single lookup and
                // throws a message saying the id is already in use.
                host.SetAnswer("UserIDExists", true);
                BusinessException e = Assert.Throws<BusinessException>(() => client.AddNewUser(new UserInfo { ID = "alice@example.com" }, "pw", "admin"));

                Assert.Contains("already in use", e.Message);
                Assert.Single(host.Calls);
                Assert.Equal("UserIDExists", host.LastCall.Operation);
                Assert.Equal("alice@example.com", host.LastCall.Argument<string>(0));
            }
        }

        [Fact]
        public void UserFilterProvider_reads_its_id_name_replies()
        {
            using (ServiceHostStandIn host = new ServiceHostStandIn())
            {
                UserFilterProvider client = new UserFilterProvider(new[] { host.Address });
                // Template replies split entries on ª and each entry at its first equals sign, so
                // Yard=North keeps its second one in the name.
                host.SetAnswer("_GetFilterTemplates", "5=Yard=Northª7=Shop");
                host.SetAnswer("_GetJobsiteFilter", "9000000001=Main site");
                host.SetAnswer("_GetAssetGroupFilter", "g-1=Loaders");
                host.SetAnswer("_GetAssetTypeFilter", "3=Excavator");
                // Each asset is one string of ª-separated fields. The checks read the first field
                // as Id, the third as VIN and the last as TypeName.
                host.SetAnswer("_GetAssetFilter", new[] { "42ªDozer 1ªVIN42ªCatªD6ªDozer" });

                Assert.Equal(new[] { new KeyValuePair<int, string>(5, "Yard=North"), new KeyValuePair<int, string>(7, "Shop") }, client.GetFilterTemplates("C001", "U1"));
                Assert.Equal(new[] { new KeyValuePair<long, string>(9000000001L, "Main site") }, client.GetJobsiteFilter("C001", 5));
                Assert.Equal(new[] { new KeyValuePair<string, string>("g-1", "Loaders") }, client.GetAssetGroupFilter("C001", 5));
                Assert.Equal(new[] { new KeyValuePair<int, string>(3, "Excavator") }, client.GetAssetTypeFilter("C001", 5));
                AssetFilterInfo asset = Assert.Single(client.GetAssetFilter("C001", 5));
                Assert.Equal(42L, asset.Id);
                Assert.Equal("VIN42", asset.VIN);
                Assert.Equal("Dozer", asset.TypeName);
                Assert.Equal("_GetAssetFilter", host.LastCall.Operation);
                Assert.Equal(5, host.LastCall.Argument<int>(1));

                // A blank text reply and a null array reply both give empty arrays, not null.
                host.SetAnswer("_GetFilterTemplates", " ");
                host.SetAnswer("_GetAssetFilter", null);
                Assert.Empty(client.GetFilterTemplates("C001", "U1"));
                Assert.Empty(client.GetAssetFilter("C001", 5));
            }
        }

        [Fact]
        public void ExternalUserProvider_reads_available_customers()
        {
            using (ServiceHostStandIn host = new ServiceHostStandIn())
            {
                ExternalUserProvider client = new ExternalUserProvider(new[] { host.Address });
                // Entries split on semicolons, then at commas, keeping the id and the first name
                // part only, so Beta,Inc reads as Beta.
                host.SetAnswer("_GetAvailableCustomers", "c1,Acme;c2,Beta,Inc");
                KeyValuePair<string, string>[] custs = client.GetAvailableCustomers("E1");

                Assert.Equal("_GetAvailableCustomers", host.LastCall.Operation);
                Assert.Equal("E1", host.LastCall.Argument<string>(0));
                Assert.Equal(new[] { new KeyValuePair<string, string>("c1", "Acme"), new KeyValuePair<string, string>("c2", "Beta") }, custs);

                // A null reply gives an empty array rather than throwing.
                host.SetAnswer("_GetAvailableCustomers", null);
                Assert.Empty(client.GetAvailableCustomers("E1"));
            }
        }
    }
}

/*
 * Checks PermissionProvider's text protocol. A reply is a semicolon-separated list of entries,
 * each a feature id followed by comma-separated permission codes. The client turns these into
 * Feature and Permissions values, drops unknown features, and collapses them into modules. Updates
 * are written back in the same text form, and empty updates make no call.
 */
using System;
using System.Collections.Generic;
using Xunit;
using Zenlanix.Fleet.Services.User;
using Zenlanix.Standard.Hosting;

namespace Zenlanix.Fleet.Services.Tests
{
    public class PermissionTests
    {
        [Fact]
        public void GetUserPermissions_travels_to_the_permission_service()
        {
            using (ServiceHostStandIn host = new ServiceHostStandIn())
            {
                host.SetAnswer("_GetUserPermissions", "1,99999;210,1");
                Tuple<Feature, Permissions>[] perms = new PermissionProvider(new[] { host.Address }).GetUserPermissions("C001", "U1");

                Assert.Equal(typeof(IPermissionProvider).FullName, host.LastCall.Service);
                Assert.Equal("_GetUserPermissions", host.LastCall.Operation);
                Assert.Equal("C001", host.LastCall.Argument<string>(0));
                Assert.Equal("U1", host.LastCall.Argument<string>(1));
                // In this reply, 99999 reads as FullControl and 1 as ReadOnly; feature 1 is Map
                // View and 210 is WORK_ORDER.
                Assert.Equal(2, perms.Length);
                Assert.Equal("Map View", perms[0].Item1.Name);
                Assert.Equal(Permissions.FullControl, perms[0].Item2);
                Assert.Equal(Feature.WORK_ORDER, perms[1].Item1.Id);
                Assert.Equal(Permissions.ReadOnly, perms[1].Item2);
            }
        }

        [Fact]
        public void Features_read_and_write_as_feature_permission_lists()
        {
            using (ServiceHostStandIn host = new ServiceHostStandIn())
            {
                PermissionProvider client = new PermissionProvider(new[] { host.Address });
                host.SetAnswer("_GetFeaturesDefinedOnUser", "210,99999,1,0;;999,1;100");
                Tuple<Feature, Permissions[]>[] defined = client.GetFeaturesDefinedOnUser("C001", "U1");

                // The empty entry and feature 999 are skipped, so two features remain. The entry
                // 100 has no codes and becomes JOB_SITES with an empty permission array.
                Assert.Equal(new[] { Feature.WORK_ORDER, Feature.JOB_SITES }, Array.ConvertAll(defined, d => d.Item1.Id));
                // The codes 99999, 1, 0 come back ordered as None, ReadOnly, FullControl.
                Assert.Equal(new[] { Permissions.None, Permissions.ReadOnly, Permissions.FullControl }, defined[0].Item2);
                Assert.Empty(defined[1].Item2);

                client.UpdateFeaturesForUser("C001", "U1", new[]
                {
                    new KeyValuePair<int, Permissions[]>(Feature.WORK_ORDER, new[] { Permissions.ReadOnly, Permissions.FullControl }),
                    new KeyValuePair<int, Permissions[]>(Feature.JOB_SITES, new Permissions[0]),
                }, "admin");
                Assert.Equal("_UpdateFeaturesForUser", host.LastCall.Operation);
                Assert.Equal("U1", host.LastCall.Argument<string>(1));
                // The written form mirrors the read one, with codes following each id; a feature
                // with no permissions is written with 0.
                Assert.Equal("210,1,99999;100,0", host.LastCall.Argument<string>(2));
                Assert.Equal("admin", host.LastCall.Argument<string>(3));

                // Neither an empty list nor blank text reaches the service, so the call count
                // stays the same.
                int calls = host.Calls.Length;
                client.UpdateFeaturesForUser("C001", "U1", new KeyValuePair<int, Permissions[]>[0], "admin");
                client._UpdateFeaturesForUser("C001", "U1", " ", "admin");
                Assert.Equal(calls, host.Calls.Length);
            }
        }

        [Fact]
        public void GetAvailableModules_gives_each_permitted_module_once_in_id_order()
        {
            using (ServiceHostStandIn host = new ServiceHostStandIn())
            {
                // Five entries, including the unknown 999, must yield three modules, each listed
                // once and sorted by id.
                host.SetAnswer("_GetUserPermissions", "210,1;250,99999;1,99999;999,1;100,99999");
                FeatureModule[] modules = new PermissionProvider(new[] { host.Address }).GetAvailableModules("C001", "U1");

                Assert.Equal("_GetUserPermissions", host.LastCall.Operation);
                Assert.Equal(new[] { FeatureModule.MODULE_MAPVIEW, FeatureModule.MODULE_JOBSITES, FeatureModule.MODULE_ASSETHEALTH },
                    Array.ConvertAll(modules, m => m.Id));
                Assert.Equal("Maintenance/Maintenance.aspx", modules[2].Url);
            }
        }
    }
}

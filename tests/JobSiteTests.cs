/*
 * Checks the job site, dispatch and shape file clients against an in-process service host by the
 * service name, operation and positional arguments each call records, along with what the client
 * does to the answer. Dispatch records are also written to text and loaded back to show which
 * fields, schedules and nested attached assets survive.
 */
using System;
using System.Linq;
using Xunit;
using Zenlanix.Fleet.Services.JobSite;
using Zenlanix.Standard.Hosting;

namespace Zenlanix.Fleet.Services.Tests
{
    public class JobSiteTests
    {
        /// <summary>
        /// Sends an asset through its text form and LoadText, so the assertions check the read-back
        /// copy and not the original.
        /// </summary>
        private static DispatchAssetInfo Reload(DispatchAssetInfo asset)
        {
            var back = new DispatchAssetInfo();
            back.LoadText(asset.ToString());
            return back;
        }

        [Fact]
        public void Job_sites_past_their_end_date_are_dropped_unless_asked_for()
        {
            var sites = new[]
            {
                new JobSiteItem { ID = 1, Name = "Open" },
                new JobSiteItem { ID = 2, EndDate = DateTime.Today.AddDays(-1) },
                new JobSiteItem { ID = 3, EndDate = DateTime.Today },
                new JobSiteItem { ID = 4, EndDate = DateTime.Today.AddDays(1) },
            };
            using (var host = new ServiceHostStandIn())
            {
                host.SetAnswer("GetJobSiteItems", sites);
                var client = new JobSiteProvider(new[] { host.Address });
                JobSiteItem[] kept = client.GetJobSiteItems("C1", "yard", false);

                // A site whose end date was yesterday is dropped, while one ending today or later,
                // or with no end date, is kept, in the host's order.
                Assert.Equal(new long[] { 1, 3, 4 }, kept.Select(s => s.ID));
                Assert.Equal("Open", kept[0].Name);
                Assert.Equal(typeof(IJobSiteProvider).FullName, host.LastCall.Service);
                Assert.Equal("GetJobSiteItems", host.LastCall.Operation);
                Assert.Equal("yard", host.LastCall.Argument<string>(1));
                // The client sends null as the third argument and false as the fourth, whatever
                // the caller passed.
                Assert.Null(host.LastCall.Argument<string[]>(2));
                Assert.False(host.LastCall.Argument<bool>(3));

                // Passing true keeps all four sites, including the one that has ended.
                Assert.Equal(4, client.GetJobSiteItems("C1", "yard", true).Length);
            }
        }

        [Fact]
        public void Dispatches_travel_to_the_dispatch_service()
        {
            var dispatch = new JobSiteAssetDispatchInfo { AssetId = 5, AssetName = "Dozer", BeginDate = new DateTime(2024, 3, 1) };
            var attached = new DispatchAssetInfo { AssetId = 6, AssetName = "Bucket" };
            using (var host = new ServiceHostStandIn())
            {
                host.SetAnswer("AddDispatch", new long[] { 11 });
                long[] ids = new JobSiteDispatchProvider(new[] { host.Address }).AddDispatch("C1", 3, new[] { dispatch }, new[] { attached });

                Assert.Equal(new long[] { 11 }, ids);
                Assert.Equal(typeof(IJobSiteDispatch).FullName, host.LastCall.Service);
                Assert.Equal("AddDispatch", host.LastCall.Operation);
                // The job site id is sent as a long at index 1, followed by the dispatch and
                // attached asset arrays.
                Assert.Equal(3L, host.LastCall.Argument<long>(1));
                Assert.Equal(dispatch.BeginDate, Assert.Single(host.LastCall.Argument<JobSiteAssetDispatchInfo[]>(2)).BeginDate);
                Assert.Equal("Bucket", Assert.Single(host.LastCall.Argument<DispatchAssetInfo[]>(3)).AssetName);
            }
        }

        [Fact]
        public void Shapes_are_imported_through_the_shapefile_service()
        {
            using (var host = new ServiceHostStandIn())
            {
                host.SetAnswer("ImportShape", 42L);
                long id = new ShapeFileProvider(new[] { host.Address }).ImportShape("C1", "Yard", "north", "U1", "yard.shp", new byte[] { 1, 2, 3 });

                Assert.Equal(42L, id);
                Assert.Equal(typeof(IShapeFileProvider).FullName, host.LastCall.Service);
                Assert.Equal("ImportShape", host.LastCall.Operation);
                // The file name and its bytes are the fifth and sixth arguments.
                Assert.Equal("yard.shp", host.LastCall.Argument<string>(4));
                Assert.Equal(new byte[] { 1, 2, 3 }, host.LastCall.Argument<byte[]>(5));
            }
        }

        [Fact]
        public void Dispatch_records_read_back_their_nested_text()
        {
            var dispatch = new JobSiteAssetDispatchInfo { DispatchId = 1, AssetName = "Dozer", BeginDate = new DateTime(2024, 3, 1, 8, 0, 0), Completed = true, DeletedNotes = "gone" };
            var back = new JobSiteAssetDispatchInfo();
            back.LoadText(dispatch.ToString());
            Assert.Equal(new DateTime(2024, 3, 1, 8, 0, 0), back.BeginDate);
            // Unset nullable dates stay null and unset flags stay false after reading.
            Assert.Null(back.EndDate);
            Assert.True(back.Completed);
            Assert.False(back.Deleted);
            Assert.Equal("gone", back.DeletedNotes);

            var day = new DateTime(2024, 3, 1);
            var plain = new DispatchAssetInfo { AssetId = 5, AssetName = "Dozer", EngineHours = 12.5, TypeId = 3 };
            plain.Schedules.Add(new AssetScheduleInfo { DispatchId = 1, JobSiteName = "Yard", BeginDate = day, EndDate = day.AddDays(2), Completed = true });
            plain.Schedules.Add(new AssetScheduleInfo { DispatchId = 2, JobSiteName = "Pit", BeginDate = day, EndDate = day });
            DispatchAssetInfo alone = Reload(plain);
            Assert.Equal(12.5, alone.EngineHours);
            // An unset nullable number reads back as null, not zero.
            Assert.Null(alone.DistanceToDestJobSite);
            Assert.Equal(3, alone.TypeId);
            Assert.Equal(new[] { "Yard", "Pit" }, alone.Schedules.Select(s => s.JobSiteName));
            // Schedules keep their order and each keeps its own Completed flag.
            Assert.Equal(new[] { true, false }, alone.Schedules.Select(s => s.Completed));
            Assert.Null(alone.AttachedToAsset);
            // With no attachments, the parent link reads back as null and the list as empty rather
            // than null.
            Assert.Empty(alone.AttachedAssets);

            plain.AttachedToAsset = new DispatchAssetInfo { AssetId = 8, AssetName = "Trailer", AttachedToAsset = new DispatchAssetInfo { AssetId = 9 } };
            plain.AttachedAssets.Add(new DispatchAssetInfo { AssetId = 10, AssetName = "Bucket" });
            plain.AttachedAssets.Add(new DispatchAssetInfo { AssetId = 11, AssetName = "Ripper", TypeId = 4 });
            DispatchAssetInfo linked = Reload(plain);
            // Reading the nested assets does not add their fields or schedules to the parent: its
            // schedule count and TypeId are unchanged even though an attached asset has TypeId 4.
            Assert.Equal(2, linked.Schedules.Count);
            Assert.Equal(3, linked.TypeId);
            Assert.Equal("Trailer", linked.AttachedToAsset.AssetName);
            Assert.Equal(9, linked.AttachedToAsset.AttachedToAsset.AssetId);
            Assert.Equal(new[] { "Bucket", "Ripper" }, linked.AttachedAssets.Select(a => a.AssetName));
            Assert.Equal(4, linked.AttachedAssets[1].TypeId);

            plain.AttachedAssets[0].Schedules.Add(new AssetScheduleInfo { DispatchId = 3, JobSiteName = "Quarry", BeginDate = day, EndDate = day });
            // The same attached asset object now appears in two places. Each place reads back its
            // own copy with the Quarry schedule, and the top-level list still holds exactly two
            // assets.
            plain.AttachedToAsset.AttachedAssets.Add(plain.AttachedAssets[0]);
            DispatchAssetInfo scheduled = Reload(plain);
            Assert.Equal(new[] { "Bucket", "Ripper" }, scheduled.AttachedAssets.Select(a => a.AssetName));
            Assert.Equal("Quarry", scheduled.AttachedAssets[0].Schedules.Single().JobSiteName);
            Assert.Equal("Quarry", scheduled.AttachedToAsset.AttachedAssets.Single().Schedules.Single().JobSiteName);
        }
    }
}

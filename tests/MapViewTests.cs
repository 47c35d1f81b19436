/*
 * Covers the map view clients and helpers: the text form of MapViewAssetsQueryParam and its
 * transport to IMapViewQuery, and the alert view client's query results and layer lookups. It also
 * tests the SystemVariableHelper parsers for @today, @now and @YEAR expressions, its arithmetic
 * evaluator, and the text round trip of MapViewJobSiteInfo. The helper tests depend on the clock,
 * so their expected values are built from DateTime.Today and DateTime.Now.
 */
using System;
using System.Linq;
using System.Text;
using Xunit;
using Zenlanix.Fleet.Services.MapView;
using Zenlanix.Fleet.Services.MapView.MapAlertLayer;
using Zenlanix.Standard;
using Zenlanix.Standard.Hosting;

namespace Zenlanix.Fleet.Services.Tests
{
    public class MapViewTests
    {
        [Fact]
        public void Asset_pins_are_queried_with_the_query_text()
        {
            var layer = new MachineAlertLayerQueryParameter { LayerID = "L1" };
            layer.CriteriaParameters["Days"] = "7";
            var alerts = new MachineAlertViewQueryParameter { ViewID = "V1" };
            alerts.Layers.Add(layer);
            var query = new MapViewAssetsQueryParam { ViewId = "V1", FilterString = "dozer", IncludeNoLocation = true, OnRoad = 2, AlertViewQueryParam = alerts };
            // The text form begins with the view id, the filter, IncludeNoLocation written as 1,
            // OnRoad and a further 0, all separated by ª, before the alert parameters start.
            Assert.StartsWith("V1ªdozerª1ª2ª0ª<", query.ToString());

            using (var host = new ServiceHostStandIn())
            {
                host.SetAnswer("GetAssets", new[] { new AssetMapViewPinItem { ID = 5, Latitude = 45.5, Longitude = -73.6, IconUrl = "pin.png" } });
                AssetMapViewPinItem[] pins = new MapViewQueryClient(new[] { host.Address }).GetAssets("C1", "U1", query);

                Assert.Equal(-73.6, Assert.Single(pins).Longitude);
                Assert.Equal(typeof(IMapViewQuery).FullName, host.LastCall.Service);
                Assert.Equal("GetAssets", host.LastCall.Operation);
                MapViewAssetsQueryParam sent = host.LastCall.Argument<MapViewAssetsQueryParam>(2);
                Assert.Equal("dozer", sent.FilterString);
                Assert.True(sent.IncludeNoLocation);
                Assert.Equal(2, sent.OnRoad);
                // The lookups use l1 and days against L1 and Days, so both ignore case after
                // transport.
                Assert.Equal("7", sent.AlertViewQueryParam.GetLayerParameter("l1").CriteriaParameters["days"]);
            }
        }

        [Fact]
        public void Alert_views_and_layers_travel_to_the_alert_view_service()
        {
            var layer = new AlertLayerItem { ID = "L1", AlertLayerType = "primary", LegendUrl = "legend.png" };
            layer.CriteriaSQLParameters.Add(new DbQueryParameterDefine { ID = "P1", Name = "Days", DataType = DataTypes.Integer });
            var layerresult = new MachineAlertViewLayerQueryResult { Layer = layer };
            // Machine 5 is the layer's only criteria machine, which the GetLayer checks below rely
            // on.
            layerresult.CriteriaMachines.Add(5);
            // The angle brackets in the description must survive transport as written.
            layerresult.AlertDescriptions[5] = new StringBuilder("Low <fuel>");
            var result = new MachineAlertViewQueryResult { ID = "V1" };
            result.Layers.Add(layerresult);
            var view = new AlertViewItem { ID = "V1", Name = "Fuel" };
            view.Layers.Add(layer);

            using (var host = new ServiceHostStandIn())
            {
                var client = new MachineAlertViewClient(new[] { host.Address });
                host.SetAnswer("QueryMachineAlertView", result);
                MachineAlertViewQueryResult got = client.QueryMachineAlertView("C1", "V1", new MachineAlertViewQueryParameter { ViewID = "V1" });

                Assert.Equal(typeof(IMachineAlertView).FullName, host.LastCall.Service);
                Assert.Equal("QueryMachineAlertView", host.LastCall.Operation);
                Assert.Equal("V1", host.LastCall.Argument<MachineAlertViewQueryParameter>(2).ViewID);
                // With the flag true, GetLayer finds the layer that lists machine 5.
                MachineAlertViewLayerQueryResult hit = got.GetLayer(5, true);
                Assert.Equal("Low <fuel>", hit.GetAlertDescription(5).ToString());
                // LegendUrl was set only on the layer item, so the result reads it through Layer.
                Assert.Equal("legend.png", hit.LegendUrl);
                Assert.Equal(DataTypes.Integer, hit.Layer.CriteriaSQLParameters.Single().DataType);
                // An unlisted machine gives null, and so does machine 5 when the flag is false.
                Assert.Null(got.GetLayer(6, true));
                Assert.Null(got.GetLayer(5, false));

                var failed = new MachineAlertViewQueryResult { ID = "V2" };
                // A failed layer carries only its ErrorMessage, which must still reach the caller.
                failed.Layers.Add(new MachineAlertViewLayerQueryResult { ErrorMessage = "Layer query failed" });
                host.SetAnswer("QueryMachineAlertView", failed);
                Assert.Equal("Layer query failed", client.QueryMachineAlertView("C1", "V2", new MachineAlertViewQueryParameter { ViewID = "V2" }).Layers.Single().ErrorMessage);

                host.SetAnswer("GetAlertViewByID", view);
                AlertViewItem gotview = client.GetAlertViewByID("V1", true);

                Assert.Equal("GetAlertViewByID", host.LastCall.Operation);
                // The boolean second argument must reach the service as sent.
                Assert.True(host.LastCall.Argument<bool>(1));
                Assert.Equal("Days", gotview.Layers.Single().CriteriaSQLParameters.Single().Name);
            }
        }

        [Theory]
        [InlineData("@today", 0)]
        [InlineData("@TODAY - 3", -3)]
        [InlineData("@today+2", 2)]
        public void Today_offsets_count_days(string text, int days)
        {
            Assert.Equal(DateTime.Today.AddDays(days), SystemVariableHelper.ParseDate(text));
            Assert.Equal(DateTime.Today.AddDays(days), SystemVariableHelper.ParseDateTime(text));
        }

        [Fact]
        public void Now_offsets_count_minutes_and_bad_offsets_give_null()
        {
            // Bounds are taken before and after the call because @now follows the clock; + 90
            // means ninety minutes.
            DateTime before = DateTime.Now.AddMinutes(90);
            DateTime got = SystemVariableHelper.ParseDateTime("@now + 90").Value;
            Assert.InRange(got, before, DateTime.Now.AddMinutes(90));

            // A non-numeric offset or blank text gives null rather than throwing.
            Assert.Null(SystemVariableHelper.ParseTime("@now+x"));
            Assert.Null(SystemVariableHelper.ParseDate("@today+x"));
            Assert.Null(SystemVariableHelper.ParseDate(" "));
        }

        [Fact]
        public void Calculate_evaluates_expressions_and_system_variables()
        {
            // The second argument decides what failure does: with true a malformed expression such
            // as 1+ throws, with false it yields 0.
            Assert.Equal(7, SystemVariableHelper.Calculate("2*3+1", true));
            Assert.Equal(1.5, SystemVariableHelper.Calculate("(10.0-4)/4", true));
            Assert.Equal(0, SystemVariableHelper.Calculate("1+", false));
            Assert.ThrowsAny<Exception>(() => SystemVariableHelper.Calculate("1+", true));
            // @YEAR-1 evaluates to last year's number, and ParseString renders @today with
            // DateTime's default ToString.
            Assert.Equal(DateTime.Today.Year - 1, SystemVariableHelper.ParseNumeric("@YEAR-1", true));
            Assert.Equal(DateTime.Today.ToString(), SystemVariableHelper.ParseString("@today"));
        }

        [Fact]
        public void Job_site_text_carries_its_polygon_assets_and_dates()
        {
            var site = new MapViewJobSiteInfo
            {
                ID = 3,
                Name = "Yard",
                Polygon = new[] { new Position { Latitude = 45.5, Longitude = -73.6 }, new Position { Latitude = 45.6, Longitude = -73.5 } },
                Assets = new long[] { 5, 6 },
                EndDate = new DateTime(2024, 5, 1),
                ReginId = 2,
            };
            var back = new MapViewJobSiteInfo();
            // LoadText must read back everything that ToString wrote.
            back.LoadText(site.ToString());

            Assert.Equal(new[] { 45.5, 45.6 }, back.Polygon.Select(p => p.Latitude));
            Assert.Equal(new[] { -73.6, -73.5 }, back.Polygon.Select(p => p.Longitude));
            Assert.Equal(new long[] { 5, 6 }, back.Assets);
            // A StartDate left null stays null, while the set EndDate and ReginId come back.
            Assert.Null(back.StartDate);
            Assert.Equal(site.EndDate, back.EndDate);
            Assert.Equal(2, back.ReginId);

            var bare = new MapViewJobSiteInfo();
            // A site with only a name round-trips to empty Polygon and Assets arrays, not null
            // ones, and to no ProjectedEndDate.
            bare.LoadText(new MapViewJobSiteInfo { Name = "Bare" }.ToString());
            Assert.Empty(bare.Polygon);
            Assert.Empty(bare.Assets);
            Assert.Null(bare.ProjectedEndDate);
        }
    }
}

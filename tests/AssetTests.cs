using System;
using System.Globalization;
using System.Linq;
using Xunit;
using Zenlanix.Fleet.Services.Asset;
using Zenlanix.Fleet.Services.Inspection;
using Zenlanix.Standard.Hosting;

namespace Zenlanix.Fleet.Services.Tests
{
    /// <summary>
    /// The arguments of a received call that are plain values (strings, numbers, dates, flags, value arrays).
    /// </summary>
    internal static class CallArguments
    {
        /// <summary>
        /// Reads each of the ArgumentCount arguments as object, in order, so a test can check the
        /// whole call with one Assert.Equal. xUnit compares the arrays item by item, including
        /// nested byte arrays and null entries.
        /// </summary>
        public static object[] Args(ReceivedCall call)
        {
            return Enumerable.Range(0, call.ArgumentCount).Select(i => call.Argument<object>(i)).ToArray();
        }
    }

    /// <summary>
    /// Runs a read on this thread under de-DE, whose decimal separator is a comma, while the stand-in host writes in its own culture.
    /// </summary>
    internal static class GermanCulture
    {
        /// <summary>
        /// Saves the current culture, switches this thread to de-DE for the read, and restores the
        /// saved culture in finally. This way a failing read does not leave other tests on the same
        /// thread running under German settings.
        /// </summary>
        public static T Read<T>(Func<T> read)
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            // Under de-DE the dot is the group separator, so parsing the text 512.25 with the
            // current culture would give 51225. The history test below expects 512.25, which shows
            // the reply is not read with this culture.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                return read();
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }
    }

    public class AssetTests
    {
        /// <summary>
        /// A fixed UTC time used for every date in these tests.
        /// </summary>
        private static readonly DateTime AsOf = new DateTime(2024, 5, 1, 8, 0, 0, DateTimeKind.Utc);

        [Fact]
        public void Asset_queries_and_asset_comments_travel_to_their_services()
        {
            using (ServiceHostStandIn host = new ServiceHostStandIn())
            {
                AssetQueryClient client = new AssetQueryClient(new[] { host.Address });

                host.SetAnswer("GetAssetBasicInfo", new[] { new AssetBasicInfo { ID = 7, Name = "Loader" } });
                AssetBasicInfo[] assets = client.GetAssetBasicInfo("C1", "load", new long[0], 1);
                Assert.Equal(typeof(IAssetQuery).FullName, host.LastCall.Service);
                Assert.Equal("GetAssetBasicInfo", host.LastCall.Operation);
                // The empty id array passed at index 2 is expected to reach the host as null,
                // while the trailing 1 stays an int.
                Assert.Equal(new object[] { "C1", "load", null, 1 }, CallArguments.Args(host.LastCall));
                Assert.Equal("Loader", Assert.Single(assets).Name);

                host.SetAnswer("SubmitComment", 99L);
                Assert.Equal(99, client.SubmitAssetComment("C1", "U1", 7, "oil leak"));
                // Comments go to a different service from the asset queries. Here the service is
                // named by a class's full name rather than an interface's.
                Assert.Equal(typeof(DocCommentProvider).FullName, host.LastCall.Service);
                Assert.Equal("SubmitComment", host.LastCall.Operation);
                // The client adds the fixed kind "MACHINE", sends the asset id 7 as the text "7",
                // and appends a false flag the caller never passed.
                Assert.Equal(new object[] { "C1", "U1", "MACHINE", "7", "oil leak", false }, CallArguments.Args(host.LastCall));

                host.SetAnswer("GetComments", new[] { new CommentInfo { Id = 99, UserIID = "U1", Comment = "oil leak", IsPrivate = true } });
                CommentInfo comment = Assert.Single(client.GetAssetComments("C1", 7));
                Assert.Equal(typeof(DocCommentProvider).FullName, host.LastCall.Service);
                // Reading comments uses the same kind and text id as submitting, with the customer
                // id first.
                Assert.Equal(new object[] { "C1", "MACHINE", "7" }, CallArguments.Args(host.LastCall));
                // The four fields are compared at once as a tuple, and the 99 the host sent comes
                // back as the long Id.
                Assert.Equal((99L, "U1", "oil leak", true), (comment.Id, comment.UserIID, comment.Comment, comment.IsPrivate));
            }
        }

        [Fact]
        public void Asset_data_adjustments_history_attributes_and_merges_travel_to_the_adjustment_service()
        {
            using (ServiceHostStandIn host = new ServiceHostStandIn())
            {
                AssetDataAdjustClient client = new AssetDataAdjustClient(new[] { host.Address });

                client.AdjustOdometer("C1", 7, "Calamp", AsOf.AddHours(-5), AsOf, 1234.5, "mile", "fix", "U1");
                Assert.Equal(typeof(IAssetDataAdjustment).FullName, host.LastCall.Service);
                Assert.Equal("AdjustOdometer", host.LastCall.Operation);
                // The asset id 7 reaches the host as 7L, and the reading 1234.5 arrives as a
                // double between the two times and the unit.
                Assert.Equal(new object[] { "C1", 7L, "Calamp", AsOf.AddHours(-5), AsOf, 1234.5, "mile", "fix", "U1" }, CallArguments.Args(host.LastCall));

                host.SetAnswer("GetEngineHoursAdjustmentHistory", new[] { new AssetEngineHoursAdjustInfo { LogId = 3, AssetId = 7, EngineHours = 512.25, Notes = "reset <a>", UserName = "Ann", EngineHoursTime = AsOf } });
                // The history is read under de-DE (see GermanCulture), so a fractional reading
                // such as 512.25 would show any culture-dependent parsing of the reply.
                AssetEngineHoursAdjustInfo hours = Assert.Single(GermanCulture.Read(() => client.GetEngineHoursAdjustmentHistory("C1", 7, AsOf.AddDays(-1), AsOf)));
                // Notes holding the characters < and > must come back unchanged, and the time is
                // compared by its ticks.
                Assert.Equal((3L, 512.25, "reset <a>", "Ann", AsOf.Ticks), (hours.LogId, hours.EngineHours, hours.Notes, hours.UserName, hours.EngineHoursTime.Ticks));

                MachineAttributes attributes = new MachineAttributes();
                MachineAttributeCategory category = new MachineAttributeCategory { Name = "Main", TabID = 2 };
                category.Attributes.Add(new MachineAttributeItem { ID = 5, DataType = MachineAttributeDataTypes.Integer, Value = "12", Dropdown = true });
                attributes.Category.Add(category);
                host.SetAnswer("GetMachineAttributes", attributes);
                // The category was named "Main" but is looked up as "main", so the test expects
                // GetCategory to ignore letter case.
                MachineAttributeItem item = client.GetMachineAttributes("C1", 7).GetCategory("main").Attributes.Single();
                // With DataType Integer, the text "12" in Value is expected to read as the integer
                // 12 through AsInteger.
                Assert.Equal((5, 12, true), (item.ID, item.AsInteger.Value, item.Dropdown));

                client.UpdateMachineAttributes("C1", 7, attributes, "U1");
                // The attributes travel at index 2, after the customer id and asset id.
                // GetAttribute(5) finds the item by its ID across categories.
                Assert.Equal("12", host.LastCall.Argument<MachineAttributes>(2).GetAttribute(5).Value);

                client.MergeAsset("C1", 7, 8, "duplicate");
                Assert.Equal("MergeAsset", host.LastCall.Operation);
                // Both asset ids of the merge arrive as longs, followed by the reason text.
                Assert.Equal(new object[] { "C1", 7L, 8L, "duplicate" }, CallArguments.Args(host.LastCall));
            }
        }

        [Theory]
        [InlineData("Calamp\u00AAGPS", "Calamp", "GPS")]
        [InlineData("Pedigree", "Pedigree", "")]
        [InlineData(" ", null, null)]
        public void GetLocationPrimaryDataSource_splits_the_service_reply(string reply, string source, string subsource)
        {
            using (ServiceHostStandIn host = new ServiceHostStandIn())
            {
                // The operation name starts with an underscore. Its reply is one string that the
                // client splits at U+00AA, the same character StringKeyValue puts between key and
                // value.
                host.SetAnswer("_GetLocationPrimaryDataSource", reply);
                Tuple<string, string> ds = new AssetLocationQueryClient(new[] { host.Address }).GetLocationPrimaryDataSource("C1", 7);

                Assert.Equal(typeof(IAssetLocationQuery).FullName, host.LastCall.Service);
                Assert.Equal("_GetLocationPrimaryDataSource", host.LastCall.Operation);
                Assert.Equal(new object[] { "C1", 7L }, CallArguments.Args(host.LastCall));
                // With no separator the subsource is empty, as for "Pedigree". A blank reply gives
                // no tuple at all, so both items compare as null through ?. here.
                Assert.Equal(source, ds?.Item1);
                Assert.Equal(subsource, ds?.Item2);
            }
        }

        [Fact]
        public void UpdateOrCreateModel_travels_to_the_asset_class_service()
        {
            using (ServiceHostStandIn host = new ServiceHostStandIn())
            {
                host.SetAnswer("UpdateOrCreateModel", new AssetModel { ID = 11, MakeId = 3, TypeId = 9, Name = "320", MakeName = "CAT", TypeName = "Excavator" });
                AssetModel model = new AssetClassProvider(new[] { host.Address }).UpdateOrCreateModel(3, 0, "320", 9, "U1");

                Assert.Equal(typeof(IAssetClassProvider).FullName, host.LastCall.Service);
                Assert.Equal("UpdateOrCreateModel", host.LastCall.Operation);
                // Unlike asset ids elsewhere, the make, model and type ids reach the host as ints,
                // and 0 is sent as the model id.
                Assert.Equal(new object[] { 3, 0, "320", 9, "U1" }, CallArguments.Args(host.LastCall));
                Assert.Equal((11, "CAT", "Excavator"), (model.ID, model.MakeName, model.TypeName));
            }
        }

        [Fact]
        public void Asset_documents_are_uploaded_and_listed_through_the_document_service()
        {
            using (ServiceHostStandIn host = new ServiceHostStandIn())
            {
                AssetDocumentProvider client = new AssetDocumentProvider(new[] { host.Address });
                // The call passes eleven values: the flags true, false, true, the document bytes,
                // and the user last.
                client.UploadAssetDocument("C1", 7, "Manual", "Operator manual", "pdf", "", true, false, true, new byte[] { 1, 2, 3 }, "U1");
                Assert.Equal(typeof(IAssetDocument).FullName, host.LastCall.Service);
                Assert.Equal("UploadAssetDocument", host.LastCall.Operation);
                // The byte array is compared by content inside the argument array, so the bytes 1,
                // 2, 3 must arrive in order.
                Assert.Equal(new object[] { "C1", 7L, "Manual", "Operator manual", "pdf", "", true, false, true, new byte[] { 1, 2, 3 }, "U1" }, CallArguments.Args(host.LastCall));

                host.SetAnswer("GetAssetDocuments", new[] { new AssetDocumentInfo { Id = 4, Name = "Manual", AddedOn = AsOf, VisibleOnWorkOrder = true, VisibleOnMobile = true, ServiceId = "S9" } });
                AssetDocumentInfo doc = Assert.Single(client.GetAssetDocuments("C1", 7));
                // VisibleOnMap was not set in the answer and must come back false, between the two
                // flags that were set to true.
                Assert.Equal((4L, "Manual", AsOf.Ticks, true, false, true, "S9"), (doc.Id, doc.Name, doc.AddedOn.Ticks, doc.VisibleOnWorkOrder, doc.VisibleOnMap, doc.VisibleOnMobile, doc.ServiceId));
            }
        }

        [Fact]
        public void SetShareAsset_travels_to_the_sharing_service()
        {
            using (ServiceHostStandIn host = new ServiceHostStandIn())
            {
                AssetShareInfo share = new AssetShareInfo { AssetId = 7, StartDate = AsOf, ChildId = "C2", ChildName = "Sub", Notes = "summer", HideAssetOnThisSite = true };
                host.SetAnswer("SetShareAsset", new AssetShareInfo { Id = 15, AssetId = 7, ChildId = "C2", HideAssetOnThisSite = true });
                AssetShareInfo saved = new ShareAssetsProvider(new[] { host.Address }).SetShareAsset("C1", share);

                Assert.Equal(typeof(IShareAssetsProvider).FullName, host.LastCall.Service);
                Assert.Equal("SetShareAsset", host.LastCall.Operation);
                Assert.Equal("C1", host.LastCall.Argument<string>(0));
                AssetShareInfo sent = host.LastCall.Argument<AssetShareInfo>(1);
                // RetrievalDate was never set, so it is expected to arrive as null while StartDate
                // keeps AsOf.
                Assert.Equal((7L, AsOf, null, "Sub", "summer", true), (sent.AssetId, sent.StartDate, sent.RetrievalDate, sent.ChildName, sent.Notes, sent.HideAssetOnThisSite));
                Assert.Equal((15L, "C2", true), (saved.Id, saved.ChildId, saved.HideAssetOnThisSite));
            }
        }

        [Fact]
        public void AddAttachment_travels_to_the_asset_attachment_service()
        {
            using (ServiceHostStandIn host = new ServiceHostStandIn())
            {
                host.SetAnswer("AddAttachment", 31L);
                AssetAttachmentInfo file = new AssetAttachmentInfo { AssetId = 7, FileName = "tag.png", Notes = "line 1\nline 2", VisibleOnWorkOrder = true, FileData = new byte[] { 9, 8, 7 } };
                long id = new AssetAttachmentProvider(new[] { host.Address }).AddAttachment("C1", file);

                Assert.Equal(typeof(IAssetAttachmentManagement).FullName, host.LastCall.Service);
                Assert.Equal("AddAttachment", host.LastCall.Operation);
                Assert.Equal("C1", host.LastCall.Argument<string>(0));
                AssetAttachmentInfo sent = host.LastCall.Argument<AssetAttachmentInfo>(1);
                // Notes with a newline must arrive unchanged, and the file bytes are checked
                // separately below.
                Assert.Equal((7L, "tag.png", "line 1\nline 2", true), (sent.AssetId, sent.FileName, sent.Notes, sent.VisibleOnWorkOrder));
                Assert.Equal(new byte[] { 9, 8, 7 }, sent.FileData);
                Assert.Equal(31, id);
            }
        }

        [Theory]
        [InlineData("igon", 0, AssetMoveStatus.StoppedOn)]
        [InlineData("IGOFF", 2, AssetMoveStatus.InMotion)]
        [InlineData("GPSY", 4.9, AssetMoveStatus.StoppedOff)]
        [InlineData("ALIVE", 5, AssetMoveStatus.InMotion)]
        [InlineData("NOT_AN_EVENT", 0, AssetMoveStatus.Unknown)]
        [InlineData(" ", 30, AssetMoveStatus.Unknown)]
        public void Calamp_move_status_comes_from_the_event_table_and_the_speed(string eventtype, double speed, AssetMoveStatus expected)
        {
            // Event names match in any letter case ("igon"). A blank or unlisted event gives
            // Unknown even at speed 30. For listed events these rows expect the speed cut-off to
            // depend on the event: IGOFF at 2 is InMotion, while GPSY at 4.9 is StoppedOff.
            Assert.Equal(expected, AssetHelper.DetermineCalampMoveStatus(eventtype, speed));
            // The source name "CALAMP" in capitals is expected to select the same Calamp rules.
            Assert.Equal(expected, AssetHelper.DetermineMoveStatus("CALAMP", eventtype, speed));
            // For any other source the event is ignored, so a speed above 0 gives InMotion and 0
            // gives Unknown.
            Assert.Equal(speed > 0 ? AssetMoveStatus.InMotion : AssetMoveStatus.Unknown, AssetHelper.DetermineMoveStatus("Pedigree", eventtype, speed));
        }

        [Fact]
        public void ProcessCalampEventType_carries_the_last_known_Calamp_status_forward()
        {
            AssetLocationInfo[] rows =
            {
                new AssetLocationInfo { DataSource = "Calamp", EventType = "APWUP" },
                new AssetLocationInfo { DataSource = "Calamp", EventType = "IGON" },
                new AssetLocationInfo { DataSource = "Calamp", EventType = "APWUP" },
                new AssetLocationInfo { DataSource = "Pedigree", EventType = "IGOFF", Speed = 0 },
                new AssetLocationInfo { DataSource = "Calamp", EventType = "BBATLO" },
                new AssetLocationInfo { DataSource = "Calamp", EventType = "IGOFF" },
                new AssetLocationInfo { DataSource = "Calamp", EventType = "", Speed = 12 },
            };
            // Trace: APWUP comes first with no earlier status, so it stays Unknown. IGON gives
            // StoppedOn, and the next APWUP carries StoppedOn forward. The Pedigree row at speed 0
            // gets Unknown, yet the carry skips over it, so BBATLO still gets StoppedOn. IGOFF
            // gives StoppedOff, and the last row takes StoppedOff even though it has speed 12.
            AssetHelper.ProcessCalampEventType(rows);

            Assert.Equal(new[] { AssetMoveStatus.Unknown, AssetMoveStatus.StoppedOn, AssetMoveStatus.StoppedOn, AssetMoveStatus.Unknown,
                AssetMoveStatus.StoppedOn, AssetMoveStatus.StoppedOff, AssetMoveStatus.StoppedOff }, rows.Select(r => r.MoveStatus));
        }

        [Fact]
        public void AssetDetailInfo_text_carries_its_location_readings_and_nested_lists()
        {
            AssetDetailInfo detail = new AssetDetailInfo
            {
                ID = 7, Name = "Loader", VIN = "V1", MakeID = 3, ModelID = 11, TypeID = 9, FuelLevel = 55.5, OnRoad = true,
                ShareStatus = AssetShareStatus.Parent, DateAddedUtc = AsOf, AttachmentCount = 2, GroupIds = "g1,g2",
                CurrentLocation = new AssetAddressInfo { AssetID = 7, DataSource = "Calamp", EventType = "IGON", Latitude = 45.5, Longitude = -122.25, Heading = 90, IsPrimary = true, Street = "1 Main St", PostalCode = "97201" },
                CurrentHours = new AssetEngineHoursInfo { LogId = 4, AssetID = 7, AsofTime = AsOf, Hours = 1200.5, IsPrimary = true, DataSource = "Pedigree" },
                CurrentOdometer = new AssetOdometerInfo { AssetID = 7, Odometer = 88000.25, UOM = "mile" },
                InspectReportItem = new InspectReportItem { Id = "R1", AssetId = 7, CommitTime = AsOf, TemplateName = "Daily" },
                Alerts = new[] { new AssetAlertsInfo { ID = 1, Title = "Low oil" }, null, new AssetAlertsInfo { ID = 2, Title = "Speed" } },
                PMPlanInfos = new[] { new AssetPMPlanInfo() },
                AssetStatus = new[] { new AssetStatusInfo { AttributeID = 5, Result = "OK" } },
            };
            AssetDetailInfo copy = new AssetDetailInfo();
            // The copy is filled only from the one-line text that ToString writes, so every field
            // asserted below must be part of that text.
            copy.LoadText(detail.ToString());

            // Name was set and DisplayName is read, so the test expects DisplayName to come from
            // Name when nothing else is set.
            Assert.Equal((7L, "Loader", 3, 11, 9, 55.5, true, AssetShareStatus.Parent, AsOf, 2, "g1,g2"),
                (copy.ID, copy.DisplayName, copy.MakeID, copy.ModelID, copy.TypeID, copy.FuelLevel, copy.OnRoad, copy.ShareStatus, copy.DateAddedUtc, copy.AttachmentCount, copy.GroupIds));
            // Address is expected to be built from Street and PostalCode, joined by one space, as
            // "1 Main St 97201".
            Assert.Equal((45.5, -122.25, 90, true, "Calamp", "1 Main St 97201"),
                (copy.CurrentLocation.Latitude, copy.CurrentLocation.Longitude, copy.CurrentLocation.Heading, copy.CurrentLocation.IsPrimary, copy.CurrentLocation.DataSource, copy.CurrentLocation.Address));
            // MoveStatus comes from the location's Calamp source and IGON event, giving StoppedOn
            // as in the move-status test above.
            Assert.Equal(AssetMoveStatus.StoppedOn, copy.MoveStatus);
            // Hours sent with DataSource "Pedigree" are expected to report DataSourceName "HOS".
            Assert.Equal((4L, AsOf.Ticks, 1200.5, true, "HOS"), (copy.CurrentHours.LogId, copy.CurrentHours.AsofTime.Ticks, copy.CurrentHours.Hours, copy.CurrentHours.IsPrimary, copy.CurrentHours.DataSourceName));
            // CurrentIdleHours was never set and must load as null rather than as an empty record.
            Assert.Null(copy.CurrentIdleHours);
            Assert.Equal((88000.25, "mile"), (copy.CurrentOdometer.Odometer, copy.CurrentOdometer.UOM));
            Assert.Equal(("R1", "Daily"), (copy.InspectReportItem.Id, copy.InspectReportItem.TemplateName));
            // The null in the middle of the Alerts array is dropped, so three entries sent come
            // back as two.
            Assert.Equal(new[] { "Low oil", "Speed" }, copy.Alerts.Select(a => a.Title));
            Assert.Single(copy.PMPlanInfos);
            Assert.Equal("OK", Assert.Single(copy.AssetStatus).Result);

            // Text of 36 fields (before AttachmentCount and GroupIds) still loads.
            string[] fields = detail.ToString().Split('\u00AF');
            AssetDetailInfo older = new AssetDetailInfo();
            // The first 36 fields are rejoined with the same U+00AF separator the record uses
            // between its top-level fields.
            older.LoadText(string.Join("\u00AF", fields.Take(36)));
            // VIN, an early field, still loads. The two missing later fields keep their defaults,
            // 0 and null.
            Assert.Equal((0, null, "V1"), (older.AttachmentCount, older.GroupIds, older.VIN));
        }

        [Fact]
        public void AssetBasicInfo_text_round_trips_and_shorter_records_still_load()
        {
            AssetBasicInfo asset = new AssetBasicInfo
            {
                ID = 7, Name2 = "Big one", VIN = "V1", MakeID = 3, ModelID = 11, TypeID = 9, ContractorID = "C1", MakeYear = 2019,
                OnRoad = true, Hide = true, EngineHours = 1200.5, EngineHoursDate = AsOf, ShareStatus = AssetShareStatus.Child,
                Odometer = 88000.25, OdometerUOM = "mile", Jobsites = "North", CustomStatus = AssetCustomStatus.Down, Preloaded = true, AssetGroupIds = "g1",
            };
            AssetBasicInfo copy = new AssetBasicInfo();
            // Name2 was set instead of Name. DisplayName is expected to come from it, and
            // TelematicsEnabled, never set, to load as false.
            copy.LoadText(asset.ToString());
            Assert.Equal(("Big one", 3, 11, 9, "C1", 2019, true, true, false), (copy.DisplayName, copy.MakeID, copy.ModelID, copy.TypeID, copy.ContractorID, copy.MakeYear, copy.OnRoad, copy.Hide, copy.TelematicsEnabled));
            Assert.Equal((1200.5, AsOf, AssetShareStatus.Child, 88000.25, "mile", "North"), (copy.EngineHours, copy.EngineHoursDate, copy.ShareStatus, copy.Odometer, copy.OdometerUOM, copy.Jobsites));
            Assert.Equal((AssetCustomStatus.Down, true, "g1"), (copy.CustomStatus, copy.Preloaded, copy.AssetGroupIds));

            AssetBasicInfo older = new AssetBasicInfo();
            // Only the first 23 fields are kept, cutting the record before Odometer, Jobsites and
            // CustomStatus.
            older.LoadText(string.Join("\u00AF", asset.ToString().Split('\u00AF').Take(23)));
            // ID and ShareStatus lie within the first 23 fields and load. Odometer and Jobsites
            // load as null, and CustomStatus falls back to InUse instead of the Down that was
            // written.
            Assert.Equal((7L, AssetShareStatus.Child, null, null, AssetCustomStatus.InUse), (older.ID, older.ShareStatus, older.Odometer, older.Jobsites, older.CustomStatus));
        }

        [Fact]
        public void AssetSummaryInfo_xml_nests_its_readings_and_leaves_out_empty_parts()
        {
            AssetSummaryInfo summary = new AssetSummaryInfo
            {
                Id = 7, DisplayName = "Loader", VIN = " ", FuelLevel = 40.5, TelematicsEnabled = true, ShareStatus = AssetShareStatus.Parent, AttachmentCount = 3,
                Location = new AssetAddressInfo { DataSource = "Pedigree", Speed = 12.5, City = "Springfield", State = "IL" },
                Odometer = new AssetOdometerInfo { AssetID = 7, Odometer = 88000.25, Corrected = 88001, IsPrimary = true },
                EngineHours = new AssetEngineHoursInfo { AssetID = 7, Hours = 1200.5, AsofTimeLocal = AsOf },
                Alerts = new[] { new AssetAlertsInfo { ID = 1, AlertTime = AsOf, Level = "High" } },
                PMPlanInfos = new AssetPMPlanInfo[0],
                AssetMaintenanceRecord = new AssetMaintenanceRecordInfo { ID = "M1", Hours = 1000, PMPlanName = "250h" },
            };
            AssetSummaryInfo copy = new AssetSummaryInfo();
            // ToString gives the XML form here, which FromXmlString reads back into a new record.
            copy.FromXmlString(summary.ToString());

            Assert.Null(summary.ToXml().Element("C"));
            // A VIN of one space comes back as an empty string, and OnRoad, never set, loads as
            // false.
            Assert.Equal((7L, "Loader", "", 40.5, false, true, AssetShareStatus.Parent, 3), (copy.Id, copy.DisplayName, copy.VIN, copy.FuelLevel, copy.OnRoad, copy.TelematicsEnabled, copy.ShareStatus, copy.AttachmentCount));
            // Address is expected to join City and State as "Springfield, IL". The Pedigree source
            // with speed 12.5 gives InMotion, by the speed rule for sources other than Calamp.
            Assert.Equal(("Springfield, IL", AssetMoveStatus.InMotion), (copy.Location.Address, copy.MoveStatus));
            Assert.Equal((88000.25, 88001.0, true), (copy.Odometer.Odometer, copy.Odometer.Corrected, copy.Odometer.IsPrimary));
            Assert.Equal((1200.5, AsOf.Ticks), (copy.EngineHours.Hours, copy.EngineHours.AsofTimeLocal.Ticks));
            AssetAlertsInfo alert = Assert.Single(copy.Alerts);
            Assert.Equal((1L, AsOf, "High"), (alert.ID, alert.AlertTime, alert.Level));
            // An empty PMPlanInfos array loads as null, and so does InspectReportItem, which was
            // never set.
            Assert.Null(copy.PMPlanInfos);
            Assert.Null(copy.InspectReportItem);
            // The maintenance record's Odometer was not set and loads as null, while Hours 1000
            // comes back as a double.
            Assert.Equal(("M1", 1000.0, null, "250h"), (copy.AssetMaintenanceRecord.ID, copy.AssetMaintenanceRecord.Hours, copy.AssetMaintenanceRecord.Odometer, copy.AssetMaintenanceRecord.PMPlanName));
        }
    }
}

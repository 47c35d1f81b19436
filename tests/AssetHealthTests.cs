using System;
using Xunit;
using Zenlanix.Fleet.Services.AssetHealth;
using Zenlanix.Fleet.Services.AssetHealth.WorkOrder;
using Zenlanix.Standard;
using Zenlanix.Standard.Hosting;

namespace Zenlanix.Fleet.Services.Tests
{
    public class AssetHealthTests
    {
        /// <summary>
        /// A fixed time of unspecified kind used for every date in these tests, so dates sent to
        /// the host and dates it returns can be compared with plain equality.
        /// </summary>
        private static readonly DateTime Start = new DateTime(2026, 3, 1, 8, 0, 0);

        [Fact]
        public void AlertProvider_saves_a_mapping_and_reads_acknowledged_alerts()
        {
            using (ServiceHostStandIn host = new ServiceHostStandIn())
            {
                AlertProvider client = new AlertProvider(new[] { host.Address });
                // Answers are registered by operation name before the call that needs them. 41L is
                // a long because the test compares it with the long that SaveAlertMapping returns.
                host.SetAnswer("SaveAlertMapping", 41L);
                AlertMappingInfo mapping = new AlertMappingInfo { Source = "J1939", SPN = "110", FMI = "0", Description = "Coolant hot" };
                // Models is an int array nested inside an item of the mapping. The host later
                // reads it back as 7, 9, which shows that nested arrays survive the request.
                mapping.Items.Add(new AlertMappingItem { MappingId = 41, Make = 3, Models = new[] { 7, 9 }, AlertType = "RED", Category = "Engine" });

                Assert.Equal(41L, client.SaveAlertMapping("C001", mapping));
                // The service the host sees is named by the full name of the IAlertProvider
                // interface, not of the client class.
                Assert.Equal(typeof(IAlertProvider).FullName, host.LastCall.Service);
                Assert.Equal("SaveAlertMapping", host.LastCall.Operation);
                // Arguments keep the order of the client call, so the mapping, passed second, is
                // read back at index 1.
                AlertMappingInfo sent = host.LastCall.Argument<AlertMappingInfo>(1);
                Assert.Equal("110", sent.SPN);
                Assert.Equal(new[] { 7, 9 }, sent.Items[0].Models);

                // The whole reply is one acknowledged alert with every one of its times set to
                // Start.
                host.SetAnswer("GetAcknowledgedAlerts", new[] { new AcknowledgedAlertItem { ID = 5, AlertTime = Start, AlertLocalTime = Start, LastAlertTime = Start, LastAlertLocalTime = Start, AcknowledgedTime = Start, AcknowledgedLocalTime = Start, AcknowledgedBy = "ann", AlertType = "RED" } });
                AcknowledgedAlertItem[] acked = client.GetAcknowledgedAlerts("C001", Start, Start.AddDays(7), new[] { "RED" }, new string[0], "pump");

                Assert.Equal("GetAcknowledgedAlerts", host.LastCall.Operation);
                // Six arguments arrive, one for each value passed, so the empty array at index 4
                // still counts. Index 2 is the end of the seven-day range.
                Assert.Equal(6, host.LastCall.ArgumentCount);
                Assert.Equal(Start.AddDays(7), host.LastCall.Argument<DateTime>(2));
                Assert.Equal(new[] { "RED" }, host.LastCall.Argument<string[]>(3));
                Assert.Equal("pump", host.LastCall.Argument<string>(5));
                // Assert.Single checks that the reply holds exactly one item and returns that
                // item.
                Assert.Equal(5, Assert.Single(acked).ID);
                Assert.Equal("ann", acked[0].AcknowledgedBy);
            }
        }

        [Fact]
        public void PMClient_reads_schedules_with_their_intervals_and_the_executing_plan()
        {
            using (ServiceHostStandIn host = new ServiceHostStandIn())
            {
                PMClient client = new PMClient(new[] { host.Address });
                PMScheduleItem schedule = new PMScheduleItem { Id = "S1", Name = "250 h", ScheduleType = "HM", UOM = "Hour" };
                // The interval is nested in the schedule's Intervals list, so the reply also tests
                // a list inside an element of the returned array.
                schedule.Intervals.Add(new PMIntervalItem { Id = "I1", ScheduleId = "S1", ServiceName = "Oil", Interval = 250, Recurring = true });
                // Answers are kept per operation, so both replies can be set before either call is
                // made.
                host.SetAnswer("GetPMScheduleItems", new[] { schedule });
                host.SetAnswer("GetPMExecutingPlan", new ScheduleInfo());

                PMScheduleItem[] got = client.GetPMScheduleItems("C001", "HM", "oil", true);

                Assert.Equal(typeof(IPMManager).FullName, host.LastCall.Service);
                Assert.Equal("GetPMScheduleItems", host.LastCall.Operation);
                // Index 1 is the schedule type "HM" and index 3 the flag true. The filter "oil" at
                // index 2 is not checked.
                Assert.Equal("HM", host.LastCall.Argument<string>(1));
                Assert.True(host.LastCall.Argument<bool>(3));
                Assert.Equal("S1", Assert.Single(got).Id);
                Assert.Equal(250, Assert.Single(got[0].Intervals).Interval);
                Assert.True(got[0].Intervals[0].Recurring);

                // An empty ScheduleInfo answer must still come back as an object, not null.
                // LastCall now shows this second call, so its argument 0 is C002, not the earlier
                // C001.
                Assert.NotNull(client.GetPMExecutingPlan("C002"));
                Assert.Equal("GetPMExecutingPlan", host.LastCall.Operation);
                Assert.Equal("C002", host.LastCall.Argument<string>(0));
            }
        }

        [Fact]
        public void CurfewClient_saves_a_curfew_with_its_periods()
        {
            using (ServiceHostStandIn host = new ServiceHostStandIn())
            {
                host.SetAnswer("SaveCurfew", "CF9");
                // Day is one comma-separated string, and the period runs from 22:00 to 06:30 as
                // separate text fields for hours and minutes.
                CurfewInfo curfew = new CurfewInfo { Title = "Night", Day = "1,2,3", IsEnabled = true, TimePeriods = new[] { new CurfewTimePeriodInfo { BeginHours = "22", BeginMinutes = "00", EndHours = "06", EndMinutes = "30" } } };

                string id = new CurfewClient(new[] { host.Address }).SaveCurfew("C001", curfew);

                Assert.Equal("CF9", id);
                Assert.Equal(typeof(ICurfewManager).FullName, host.LastCall.Service);
                Assert.Equal("SaveCurfew", host.LastCall.Operation);
                CurfewInfo sent = host.LastCall.Argument<CurfewInfo>(1);
                Assert.Equal("Night", sent.Title);
                Assert.True(sent.IsEnabled);
                // The period array arrives with its single element, and the end minutes keep the
                // text "30".
                Assert.Equal("30", Assert.Single(sent.TimePeriods).EndMinutes);
            }
        }

        [Fact]
        public void FuelManagementClient_reads_records_of_a_registered_subtype()
        {
            using (ServiceHostStandIn host = new ServiceHostStandIn())
            {
                // The reply array is typed FuelRecord but holds a FuelRecordAuditInfo. Only the
                // audit fields, LogID and LasetUpdatedBy, show that the subtype was rebuilt rather
                // than the base type.
                host.SetAnswer("GetFuelRecords", new FuelRecord[] { new FuelRecordAuditInfo { FuelID = 8, AssetID = 3, Quantity = 12.5m, DataSource = "CustomerInput", LogID = 70, LasetUpdatedBy = "bob" } });

                FuelRecord[] records = new FuelManagementClient(new[] { host.Address }).GetFuelRecords("C001", 2, Start, Start.AddDays(1), "diesel");

                Assert.Equal(typeof(IFuelManagement).FullName, host.LastCall.Service);
                Assert.Equal("GetFuelRecords", host.LastCall.Operation);
                // The asset id, written as the literal 2 in the call, is read back as a long at
                // index 1. Index 2 is the start time.
                Assert.Equal(2L, host.LastCall.Argument<long>(1));
                Assert.Equal(Start, host.LastCall.Argument<DateTime>(2));
                // Assert.IsType passes only for exactly FuelRecordAuditInfo, so a plain FuelRecord
                // in the reply would fail here.
                FuelRecordAuditInfo audit = Assert.IsType<FuelRecordAuditInfo>(Assert.Single(records));
                Assert.Equal(8, audit.FuelID);
                Assert.Equal(12.5m, audit.Quantity);
                Assert.Equal(70, audit.LogID);
                Assert.Equal("bob", audit.LasetUpdatedBy);
            }
        }

        [Fact]
        public void WorkOrderClient_adds_a_work_order_and_its_segments_and_alerts()
        {
            using (ServiceHostStandIn host = new ServiceHostStandIn())
            {
                WorkOrderClient client = new WorkOrderClient(new[] { host.Address });
                host.SetAnswer("AddNewWorkOrder", new WorkOrderDetail { ID = 12, AssetID = 7, Status = "Open", DueDate = Start, HourMeter = 100, Notes = "check" });
                host.SetAnswer("AddSegment", new WorkOrderSegmentItem { SegmentID = 4, WorkOrderID = 12, Hours = 1.5m, Completed = true });

                // The order sent carries only AssetID and Description. The fuller record with ID
                // 12, a due date and notes is what the host answers.
                WorkOrderDetail wo = client.AddNewWorkOrder("C001", new WorkOrderDetail { AssetID = 7, Description = "Leak" }, new[] { 31L }, "u1");
                Assert.Equal(typeof(IWorkOrderManager).FullName, host.LastCall.Service);
                Assert.Equal("AddNewWorkOrder", host.LastCall.Operation);
                Assert.Equal("Leak", host.LastCall.Argument<WorkOrderDetail>(1).Description);
                // The alert ids travel as a long array at index 2, right after the work order.
                Assert.Equal(new[] { 31L }, host.LastCall.Argument<long[]>(2));
                Assert.Equal(12, wo.ID);
                Assert.Equal(Start, wo.DueDate);
                Assert.Equal("check", wo.Notes);

                WorkOrderSegmentItem seg = client.AddSegment("C001", new WorkOrderSegmentItem { WorkOrderID = 12, Description = "Pump" }, "u1");
                Assert.Equal("Pump", host.LastCall.Argument<WorkOrderSegmentItem>(1).Description);
                Assert.Equal(4, seg.SegmentID);
                Assert.True(seg.Completed);

                // No answer is set for this call. The remove method is expected to call the shared
                // AddOrRemoveAlertsFromWorkOrder operation with the flag at index 3 set to false
                // and the user id last, at index 4.
                client.RemoveAlertsToWorkOrder("C001", 12, new[] { 31L, 32L }, "u1");
                Assert.Equal("AddOrRemoveAlertsFromWorkOrder", host.LastCall.Operation);
                Assert.Equal(new[] { 31L, 32L }, host.LastCall.Argument<long[]>(2));
                Assert.False(host.LastCall.Argument<bool>(3));
                Assert.Equal("u1", host.LastCall.Argument<string>(4));
            }
        }

        [Theory]
        [InlineData(null, false)]
        [InlineData(" ", false)]
        [InlineData("CustomerInput", false)]
        [InlineData("customerinput", false)]
        [InlineData("WEX", true)]
        public void FuelRecord_comes_from_an_API_for_any_source_but_customer_input(string source, bool expected)
        {
            // Null, blank and "CustomerInput" in any letter case give false. Any other source,
            // such as WEX, gives true.
            Assert.Equal(expected, new FuelRecord { DataSource = source }.IsComesFromAPI);
        }

        [Fact]
        public void AutoAcknowledgeItem_keeps_its_LogTime_through_the_wire()
        {
            AutoAcknowledgeItem item = new AutoAcknowledgeItem { LogID = 3, LogTime = Start, AlertType = "RED", AutoAcknowledge = 1 };

            // No host is used. The item is turned into a wire value and rebuilt in process as the
            // same type, so only the record's own wire form is under test.
            AutoAcknowledgeItem back = (AutoAcknowledgeItem)WireValue.From(item).ToObject(typeof(AutoAcknowledgeItem));

            Assert.Equal(Start, back.LogTime);
            Assert.Equal("RED", back.AlertType);
        }
    }
}

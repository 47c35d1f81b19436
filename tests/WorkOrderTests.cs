/*
 * Exercises the work-order types of the asset health service: a survey-report call through
 * WorkOrderSurveyProvider, PM schedule codes, survey answer counting and averages, the completion
 * rule, and the text form written by ToString and read by LoadText. The helpers build score
 * questions and contacts that several tests share. In the survey test, a ServiceHostStandIn
 * instance is primed with a reply, and the test then checks both the returned report and the
 * recorded call. The round-trip tests also cut a line down to fewer fields to show which
 * properties LoadText leaves at their defaults.
 */
using System;
using System.Linq;
using Xunit;
using Zenlanix.Fleet.Services.AssetHealth;
using Zenlanix.Fleet.Services.AssetHealth.WorkOrder;
using Zenlanix.Standard.Hosting;

namespace Zenlanix.Fleet.Services.Tests
{
    public class WorkOrderTests
    {
        /// <summary>
        /// The same timestamp serves as due date and report start date; the round trips compare it
        /// exactly, so the text form must keep its minutes.
        /// </summary>
        private static readonly DateTime Due = new DateTime(2026, 4, 2, 9, 30, 0);

        /// <summary>
        /// Every question built here has Id Q1 and type Score, and each tuple becomes one result
        /// item with that value and count; a test can change QuestionType afterwards.
        /// </summary>
        private static SurveyReportQuestionInfo ScoreQuestion(params (string value, int count)[] values)
        {
            SurveyReportQuestionInfo q = new SurveyReportQuestionInfo { Id = "Q1", QuestionType = SurveyQuestionTypes.Score };
            foreach (var v in values)
                q.Values.Add(new SurveyReportResultItem { Value = v.value, Count = v.count });
            return q;
        }

        private static ContactInfo Contact(string name)
        {
            // The dashed mobile number lets the list-item round trip show that only its digits
            // come back.
            return new ContactInfo { Id = 1, Name = name, Email = name + "@x.test", MobilePhone = "555-123-4567", OptOut = true };
        }

        [Fact]
        public void WorkOrderSurveyProvider_reads_a_survey_report()
        {
            using (ServiceHostStandIn host = new ServiceHostStandIn())
            {
                SurveyReportInfo report = new SurveyReportInfo { TemplateId = 2, TemplateName = "After service", SurveyCount = 3, StartDate = Due };
                report.Questions.Add(ScoreQuestion(("5", 2), ("3", 1)));
                // The reply is keyed by operation name, and the host's LastCall records service,
                // operation and positional arguments of the call that fetches it.
                host.SetAnswer("GetWorkOrderSurveyReport", report);

                SurveyReportInfo got = new WorkOrderSurveyProvider(new[] { host.Address }).GetWorkOrderSurveyReport("C001", 2, Due, null, new[] { 4 }, new[] { "adv1" });

                Assert.Equal(typeof(IWorkOrderSurveyProvider).FullName, host.LastCall.Service);
                Assert.Equal("GetWorkOrderSurveyReport", host.LastCall.Operation);
                // Argument positions follow the parameter order of GetWorkOrderSurveyReport:
                // position 1 is the template id 2, position 2 the start date, position 3 the null
                // end date and position 4 the int array.
                Assert.Equal(2, host.LastCall.Argument<int>(1));
                Assert.Equal(Due, host.LastCall.Argument<DateTime?>(2));
                Assert.Null(host.LastCall.Argument<DateTime?>(3));
                Assert.Equal(new[] { 4 }, host.LastCall.Argument<int[]>(4));
                Assert.Equal("After service", got.TemplateName);
                Assert.Null(got.EndDate);
                // The lookup with "q1" is expected to find the question whose Id is "Q1", so
                // GetQuestion ignores case.
                Assert.Equal(new[] { 2, 1 }, got.GetQuestion("q1").Values.Select(v => v.Count));
            }
        }

        [Theory]
        [InlineData("PM", PMScheduleTypes.AbsoluteHoursMaintenance, false, true)]
        [InlineData("hm", PMScheduleTypes.RelativeHoursMaintenance, false, true)]
        [InlineData("ADM", PMScheduleTypes.AbsoluteDistanceMaintenance, true, false)]
        [InlineData("Rdm", PMScheduleTypes.RelativeDistanceMaintenance, true, false)]
        [InlineData("TBM", PMScheduleTypes.TimeBasedMaintenance, false, false)]
        public void PMScheduleItem_type_comes_from_its_code(string code, PMScheduleTypes type, bool distance, bool hours)
        {
            // Setting only the code string is enough; PMScheduleType, IsDistanceType and
            // IsEngineHoursType are all derived from it.
            PMScheduleItem item = new PMScheduleItem { ScheduleType = code };

            // Codes match regardless of case ("hm", "Rdm"). PM and HM are hours types, ADM and RDM
            // are distance types, and TBM is neither.
            Assert.Equal(type, PMScheduleItem.DeterminePMScheduleType(code));
            Assert.Equal(type, item.PMScheduleType);
            Assert.Equal(distance, item.IsDistanceType);
            Assert.Equal(hours, item.IsEngineHoursType);
        }

        [Fact]
        public void PMScheduleItem_unknown_or_missing_code_throws()
        {
            // Assert.Throws demands exactly System.Exception, so an unknown code such as XM, or a
            // missing code read through a derived property, must throw that base type and not a
            // subclass.
            Assert.Throws<Exception>(() => PMScheduleItem.DeterminePMScheduleType("XM"));
            Assert.Throws<Exception>(() => new PMScheduleItem().IsDistanceType);
        }

        [Fact]
        public void SurveyReportQuestionInfo_counts_known_values_once_per_survey()
        {
            SurveyReportQuestionInfo q = ScoreQuestion(("Yes", 0), ("No", 0));

            // Arguments are survey id, answer value and amount. Matching ignores case, so yes and
            // YES both count toward Yes: 2 + 1 + 1 gives 4.
            q.IncrementValue(9, "yes", 2);
            q.IncrementValue(4, "YES", 1);
            q.IncrementValue(9, "Yes", 1);
            q.IncrementValue(5, "Maybe", 1);

            Assert.Equal(4, q.Values[0].Count);
            // Survey 9 is answered twice but appears only once, and the ids are expected in
            // ascending order even though 9 was added first.
            Assert.Equal(new long[] { 4, 9 }, q.Values[0].Surveys);
            // Maybe matches no listed value, and No stays at zero with no surveys.
            Assert.Equal(0, q.Values[1].Count);
            Assert.Empty(q.Values[1].Surveys);
        }

        [Fact]
        public void SurveyReportQuestionInfo_average_score_is_count_weighted_for_score_questions_only()
        {
            // The average weights each numeric value by its count: (5 × 2 + 3 × 1) / 3 = 13/3.
            Assert.Equal(13.0 / 3, ScoreQuestion(("5", 2), ("3", 1)).AverageScore);
            // When every count is zero there is nothing to divide by, and the average is null
            // rather than zero.
            Assert.Null(ScoreQuestion(("5", 0)).AverageScore);
            SurveyReportQuestionInfo choice = ScoreQuestion(("5", 2));
            choice.QuestionType = SurveyQuestionTypes.Choose;
            Assert.Null(choice.AverageScore);
        }

        [Theory]
        [InlineData(100, 0, true)]
        [InlineData(3, 100, true)]
        [InlineData(3, 2, false)]
        public void Work_orders_and_statuses_are_completed_by_status_or_type_100(int status, int type, bool completed)
        {
            // Completed holds when either Status or StatusType equals 100, and all three types
            // must agree; for WorkOrderStatus the status is its Id.
            Assert.Equal(completed, new WorkOrderInfo { Status = status, StatusType = type }.Completed);
            Assert.Equal(completed, new WorkOrderListItem { Status = status, StatusType = type }.Completed);
            Assert.Equal(completed, new WorkOrderStatus { Id = status, StatusType = type }.Completed);
        }

        [Fact]
        public void WorkOrderListItem_text_round_trips_and_older_lines_keep_defaults()
        {
            WorkOrderListItem item = new WorkOrderListItem
            {
                Id = 12, WorkOrderNumber = "WO-12", Status = 3, StatusType = 2, DueDate = Due, HoursToComplete = 2.5m,
                InspectionRequired = true, EstimateStatus = WorkOrderEstimateStatus.Approved, TextMessageStatus = 5,
                AssetGroups = new[] { "G1", "G2" }, InspectionTemplateName = "Daily", CanDeleteAndRestore = true, CustomerId = 8, PONumber = "PO7"
            };
            item.Contacts.Add(Contact("ann"));
            item.Contacts.Add(Contact("bob"));
            string text = item.ToString();

            WorkOrderListItem back = new WorkOrderListItem();
            back.LoadText(text);

            // The list item writes 75 fields separated by ª, and every field is read back by
            // position.
            Assert.Equal(75, text.Split('ª').Length);
            Assert.Equal("WO-12", back.WorkOrderNumber);
            Assert.Equal(Due, back.DueDate);
            Assert.Equal(2.5m, back.HoursToComplete);
            Assert.True(back.InspectionRequired);
            Assert.Equal(new[] { "ann", "bob" }, back.Contacts.Select(c => c.Name));
            Assert.Equal("5551234567", back.Contacts[1].MobilePhone);
            Assert.Equal(WorkOrderEstimateStatus.Approved, back.EstimateStatus);
            Assert.Equal(5, back.TextMessageStatus);
            Assert.Equal(new[] { "G1", "G2" }, back.AssetGroups);
            // JobSites was never set, yet it comes back as a single empty string and not as null.
            Assert.Equal(new[] { "" }, back.JobSites);
            Assert.Equal("Daily", back.InspectionTemplateName);
            Assert.True(back.CanDeleteAndRestore);
            Assert.Equal(8, back.CustomerId);
            Assert.Equal("PO7", back.PONumber);

            WorkOrderListItem old = new WorkOrderListItem();
            // Only the first 43 fields are kept. The contacts still come back, so they sit within
            // those fields, while the later properties keep their defaults, including a
            // TextMessageStatus of 1.
            old.LoadText(string.Join("ª", text.Split('ª').Take(43)));
            Assert.Equal("WO-12", old.WorkOrderNumber);
            Assert.Equal(2, old.Contacts.Count);
            Assert.Equal(WorkOrderEstimateStatus.None, old.EstimateStatus);
            Assert.Equal(1, old.TextMessageStatus);
            Assert.Null(old.AssetGroups);
            Assert.Null(old.PONumber);
        }

        [Fact]
        public void WorkOrderInfo_text_round_trips_and_older_lines_keep_defaults()
        {
            WorkOrderInfo wo = new WorkOrderInfo
            {
                Id = 12, WorkOrderNumber = "WO-12", AssignedTo = "u1", Status = 100, DueDate = Due, CompleteDate = null,
                PartsCost = 10.25m, Odometer = 1234.5, AutoText = true, CustomerCode = "CC", AdvisorName = "Al",
                EstimateStatus = WorkOrderEstimateStatus.Approved, InspectionTemplateId = 4, RequiredInspectionCompleted = true,
                CanClose = true, PONumber = "PO7", Contacts = new[] { Contact("ann") }
            };
            string text = wo.ToString();

            WorkOrderInfo back = new WorkOrderInfo();
            back.LoadText(text);

            // The work order writes 63 fields separated by ©. Status 100 alone is enough for
            // Completed after loading, and the null CompleteDate survives as null.
            Assert.Equal(63, text.Split('©').Length);
            Assert.Equal("WO-12", back.WorkOrderNumber);
            Assert.Equal("u1", back.AssignedTo);
            Assert.True(back.Completed);
            Assert.Equal(Due, back.DueDate);
            Assert.Null(back.CompleteDate);
            Assert.Equal(10.25m, back.PartsCost);
            Assert.Equal(1234.5, back.Odometer);
            Assert.True(back.AutoText);
            Assert.Equal("CC", back.CustomerCode);
            Assert.Equal("ann@x.test", Assert.Single(back.Contacts).Email);
            Assert.Equal("Al", back.AdvisorName);
            Assert.Equal(WorkOrderEstimateStatus.Approved, back.EstimateStatus);
            Assert.Equal(4, back.InspectionTemplateId);
            Assert.True(back.RequiredInspectionCompleted);
            Assert.True(back.CanClose);
            Assert.Equal("PO7", back.PONumber);

            WorkOrderInfo old = new WorkOrderInfo();
            // Keeping 44 fields of a nearly empty work order shows that Contacts, AdvisorName and
            // PONumber lie past that point and stay null.
            old.LoadText(string.Join("©", new WorkOrderInfo { WorkOrderNumber = "WO-1" }.ToString().Split('©').Take(44)));
            Assert.Equal("WO-1", old.WorkOrderNumber);
            Assert.Null(old.Contacts);
            Assert.Null(old.AdvisorName);
            Assert.Null(old.PONumber);
        }
    }
}

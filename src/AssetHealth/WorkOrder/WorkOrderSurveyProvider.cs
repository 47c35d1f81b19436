/*
 * Exposes survey operations for templates, surveys on work orders and survey reports as
 * IWorkOrderSurveyProvider. Each method passes Invoke_ a string equal to its own name, followed by
 * its arguments in parameter order. Methods that return a result use the generic Invoke_, and the
 * others use the plain form. ServiceTypeClassName reports the interface's full name, computed once
 * into CLASSNAME.
 */
namespace Zenlanix.Fleet.Services.AssetHealth.WorkOrder
{
    using System;

    public class WorkOrderSurveyProvider : WorkOrderClientBase, IWorkOrderSurveyProvider
    {
        public WorkOrderSurveyProvider(string[] servers)
            : base(servers) { }

        public WorkOrderSurveyProvider(string[] servers, Zenlanix.Standard.TransferChannelBase channel)
            : base(servers, channel) { }

        /// <summary>
        /// Uses the interface type rather than this class, so derived classes report the same name
        /// unless they override the property.
        /// </summary>
        static readonly string CLASSNAME = typeof(IWorkOrderSurveyProvider).FullName;

        protected override String ServiceTypeClassName
        {
            get { return CLASSNAME; }
        }

        #region Survey Templates

        /// <summary>
        /// Template methods pass custid first, then either the template object or its int id.
        /// SurveyTemplateInfo and SurveyTemplateItem appear in DataTypes with their array forms.
        /// </summary>
        public int AddNewSurveyTemplate(
            string custid,
            SurveyTemplateInfo template)
        {
            return this.Invoke_<int>(
                "AddNewSurveyTemplate",
                custid,
                template);
        }

        public void DeleteSurveyTemplate(
            string custid,
            int id)
        {
            this.Invoke_(
                "DeleteSurveyTemplate",
                custid,
                id);
        }

        public SurveyTemplateInfo GetSurveyTemplateInfo(
            string custid,
            int id)
        {
            return this.Invoke_<SurveyTemplateInfo>(
                "GetSurveyTemplateInfo",
                custid,
                id);
        }

        public SurveyTemplateItem[] GetSurveyTemplateItems(
            string custid,
            string filter)
        {
            return this.Invoke_<SurveyTemplateItem[]>(
                "GetSurveyTemplateItems",
                custid,
                filter);
        }

        public void UpdateSurveyTemplate(
            string custid,
            SurveyTemplateInfo template)
        {
            this.Invoke_(
                "UpdateSurveyTemplate",
                custid,
                template);
        }

        #endregion

        #region Survey

        /// <summary>
        /// Takes several work order ids with one template, whereas the next method takes a single
        /// work order id with a contact array.
        /// </summary>
        public void CreateWorkOrderSurveys(
            string custid,
            long[] woids,
            int templateid)
        {
            this.Invoke_(
                "CreateWorkOrderSurveys",
                custid,
                woids,
                templateid);
        }

        public void CreateWorkOrderSurveysByContacts(
            string custid,
            long woid,
            int templateid,
            ContactInfo[] contacts)
        {
            this.Invoke_(
                "CreateWorkOrderSurveysByContacts",
                custid,
                woid,
                templateid,
                contacts);
        }

        /// <summary>
        /// All ten arguments are passed in this exact order, nulls included. The two nullable date
        /// pairs are passed separately and unchanged, so swapping parameters changes what Invoke_
        /// receives.
        /// </summary>
        public WorkOrderSurveyItem[] GetWorkOrderSurveyItems(
            string custid,
            int status,
            DateTime? startsentdate,
            DateTime? endsentdate,
            string filter,
            int[] locations,
            string[] advisors,
            int templateid,
            DateTime? wostartsentdate,
            DateTime? woendsentdate)
        {
            return this.Invoke_<WorkOrderSurveyItem[]>(
                "GetWorkOrderSurveyItems",
                custid,
                status,
                startsentdate,
                endsentdate,
                filter,
                locations,
                advisors,
                templateid,
                wostartsentdate,
                woendsentdate);
        }

        /// <summary>
        /// Looks up survey items by an array of survey ids instead of by filters.
        /// </summary>
        public WorkOrderSurveyItem[] GetWorkOrderSurveyItemsBySurveyIds(
            string custid,
            long[] surveyids)
        {
            return this.Invoke_<WorkOrderSurveyItem[]>(
                "GetWorkOrderSurveyItemsBySurveyIds",
                custid,
                surveyids);
        }

        public WorkOrderSurveyResult GetWorkOrderSurveyResult(
            string custid,
            long surveyid)
        {
            return this.Invoke_<WorkOrderSurveyResult>(
                "GetWorkOrderSurveyResult",
                custid,
                surveyid);
        }

        /// <summary>
        /// Returns the bytes that Invoke_ yields, with no conversion here.
        /// </summary>
        public byte[] GetWorkOrderSurveyPDF(
            string custid,
            long surveyid)
        {
            return this.Invoke_<byte[]>(
                "GetWorkOrderSurveyPDF",
                custid,
                surveyid);
        }

        /// <summary>
        /// Returns a SurveyReportInfo with nested questions and result items, on which GetQuestion
        /// and AverageScore then work.
        /// </summary>
        public SurveyReportInfo GetWorkOrderSurveyReport(
            string custid,
            int templateid,
            DateTime? localstart,
            DateTime? localend,
            int[] locations,
            string[] advisors)
        {
            return this.Invoke_<SurveyReportInfo>(
                "GetWorkOrderSurveyReport",
                custid,
                templateid,
                localstart,
                localend,
                locations,
                advisors);
        }

        public int[] GetWorkOrderSurveyTemplates(
            string custid)
        {
            return this.Invoke_<int[]>(
                "GetWorkOrderSurveyTemplates",
                custid);
        }

        public void SetDoNotSendSurvey(
            string custid,
            long woid,
            bool donotsend)
        {
            this.Invoke_(
                "SetDoNotSendSurvey",
                custid,
                woid,
                donotsend);
        }

        #endregion
    }
}

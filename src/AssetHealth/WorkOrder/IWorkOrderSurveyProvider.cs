/*
 * Declares survey templates, the surveys sent for work orders, and their results and reports, for
 * one customer id. Templates use int ids and surveys use long ids. Surveys are created from a
 * template, either for a batch of work orders or for chosen contacts on one work order.
 */
namespace Zenlanix.Fleet.Services.AssetHealth.WorkOrder
{
    using Zenlanix.Fleet.Services.Partner;
    using System;

    public interface IWorkOrderSurveyProvider
    {
        int AddNewSurveyTemplate(string custid, SurveyTemplateInfo template);
        void UpdateSurveyTemplate(string custid, SurveyTemplateInfo template);
        void DeleteSurveyTemplate(string custid, int id);
        SurveyTemplateItem[] GetSurveyTemplateItems(string custid, string filter);
        SurveyTemplateInfo GetSurveyTemplateInfo(string custid, int id);
        void CreateWorkOrderSurveys(string custid, long[] woids, int templateid);

        void CreateWorkOrderSurveysByContacts(string custid, long woid, int templateid, ContactInfo[] contacts);
        /// <summary>
        /// Every date bound is nullable, and the sent-date range and the work order date range are
        /// separate pairs.
        /// </summary>
        WorkOrderSurveyItem[] GetWorkOrderSurveyItems(string custid, int status, DateTime? startsentdate, DateTime? endsentdate, string filter, int[] locations, string[] advisors, int templateid, DateTime? wostartsentdate, DateTime? woendsentdate);

        WorkOrderSurveyItem[] GetWorkOrderSurveyItemsBySurveyIds(string custid, long[] surveyids);

        WorkOrderSurveyResult GetWorkOrderSurveyResult(string custid, long surveyid);

        byte[] GetWorkOrderSurveyPDF(string custid, long surveyid);

        int[] GetWorkOrderSurveyTemplates(string custid);

        SurveyReportInfo GetWorkOrderSurveyReport(string custid, int templateid, DateTime? localstart, DateTime? localend, int[] locations, string[] advisors);
        /// <summary>
        /// Sets a flag per work order, independent of any survey id.
        /// </summary>
        void SetDoNotSendSurvey(string custid, long woid, bool donotsend);
    }
}

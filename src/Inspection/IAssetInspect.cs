/*
 * Declares the inspection service. IInspect holds the shared global sections and questions, form
 * templates, static pictures, email lists and report layouts. IAssetInspect and ITeamIntelligence
 * both extend it with their own inspection listings and updates. IInspectMobileClient is a
 * separate download and submit surface with parallel asset and team members and block-wise media
 * transfer. Every member takes custid as its first parameter.
 */
using System;
using Zenlanix.Fleet.Services.JobSite;

namespace Zenlanix.Fleet.Services.Inspection
{
    /// <summary>
    /// These are the members shared by asset and team inspections through inheritance, so any class
    /// implementing either derived interface must also implement all of them.
    /// </summary>
    public interface IInspect
    {
        Section[] GetGlobalSectionItems(string custid);
        Question[] GetGlobalQuestions(string custid, string sectionid);
        void UpdateGlobalSectionItem(string custid, Section sec, string useriid);
        void AddGlobalQuestion(string custid, string sectionid, Question q, string useriid);
        void UpdateGlobalQuestion(string custid, string sectionid, Question q, string useriid);
        /// <summary>
        /// No position values are passed, so the new question order has to be carried by the order
        /// of the questions array itself.
        /// </summary>
        void ReOrderQuestions(string custid, string sectionid, string[] questions);
        void DeleteGlobalSection(string custid, string sectionid, string deletereason, string useriid);
        void DeleteGlobalQuestion(string custid, string questionid, string deletereason, string useriid);
        Section[] GetGlobalSectionsWithoutRef(string custid);
        Section[] GetGlobalSection(string custid, string[] sectionids);
        Question[] GetAllGlobalQuestionItems(string custid, string filter, bool includelinked);
        Question[] GetQuestionsById(string custid, string[] questionsid);
        UserEmailInfo[] GetInspectEmailList(string custid, string filter);
        void DeleteTemplate(string custid, long templateid, string useriid, string notes);
        FormTemplateItem[] GetFormTemplateItems(string custid,string filter,string useriid,int status);
        FormTemplateInfo GetFormTemplate(string custid, long id);
        FormTemplateInfo UpdateTemplate(string custid, FormTemplateInfo templateInfo, string useriid);
        void PublishTemplate(string custid, long templateid, string useriid);
        string _UploadStaticPicture(string custid, string filetype, byte[] content);
        void DeleteStaticPicture(string custid, string fileid);
        byte[] GetStaticPictureContent(string custid, string fileid);
        /// <summary>
        /// Takes a source template id and a new template name, and returns a long.
        /// </summary>
        long TemplateSaveAs(string custid, long srctemplateid, string newtemplatename, string useriid);
        byte[] GetInspectionSignature(string custid, string inspectionid);
        byte[] GetInspectionPDF(string custid, string inspectionid);

        /// <summary>
        /// Recipients are given two ways at once: the useriids array and the emails string.
        /// </summary>
        void SetTemplateEmailList(string custid, long tempid, string[] useriids, string emails);

        ReportLayoutItem[] GetReportLayoutItems(string custid, string filter);
        ReportLayoutInfo GetReportLayoutInfo(string custid, string id);
        void UpdateReportLayout(string custid, ReportLayoutInfo layout);
        void DeleteReportLayout(string custid, string id);

        ReportLayoutInfo GetInspectReportLayout(string custid, string inspectid);

        AssetInspectItem[] GetInspectHistoryItems(string custid, string inspectid);

    }
    /// <summary>
    /// Asset and team members come in parallel pairs here: templates, submit, available
    /// inspections, download and static picture. Media can be sent as one byte array or in blocks.
    /// </summary>
    public interface IInspectMobileClient
    {
        /// <summary>
        /// DownloadAssets and the two template downloads take a starting id and an int count, so a
        /// large set can be fetched over several calls.
        /// </summary>
        AssetItem[] DownloadAssets(string custid, string useriid, long lastassetid, int count);
        JobSiteItem[] DownloadJobSites(string custid, string useriid);
        UserEmailInfo[] DownloadTeamIntelligenceUsers(string custid);
        WorkOrderItem[] DownloadWorkOrderItems(string custid, string useriid);
        Zenlanix.Fleet.Services.Customer.LicenseInfo GetLicense(string custid);

        FormTemplateInfo[] DownloadAssetTemplates(string custid, string useriid, long startid, int count);
        void SubmiteAssetInspect(string custid, InspectReportInfo inspect, string useriid);
        InspectReportItem[] GetAvailableAssetInspections(string custid, string useriid);
        InspectReportInfo DownloadAssetInspection(string custid, string inspectid, bool includemediacontent);

        byte[] GetAssetStaticPictureContent(string custid, string fileid);

        FormTemplateInfo[] DownloadTeamTemplates(string custid, string useriid, long startid, int count);
        void SumbmiteTeamInspect(string custid, InspectReportInfo inspect, string useriid);
        InspectReportItem[] GetAvailableTeamInspections(string custid, string useriid);
        InspectReportInfo DownloadTeamInspection(string custid, string inspectid, bool includemediacontent);

        byte[] GetTeamStaticPictureContent(string custid, string fileid);


        void UploadInspectReportMedia(string custid,int inspecttarget, string inspectid, string mediaid, string answerid, string filename, string filetype, byte[] content);
        /// <summary>
        /// This is the block form of UploadInspectReportMedia. Each call carries one block with its
        /// blockindex, along with totalblocks, filetotallength and the same identifying arguments
        /// as the single-call upload. It returns a bool.
        /// </summary>
        bool UploadInspectReportMediaBlocks(string custid, int inspecttarget, string inspectid, string mediaid, string answerid, string filename, string filetype,int filetotallength, int totalblocks, int blockindex, byte[] block);
        void DeleteInspectReportMedia(string custid, string mediaid);
        MediaInfo DownloadMediaContent(string custid, string mediaid,bool includecontent);
        string _GetAllExistsMediaIID(string custid, string inspectid);
        /// <summary>
        /// Reads media in pieces by startindex and blocksize; it is the download counterpart to the
        /// block upload above.
        /// </summary>
        byte[] _DownloadMediaContentBlock(string custid, string mediaid,  int startindex, int blocksize);

    }
    /// <summary>
    /// Adds asset inspection listings, reads and updates, work order linking, asset template
    /// filtering by make, models, types and groups, and fuel report members to IInspect.
    /// </summary>
    public interface IAssetInspect : IInspect
    {
        AssetInspectItem[] GetInspectItems(string custid,DateTime startdate,DateTime enddate,string filter, string useriid);
        AssetInspectItem GetInspectItem(string custid, string inspectid, string useriid);

        InspectReportInfo GetInspection(string custid, string inspectid);
        void UpdateAssetInspect(string custid, InspectReportInfo rpt,string useriid);

        /// <summary>
        /// Takes both the new woid and the oldwoid, so the caller supplies the link being replaced
        /// along with the new one.
        /// </summary>
        void UpdateInspectionWorkOrder(string custid, string inspectid, long woid, long oldwoid);

        FormTemplateItem[] GetAssetTemplateItems(string custid, string filter, int makeid, int[] modelids, int[] typeids,string[] groupids, string useriid, int status);


        FuelTruckFuelReportItem[] GetFuelReportItems(string custid, DateTime startdate, DateTime enddate, long assetid);
        FuelTruckFuelReport GetFuelReport(string custid, long reportid);

        FuelReportHeaderFooterItem GetFuelReportHeaderFooter(string custid);
        void UpdateFuelReportHeaderFooter(string custid, FuelReportHeaderFooterItem item);

        void SendFuelTruckFuelReport(string custid, long reportid, string[] emails);
        byte[] GetFuelLogPDF(string custid, long reportid);

        /// <summary>
        /// This is a two-argument overload alongside the mobile DownloadMediaContent, and it has no
        /// includecontent flag.
        /// </summary>
        MediaInfo DownloadMediaContent(string custid, string mediaid);
    }

    /// <summary>
    /// This is the team counterpart of IAssetInspect. Its GetInspectItems has the same parameters
    /// as the IAssetInspect version but returns TeamInspectItem[], so a class implementing both
    /// interfaces needs explicit interface implementation for at least one of them. GetInspection
    /// has the same signature and return type in both, so one public method satisfies both.
    /// </summary>
    public interface ITeamIntelligence : IInspect
    {
        TeamInspectItem[] GetInspectItems(string custid, DateTime startdate, DateTime enddate, string filter, string useriid);
        TeamInspectItem GetInspectItem(string custid, string inspectid, string useriid);
        InspectReportInfo GetInspection(string custid, string inspectid);
        void UpdateTeamInspect(string custid, InspectReportInfo rpt, string useriid);
    }

}

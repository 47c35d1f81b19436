/*
 * Base client for inspection form work: templates, global sections and questions, static pictures,
 * inspection PDFs and signatures, email lists and report layouts. Each public method forwards to
 * the inherited Invoke_ with an operation name string and its arguments in order, returning the
 * typed result or nothing, and no state is held between calls. The static constructor registers
 * the inspection data types with RemoteClientBase before any instance is used, and
 * AssetInspectClient derives from this class to add asset and fuel-report calls.
 * UploadStaticPicture is the one method that reshapes a result, splitting a two-part string into a
 * tuple.
 */
using System;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.Inspection
{
    public abstract class InspectClient : RemoteClientBase, IInspect
    {
        /// <summary>
        /// Language codes in two-letter ISO 639-1 form.
        /// </summary>
        public const string LANGUAGE_ENGLISH = "en";
        public const string LANGUAGE_FRENCH = "fr";
        public const string LANGUAGE_SPANISH = "es";

        /// <summary>
        /// Runs once, before the first instance of this class or any derived class is built, so the
        /// registration has already happened by the time any call on a derived client is made.
        /// </summary>
        static InspectClient()
        {
            RemoteClientBase.RegisterKnownTypes(InspectDataTypes.DataTypes);
        }

        /// <summary>
        /// Both constructors pass straight to RemoteClientBase, which handles the server list and
        /// optional channel.
        /// </summary>
        public InspectClient(string[] servers)
            : base(servers)
        {
        }


        public InspectClient(string[] servers, TransferChannelBase channel)
            : base(servers, channel)
        {
        }

        public FormTemplateItem[] GetFormTemplateItems(string custid, string filter, string useriid, int status)
        {
            return Invoke_<FormTemplateItem[]>("GetFormTemplateItems",
                custid,
                filter,
                useriid,
                status);
        }

        public FormTemplateInfo GetFormTemplate(string custid, long id)
        {
            return Invoke_<FormTemplateInfo>("GetFormTemplate",
                custid,
                id);
        }

        public FormTemplateInfo UpdateTemplate(String custid, FormTemplateInfo templateInfo, String useriid)
        {
            // Unlike the other update calls here, this one returns a FormTemplateInfo, so the
            // caller gets an object back from the call.
            return Invoke_<FormTemplateInfo>("UpdateTemplate",
                custid,
                templateInfo,
                useriid);
        }

        public Section[] GetGlobalSectionItems(String custid)
        {
            return Invoke_<Section[]>("GetGlobalSectionItems",
                custid);
        }

        public Question[] GetGlobalQuestions(String custid, String sectionid)
        {
            return Invoke_<Question[]>("GetGlobalQuestions",
                custid,
                sectionid);
        }

        public void UpdateGlobalSectionItem(String custid, Section sec, String useriid)
        {
            Invoke_("UpdateGlobalSectionItem",
                custid,
                sec,
                useriid);
        }

        public void AddGlobalQuestion(String custid, String sectionid, Question q, String useriid)
        {
            Invoke_("AddGlobalQuestion",
                custid,
                sectionid,
                q,
                useriid);
        }

        public void UpdateGlobalQuestion(String custid, String sectionid, Question q, String useriid)
        {
            Invoke_("UpdateGlobalQuestion",
                custid,
                sectionid,
                q,
                useriid);
        }

        public void ReOrderQuestions(String custid, String sectionid, String[] questions)
        {
            // The array order is passed as is; nothing here sorts it or checks it for duplicates.
            Invoke_("ReOrderQuestions",
                custid,
                sectionid,
                questions);
        }

        public void DeleteGlobalSection(String custid, String sectionid, String deletereason, String useriid)
        {
            Invoke_("DeleteGlobalSection",
                custid,
                sectionid,
                deletereason,
                useriid);
        }

        public void DeleteGlobalQuestion(String custid, String questionid, String deletereason, String useriid)
        {
            Invoke_("DeleteGlobalQuestion",
                custid,
                questionid,
                deletereason,
                useriid);
        }

        public Question[] GetAllGlobalQuestionItems(string custid, string filter, bool includelinked)
        {
            return Invoke_<Question[]>("GetAllGlobalQuestionItems",
                custid,
                filter,
                includelinked);
        }

        public Question[] GetQuestionsById(String custid, String[] questionsid)
        {
            return Invoke_<Question[]>("GetQuestionsById",
                custid,
                questionsid);
        }

        public void PublishTemplate(String custid, long templateid, String useriid)
        {
            Invoke_("PublishTemplate",
                custid,
                templateid,
                useriid);
        }

        public void DeleteTemplate(String custid, long templateid, String useriid, String notes)
        {
            Invoke_("DeleteTemplate",
                custid,
                templateid,
                useriid,
                notes);
        }

        public Section[] GetGlobalSection(String custid, String[] sectionids)
        {
            return Invoke_<Section[]>("GetGlobalSection",
                custid,
                sectionids);
        }

        public Section[] GetGlobalSectionsWithoutRef(String custid)
        {
            return Invoke_<Section[]>("GetGlobalSectionsWithoutRef",
                custid);
        }

        public long TemplateSaveAs(String custid, long srctemplateid, String newtemplatename, String useriid)
        {
            // Returns the long produced by the call; the source template id and the new name are
            // the only inputs besides custid and useriid.
            return Invoke_<long>("TemplateSaveAs",
                custid,
                srctemplateid,
                newtemplatename,
                useriid);
        }

        public byte[] GetInspectionSignature(string custid, string inspectionid)
        {
            return Invoke_<byte[]>("GetInspectionSignature",
                custid,
                inspectionid);
        }

        public UserEmailInfo[] GetInspectEmailList(string custid, string filter)
        {
            return Invoke_<UserEmailInfo[]>("GetInspectEmailList",
                custid,
                filter);
        }

        public byte[] GetInspectionPDF(string custid, string inspectionid)
        {
            // Like GetInspectionSignature, returns raw bytes in one call with no block splitting.
            return Invoke_<byte[]>("GetInspectionPDF",
                custid,
                inspectionid);
        }

        public string _UploadStaticPicture(string custid, string filetype, byte[] content)
        {
            // Raw form of the upload, returning the single string that UploadStaticPicture splits;
            // it is public, so callers can also use the unsplit text.
            return Invoke_<string>("_UploadStaticPicture",
                custid,
                filetype,
                content);
        }

        public Tuple<string, string> UploadStaticPicture(string custid, string filetype, byte[] content)
        {
            // Splits on 'ª', the same separator the fuel report DTOs use, and keeps the first two
            // pieces. For example, "p1ªp2" gives ("p1", "p2"), while a result with no separator
            // throws when a[1] is read, and a null result throws on Split.
            var a = _UploadStaticPicture(custid,
                filetype,
                content).Split('ª');
            return new Tuple<string, string>(a[0], a[1]);
        }

        public void DeleteStaticPicture(string custid, string fileid)
        {
            Invoke_("DeleteStaticPicture",
                custid,
                fileid);
        }

        public byte[] GetStaticPictureContent(string custid, string fileid)
        {
            return Invoke_<byte[]>("GetStaticPictureContent",
                custid,
                fileid);
        }

        public void SetTemplateEmailList(string custid, long tempid, string[] useriids, string emails)
        {
            // Takes recipients two ways at once, an array of useriid values and a single emails
            // string, both sent unchanged.
            Invoke_("SetTemplateEmailList",
                custid,
                tempid,
                useriids,
                emails);
        }

        public ReportLayoutItem[] GetReportLayoutItems(string custid, string filter)
        {
            return Invoke_<ReportLayoutItem[]>("GetReportLayoutItems",
                custid,
                filter);
        }

        public ReportLayoutInfo GetReportLayoutInfo(string custid, string id)
        {
            // The layout id here is a string, while template ids elsewhere in this class are long.
            return Invoke_<ReportLayoutInfo>(
                "GetReportLayoutInfo",
                custid,
                id);
        }

        public void UpdateReportLayout(string custid, ReportLayoutInfo layout)
        {
            Invoke_("UpdateReportLayout",
                custid,
                layout);
        }

        public void DeleteReportLayout(string custid, string id)
        {
            Invoke_("DeleteReportLayout",
                custid,
                id);
        }

        public ReportLayoutInfo GetInspectReportLayout(string custid, string inspectid)
        {
            return Invoke_<ReportLayoutInfo>("GetInspectReportLayout",
                custid,
                inspectid);
        }

        public AssetInspectItem[] GetInspectHistoryItems(string custid, string inspectid)
        {
            // Returns AssetInspectItem records for one inspection id, even though it sits in the
            // shared base rather than in AssetInspectClient.
            return Invoke_<AssetInspectItem[]>("GetInspectHistoryItems",
                custid,
                inspectid);
        }
    }
}

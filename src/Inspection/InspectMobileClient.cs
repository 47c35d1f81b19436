/*
 * Client for the mobile inspection service: it downloads assets, templates, job sites, work orders
 * and inspections, submits finished inspections and moves media in both directions. Plain calls
 * forward to the inherited Invoke_ or InvokeAsync_ with an operation name string. Large media are
 * fetched in two steps: a metadata call with includecontent false, then repeated
 * _DownloadMediaContentBlock calls, each requesting 2097152 bytes from a running offset until a
 * short or empty block arrives. The overloads that return MediaInfo gather these blocks in a
 * MemoryStream by delegating to the stream overloads, and each async method mirrors its
 * synchronous twin step for step.
 */
using System;
using System.Collections.Generic;
using Zenlanix.Standard;
using Zenlanix.Fleet.Services.Customer;
using Zenlanix.Fleet.Services.JobSite;

namespace Zenlanix.Fleet.Services.Inspection
{
    public class InspectMobileClient : RemoteClientBase, IInspectMobileClient
    {
        static readonly string CLASSNAME = typeof(IInspectMobileClient).FullName;

        /// <summary>
        /// Registers the inspection types and the customer provider types before first use; this
        /// class does not derive from InspectClient, so it does both registrations itself.
        /// </summary>
        static InspectMobileClient()
        {
            RegisterKnownTypes(InspectDataTypes.DataTypes);
            RegisterKnownTypes(CustomerProvider.DataTypes);
        }

        public static void SplitFileBlocks(byte[] buffer, Int32 blocksize, List<byte[]> blocks)
        {
            // Exposes AttachmentProvider.SplitFileBlocks on this client with the same arguments.
            AttachmentProvider.SplitFileBlocks(buffer, blocksize, blocks);
        }

        public InspectMobileClient(string[] servers)
            : base(servers)
        {
        }

        public InspectMobileClient(string[] servers, TransferChannelBase channel)
            : base(servers, channel)
        {
        }

        /// <summary>
        /// Gives the base class the IInspectMobileClient interface name.
        /// </summary>
        protected override string ServiceTypeClassName { get { return CLASSNAME; } }

        public InspectReportInfo DownloadAssetInspection(string custid, string inspectid, Boolean includemediacontent)
        {
            return Invoke_<InspectReportInfo>("DownloadAssetInspection",
                custid,
                inspectid,
                includemediacontent);
        }

        public AssetItem[] DownloadAssets(string custid, string useriid, long lastassetid, int count)
        {
            return Invoke_<AssetItem[]>("DownloadAssets",
                custid,
                useriid,
                lastassetid,
                count);
        }

        public FormTemplateInfo[] DownloadAssetTemplates(string custid, string useriid, long startid, int count)
        {
            return Invoke_<FormTemplateInfo[]>("DownloadAssetTemplates",
                custid,
                useriid,
                startid,
                count);
        }

        public JobSiteItem[] DownloadJobSites(string custid, string useriid)
        {
            return Invoke_<JobSiteItem[]>("DownloadJobSites",
                custid,
                useriid);
        }

        public InspectReportInfo DownloadTeamInspection(string custid, string inspectid, bool includemediacontent)
        {
            return Invoke_<InspectReportInfo>("DownloadTeamInspection",
                custid,
                inspectid,
                includemediacontent);
        }

        public UserEmailInfo[] DownloadTeamIntelligenceUsers(string custid)
        {
            return Invoke_<UserEmailInfo[]>("DownloadTeamIntelligenceUsers",
                custid);
        }

        public FormTemplateInfo[] DownloadTeamTemplates(string custid, string useriid, long startid, int count)
        {
            return Invoke_<FormTemplateInfo[]>("DownloadTeamTemplates",
                custid,
                useriid,
                startid,
                count);
        }

        public WorkOrderItem[] DownloadWorkOrderItems(string custid, string useriid)
        {
            return Invoke_<WorkOrderItem[]>("DownloadWorkOrderItems",
                custid,
                useriid);
        }

        public byte[] GetAssetStaticPictureContent(string custid, string fileid)
        {
            return Invoke_<byte[]>("GetAssetStaticPictureContent",
                custid,
                fileid);
        }

        public InspectReportItem[] GetAvailableAssetInspections(string custid, string useriid)
        {
            return Invoke_<InspectReportItem[]>("GetAvailableAssetInspections",
                custid,
                useriid);
        }

        public InspectReportItem[] GetAvailableTeamInspections(string custid, string useriid)
        {
            return Invoke_<InspectReportItem[]>("GetAvailableTeamInspections",
                custid,
                useriid);
        }

        public LicenseInfo GetLicense(string custid)
        {
            return Invoke_<LicenseInfo>("GetLicense", custid);
        }

        public byte[] GetTeamStaticPictureContent(string custid, string fileid)
        {
            return Invoke_<byte[]>("GetTeamStaticPictureContent",
                custid,
                fileid);
        }

        public void SubmiteAssetInspect(string custid, InspectReportInfo inspect, string useriid)
        {
            // The string handed to Invoke_ is the operation name; keep it spelled exactly as it is
            // even if the method is renamed.
            Invoke_("SubmiteAssetInspect",
                custid,
                inspect,
                useriid);
        }

        public void SumbmiteTeamInspect(string custid, InspectReportInfo inspect, string useriid)
        {
            Invoke_("SumbmiteTeamInspect",
                custid,
                inspect,
                useriid);
        }

        public void DeleteInspectReportMedia(string custid, string mediaid)
        {
            Invoke_("DeleteInspectReportMedia",
                custid,
                mediaid);
        }

        public void UploadInspectReportMedia(string custid, int inspecttarget, string inspectid, string mediaid, string answerid, string filename, string filetype, byte[] content)
        {
            // Sends the whole file in one call; UploadInspectReportMediaBlocks below takes the
            // same identifying arguments plus a block position for piecewise upload.
            Invoke_("UploadInspectReportMedia",
                custid,
                inspecttarget,
                inspectid,
                mediaid,
                answerid,
                filename,
                filetype,
                content);
        }

        public MediaInfo DownloadMediaContent(string custid, string mediaid, bool includecontent)
        {
            // The arguments are wrapped in an explicit object array; the block download methods
            // call this with includecontent false and use the result only to check for null.
            return Invoke_<MediaInfo>("DownloadMediaContent", new object[] { custid, mediaid, includecontent });
        }

        public async System.Threading.Tasks.Task<MediaInfo> DownloadMediaContentAsync(string custid, string mediaid, bool includecontent)
        {
            return await InvokeAsync_<MediaInfo>("DownloadMediaContent", new object[] { custid, mediaid, includecontent });
        }

        public MediaInfo DownloadMediaContent(string custid, string mediaid)
        {
            // This two-argument form always passes includecontent as true.
            return DownloadMediaContent(custid, mediaid, true);
        }

        public string _GetAllExistsMediaIID(string custid, string inspectid)
        {
            return Invoke_<string>("_GetAllExistsMediaIID", custid, inspectid);
        }

        public string[] GetAllExistsMediaIID(string custid, string inspectid)
        {
            // Splits the raw result on ';'; null, empty or whitespace gives an empty array, and
            // "m1;m2" gives two ids.
            var str = _GetAllExistsMediaIID(custid, inspectid);
            if (string.IsNullOrWhiteSpace(str))
                return new string[] { };
            return str.Split(';');
        }

        public bool UploadInspectReportMediaBlocks(string custid, int inspecttarget, string inspectid, string mediaid, string answerid, string filename, string filetype, int filetotallength, int totalblocks, int blockindex, byte[] block)
        {
            // filetotallength, totalblocks and blockindex are sent with each block along with its
            // identifying arguments; the bool result is returned to the caller unchanged.
            return Invoke_<bool>("UploadInspectReportMediaBlocks",
                custid,
                inspecttarget,
                inspectid,
                mediaid,
                answerid,
                filename,
                filetype,
                filetotallength,
                totalblocks,
                blockindex,
                block);
        }

        public byte[] _DownloadMediaContentBlock(string custid, string mediaid, Int32 startindex, Int32 blocksize)
        {
            // startindex is the byte offset into the media content and blocksize the number of
            // bytes asked for; both are Int32.
            return Invoke_<byte[]>("_DownloadMediaContentBlock", custid, mediaid, startindex, blocksize);
        }

        public async System.Threading.Tasks.Task<byte[]> _DownloadMediaContentBlockAsync(string custid, string mediaid, Int32 startindex, Int32 blocksize)
        {
            return await InvokeAsync_<byte[]>("_DownloadMediaContentBlock", new object[] { custid, mediaid, startindex, blocksize });
        }

        public MediaInfo DownloadMediaContentByBlock(string custid, string mediaid)
        {
            // The metadata call comes first and skips the content, so a missing media item returns
            // null before any block is requested.
            var media = DownloadMediaContent(custid, mediaid, false);
            if (media == null)
                return null;
            using (var ms = new System.IO.MemoryStream())
            {
                // The stream overload repeats the metadata call itself, so this path requests the
                // metadata twice before reading blocks.
                DownloadMediaContentByBlock(custid, mediaid, ms);
                ms.Position = 0;
                // ToArray copies the whole buffer regardless of Position, so Content ends up
                // holding every byte written by the block loop.
                media.Content = ms.ToArray();
                ms.Close();
                return media;
            }
        }

        public async System.Threading.Tasks.Task<MediaInfo> DownloadMediaContentByBlockAsync(string custid, string mediaid)
        {
            var media = await DownloadMediaContentAsync(custid, mediaid, false);
            if (media == null)
                return null;

            using (var ms = new System.IO.MemoryStream())
            {
                await DownloadMediaContentByBlockAsync(custid, mediaid, ms);
                ms.Position = 0;
                media.Content = ms.ToArray();
                ms.Close();
                return media;
            }
        }

        public void DownloadMediaContentByBlock(string custid, string mediaid, System.IO.Stream dest)
        {
            // Writes into a stream the caller owns and leaves it open; it returns without writing
            // anything if the metadata call gives null.
            var media = DownloadMediaContent(custid, mediaid, false);
            if (media == null)
                return;

            var startindex = 0;
            // The offset advances by the bytes actually received. A 5 MiB file gives blocks of
            // 2097152 bytes at 0, 2097152 at 2097152 and 1048576 at 4194304, and the short last
            // block ends the loop. A size that is an exact multiple needs one more request, which
            // ends the loop when it returns null or empty.
            while (true)
            {
                var bytes = _DownloadMediaContentBlock(custid, mediaid, startindex, 2097152);
                if (bytes == null || bytes.Length == 0)
                    break;
                dest.Write(bytes, 0, bytes.Length);
                if (bytes.Length 
                    < 2097152)
                    break; // last one
                startindex += bytes.Length;
            }
        }

        public async System.Threading.Tasks.Task DownloadMediaContentByBlockAsync(string custid, string mediaid, System.IO.Stream dest)
        {
            // Same loop as the synchronous overload, awaiting each block request but writing to
            // dest synchronously.
            var media = await DownloadMediaContentAsync(custid, mediaid, false);
            if (media == null)
                return;

            var startindex = 0;
            while (true)
            {
                var bytes = await _DownloadMediaContentBlockAsync(custid, mediaid, startindex, 2097152);
                if (bytes == null || bytes.Length == 0)
                    break;
                dest.Write(bytes, 0, bytes.Length);
                if (bytes.Length 
                    < 2097152)
                    break; // last one
                startindex += bytes.Length;
            }
        }
    }
}

/*
 * Gives callers typed methods for asset inspections, asset form templates, fuel-truck fuel reports
 * and media. Each method forwards to the inherited Invoke_ helper, passing an operation name
 * string and the arguments in declaration order. It extends InspectClient, so it also inherits the
 * shared template, section, question, picture and report-layout calls and the known-type
 * registration done in that class's static constructor. The only state held here is the service
 * class name the base class asks for, and each method is a single call.
 */
using System;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.Inspection
{
    public class AssetInspectClient : InspectClient, IAssetInspect
    {
        /// <summary>
        /// Full name of the IAssetInspect interface, computed once per type and handed back through
        /// ServiceTypeClassName.
        /// </summary>
        static readonly string CLASSNAME = typeof(IAssetInspect).FullName;
        public AssetInspectClient(string[] servers) : base(servers)
        {
        }

        public AssetInspectClient(string[] servers, TransferChannelBase channel) : base(servers, channel)
        {
        }

        /// <summary>
        /// Supplies RemoteClientBase with the IAssetInspect interface name; InspectClient does not
        /// override this member, so this class is where asset calls get their value for it.
        /// </summary>
        protected override string ServiceTypeClassName { get { return CLASSNAME; } }

        public AssetInspectItem[] GetInspectItems(string custid, DateTime startdate, DateTime enddate, string filter, string useriid)
        {
            // The operation name is a plain string and the arguments are passed by position, so
            // renaming a parameter is harmless but reordering them changes which value lands in
            // each slot.
            return Invoke_<AssetInspectItem[]>("GetInspectItems",
                custid,
                startdate,
                enddate,
                filter,
                useriid);
        }

        public AssetInspectItem GetInspectItem(string custid, string inspectid, string useriid)
        {
            return Invoke_<AssetInspectItem>("GetInspectItem",
                custid,
                inspectid,
                useriid);
        }


        public InspectReportInfo GetInspection(string custid, string inspectid)
        {
            return Invoke_<InspectReportInfo>("GetInspection",
                custid,
                inspectid);
        }

        public void UpdateAssetInspect(string custid, InspectReportInfo rpt, string useriid)
        {
            Invoke_("UpdateAssetInspect",
                custid,
                rpt,
                useriid);
        }

        public FormTemplateItem[] GetAssetTemplateItems(string custid, string filter, System.Int32 makeid, System.Int32[] modelids, System.Int32[] typeids, string[] groupids, string useriid, System.Int32 status)
        {
            return Invoke_<FormTemplateItem[]>("GetAssetTemplateItems",
                custid,
                filter,
                makeid,
                modelids,
                typeids,
                groupids,
                useriid,
                status);
        }

        public FuelTruckFuelReportItem[] GetFuelReportItems(string custid, DateTime startdate, DateTime enddate, long assetid)
        {
            return Invoke_<FuelTruckFuelReportItem[]>("GetFuelReportItems",
                custid,
                startdate,
                enddate,
                assetid);
        }

        public FuelTruckFuelReport GetFuelReport(string custid, long reportid)
        {
            return Invoke_<FuelTruckFuelReport>("GetFuelReport",
                custid,
                reportid);
        }

        public FuelReportHeaderFooterItem GetFuelReportHeaderFooter(string custid)
        {
            return Invoke_<FuelReportHeaderFooterItem>("GetFuelReportHeaderFooter",
                custid);
        }

        public void UpdateFuelReportHeaderFooter(string custid, FuelReportHeaderFooterItem item)
        {
            Invoke_("UpdateFuelReportHeaderFooter",
                custid,
                item);
        }

        public void SendFuelTruckFuelReport(string custid, long reportid, string[] emails)
        {
            Invoke_("SendFuelTruckFuelReport",
                custid,
                reportid,
                emails);
        }

        public byte[] GetFuelLogPDF(string custid, long reportid)
        {
            // Returns the raw bytes in one call; this class does no block splitting, unlike the
            // download helpers in InspectMobileClient.
            return Invoke_<byte[]>("GetFuelLogPDF",
                custid,
                reportid);
        }
        
        public void UpdateInspectionWorkOrder(string custid, string inspectid, long woid, long oldwoid)
        {
            // Passes both the new work order id and the previous one, so the call carries the old
            // value alongside the new.
            Invoke_("UpdateInspectionWorkOrder",
                custid,
                inspectid,
                woid,
                oldwoid);
        }

        public MediaInfo DownloadMediaContent(string custid, string mediaid)
        {
            return Invoke_<MediaInfo>("DownloadMediaContent",
                custid,
                mediaid);
        }
    }
}

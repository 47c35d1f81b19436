/*
 * Provides an abstract base for work order service clients, built on AssetHealthClientBase. It
 * forwards a server list, and optionally a transfer channel, to the base constructors. It also
 * keeps one static list of data types covering work orders, inspections, customers, surveys,
 * invoices, partners and related records. Derived classes such as WorkOrderSurveyProvider supply
 * the service name and the operations.
 */
namespace Zenlanix.Fleet.Services.AssetHealth.WorkOrder
{
    using System;

    using Zenlanix.Standard;

    using Zenlanix.Fleet.Services.Asset;
    using Zenlanix.Fleet.Services.Inspection;

    /// <summary>
    /// Being abstract, this class is never created directly; only derived clients are instantiated.
    /// </summary>
    public abstract class WorkOrderClientBase :
        AssetHealthClientBase
    {
        /// <summary>
        /// Passes the server list to AssetHealthClientBase unchanged.
        /// </summary>
        public WorkOrderClientBase(string[] servers)
            : base(servers) { }

        /// <summary>
        /// Same as above, with a transfer channel also passed to the base.
        /// </summary>
        public WorkOrderClientBase(string[] servers, TransferChannelBase channel)
            : base(servers, channel) { }

        #region Members

        /// <summary>
        /// Each data type sits next to its array type. The groups run: work orders and messages,
        /// attachments, inspection and customer data, surveys, generators, invoices and payments,
        /// alerts, history and partner types, then mobile list items, participant history and basic
        /// asset data. The unqualified ContactInfo and the fully qualified Partner ContactInfo are
        /// separate entries. Every survey DTO and TextMessageParticipatorHistory from this
        /// namespace is listed with its array form. Being internal, the list is visible only within
        /// this assembly.
        /// </summary>
        internal readonly static System.Type[] DataTypes = new System.Type[] {
            typeof(WorkOrderStatus),
            typeof(WorkOrderStatus[]),
            typeof(WorkOrderInfo),
            typeof(WorkOrderInfo[]),
            typeof(WorkOrderSegmentInfo),
            typeof(WorkOrderSegmentInfo[]),
            typeof(WorkOrderListItem),
            typeof(WorkOrderListItem[]),
            typeof(TextMessage),
            typeof(TextMessage[]),
            typeof(TextMessageParticipator),
            typeof(TextMessageParticipator[]),
            typeof(AttachmentExtensionInfo),
            typeof(AttachmentExtensionInfo[]),
            typeof(WorkOrderAttachmentInfo),
            typeof(WorkOrderAttachmentInfo[]),

            typeof(AssetInspectItem),
            typeof(AssetInspectItem[]),
            typeof(InspectReportInfo),
            typeof(InspectReportInfo[]),
            typeof(MediaInfo),
            typeof(MediaInfo[]),
            typeof(CustomerWorkOrderItem),
            typeof(CustomerWorkOrderItem[]),
            typeof(CustomerWorkOrderDetail),
            typeof(CustomerWorkOrderDetail[]),
            typeof(CustomerWorkOrderInspectReport),
            typeof(CustomerWorkOrderInspectReport[]),
            typeof(ReportLayoutInfo),
            typeof(ReportLayoutInfo[]),
            typeof(WorkOrderEstimateInfo),
            typeof(WorkOrderEstimateInfo[]),
            typeof(CustomerAssetInfo),
            typeof(CustomerAssetInfo[]),
            typeof(CustomerAvatarInfo),
            typeof(CustomerAvatarInfo[]),
            typeof(ContactInfo),
            typeof(ContactInfo[]),

            typeof(SurveyTemplateInfo),
            typeof(SurveyTemplateInfo[]),
            typeof(SurveyTemplateQuestion),
            typeof(SurveyTemplateQuestion[]),
            typeof(SurveyTemplateItem),
            typeof(SurveyTemplateItem[]),
            typeof(WorkOrderSurveyQuestion),
            typeof(WorkOrderSurveyQuestion[]),
            typeof(WorkOrderSurveyResultDetail),
            typeof(WorkOrderSurveyResultDetail[]),
            typeof(WorkOrderSurveyItem),
            typeof(WorkOrderSurveyItem[]),
            typeof(WorkOrderSurveyResult),
            typeof(WorkOrderSurveyResult[]),
            typeof(SurveyReportInfo),
            typeof(SurveyReportInfo[]),

            typeof(WorkOrderGeneratorInfo),
            typeof(WorkOrderGeneratorInfo[]),

            typeof(WorkOrderInvoiceInfo),
            typeof(WorkOrderInvoiceInfo[]),
            typeof(PaymentInfo),
            typeof(PaymentInfo[]),
            typeof(CardItem),
            typeof(CardItem[]),

            typeof(AlertServiceDescription),
            typeof(AlertServiceDescription[]),

            typeof(WorkOrderHistoryInfo),
            typeof(WorkOrderHistoryInfo[]),
            typeof(StringKeyValue),
            typeof(StringKeyValue[]),
            typeof(WorkOrderFollowerInfo),
            typeof(WorkOrderFollowerInfo[]),
            typeof(Zenlanix.Fleet.Services.Partner.BusinessPartnerInfo),
            typeof(Zenlanix.Fleet.Services.Partner.BusinessPartnerInfo[]),
            typeof(Zenlanix.Fleet.Services.Partner.ContactInfo),
            typeof(Zenlanix.Fleet.Services.Partner.ContactInfo[]),
            typeof(Zenlanix.Fleet.Services.Partner.FollowerInfo),
            typeof(Zenlanix.Fleet.Services.Partner.FollowerInfo[]),

            typeof(WorkOrderListItemMobile),
            typeof(WorkOrderListItemMobile[]),
            typeof(Zenlanix.Fleet.Services.Partner.PhoneNumberItem),
            typeof(Zenlanix.Fleet.Services.Partner.PhoneNumberItem[]),
            typeof(TextMessageParticipatorHistory),
            typeof(TextMessageParticipatorHistory[]),
            typeof(AssetBasicInfo),
            typeof(AssetBasicInfo[]),
        };

        #endregion
    }
}

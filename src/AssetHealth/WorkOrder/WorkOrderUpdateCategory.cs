/*
 * Names the parts of a work order a change can be filed under, from status and cost fields to
 * segment fields and attachments, numbered in order from WOStatus at 0.
 */
namespace Zenlanix.Fleet.Services.AssetHealth.WorkOrder
{
    public enum WorkOrderUpdateCategory
{
	WOStatus,
	AssignedTo,
	Advisor,
	WOType,
	Location,
	Department,
	AlternateStatus,
	Description,
	InvoiceNumber,
	InternalID,
	CompleteDate,
	NextFollowUpDate,
	DueDate,
	PartsExpectedDate,
	LastLaborDate,
	WorkOrderTotalCost,
	ExpectedCost,
	PartsCost,
	TravelTimeCost,
	LaborCost,
	OtherCost,
	Estimate,
	Inspection,
	Invoice,
	SegmentUser,
	SegmentHours,
	SegmentJobsite,
	SegmentCost,
	SegmentComponent,
	SegmentCompleted,
	SegmentCompletedDate,
	SegmentDesc,
	SegmentNotes,
	Segment,
	AlertInfo,
	SegmentType,
	SegmentBillable,
	WOComponent,
	Billable,
	BillToJobsite,
	WOAttachment,
	EstimateAttachment,
	InvoiceAttachment,
	WOCustomer,
	WOAsset,
	WOPartsOrderNumber,
	WOPartsStatus,
	Salesperson,
	InspectionTemplate,
	TextMessageStatus,
	PONumber,
	/// <summary>
	/// Implicit numbering ends at PONumber with 50, and the last four members are pinned at 97 to
	/// 100. Members added after PONumber take 51 onward without clashing, but inserting one earlier
	/// shifts every later implicit value.
	/// </summary>
	Deleted = 97,
	Restore = 98,
	WOLifeCycle = 99,
	Other = 100,
}
}

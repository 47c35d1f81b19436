/*
 * Client for the IWorkOrderManager service. Each public method forwards its method name and
 * arguments to Invoke_ on RemoteClientBase, and the methods that return something name the
 * expected type as the generic argument. The static constructor registers
 * AssetHealthDataObjects.DataTypes once, before first use, and the instance constructor only hands
 * the server list to the base class. AddAlertsToWorkOrder and RemoveAlertsToWorkOrder are the only
 * methods that do not call Invoke_ themselves; they go through AddOrRemoveAlertsFromWorkOrder with
 * a fixed flag.
 */
#region using;

using System;
using Zenlanix.Standard;

#endregion



namespace Zenlanix.Fleet.Services.AssetHealth
{
	// DO NOT Change the following line.  It is used in the build script.
	public class WorkOrderClient : RemoteClientBase, IWorkOrderManager
	{
		#region members

		/// <summary>
		/// ServiceTypeClassName returns this full interface name, so renaming or moving
		/// IWorkOrderManager changes the value the base class is given.
		/// </summary>
		private static readonly string CLASSNAME = typeof(IWorkOrderManager).FullName;

		#endregion


		#region constructors

		/// <summary>
		/// Runs before the first instance is created or a static member is used, so the work order,
		/// segment, alert and PM types are registered before any call can carry them.
		/// </summary>
		static WorkOrderClient()
		{
			RegisterKnownTypes(AssetHealthDataObjects.DataTypes);
		}

		/// <summary>
		/// servers goes to RemoteClientBase unchanged, and this class does no null or empty check
		/// of its own.
		/// </summary>
		public WorkOrderClient(string[] servers)
			: base(servers)
		{
		}

		#endregion

		#region properties

		protected override string ServiceTypeClassName
		{
			get { return CLASSNAME; }
		}


		#endregion

		#region methods

		/// <summary>
		/// isadd picks the direction in a single remote operation: it is true when called from
		/// AddAlertsToWorkOrder and false when called from RemoveAlertsToWorkOrder.
		/// </summary>
		public void AddOrRemoveAlertsFromWorkOrder(string custid, long workorderid, long[] alerts, bool isadd, string useriid)
		{
			Invoke_("AddOrRemoveAlertsFromWorkOrder", custid, workorderid, alerts, isadd, useriid);
		}

		public void AddAlertsToWorkOrder(string custid, long workorderid, long[] alerts, string useriid)
		{
			AddOrRemoveAlertsFromWorkOrder(custid, workorderid, alerts, true, useriid);
		}

		/// <summary>
		/// Passes isadd as false, so this method takes the removal path of the shared call.
		/// </summary>
		public void RemoveAlertsToWorkOrder(string custid, long workorderid, long[] alerts, string useriid)
		{
			AddOrRemoveAlertsFromWorkOrder(custid, workorderid, alerts, false, useriid);
		}

		public void DeleteWorkOrder(string custid, long id, string deletedby)
		{
			Invoke_("DeleteWorkOrder", custid, id, deletedby);
		}

		public WorkOrderDetail GetWorkOrderDetail(string custid, long id)
		{
			return Invoke_<WorkOrderDetail>("GetWorkOrderDetail", custid, id);
		}

		public WorkOrderItem[] GetWorkOrderItems(string custid, string[] assignedusers, string[] status, string[] asseitgroups, string filter, string useriid)
		{
			return Invoke_<WorkOrderItem[]>("GetWorkOrderItems", custid, assignedusers, status, asseitgroups, filter, useriid);
		}

		public WorkOrderItem[] GetWorkOrderItemsByAsset(string custid, long assetid)
		{
			return Invoke_<WorkOrderItem[]>("GetWorkOrderItemsByAsset", custid, assetid);
		}

		/// <summary>
		/// Creates the order and sends the alert ids in the same remote call, then returns the
		/// WorkOrderDetail that Invoke_ yields.
		/// </summary>
		public WorkOrderDetail AddNewWorkOrder(string custid, WorkOrderDetail wo, long[] alerts, string useriid)
		{
			return Invoke_<WorkOrderDetail>("AddNewWorkOrder", custid, wo, alerts, useriid);
		}

		public void UpdateWorkOrder(string custid, WorkOrderDetail wo, string useriid)
		{
			Invoke_("UpdateWorkOrder", custid, wo, useriid);
		}

		public WorkOrderSegmentItem[] GetSegments(string custid, long workorderid)
		{
			return Invoke_<WorkOrderSegmentItem[]>("GetSegments", custid, workorderid);
		}

		public WorkOrderSegmentItem AddSegment(string custid, WorkOrderSegmentItem segment, string useriid)
		{
			return Invoke_<WorkOrderSegmentItem>("AddSegment", custid, segment, useriid);
		}

		public void DeleteSegment(string custid, long segmentid, string useriid)
		{
			Invoke_("DeleteSegment", custid, segmentid, useriid);
		}

		public void UpdateSegment(string custid, WorkOrderSegmentItem segment, string useriid)
		{
			Invoke_<WorkOrderSegmentItem>("UpdateSegment", custid, segment, useriid);
		}

		/// <summary>
		/// Assigned alerts are looked up by work order id, while GetNoneAssignedAlerts below is
		/// looked up by asset id.
		/// </summary>
		public AssetAlertItem[] GetAssignedAlerts(string custid, long workorderid)
		{
			return Invoke_<AssetAlertItem[]>("GetAssignedAlerts", custid, workorderid);
		}

		public AssetAlertItem[] GetNoneAssignedAlerts(string custid, long assetid)
		{
			return Invoke_<AssetAlertItem[]>("GetNoneAssignedAlerts", custid, assetid);
		}

		/// <summary>
		/// assigned and completed are sent as int values exactly as given, and startdate and
		/// enddate go unchanged, so their Kind is whatever the caller supplied.
		/// </summary>
		public AssetAlertGridViewItem[] GetAssetAlertGridViewItems(string contractorid, DateTime startdate, DateTime enddate, string[] alerttypes, string[] assetgroups, int assigned, int completed, string filter, string useriid)
		{
			return Invoke_<AssetAlertGridViewItem[]>("GetAssetAlertGridViewItems", contractorid, startdate, enddate, alerttypes, assetgroups, assigned, completed, filter, useriid);
		}

		/// <summary>
		/// Same query narrowed to one asset id: it takes no asset groups and no user iid.
		/// </summary>
		public AssetAlertGridViewItem[] GetAssetAlertGridViewItemsByAsset(string contractorid, long assetid, DateTime startdate, DateTime enddate, string[] alerttypes, int assigned, int completed, string filter)
		{
			return Invoke_<AssetAlertGridViewItem[]>("GetAssetAlertGridViewItemsByAsset", contractorid, assetid, startdate, enddate, alerttypes, assigned, completed, filter);
		}
		#endregion



	}
}

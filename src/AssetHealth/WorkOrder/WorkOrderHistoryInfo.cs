using Zenlanix;
using Zenlanix.Standard;
using System;
using System.Linq;
using System.Text;

namespace Zenlanix.Fleet.Services.AssetHealth.WorkOrder
{
    /// <summary>
    /// This is the information loaded for a work order history
    /// </summary>
    public class WorkOrderHistoryInfo : TextableDTO
    {
        #region variables
        /// <summary>
        /// Uses the same separator as WorkOrderEstimateInfo. Detail and other free text must not
        /// contain it.
        /// </summary>
        private static readonly char SPLITCHAR = '¯';
        #endregion // variables

        #region Properties
        /// <summary>
        /// Work Order History's id
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// The work order's id
        /// </summary>
        public long WorkOrderId { get; set; }


        public string WorkOrderNumber { get; set; }

        public long AssetId { get; set; }

        public DateTime? DateTime { get; set; }

        public int UpdateType { get; set; }

        public WorkOrderUpdateStatus UpdateStatus { get; set; }

        public WorkOrderUpdateCategory Category { get; set; }

        public string UpdateBy { get; set; }

        public string Detail { get; set; }

        public bool CanClose { get; set; }

        public bool CanDeleteAndRestore { get; set; }
        #endregion // Properties

        #region serializer
        /// <summary>
        /// Loads the data into this object from a string
        /// </summary>
        /// <param name="txt">text string</param>
        public override void LoadText(string txt)
        {
            // 12 segment
            string[] parts = txt.Split(SPLITCHAR);

            // Expects exactly 12 fields. AssetId was added last as field 11 even though it is
            // declared near the top, so its position follows the serialized order, not the
            // property order.
            Id = ParseInt64(parts[0]);
            WorkOrderId = ParseInt64(parts[1]);
            WorkOrderNumber = parts[2];
            DateTime = ParseDateTime(parts[3]);
            UpdateType = ParseInt32(parts[4]);
            // Any integer in fields 5 and 6 is cast straight to the enum, with no range check.
            UpdateStatus = (WorkOrderUpdateStatus)ParseInt32(parts[5]);
            Category = (WorkOrderUpdateCategory)ParseInt32(parts[6]);
            UpdateBy = parts[7];
            Detail = parts[8];
            // Any positive value reads as true. ToString writes 1 or 0.
            CanClose = ParseInt32(parts[9]) > 0;
            CanDeleteAndRestore = ParseInt32(parts[10]) > 0;
            AssetId = ParseInt64(parts[11]);
        }

        /// <summary>
        /// Serializes this object to a string
        /// </summary>
        /// <param name="sb">StringBuilder for use in preventing the garbage collection of creating lots of string objects</param>
        public override void ToString(StringBuilder sb)
        {
            Append(sb, Id);
            Append(sb, SPLITCHAR, WorkOrderId);
            Append(sb, SPLITCHAR, WorkOrderNumber);
            Append(sb, SPLITCHAR, DateTime);
            Append(sb, SPLITCHAR, UpdateType);
            Append(sb, SPLITCHAR, (int)UpdateStatus);
            Append(sb, SPLITCHAR, (int)Category);
            Append(sb, SPLITCHAR, UpdateBy);
            Append(sb, SPLITCHAR, Detail);
            Append(sb, SPLITCHAR, CanClose ? "1" : "0");
            Append(sb, SPLITCHAR, CanDeleteAndRestore ? "1" : "0");
            // Must stay the last field so that it matches index 11 in LoadText.
            Append(sb, SPLITCHAR, AssetId);
        }
        #endregion // serializer
    }

}

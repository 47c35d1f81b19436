/*
 * Plain DTO for one maintenance record: the asset it concerns, when and how it was serviced with
 * readings and cost, who completed it, and notes. It adds no serialization of its own.
 */
using System;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.AssetHealth.WorkOrder
{
    public class MaintenanceRecordItem : DTO
    {
        public MaintenanceRecordItem() { }

        public string Id { get; set; }
        
        #region 资产
        public long AssetId { get; set; }
        public string AssetName { get; set; }
        public string SN { get; set; }
        public string AssetMake { get; set; }
        public string AssetModel { get; set; }
        public string AssetType { get; set; }
        public string CurrentJobsites { get; set; }
        #endregion

        #region 保养信息

        /// <summary>
        /// 保养时间（发生时间）
        /// </summary>
        public DateTime MaintenanceDate { get; set; }
        public string MaintenanceType { get; set; }
        /// <summary>
        /// The readings are nullable, so a record can leave out hours or odometer, and
        /// DistanceUnits is kept as a separate string.
        /// </summary>
        public double? Hours { get; set; }
        public double? Odometer { get; set; }
        public string DistanceUnits { get; set; }

        /// <summary>
        /// Cost is a decimal rather than a double, which keeps money values exact.
        /// </summary>
        public decimal Cost { get; set; }
        public string InvoiceNumber { get; set; }
        #endregion

        #region 创建信息
        public bool Completed { get; set; }
        public string CompletedUserIID { get; set; }
        public string CompletedUserName { get; set; }
        #endregion

        #region 其他
        public bool HaveAttachments { get; set; }
        public string Description { get; set; }
        #endregion
    }
}

using Zenlanix.Standard;
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Zenlanix;

namespace Zenlanix.Fleet.Services.Customer
{
	/// <summary>
	/// 客户License信息，作为服务器回复消息传入客户端，让客户端知道哪些功能时候可以用
	/// </summary>
	public sealed class LicenseInfo : DTO
	{
		/// <summary>
		/// 是否允许使用JobSite功能
		/// </summary>
		public const string LIC_AllowJobsite = "JobSites";
    
        /// <summary>
		/// 是否允许使用地理围栏功能
		/// </summary>
		public const string LIC_AllowGeofenceAlerts = "GeoFence";

		/// <summary>
		/// 是否允许使用自动JobSite创建功能
		/// </summary>
		public const string LIC_AllowAutoCreateJobSite = "AutoCreationConfig";

		/// <summary>
		/// 是否允许使用宵禁功能
		/// </summary>
		public const string LIC_AllowCurfewAlerts = "TriggerCurfewAlerts";

		/// <summary>
		/// 是否允许使用JobSite限制功能
		/// </summary>
		public const string LIC_AllowJobsiteLimtAlert = "JOBSITELIMIT";
		
		/// <summary>
		/// 是否允许使用客户记录功能
		/// </summary>
		public const string LIC_AllowCustomerRecord = "CustomerRecord";

		/// <summary>
		/// 是否允许使用WO Inspect调整功能
		/// </summary>
		public const string LIC_AllowInspectAdjustments = "InspectAdjustments";

		/// <summary>
		/// 是否允许使用从Fleet Management开启Work Order选项
		/// </summary>
		public const string LIC_CanOpenWO = "AllowWOCreationFromFleetManagementPage";

		/// <summary>
		/// 是否已经过期
		/// </summary>
		public bool Expired
		{
			get
			{
				// Compares whole days only, so the license still counts as valid for all of its
				// expiry day and becomes expired the day after.
				return (ExpireDate.Date < DateTime.Today.Date);
			}
		}

		/// <summary>
		/// 是否完全过期（考虑宽限期）
		/// </summary>
		public bool ExpiredWithGracePeriod
		{
			get
			{
				// A zero or negative grace period means no grace at all, so the result is the same
				// as Expired.
				if (GracePeriod <= 0) return Expired;
				// Example: ExpireDate on the 10th with GracePeriod 5 gives the 15th, so this turns
				// true from the 16th.
				DateTime egp = ExpireDate.AddDays(GracePeriod);
				return (egp.Date < DateTime.Today.Date);
			}
		}

		/// <summary>
		/// License有效期
		/// </summary>
		public DateTime ExpireDateWithGracePeriod
		{
			get
			{
				// Same fallback as ExpiredWithGracePeriod, so a negative grace period never moves
				// the date earlier than ExpireDate.
				if (GracePeriod <= 0) return ExpireDate;
				return ExpireDate.AddDays(GracePeriod);
			}
		}

        /// <summary>
        /// 是否允许使用JobSite功能
        /// </summary>
        public bool AllowGeofenceAlerts
		{
			get { return IsAllowed(LIC_AllowJobsite); }
		}

		/// <summary>
		/// 是否允许使用自动JobSite创建功能
		/// </summary>
		public bool AllowAutoCreateJobSite
		{
			get { return IsAllowed(LIC_AllowAutoCreateJobSite); }
		}

		/// <summary>
		/// 是否允许使用宵禁功能
		/// </summary>
		public bool AllowCurfewAlerts
		{
			get { return IsAllowed(LIC_AllowCurfewAlerts); }
		}

		/// <summary>
		/// 是否允许使用JobSite限制功能
		/// </summary>
		public bool AllowJobsiteLimtAlert
		{
			get { return IsAllowed(LIC_AllowJobsiteLimtAlert); }
		}
        
        /// <summary>
		/// 是否允许使用客户记录功能
		/// </summary>
		public bool AllowCustomerRecord
		{
			get { return IsAllowed(LIC_AllowCustomerRecord); }
		}

		/// <summary>
		/// 是否允许使用WO Inspect 调整功能
		/// </summary>
		public bool AllowInspectAdjustments
        {
			get { return IsAllowed(LIC_AllowInspectAdjustments); }
		}

        /// <summary>
		/// 是否允许使用Fleet Management开启Work Order 功能
		/// </summary>
		public bool CanOpenWO
		{
			get { return IsAllowed(LIC_CanOpenWO); }
		}
        
		/// <summary>
		/// 配置信息开始日期，即合同有效日期
		/// 不包含宽限期
		/// </summary>
		public DateTime StartDate = DateTime.Today;

		/// <summary>
		/// 配置信息结束日期
		/// 不包含宽限期
		/// </summary>
		public DateTime ExpireDate = DateTime.Today;

		/// <summary>
		/// 宽限期（单位：天）
		/// </summary>
		public int GracePeriod = 5;

		/// <summary>
		/// 最大用户数
		/// </summary>
		public int MaxUserNumber = 5;

		/// <summary>
		/// 各个功能是否运行的表列
		/// 如果功能Key已经不再存在，该功能应视为不可用
		/// </summary>
		public List<LicenseItem> Items { get; private set; } = new List<LicenseItem>();

		/// <summary>
		/// 对指定条目是否开放权限
		/// </summary>
		/// <param name="key">功能的内部代码</param>
		public bool IsAllowed(string key)
		{
			// A key missing from Items counts as not allowed, in line with the rule that a feature
			// whose key no longer exists is unavailable.
			LicenseItem item = this[key];
			if (item == null) return false;
			// Only the Value string decides the answer here; the item's Disabled flag is not
			// consulted.
			return IsTrue(item.Value);
		}

		/// <summary>
		/// 读取指定的功能项
		/// </summary>
		/// <param name="key">功能的内部代码</param>
		public LicenseItem this[string key]
		{
			get
			{
				// Linear, case-insensitive scan; if Items holds duplicate keys, the first match
				// wins.
				foreach (LicenseItem item in Items)
				{
					if (string.Compare(item.Key, key, true) == 0) return item;
				}
				return null;
			}
		}

		/// <summary>
		/// 读取Xml
		/// </summary>
		protected override void OnXmlDeserialize(XElement node)
		{
			base.OnXmlDeserialize(node);

			// Unknown child elements are skipped, and missing ones leave the field's default in
			// place (today's date, or 5 for the counts).
			foreach (XElement item in node.Elements())
			{
				string name = item.Name.ToString();

				if (IsEqual(name, "StartDate")) StartDate = ReadDateTime(item);
				else if (IsEqual(name, "ExpireDate")) ExpireDate = ReadDateTime(item);
				else if (IsEqual(name, "GracePeriod")) GracePeriod = ReadInt32(item);
				else if (IsEqual(name, "MaxUserNumber")) MaxUserNumber = ReadInt32(item);
				else if (IsEqual(name, "Items"))
				{
					// Entries are appended to the existing list rather than replacing it, so
					// deserializing twice into one instance duplicates them.
					foreach (XElement subnode in item.Elements())
					{
						LicenseItem li = new LicenseItem();
						li.FromXml(subnode);
						Items.Add(li);
					}
				}
			}
		}

		/// <summary>
		/// 保存Xml
		/// </summary>
		protected override void OnXmlSerialize(XElement node)
		{
			base.OnXmlSerialize(node);

			WriteDateTime(node, "StartDate", StartDate);
			WriteDateTime(node, "ExpireDate", ExpireDate);
			WriteInteger(node, "GracePeriod", GracePeriod);
			WriteInteger(node, "MaxUserNumber", MaxUserNumber);

			// The Items element is always written, even when empty; each entry goes under its own
			// "Item" element, which the reader parses by its children regardless of its name.
			XElement nItems = new XElement("Items");
			node.Add(nItems);

			foreach (LicenseItem item in Items)
			{
				XElement nItem = new XElement("Item");
				nItems.Add(nItem);

				item.ToXml(nItem);
			}

		}
	}
}

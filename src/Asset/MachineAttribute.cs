/*
 * Defines the machine attribute model as a tree of XML-serializable DTOs: MachineAttributes holds
 * categories and tabs, and each MachineAttributeCategory holds MachineAttributeItem entries.
 * MachineAttributeValue pairs a machine ID with a MachineAttributes. Each type writes its fields
 * as child elements in OnXmlSerialize and reads them back in OnXmlDeserialize; collections are
 * nested under a wrapper element with one child per entry, and each entry fills that child itself.
 * MachineAttributes also copies itself through an XML round trip and finds or sets item values by
 * ID.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.Asset
{
	/// <summary>
	/// AttribItem信息
	/// </summary>
	public class MachineAttributeItem : DTO
	{
		/// <summary>
		/// 自动编号
		/// </summary>
		public int ID { get; set; }
		/// <summary>
		/// 显示标题
		/// </summary>
		public string DisplayText { get; set; }
		/// <summary>
		/// 格式
		/// </summary>
		public string Format { get; set; }
		/// <summary>
		/// 描述
		/// </summary>
		public string Description { get; set; }
		/// <summary>
		/// 数据类型
		/// </summary>
		public MachineAttributeDataTypes DataType { get; set; }
		/// <summary>
		/// 录入框为多行
		/// </summary>
		public bool Multiline { get; set; }
		/// <summary>
		/// 输入长度限制
		/// </summary>
		public int Length { get; set; }
		/// <summary>
		/// 当数据类型为单浮点或双浮点数时, 必须设置精度.
		/// </summary>
		public int Precision { get; set; }
		/// <summary>
		/// 属性值
		/// </summary>
		public string Value { get; set; }
		/// <summary>
		/// 输入为一下选项
		/// </summary>
		public bool Dropdown { get; set; }
		/// <summary>
		/// 下列选择数据源.
		/// </summary>
		public string DataSource { get; set; }

		protected override void OnXmlSerialize(XElement node)
		{
			base.OnXmlSerialize(node);

			DTO.WriteString(node, "ID", ID.ToString());
			DTO.WriteString(node, "DisplayText", DisplayText);
			DTO.WriteString(node, "Format", Format);
			DTO.WriteString(node, "Description", Description);
			DTO.WriteInteger(node, "DataType", (int)DataType);
			DTO.WriteInteger(node, "Length", Length);
			DTO.WriteInteger(node, "Precision", Precision);
			DTO.WriteString(node, "Value", Value);
			// Booleans are stored as "yes"/"no" text and read back through DTO.IsTrue, with "no"
			// as the default when the element is absent.
			DTO.WriteString(node, "Multiline", Multiline ? "yes" : "no");
			DTO.WriteString(node, "Dropdown", Dropdown ? "yes" : "no");
			DTO.WriteString(node, "DataSource", DataSource);
		}

		protected override void OnXmlDeserialize(XElement node)
		{
			base.OnXmlDeserialize(node);

			this.ID = DTO.ReadSubnode(node, "ID", 0);
			this.DisplayText = DTO.ReadSubnode(node, "DisplayText", string.Empty);
			this.Format = DTO.ReadSubnode(node, "Format", string.Empty);
			this.Description = DTO.ReadSubnode(node, "Description", string.Empty);
			// DataType travels as its integer value; a missing element gives 0 cast to
			// MachineAttributeDataTypes.
			this.DataType = (MachineAttributeDataTypes)DTO.ReadSubnode(node, "DataType", 0);
			this.Length = DTO.ReadSubnode(node, "Length", 0);
			this.Precision = DTO.ReadSubnode(node, "Precision", 0);
			this.Value = DTO.ReadSubnode(node, "Value", string.Empty);
			this.Multiline = DTO.IsTrue(DTO.ReadSubnode(node, "Multiline", "no"));
			this.Dropdown = DTO.IsTrue(DTO.ReadSubnode(node, "Dropdown", "no"));
			this.DataSource = DTO.ReadSubnode(node, "DataSource", string.Empty);
		}

		public double? AsDouble
		{
			get
			{
				if (string.IsNullOrWhiteSpace(this.Value)) return null;
				if (this.DataType == MachineAttributeDataTypes.Float || this.DataType == MachineAttributeDataTypes.Decimal || this.DataType == MachineAttributeDataTypes.Integer)
				{
					try
					{
						return Convert.ToDouble(Value);
					}
					catch
					{
						return null;
					}
				}
				else
				{
					return null;
				}
			}
		}

		/// <summary>
		/// Only Integer items convert. For "3.5", Convert.ToInt32 throws; the exception is caught
		/// and turned into null, as is a value outside the Int32 range.
		/// </summary>
		public int? AsInteger
		{
			get
			{
				if (string.IsNullOrWhiteSpace(this.Value)) return null;
				if (this.DataType == MachineAttributeDataTypes.Integer)
				{
					try
					{
						return Convert.ToInt32(this.Value);
					}
					catch
					{
						return null;
					}
				}
				else
				{
					return null;
				}
			}
		}

		/// <summary>
		/// Returns a DateTime only for DateTime items whose Value Convert.ToDateTime accepts under
		/// the current culture; otherwise returns null.
		/// </summary>
		public DateTime? AsDateTime
		{
			get
			{
				if (string.IsNullOrWhiteSpace(this.Value)) return null;
				if (this.DataType == MachineAttributeDataTypes.DateTime)
				{
					try
					{
						return Convert.ToDateTime(this.Value);
					}
					catch
					{
						return null;
					}
				}
				else
				{
					return null;
				}
			}
		}

		/// <summary>
		/// Unlike the other accessors this one is not nullable: empty text or a non-Boolean item
		/// reads as false, and only Boolean items pass Value to IsTrue.
		/// </summary>
		public bool AsBoolean
		{
			get
			{
				if (string.IsNullOrWhiteSpace(this.Value)) return false;
				if (this.DataType == MachineAttributeDataTypes.Boolean)
				{
					return IsTrue(this.Value);
				}
				return false;
			}
		}
	}
	/// <summary>
	/// 所有的定义项.
	/// </summary>
	public class MachineAttributeCategory : DTO
	{
		/// <summary>
		/// 标题
		/// </summary>
		public string Name { get; set; }
		/// <summary>
		/// 显示标题
		/// </summary>
		public string DisplayText { get; set; }
		/// <summary>
		/// 标签页偏移
		/// </summary>
		public int TabID { get; set; }
		/// <summary>
		/// 属性列表
		/// </summary>
		public List<MachineAttributeItem> Attributes
		{
			// Returns the live backing list, so callers add and remove items on it directly; there
			// is no setter.
			get
			{
				return _Items;
			}
		}

		List<MachineAttributeItem> _Items = new List<MachineAttributeItem>();

		protected override void OnXmlSerialize(XElement node)
		{
			base.OnXmlSerialize(node);

			DTO.WriteString(node, "Name", this.Name);
			DTO.WriteString(node, "DisplayText", this.DisplayText);
			DTO.WriteInteger(node, "TabID", this.TabID);
			// The Items wrapper is written only when there is at least one item; an empty category
			// emits no Items element and reads back with an empty list.
			if (_Items.Count > 0)
			{
				var subnode = DTO.WriteString(node, "Items", string.Empty);
				foreach (var a in _Items)
				{
					var itemnode = DTO.WriteString(subnode, "Item", string.Empty);
					a.ToXml(itemnode);
				}
			}
		}

		protected override void OnXmlDeserialize(XElement node)
		{
			base.OnXmlDeserialize(node);

			// Scans every child element and dispatches on its name through IsEqual; children with
			// other names are ignored.
			foreach (var subnode in node.Elements())
			{
				var sname = subnode.Name.ToString();
				if (IsEqual(sname, "Name"))
				{
					this.Name = subnode.Value;
				}
				else if (IsEqual(sname, "DisplayText"))
				{
					this.DisplayText = subnode.Value;
				}
				else if (IsEqual(sname, "TabID"))
				{
					// Convert.ToInt32 throws on non-numeric TabID text, which stops the read.
					this.TabID = Convert.ToInt32(subnode.Value);
				}
				else if (IsEqual(sname, "Items"))
				{
					// Every child of Items is parsed as an item whatever its element name. Items
					// are appended to the existing list, which is not cleared first.
					foreach (var itemnode in subnode.Elements())
					{
						var item = new MachineAttributeItem();
						item.FillFromXml(itemnode);
						this._Items.Add(item);
					}
				}
			}
		}
	}
	/// <summary>
	/// 属性定义，一级为Category, 二级为属性定义.
	/// </summary>
	public class MachineAttributes : DTO
	{
		/// <summary>
		/// Both lists are created with the object and have no setters, so they are never null.
		/// </summary>
		public List<MachineAttributeCategory> Category { get; } = new List<MachineAttributeCategory>();
		public List<MachineAttributeTab> Tabs { get; } = new List<MachineAttributeTab>();

		protected override void OnXmlDeserialize(XElement node)
		{
			base.OnXmlDeserialize(node);

			var items = node.Element("Items");
			if (items != null)
			{
				// Unlike the category reader, this takes only children named Item (and Tab below);
				// other children of the wrapper are skipped.
				foreach (var n in items.Elements("Item"))
				{
					var item = new MachineAttributeCategory();
					item.FillFromXml(n);
					this.Category.Add(item);
				}
			}

			var tabs = node.Element("Tabs");
			if (tabs != null)
			{
				foreach (var n in tabs.Elements("Tab"))
				{
					var item = new MachineAttributeTab();
					item.FillFromXml(n);
					this.Tabs.Add(item);
				}
			}
		}

		protected override void OnXmlSerialize(XElement node)
		{
			base.OnXmlSerialize(node);

			if (this.Category.Count > 0)
			{
				var itemsnode = DTO.WriteString(node, "Items", string.Empty);
				foreach (var n in this.Category)
				{
					var itemnode = DTO.WriteString(itemsnode, "Item", string.Empty);
					n.ToXml(itemnode);
				}
			}

			if (this.Tabs.Count > 0)
			{
				var tabnode = DTO.WriteString(node, "Tabs", string.Empty);
				foreach (var n in this.Tabs)
				{
					var itemnode = DTO.WriteString(tabnode, "Tab", string.Empty);
					n.ToXml(itemnode);
				}
			}
		}

		/// <summary>
		/// Returns the first category whose Name matches ignoring case, or null when none does. A
		/// null name matches only a category whose Name is also null.
		/// </summary>
		public MachineAttributeCategory GetCategory(string name)
		{
			foreach(var c in this.Category)
			{
				if (string.Compare(c.Name, name, true) == 0) return c;
			}
			return null;
		}

		/// <summary>
		/// Builds a separate instance by serializing this one to XML and filling a new object from
		/// it. Only data the serializers write carries over, such as every item's Value.
		/// </summary>
		public MachineAttributes Copy()
		{
			var xml = this.ToXml();
			var ma = new MachineAttributes();
			ma.FillFromXml(xml);
			return ma;
		}

		/// <summary>
		/// Linear search over all categories in order. If two items share an ID, the one in the
		/// earliest category, then at the earliest position, wins; returns null when no item has
		/// the ID.
		/// </summary>
		public MachineAttributeItem GetAttribute(int id)
		{
			foreach(var ct in Category)
			{
				foreach(var a in ct.Attributes)
				{
					if (a.ID == id) return a;
				}
			}
			return null;
		}

		/// <summary>
		/// Returns false and changes nothing when no item has the ID. Otherwise it sets the Value
		/// of the first match found by GetAttribute and returns true.
		/// </summary>
		public bool SetAttributeValue(int id, string value)
		{
			var attr = GetAttribute(id);
			if (attr == null) return false;

			attr.Value = value;
			return true;
		}
	}
	/// <summary>
	/// 标签信息
	/// </summary>
	public class MachineAttributeTab : DTO
	{
		/// <summary>
		/// 标签号(2-256)
		/// </summary>
		public int ID { get; set; }
		/// <summary>
		/// 标签名
		/// </summary>
		public string Name { get; set; }

		protected override void OnXmlSerialize(XElement node)
		{
			base.OnXmlSerialize(node);

			DTO.WriteInteger(node, "ID", this.ID);
			DTO.WriteString(node, "Name", this.Name);
		}

		protected override void OnXmlDeserialize(XElement node)
		{
			base.OnXmlDeserialize(node);

			// A missing ID element reads as 0.
			this.ID = DTO.ReadSubnode(node, "ID", 0);
			this.Name = DTO.ReadSubnode(node, "Name", string.Empty);
		}
	}
	/// <summary>
	/// 属性值
	/// </summary>
	public class MachineAttributeValue : DTO
	{
		public long MachineID;
		/// <summary>
		/// Stays null unless it is set or read from an Attributes element; the serializer omits
		/// that element when this is null.
		/// </summary>
		public MachineAttributes Attributes;

		protected override void OnXmlSerialize(XElement node)
		{
			base.OnXmlSerialize(node);

			DTO.WriteInteger(node, "MachineID", MachineID);
			if (Attributes != null)
			{
				var n = DTO.WriteString(node, "Attributes", string.Empty);
				Attributes.ToXml(n);
			}
		}

		protected override void OnXmlDeserialize(XElement node)
		{
			base.OnXmlDeserialize(node);

			foreach (var subnode in node.Elements())
			{
				var sname = subnode.Name.ToString();
				if (IsEqual(sname, "MachineID"))
				{
					// Convert.ToInt64 throws on non-numeric MachineID text.
					MachineID = Convert.ToInt64(subnode.Value);
				}
				else if (IsEqual(sname, "Attributes"))
				{
					Attributes = new MachineAttributes();
					Attributes.FillFromXml(subnode);
				}
			}
		}
	}
	/// <summary>
	/// 杂项信息.
	/// </summary>
	public class MachineOtherInfo : DTO
	{
		/// <summary>
		/// 设备都会送到的施工现场信息
		/// </summary>
		public List<AssetJobsiteInfo> JobSites { get; set; } = new List<AssetJobsiteInfo>();
		/// <summary>
		/// 联系电话1, 2.
		/// </summary>
		public string ContactIDs { get; set; }
		/// <summary>
		/// 设备组ID集合
		/// </summary>
		public string GroupIDs { get; set; }

		protected override void OnXmlDeserialize(XElement node)
		{
			base.OnXmlDeserialize(node);

			ContactIDs = DTO.ReadSubnode(node, "ContactIDs", string.Empty);
			GroupIDs = DTO.ReadSubnode(node, "GroupIDs", string.Empty);
			// Job sites are nested under Items, one Item element per AssetJobsiteInfo, and are
			// appended to JobSites, which is not cleared first.
			var items = node.Element("Items");
			if (items != null)
			{
				foreach (var ci in items.Elements("Item"))
				{
					var jsi = new AssetJobsiteInfo();
					jsi.FillFromXml(ci);
					JobSites.Add(jsi);
				}
			}
		}

		protected override void OnXmlSerialize(XElement node)
		{
			base.OnXmlSerialize(node);

			DTO.WriteString(node, "ContactIDs", ContactIDs);
			DTO.WriteString(node, "GroupIDs", GroupIDs);
			if (JobSites.Count > 0)
			{
				var items = DTO.WriteString(node, "Items", string.Empty);
				foreach(var js in JobSites)
				{
					var jsi = DTO.WriteString(items, "Item", string.Empty);
					js.ToXml(jsi);
				}
			}
		}
	}
	/// <summary>
	/// 设备送往工作地信息
	/// </summary>
	public class AssetJobsiteInfo : DTO
	{
		public long JobSiteID { get; set; }
		/// <summary>
		/// 现在是否出库
		/// </summary>
		public bool OnSite { get; set; }
		/// <summary>
		/// 是否现在在这个地址附近
		/// </summary>
		public bool InJobSite { get; set; }
		public bool Sugguested { get; set; }

		protected override void OnXmlDeserialize(XElement node)
		{
			base.OnXmlDeserialize(node);

			JobSiteID = DTO.ReadSubnode(node, "JobSiteID", 0);
			// Flags travel as "1"/"0" text and are read back as integers, so any value above zero
			// counts as true and a missing element counts as false.
			OnSite = DTO.ReadSubnode(node, "OnSite", 0) > 0;
			InJobSite = DTO.ReadSubnode<int>(node, "InJobSite", 0) > 0;
			Sugguested = DTO.ReadSubnode(node, "Sugguested", 0) > 0;
		}

		protected override void OnXmlSerialize(XElement node)
		{
			base.OnXmlSerialize(node);

			DTO.WriteString(node, "JobSiteID", JobSiteID.ToString());
			DTO.WriteString(node, "OnSite", OnSite ? "1" : "0");
			DTO.WriteString(node, "InJobSite", InJobSite ? "1" : "0");
			DTO.WriteString(node, "Sugguested", Sugguested ? "1" : "0");
		}
	}
}

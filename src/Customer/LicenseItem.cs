/*
 * Holds one license feature entry and converts it to and from child elements of a node the caller
 * supplies. LicenseInfo wraps each item in an Item element under Items when writing, and calls
 * FromXml on each child of Items when reading. It then finds an entry by Key, ignoring case, and
 * tests its Value to decide whether a feature is allowed.
 */
using System;
using System.Xml.Linq;

namespace Zenlanix.Fleet.Services.Customer
{
	/// <summary>
	/// License 功能项
	/// </summary>
	public sealed class LicenseItem
	{
		/// <summary>
		/// 项目代码
		/// </summary>
		public string Key { get; set; }

		/// <summary>
		/// 项目名称
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// 参数具体内容
		/// </summary>
		public string Value { get; set; }

		/// <summary>
		/// 功能描述
		/// </summary>
		public string Description { get; set; }

		/// <summary>
		/// 模块名称
		/// </summary>
		public string Module { get; set; }

		/// <summary>
		/// 功能说明
		/// </summary>
		public string Explanation { get; set; }

		/// <summary>
		/// 默认值
		/// </summary>
		public string DefaultValue { get; set; }

		/// <summary>
		/// 该功能以前给客户用过，但是目前已经被停用
		/// </summary>
		public bool Disabled { get; set; }

		/// <summary>
		/// 编码成Xml格式
		/// </summary>
		public void ToXml(XElement node)
		{
			XElement nkey = new XElement("Key");
			// Null properties are written as empty elements, so after a round trip a null comes
			// back as an empty string.
			nkey.Value = (Key == null ? string.Empty : Key);
			node.Add(nkey);

			XElement nvalue = new XElement("Value");
			nvalue.Value = (Value == null ? string.Empty : Value);
			node.Add(nvalue);

			XElement ndesc = new XElement("Description");
			ndesc.Value = (Description == null ? string.Empty : Description);
			node.Add(ndesc);

			XElement nname = new XElement("Name");
			nname.Value = (Name == null ? string.Empty : Name);
			node.Add(nname);

			node.Add(new XElement("Module") { Value = (Module ?? string.Empty) });
			node.Add(new XElement("Explanation") { Value = (Explanation ?? string.Empty) });
			node.Add(new XElement("DefaultValue") { Value = (DefaultValue ?? string.Empty) });
			// Disabled is written as "1" or "0", the only encoding FromXml turns back into true.
			node.Add(new XElement("Disabled") { Value = (Disabled ? "1" : "0") });
		}

		/// <summary>
		/// 读取XML
		/// </summary>
		public void FromXml(XElement node)
		{
			// Names match case-insensitively, and unknown elements are skipped. A repeated element
			// overwrites the earlier value, and a property with no element keeps whatever it held
			// before.
			foreach (XElement subnode in node.Elements())
			{
				string actionname = subnode.Name.ToString();
				if (string.Compare(actionname, "Key", true) == 0) Key = subnode.Value;
				if (string.Compare(actionname, "Value", true) == 0) Value = subnode.Value;
				if (string.Compare(actionname, "Description", true) == 0) Description = subnode.Value;
				if (string.Compare(actionname, "Name", true) == 0) Name = subnode.Value;
				// Disabled becomes true only for the exact text "1". Text such as "true" or " 1"
				// reads as false.
				if (string.Equals(actionname, "Module", StringComparison.OrdinalIgnoreCase)) Module = subnode.Value;
				else if (string.Equals(actionname, "Explanation", StringComparison.OrdinalIgnoreCase)) Explanation = subnode.Value;
				else if (string.Equals(actionname, "DefaultValue", StringComparison.OrdinalIgnoreCase)) DefaultValue = subnode.Value;
				else if (string.Equals(actionname, "Disabled", StringComparison.OrdinalIgnoreCase)) Disabled = (subnode.Value == "1");
			}
		}

	}
}

using Zenlanix.Standard;
using System;
using System.Text;

namespace Zenlanix.Fleet.Services.Customer
{
	/// <summary>
	/// Fleet 模块信息表
	/// </summary>
	public class ModuleInfo : TextableDTO
	{
		const char SPLITCHAR = 'ª';

		/// <summary>
		/// 模块编号
		/// </summary>
		public string ModuleCode { get; set; }

		/// <summary>
		/// 模块名称
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// 备注
		/// </summary>
		public string Notes { get; set; }

		/// <summary>
		/// 是否有效
		/// </summary>
		public bool IsActive { get; set; }

		/// <summary>
		/// 上次操作时间
		/// </summary>
		public DateTime? LastUpdatedOn { get; set; }

		/// <summary>
		/// 上次操作ID
		/// </summary>
		public string LastUpdatedBy { get; set; }

		/// <summary>
		/// 上次操作人（显示名）
		/// </summary>
		public string LastUpdatedByName { get; set; }

		/// <summary>
		/// 从字符串中读取数据
		/// </summary>
		public override void LoadText(string txt)
		{
			// The text must contain at least seven separated fields, in the order ToString writes
			// them, or the indexing below throws IndexOutOfRangeException. A field value that
			// itself contains the separator character shifts every later field.
			string[] array = txt.Split(SPLITCHAR);

			ModuleCode = array[0];
			Name = array[1];
			Notes = array[2];
			// Only the exact text "1" means active; anything else reads as inactive.
			IsActive = (array[3] == "1");
			LastUpdatedOn = ParseDateTime(array[4]);
			LastUpdatedBy = array[5];
			LastUpdatedByName = array[6];
		}

		/// <summary>
		/// 导出字符串
		/// </summary>
		public override void ToString(StringBuilder sb)
		{
			// The write order must stay identical to the array indexes used in LoadText.
			Append(sb, ModuleCode);
			Append(sb, SPLITCHAR, Name);
			Append(sb, SPLITCHAR, Notes);
			Append(sb, SPLITCHAR, IsActive ? "1" : "0");
			Append(sb, SPLITCHAR, LastUpdatedOn);
			Append(sb, SPLITCHAR, LastUpdatedBy);
			Append(sb, SPLITCHAR, LastUpdatedByName);
		}
	}
}

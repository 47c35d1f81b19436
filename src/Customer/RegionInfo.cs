using Zenlanix.Standard;
using System;
using System.Text;

namespace Zenlanix.Fleet.Services.Customer
{
	/// <summary>
	/// Fleet 区域信息表
	/// </summary>
	public class RegionInfo : TextableDTO
	{
		const char SPLITCHAR = 'ª';

		/// <summary>
		/// 记录编号
		/// </summary>
		public int Id { get; set; }

		/// <summary>
		/// 区域名称
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// 备注
		/// </summary>
		public string Notes { get; set; }

		/// <summary>
		/// 开始日期
		/// </summary>
		public DateTime? StartDate { get; set; }

		/// <summary>
		/// 结束日期
		/// </summary>
		public DateTime? EndDate { get; set; }

		/// <summary>
		/// 预计结束日期
		/// </summary>
		public DateTime? ProjectedEndDate { get; set; }

		/// <summary>
		/// 是否有效
		/// </summary>
		public bool IsActive { get; set; }

		/// <summary>
		/// 从字符串中读取数据
		/// </summary>
		public override void LoadText(string txt)
		{
			// The text needs at least seven separated fields, in the order ToString writes them,
			// or the indexing below throws IndexOutOfRangeException. A separator character inside
			// Name or Notes shifts every later field.
			string[] array = txt.Split(SPLITCHAR);

			Id = ParseInt32(array[0]);
			Name = array[1];
			Notes = array[2];
			StartDate = ParseDateTime(array[3]);
			EndDate = ParseDateTime(array[4]);
			ProjectedEndDate = ParseDateTime(array[5]);
			// Only the exact text "1" means active.
			IsActive = (array[6] == "1");
		}

		/// <summary>
		/// 导出字符串
		/// </summary>
		public override void ToString(StringBuilder sb)
		{
			// The write order must stay identical to the array indexes used in LoadText.
			Append(sb, Id);
			Append(sb, SPLITCHAR, Name);
			Append(sb, SPLITCHAR, Notes);
			Append(sb, SPLITCHAR, StartDate);
			Append(sb, SPLITCHAR, EndDate);
			Append(sb, SPLITCHAR, ProjectedEndDate);
			Append(sb, SPLITCHAR, IsActive ? "1" : "0");
		}
	}
}

using System;
using System.Linq;
using System.Text;

using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.Credentials
{
	public class JDNotifySubInfo : TextableDTO
	{
		private const char SPLITCHAR = '\u00AA';

		/// <summary>
		/// 订阅节点唯一标识
		/// </summary>
		public string ID { get; set; }

		/// <summary>
		/// 使用此Token的用户名（AuthData.UserName）
		/// </summary>
		public string UserName { get; set; }

		/// <summary>
		/// 自定义显示名
		/// </summary>
		public string DisplayName { get; set; }

		/// <summary>
		/// 访问令牌的过期时间
		/// </summary>
		public DateTime ExpireDate { get; set; }

		public override void LoadText(string txt)
		{
			var vv = txt.Split(SPLITCHAR);
			this.ID = vv[0];
			this.UserName = vv[1];
			this.DisplayName = vv[2];
			// The expiry travels as DateTime ticks, so the value is exact but its Kind comes back
			// as Unspecified.
			this.ExpireDate = new DateTime(Convert.ToInt64(vv[3]));
		}

		public override void ToString(StringBuilder sb)
		{
			// Null strings are written as empty, so they load back as empty strings rather than
			// null.
			sb.Append(this.ID == null ? string.Empty : this.ID); sb.Append(SPLITCHAR);
			sb.Append(this.UserName == null ? string.Empty : this.UserName); sb.Append(SPLITCHAR);
			sb.Append(this.DisplayName == null ? string.Empty : this.DisplayName); sb.Append(SPLITCHAR);
			sb.Append(this.ExpireDate.Ticks);
		}
	}
}

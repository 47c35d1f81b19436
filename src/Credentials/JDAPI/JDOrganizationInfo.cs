using System;
using System.Linq;
using System.Text;

using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.Credentials.JDAPI
{
	public class JDOrganizationInfo : TextableDTO
	{
		private const char SPLITCHAR = '\u00AA';

		/// <summary>
		/// 组织的唯一ID
		/// </summary>
		public string Id { get; set; }

		/// <summary>
		/// 名称
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// 组织类型
		/// </summary>
		public string OrgType { get; set; }

		/// <summary>
		/// 当前用户是否本组织的成员
		/// </summary>
		public bool Member { get; set; }

		/// <summary>
		/// The text must hold at least four fields, and no field may contain SPLITCHAR. Member is
		/// true only for "1".
		/// </summary>
		public override void LoadText(string txt)
		{
			var vv = txt.Split(SPLITCHAR);
			this.Id = vv[0];
			this.Name = vv[1];
			this.OrgType = vv[2];
			this.Member = vv[3] == "1";
		}

		public override void ToString(StringBuilder sb)
		{
			TextableDTO.Append(sb, this.Id);
			TextableDTO.Append(sb, SPLITCHAR, this.Name);
			TextableDTO.Append(sb, SPLITCHAR, this.OrgType);
			TextableDTO.Append(sb, SPLITCHAR, this.Member ? "1" : "0");
		}
	}
}

/*
 * Moves a login token, error details, a terms-of-use number and an optional user to and from XML
 * under matching element names.
 */
using System.Xml.Linq;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.User
{
	public class LoginToken : DTO
	{
    public string Token = string.Empty;
    public UserInfo User { get; set; }
		public uint ErrorCode { get; set; }
		public string ErrorMessage { get; set; }
    /// <summary>
    /// -1 is both the initial value and the default read back when the TermOfUse element is
    /// missing.
    /// </summary>
    public int TermOfUse { get; set;} = -1;

		protected override void OnXmlDeserialize(XElement node)
		{
			base.OnXmlDeserialize(node);
      Token = ReadSubnode(node, "Token", string.Empty);
			// The integer read is cast to uint, and a missing element gives 0.
			ErrorCode = (uint)ReadSubnode(node, "ErrorCode", 0);
			ErrorMessage = ReadSubnode(node, "ErrorMessage", string.Empty);
			TermOfUse = ReadSubnode(node, "TermOfUse", -1);
			XElement n = node.Element("User");
			if(n != null)
			{
				User = new UserInfo();
				User.FillFromXml(n);
			}
		}
		
		protected override void OnXmlSerialize(XElement node)
		{
			base.OnXmlSerialize(node);
			WriteString(node, "Token", Token);
			WriteInteger(node, "ErrorCode", ErrorCode);
			WriteString(node, "ErrorMessage", ErrorMessage);
			WriteInteger(node, "TermOfUse", TermOfUse);
			if(User != null)
			{
				XElement n = WriteString(node, "User", null);
				User.ToXml(n);
			}
		}
	}
}

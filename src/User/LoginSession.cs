/*
 * Moves a server-side session (id, app name and user) to and from XML, reading the same element
 * names it writes. The user sits in a nested User element and stays null when that element is
 * absent.
 */
using System.Xml.Linq;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.User
{
	//Session data on server
	public class LoginSession : DTO
	{
		public string SessionID { get; set; }
		public string AppName { get; set; }
		public UserInfo User { get; set; }
		
		protected override void OnXmlDeserialize(XElement node)
		{
			base.OnXmlDeserialize(node);
			SessionID = ReadSubnode(node, "SessionID", string.Empty);
			AppName = ReadSubnode(node, "AppName", string.Empty);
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
			WriteString(node, "SessionID", SessionID);
			WriteString(node, "AppName", AppName);
			// The User node is written only when User is set.
			if(User != null)
			{
				// The User element is created empty and then filled by User.ToXml.
				XElement n = WriteString(node, "User", null);
				User.ToXml(n);
			}
		}
	}
}

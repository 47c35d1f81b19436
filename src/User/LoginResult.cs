/*
 * Holds a login outcome for XML transfer. OnXmlSerialize writes each property as a child element,
 * and OnXmlDeserialize reads the same element names back, using defaults when an element is
 * missing. The user goes in a nested User element. The TermServices pairs are packed into one text
 * element by SerializeTermServices and unpacked by DeserializeTermServices.
 */
using System;
using System.Text;
using System.Xml.Linq;
using System.Collections.Generic;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.User
{
	public class LoginResult : DTO
	{
		private const char COL = ',';
		private const char ROW = ';';
		
		public string ErrorMessage { get; set; }
		public int ErrorCode { get; set; }
		public string SessionID { get; set; }
		public string AppName { get; set; }
		public UserInfo User { get; set; }
		public bool IsTemporaryPassword { get; set; }

		public KeyValuePair<int, string>[] TermServices;
		
		protected override void OnXmlDeserialize(XElement node)
		{
			base.OnXmlDeserialize(node);
			ErrorMessage = ReadSubnode(node, "ErrorMessage", string.Empty);
			ErrorCode = ReadSubnode(node, "ErrorCode", 0);
			SessionID = ReadSubnode(node, "SessionID", string.Empty);
			AppName = ReadSubnode(node, "AppName", string.Empty);
			// The flag travels as "1" or "0". Any value above zero reads as true, and a missing
			// element reads as 0, which gives false.
			IsTemporaryPassword = ReadSubnode(node, "IsTemporaryPassword", 0) > 0;
			
			XElement n = node.Element("User");
			if(n != null)
			{
				User = new UserInfo();
				User.FillFromXml(n);
			}
			string s = ReadSubnode(node, "TermServices", string.Empty);
			if(!string.IsNullOrWhiteSpace(s))
				DeserializeTermServices(s);
		}
		
		/// <summary>
		/// Rows are separated by ';' and each row is "key,text", with the text Base64-encoded UTF-8
		/// so that commas or semicolons inside it cannot break the split. For example, "1,SGk="
		/// gives the pair (1, "Hi").
		/// </summary>
		private void DeserializeTermServices(string s)
		{
			List<KeyValuePair<int, string>> ls = new List<KeyValuePair<int, string>>();
			string[] lines = s.Split(ROW);
			foreach(string line in lines)
			{
				string[] ss = line.Split(COL);
				string text = Encoding.UTF8.GetString(Convert.FromBase64String(ss[1]));
				ls.Add(new KeyValuePair<int, string>(Convert.ToInt32(ss[0]), text));
			}
			TermServices = ls.ToArray();
		}

		private void SerializeTermServices(XElement node)
		{
			StringBuilder sb = new StringBuilder();
			foreach(KeyValuePair<int, string> kv in TermServices)
			{
				if(sb.Length > 0)
					sb.Append(ROW);
				sb.Append(kv.Key);
				sb.Append(COL);
				byte[] bb = Encoding.UTF8.GetBytes(kv.Value);
				sb.Append(Convert.ToBase64String(bb));
			}
			WriteString(node, "TermServices", sb.ToString());
		}
		
		protected override void OnXmlSerialize(XElement node)
		{
			base.OnXmlSerialize(node);
			WriteString(node, "ErrorMessage", ErrorMessage);
			WriteString(node, "ErrorCode", ErrorCode.ToString());
			WriteString(node, "SessionID", SessionID);
			WriteString(node, "AppName", AppName);
			WriteString(node, "IsTemporaryPassword", IsTemporaryPassword ? "1" : "0");
			if(User != null)
			{
				XElement n = WriteString(node, "User", string.Empty);
				User.ToXml(n);
			}
			// A null or empty array writes no TermServices element, and the deserializer's blank
			// check then skips it.
			if(TermServices != null && TermServices.Length > 0)
				SerializeTermServices(node);
		}
	}
}

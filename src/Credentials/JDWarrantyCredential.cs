/*
 * A credential holding a user name, password and dealer account as three child nodes with those
 * names. ToXml writes them, and FillFromXml reads them back by the same names.
 */
using System.Xml;

using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.Credentials
{
	public sealed class JDWarrantyCredential : CredentialBase
	{
		public string UserName = string.Empty;
		public string Password = string.Empty;
		public string DealerAccount = string.Empty;

		/// <summary>
		/// The CredentialBase implementation is not called, so only these three nodes are written.
		/// </summary>
		protected override void ToXml(XmlNode parentnode)
		{
			XmlHelper.AppendChildNode(parentnode, "UserName", UserName);
			XmlHelper.AppendChildNode(parentnode, "Password", Password);
			XmlHelper.AppendChildNode(parentnode, "DealerAccount", DealerAccount);
		}

		protected override void FillFromXml(XmlNode parentnode)
		{
			UserName = XmlHelper.GetSubNodeInnerText(parentnode, "UserName");
			Password = XmlHelper.GetSubNodeInnerText(parentnode, "Password");
			DealerAccount = XmlHelper.GetSubNodeInnerText(parentnode, "DealerAccount");
		}
	}
}

/*
 * Credential with an application key, user name and password, appended as XML child nodes after
 * the base class writes its part and read back by the same element names.
 */
using Zenlanix.Standard;
using System.Xml;

namespace Zenlanix.Fleet.Services.Credentials
{
	public sealed class CalAmpCredential : CredentialBase
	{
		#region members

		public string ApplicationKey = string.Empty;

		public string UserName = string.Empty;
		public string Password = string.Empty;

		#endregion


		#region methods

		protected override void ToXml(XmlNode parentnode)
		{
			base.ToXml(parentnode);
			XmlHelper.AppendChildNode(parentnode, "ApplicationKey", ApplicationKey);
			XmlHelper.AppendChildNode(parentnode, "Password", Password);
			XmlHelper.AppendChildNode(parentnode, "UserName", UserName);

		}

		/// <summary>
		/// Nodes are looked up by name, so the read order here does not have to match the write
		/// order in ToXml.
		/// </summary>
		protected override void FillFromXml(XmlNode parentnode)
		{
			base.FillFromXml(parentnode);
			UserName = XmlHelper.GetSubNodeInnerText(parentnode, "UserName");
			Password = XmlHelper.GetSubNodeInnerText(parentnode, "Password");

			ApplicationKey = XmlHelper.GetSubNodeInnerText(parentnode, "ApplicationKey");
			

		}
		#endregion


	}
}

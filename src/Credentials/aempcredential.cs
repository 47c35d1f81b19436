/*
 * Credential holding UserName, Password, UrlKey, OrgnizationID and ManufactureID, written to and
 * read from child nodes of the XML node handed in by CredentialBase. Each override calls the base
 * method first and then handles its five fields by element name, so the names written in ToXml
 * must match those read in FillFromXml.
 */
using Zenlanix.Standard;
using System.Xml;

namespace Zenlanix.Fleet.Services.Credentials
{
	public sealed class AEMPCredential : CredentialBase
	{
		#region members

		/// <summary>
		/// ManufactureID
		/// </summary>
		public string ManufactureID = string.Empty;

		/// <summary>
		/// UserName
		/// </summary>
		public string UserName = string.Empty;

		/// <summary>
		/// Password
		/// </summary>
		public string Password = string.Empty;

		/// <summary>
		/// UrlKey
		/// </summary>
		public string UrlKey = string.Empty;

		/// <summary>
		/// OrgnizationID
		/// </summary>
		public string OrgnizationID = string.Empty;

		#endregion


		#region methods

		/// <summary>
		/// The write order differs from the read order in FillFromXml, which looks nodes up by
		/// name, so the order does not matter.
		/// </summary>
		protected override void ToXml(XmlNode parentnode)
		{
			base.ToXml(parentnode);
			XmlHelper.AppendChildNode(parentnode, "UserName", UserName);
			XmlHelper.AppendChildNode(parentnode, "Password", Password);
			XmlHelper.AppendChildNode(parentnode, "UrlKey", UrlKey);
			XmlHelper.AppendChildNode(parentnode, "OrgnizationID", OrgnizationID);
			XmlHelper.AppendChildNode(parentnode, "ManufactureID", ManufactureID);
		}

		protected override void FillFromXml(XmlNode parentnode)
		{
			base.FillFromXml(parentnode);
			// Each field starts as an empty string, but these assignments replace it with whatever
			// GetSubNodeInnerText returns, including for a missing node.
			UserName = XmlHelper.GetSubNodeInnerText(parentnode, "UserName");
			Password = XmlHelper.GetSubNodeInnerText(parentnode, "Password");
			UrlKey = XmlHelper.GetSubNodeInnerText(parentnode, "UrlKey");
			OrgnizationID = XmlHelper.GetSubNodeInnerText(parentnode, "OrgnizationID");
			ManufactureID = XmlHelper.GetSubNodeInnerText(parentnode, "ManufactureID");
		}
		#endregion
	}
}

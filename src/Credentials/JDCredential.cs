/*
 * A credential that nests a JDOAuthData under an OAUTHDATA child node after the base credential
 * XML, and rebuilds it from that node when reading.
 */
using System.Xml;

using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.Credentials
{
	public sealed class JDCredential : CredentialBase
	{
		public JDOAuthData Credential;

		protected override void ToXml(XmlNode parentnode)
		{
			base.ToXml(parentnode);
			if (Credential != null)
			{
				XmlNode oa = XmlHelper.AppendChildNode(parentnode, "OAUTHDATA", string.Empty);
				Credential.ToXml(oa);
			}
		}

		protected override void FillFromXml(XmlNode parentnode)
		{
			base.FillFromXml(parentnode);
			// If the node is absent, Credential keeps whatever value it had.
			XmlNode oa = parentnode.SelectSingleNode("OAUTHDATA");
			if (oa != null)
			{
				Credential = new JDOAuthData();
				Credential.FillFromXml(oa);
			}
		}
	}
}

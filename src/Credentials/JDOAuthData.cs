/*
 * Holds the OAuth state for one authorization: consumer key and secret, request and access tokens,
 * user name, expiry and a set of named links. It converts this state to and from two formats.
 * ToArray and FillFromBuffer use a versioned binary layout that OnSerialize writes and
 * OnDeserialize reads in exactly the same field order. ToXml and FillFromXml use one child element
 * per field plus a Links element of Key/Value pairs, and ToString returns that XML form.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Text;
using System.Linq;

using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.Credentials
{
	/// <summary>
	/// Object that carries your application's user authentication and authorization tokens.
	/// </summary>

	public sealed class JDOAuthData
	{

		/// <summary>
		/// Compares without regard to case, so FillFromXml accepts element names in any letter
		/// case.
		/// </summary>
		private static bool IsEqual(string a, string b)
		{
			return string.Compare(a, b, true) == 0;
		}

		#region Data Members

		/// <summary>
		/// Keys compare with OrdinalIgnoreCase, so UriOfFiles finds "files" under any casing. Links
		/// returns this same instance, so changes made by callers alter the serialized data.
		/// </summary>
		private Dictionary<string, string> _Links;

		/// <summary>
		///   The real authority URL for your organization.
		/// </summary>
		public string AuthorityUrl;

		/// <summary>
		///   The unique identifier for your API application.
		/// </summary>
		public string ConsumerKey;

		/// <summary>
		///   The API application's consumer secret.
		/// </summary>
		public string ConsumerSecret;

		public string Verifier;

		/// <summary>
		///   The request token.
		/// </summary>
		public string RequestToken;

		/// <summary>
		///   The request token secret.
		/// </summary>
		public string RequestSecret;

		/// <summary>
		///   The "approved" authorization token.
		/// </summary>
		public string Token;

		/// <summary>
		///   The "approved" authorization token secret.
		/// </summary>
		public string TokenSecret;

		/// <summary>
		///   The url to use to authenticate with JDAPI.
		/// </summary>
		public string AuthorizeRequestTokenUri;

		/// <summary>
		///   The user name associated with the token.
		/// </summary>
		public string UserName;

		/// <summary>
		///   The user path Uri for FileManagement.
		/// </summary>
		public string UriOfFiles => _Links.TryGetValue("files", out string file) ? file : null;

		/// <summary>
		///   Timestamp authorized token expires.
		/// </summary>
		public DateTime ExpirationDateUtc;

		/// <summary>
		///   Links privded by a resource.
		/// </summary>
		public Dictionary<string, string> Links => _Links;

		#endregion

		#region Constructor / Destructor

		/// <summary>
		/// Every string starts empty rather than null. The expiry defaults to one year from the
		/// local current time, converted to UTC.
		/// </summary>
		public JDOAuthData()
		{
			_Links = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			AuthorityUrl = string.Empty;
			ConsumerKey = string.Empty;
			ConsumerSecret = string.Empty;
			Verifier = string.Empty;
			RequestToken = string.Empty;
			RequestSecret = string.Empty;
			Token = string.Empty;
			TokenSecret = string.Empty;
			AuthorizeRequestTokenUri = string.Empty;
			UserName = string.Empty;

			var now = DateTime.Now;
			now = now.AddYears(1);
			ExpirationDateUtc = now.ToUniversalTime();
		}

		#endregion

		#region Byte Serializer

		private const byte VER = 1;

		/// <summary>
		/// The output starts with two version bytes, one written here and one by OnSerialize.
		/// FillFromBuffer consumes the first and OnDeserialize the second, so the two sides must
		/// stay paired.
		/// </summary>
		public byte[] ToArray()
		{
			using (var ms = new MemoryStream())
			using (var bw = new BinaryWriter(ms, System.Text.Encoding.UTF8))
			{
				bw.Write(VER);
				OnSerialize(bw);
				bw.Flush();
				return ms.ToArray();
			}
		}

		public void FillFromBuffer(byte[] buffer)
		{
			using (var ms = new MemoryStream(buffer, false))
			using (var br = new BinaryReader(ms, System.Text.Encoding.UTF8))
			{
				// read the version
				var ver = br.ReadByte();
				OnDeserialize(br);
			}
		}

		void OnDeserialize(BinaryReader br)
		{
			var ver = br.ReadByte();

			// Fields are read in the order OnSerialize writes them, so any change to one side must
			// be mirrored on the other.
			AuthorityUrl = br.ReadString();
			ConsumerKey = br.ReadString();
			ConsumerSecret = br.ReadString();
			Verifier = br.ReadString();
			RequestToken = br.ReadString();
			RequestSecret = br.ReadString();
			Token = br.ReadString();
			TokenSecret = br.ReadString();
			AuthorizeRequestTokenUri = br.ReadString();

			var n = br.ReadInt32();

			for (var i = 0; i < n; i++)
			{
				var k = br.ReadString();
				var v = br.ReadString();
				// Add throws on a key already present, compared without case, so the buffer should
				// go into a fresh instance; FillFromXml overwrites instead.
				_Links.Add(k, v);
			}

			// UserName and expiry are read only when the inner version byte is above 0, and
			// OnSerialize always writes them with VER 1.
			if (ver > 0)
			{
				UserName = br.ReadString();
				// The ticks come back with DateTimeKind.Unspecified, although the field holds a
				// UTC value.
				ExpirationDateUtc = new DateTime(br.ReadInt64());
			}
		}

		void OnSerialize(BinaryWriter bw)
		{
			bw.Write(VER);

			// BinaryWriter writes each string length-prefixed in UTF-8. Nulls become empty strings
			// because Write(string) throws on null.
			bw.Write(AuthorityUrl == null ? string.Empty : AuthorityUrl);
			bw.Write(ConsumerKey == null ? string.Empty : ConsumerKey);
			bw.Write(ConsumerSecret == null ? string.Empty : ConsumerSecret);
			bw.Write(Verifier == null ? string.Empty : Verifier);
			bw.Write(RequestToken == null ? string.Empty : RequestToken);
			bw.Write(RequestSecret == null ? string.Empty : RequestSecret);
			bw.Write(Token == null ? string.Empty : Token);
			bw.Write(TokenSecret == null ? string.Empty : TokenSecret);
			bw.Write(AuthorizeRequestTokenUri == null ? string.Empty : AuthorizeRequestTokenUri);

			int n = _Links.Count;
			bw.Write(n);
			foreach(var kv in _Links)
			{
				bw.Write(kv.Key == null ? string.Empty : kv.Key);
				bw.Write(kv.Value == null ? string.Empty : kv.Value);
			}

			bw.Write(UserName == null ? string.Empty : UserName);
			bw.Write(ExpirationDateUtc.Ticks);
		}


		#endregion

		#region Xml Serializer

		/// <summary>
		/// Wraps the fields in a new document whose root element is root, and ToString returns its
		/// InnerXml.
		/// </summary>
		public XmlDocument ToXml()
		{
			var doc = new XmlDocument();
			doc.LoadXml(@"<?xml version=""1.0"" encoding=""utf-8""?><root></root>");
			ToXml(doc.DocumentElement);
			return doc;
		}

		public override string ToString()
		{
			return ToXml().InnerXml;
		}

		static XmlNode AddSubNode(XmlNode parent, string nodename, string innertext)
		{
			XmlNode n = parent.OwnerDocument.CreateNode(XmlNodeType.Element, nodename, string.Empty);
			// Null or empty text leaves the element empty, which reads back as an empty string.
			if (!string.IsNullOrEmpty(innertext))
			{
				n.InnerText = innertext;
			}
			parent.AppendChild(n);
			return n;
		}

		public void ToXml(XmlNode node)
		{
			AddSubNode(node, "AuthorityUrl", this.AuthorityUrl);
			AddSubNode(node, "ConsumerKey", this.ConsumerKey);
			AddSubNode(node, "ConsumerSecret", this.ConsumerSecret);
			AddSubNode(node, "Verifier", this.Verifier);
			AddSubNode(node, "RequestToken", this.RequestToken);
			AddSubNode(node, "RequestSecret", this.RequestSecret);
			AddSubNode(node, "Token", this.Token);
			AddSubNode(node, "TokenSecret", this.TokenSecret);
			AddSubNode(node, "AuthorizeRequestTokenUri", this.AuthorizeRequestTokenUri);

			AddSubNode(node, "UserName", this.UserName);
			// Seconds precision only: any fractional part of the expiry is dropped in XML.
			AddSubNode(node, "ExpirationDateUtc", this.ExpirationDateUtc.ToString("yyyy-MM-dd HH:mm:ss"));

			var ss = AddSubNode(node, "Links", string.Empty);
			foreach (var kv in _Links)
			{
				var ln = AddSubNode(ss, "Link", string.Empty);
				var attr = ln.OwnerDocument.CreateAttribute("Key");
				attr.Value = kv.Key;
				ln.Attributes.Append(attr);

				var av = ln.OwnerDocument.CreateAttribute("Value");
				av.Value = kv.Value;
				ln.Attributes.Append(av);
			}
		}

		/// <summary>
		/// Unknown child elements are ignored, and absent ones leave their fields unchanged. Each
		/// Link element must have both a Key and a Value attribute.
		/// </summary>
		public void FillFromXml(XmlNode node)
		{
			foreach (XmlNode n in node.ChildNodes)
			{
				if (IsEqual(n.Name, "AuthorityUrl"))
				{
					this.AuthorityUrl = n.InnerText;
				}
				else
					if (IsEqual(n.Name, "ConsumerKey"))
				{
					this.ConsumerKey = n.InnerText;
				}
				else
					if (IsEqual(n.Name, "ConsumerSecret"))
				{
					this.ConsumerSecret = n.InnerText;
				}
				else
						if (IsEqual(n.Name, "Verifier"))
				{
					this.Verifier = n.InnerText;
				}
				else
							if (IsEqual(n.Name, "RequestToken"))
				{
					this.RequestToken = n.InnerText;
				}
				else
								if (IsEqual(n.Name, "RequestSecret"))
				{
					this.RequestSecret = n.InnerText;
				}
				else
									if (IsEqual(n.Name, "Token"))
				{
					this.Token = n.InnerText;
				}
				else
										if (IsEqual(n.Name, "TokenSecret"))
				{
					this.TokenSecret = n.InnerText;
				}
				else
											if (IsEqual(n.Name, "AuthorizeRequestTokenUri"))
				{
					this.AuthorizeRequestTokenUri = n.InnerText;
				}
				else
												if (IsEqual(n.Name, "UserName"))
				{
					this.UserName = n.InnerText;
				}
				else
													if (IsEqual(n.Name, "ExpirationDateUtc"))
				{
					// Parsed with the current culture's date rules from the text ToXml wrote.
					this.ExpirationDateUtc = Convert.ToDateTime(n.InnerText);
				}
				else
									if (IsEqual(n.Name, "Links"))
				{
					foreach (XmlNode ln in n.ChildNodes)
					{
						var k = ln.Attributes["Key"].Value;
						var v = ln.Attributes["Value"].Value;
						// Indexing assigns, so a repeated key keeps the last value.
						_Links[k] = v;
					}
				}
			}
		}

		public void FillFromXml(XmlDocument doc)
		{
			FillFromXml(doc.DocumentElement);
		}

		public void FillFromXml(string xmlstr)
		{
			var doc = new XmlDocument();
			// With no resolver, external references in the XML are not fetched while loading.
			doc.XmlResolver = null;
			doc.LoadXml(xmlstr);
			FillFromXml(doc);
		}

		#endregion
	}
}

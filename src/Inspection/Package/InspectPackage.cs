/*
 * Turns an inspection package of templates, shared items and pictures into an encrypted byte
 * buffer and back. ToBuffer builds XML through ToXml, adds a salted PBKDF2 hash of the password as
 * a PD node, then compresses and AES-encrypts the saved document. FromBuffer undoes these steps in
 * reverse order, checks the password against PD when one is given, and fills a new instance
 * through the FromXml overloads. The three public collections are the state that both directions
 * share, and writing and reading must use the same KEY and IV.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using Zenlanix.Standard;
using Zenlanix.Standard.Security;

namespace Zenlanix.Fleet.Services.Inspection.Package
{
    /// <summary>
    /// IssueId and IssueName come from the base class and are written and read with the other
    /// header values.
    /// </summary>
    public class InspectPackage : InspectPackageBase
    {
        /// <summary>
        /// This 32-byte key is shared by ToBuffer and FromBuffer, so changing it makes buffers
        /// written earlier unreadable.
        /// </summary>
        private static readonly byte[] KEY = new byte[]
        {
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
        };

        /// <summary>
        /// This 16-byte IV is paired with KEY in both the encrypt and the decrypt call.
        /// </summary>
        private static readonly byte[] IV = new byte[]
        {
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
        };

        /// <summary>
        /// The PD node holds this prefix, the Base64 salt, ':' and the Base64 PBKDF2 hash of the
        /// password, so the package does not give the password away.
        /// </summary>
        private const string PD_HASH = "PBKDF2:";
        /// <summary>
        /// The round count is part of the hash, so changing it makes every stored hash fail to
        /// match in IsPassword.
        /// </summary>
        private const int PD_ITERATIONS = 600000;

        public List<Pkg_TemplateInfo> Templates { get; private set; } = new List<Pkg_TemplateInfo>();
        /// <summary>
        /// Item ids are compared ignoring case, so ids that differ only in case count as one item.
        /// </summary>
        public Dictionary<string, Pkg_TemplateItem> GlobalItems { get; private set; } = new Dictionary<string, Pkg_TemplateItem>(StringComparer.OrdinalIgnoreCase);
        public Dictionary<string, byte[]> StaticPictures { get; private set; } = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);

        public string PackageId { get; set; }
        public string PackageName { get; set; }
        public string Notes { get; set; }

        /// <summary>
        /// A null password is hashed as the empty string, so such a package opens with "" but not
        /// with any other password.
        /// </summary>
        public byte[] ToBuffer(string pwd)
        {
            byte[] buffer = null;
            XmlDocument doc = ToXml();

            // A new 16-byte salt is drawn on each call, so two buffers of the same package and
            // password differ.
            AppendChild(doc.DocumentElement, "PD", HashPassword(pwd == null ? string.Empty : pwd, RandomNumberGenerator.GetBytes(16)));

            using (MemoryStream ms = new MemoryStream())
            {
                doc.Save(ms);
                ms.Flush();
                buffer = ms.ToArray();
            }

            // Compression runs before encryption, so FromBuffer decrypts first and then
            // decompresses.
            return SecurityHelper.AesEncrypt(SecurityHelper.Compress(buffer), KEY, IV);
        }

        /// <summary>
        /// When pwd is null, the PD check is skipped and any well-formed buffer loads. A missing PD
        /// node or a wrong password raises BusinessException before any content is read.
        /// </summary>
        public static InspectPackage FromBuffer(string pwd, byte[] buf)
        {
            byte[] x = SecurityHelper.Decompress(SecurityHelper.AesDecrypt(buf, KEY, IV));

            XmlDocument doc = new XmlDocument();
            // With no resolver, Load does not fetch external resources that the document refers
            // to.
            doc.XmlResolver = null;

            using (MemoryStream ms = new MemoryStream(x, false))
            {
                doc.Load(ms);
            }

            if (pwd != null)
            {
                XmlNode node = doc.DocumentElement.SelectSingleNode("PD");

                if (node == null)
                {
                    throw new BusinessException("Invalid package.");
                }

                // The PD text goes through FromBase64String before the comparison, the same
                // decoding that is used for picture ids.
                string password = InspectPackageBase.FromBase64String(node.InnerText);

                if (!IsPassword(pwd, password))
                {
                    throw new BusinessException("Invalid password.");
                }
            }

            InspectPackage package = new InspectPackage();

            package.FromXml(doc);

            return package;
        }

        public static InspectPackage FromBuffer(byte[] buf)
        {
            return FromBuffer(null, buf);
        }

        /// <summary>
        /// The output is "PBKDF2:", the Base64 salt, ":" and the Base64 32-byte hash. A 16-byte
        /// salt gives 24 Base64 characters and the hash gives 44.
        /// </summary>
        private static string HashPassword(string pwd, byte[] salt)
        {
            byte[] hash = Rfc2898DeriveBytes.Pbkdf2(Encoding.UTF8.GetBytes(pwd), salt, PD_ITERATIONS, HashAlgorithmName.SHA256, 32);
            return PD_HASH + Convert.ToBase64String(salt) + ":" + Convert.ToBase64String(hash);
        }

        /// <summary>
        /// Stored values without the prefix are compared as plain text, with case counted.
        /// </summary>
        private static bool IsPassword(string pwd, string stored)
        {
            // Packages made before the password was hashed hold it as plain text.
            if (!stored.StartsWith(PD_HASH, StringComparison.Ordinal)) return string.Compare(pwd, stored, false) == 0;

            // For "PBKDF2:abc=:xyz=", the text after the prefix splits to "abc=", which is decoded
            // as the salt.
            byte[] salt = Convert.FromBase64String(stored.Substring(PD_HASH.Length).Split(':')[0]);
            // Rehashing with the stored salt rebuilds the whole stored string when the password
            // matches. The two strings are compared as bytes in fixed time, and unequal lengths
            // simply give false.
            return CryptographicOperations.FixedTimeEquals(Encoding.ASCII.GetBytes(HashPassword(pwd, salt)), Encoding.ASCII.GetBytes(stored));
        }

        /// <summary>
        /// Each section is written only when it is non-empty, while the five header nodes are
        /// always written, even when their values are null.
        /// </summary>
        private XmlDocument ToXml()
        {
            XmlDocument doc = new XmlDocument();

            doc.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\" ?><root></root>");

            if (Templates.Count > 0)
            {
                XmlNode tlsnode = AppendChild(doc.DocumentElement, "Templates", null);

                foreach (Pkg_TemplateInfo info in Templates)
                {
                    XmlNode tlnode = AppendChild(tlsnode, "Template", null);
                    info.ToXml(tlnode);
                }
            }

            if (GlobalItems.Count > 0)
            {
                XmlNode glbs = AppendChild(doc.DocumentElement, "GlobalItems", null);

                foreach (KeyValuePair<string, Pkg_TemplateItem> info in GlobalItems)
                {
                    XmlNode glb = AppendChild(glbs, "Item", null);
                    info.Value.ToXml(glb);
                }
            }

            if (StaticPictures.Count > 0)
            {
                XmlNode pics = AppendChild(doc.DocumentElement, "StaticPictures", null);

                foreach (KeyValuePair<string, byte[]> info in StaticPictures)
                {
                    XmlNode pic = AppendChild(pics, "PIC", null);
                    AppendChild(pic, "ID", info.Key);

                    // Picture bytes are stored as Base64 in a BUF element next to the ID node.
                    XmlNode node = doc.CreateNode(XmlNodeType.Element, "BUF", string.Empty);
                    node.InnerText = Convert.ToBase64String(info.Value);
                    pic.AppendChild(node);
                }
            }

            AppendChild(doc.DocumentElement, "PackageId", this.PackageId);
            AppendChild(doc.DocumentElement, "PackageName", this.PackageName);
            AppendChild(doc.DocumentElement, "IssueId", this.IssueId);
            AppendChild(doc.DocumentElement, "IssueName", this.IssueName);
            AppendChild(doc.DocumentElement, "Notes", this.Notes);

            return doc;
        }

        /// <summary>
        /// Section names are matched ignoring case, and a section that is absent leaves its
        /// collection unchanged. The PD node matches no section, so it is ignored here.
        /// </summary>
        private void FromXml(XmlDocument doc)
        {
            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
            {
                string name = node.Name;

                if (string.Equals(name, "Templates", StringComparison.OrdinalIgnoreCase))
                {
                    FromXml(node, this.Templates);
                }
                else if (string.Equals(name, "GlobalItems", StringComparison.OrdinalIgnoreCase))
                {
                    FromXml(node, this.GlobalItems);
                }
                else if (string.Equals(name, "StaticPictures", StringComparison.OrdinalIgnoreCase))
                {
                    FromXml(node, this.StaticPictures);
                }
            }

            // ReadString finds the header values by name, so their position among the sections
            // does not matter.
            this.PackageId = ReadString(doc.DocumentElement, "PackageId");
            this.PackageName = ReadString(doc.DocumentElement, "PackageName");

            this.IssueId = ReadString(doc.DocumentElement, "IssueId");
            this.IssueName = ReadString(doc.DocumentElement, "IssueName");

            this.Notes = ReadString(doc.DocumentElement, "Notes");
        }

        private void FromXml(XmlNode node, Dictionary<string, Pkg_TemplateItem> ls)
        {
            foreach (XmlNode child in node.ChildNodes)
            {
                Pkg_TemplateItem info = new Pkg_TemplateItem();
                info.FromXml(child);

                // When ids repeat, the first item read is kept and later ones are dropped.
                if (!ls.ContainsKey(info.ItemId))
                {
                    ls.Add(info.ItemId, info);
                }
            }
        }

        /// <summary>
        /// Every child becomes a template in document order, with no duplicate check, so loading
        /// into a filled list adds to it.
        /// </summary>
        private void FromXml(XmlNode node, List<Pkg_TemplateInfo> ls)
        {
            foreach (XmlNode child in node.ChildNodes)
            {
                Pkg_TemplateInfo info = new Pkg_TemplateInfo();
                info.FromXml(child);

                ls.Add(info);
            }
        }

        /// <summary>
        /// ID and BUF may appear in either order inside each PIC, and a later duplicate id replaces
        /// the earlier bytes.
        /// </summary>
        private void FromXml(XmlNode node, Dictionary<string, byte[]> pics)
        {
            foreach (XmlNode childNode in node.ChildNodes)
            {
                string id = string.Empty;
                byte[] buf = null;

                foreach (XmlNode childNode2 in childNode.ChildNodes)
                {
                    string name = childNode2.Name;

                    if (string.Equals(name, "ID", StringComparison.OrdinalIgnoreCase))
                    {
                        id = InspectPackageBase.FromBase64String(childNode2.InnerText);
                    }
                    else if (string.Equals(name, "BUF", StringComparison.OrdinalIgnoreCase))
                    {
                        buf = Convert.FromBase64String(childNode2.InnerText);
                    }
                }

                // A picture with a blank id is skipped, and one with no BUF node is stored with
                // null bytes.
                if (!string.IsNullOrWhiteSpace(id))
                {
                    pics[id] = buf;
                }
            }
        }
    }
}

/*
 * Holds one comment on a document and converts it to and from XML as four child elements (Id,
 * UserIID, Comment and IsPrivate), with IsPrivate written as "1" or "0".
 */
using System.Xml.Linq;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services
{
    /// <summary>
    /// A comment on a document (an asset, a device, a customer, a business partner).
    /// </summary>
    public class CommentInfo : DTO
    {
        public long Id { get; set; }
        public string UserIID { get; set; }
        public string Comment { get; set; }
        public bool IsPrivate { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            // A missing or blank Id reads as 0, and missing text fields read as empty.
            Id = ReadSubnode(node, "Id", 0L);
            UserIID = ReadSubnode(node, "UserIID", string.Empty);
            Comment = ReadSubnode(node, "Comment", string.Empty);
            // A missing IsPrivate element falls back to "0", so the comment reads as not private.
            IsPrivate = IsTrue(ReadSubnode(node, "IsPrivate", "0"));
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteInteger(node, "Id", Id);
            WriteString(node, "UserIID", UserIID);
            WriteString(node, "Comment", Comment);
            WriteString(node, "IsPrivate", IsPrivate ? "1" : "0");
        }
    }
}

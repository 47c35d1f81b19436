/*
 * Holds a page style with an ID, a name, a title, a border color and optional logo bytes. The
 * style is written to and read from XML sub-nodes through the DTO serialization hooks, each of
 * which calls the base hook first. The logo travels as a Base64 string. It is left out when null
 * or empty, and it stays null when absent on read, so a style without a logo round-trips as null.
 */
using System;
using Zenlanix.Standard;
using System.Xml.Linq;

namespace Zenlanix.Fleet.Services.Style
{
    public class MainStyle:DTO
    {
        public int StyleID { get; set; }
        public string StyleName { get; set; }
        public string PageTitle { get; set; }
        public string TitleBarBorderColor { get; set; }
        public byte[] ZenlanixLogo { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            // A missing StyleID node gives -1; non-numeric text makes Convert.ToInt32 throw
            // FormatException.
            this.StyleID = Convert.ToInt32(ReadSubnode(node, "StyleID", "-1"));
            this.StyleName = ReadSubnode(node, "StyleName", string.Empty);
            this.PageTitle = ReadSubnode(node, "PageTitle", string.Empty);
            this.TitleBarBorderColor = ReadSubnode(node, "TitleBarBorderColor", string.Empty);
            string strLogo = ReadSubnode(node, "ZenlanixLogo", string.Empty);
            // An empty logo node leaves ZenlanixLogo null instead of an empty array.
            if (!string.IsNullOrWhiteSpace(strLogo))
            {
                // Text that is not valid Base64 makes Convert.FromBase64String throw
                // FormatException.
                this.ZenlanixLogo = Convert.FromBase64String(strLogo);
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            // StyleID is written as its decimal string, which Convert.ToInt32 in OnXmlDeserialize
            // parses back.
            WriteString(node, "StyleID", this.StyleID.ToString());
            WriteString(node, "StyleName", this.StyleName);
            WriteString(node, "PageTitle", this.PageTitle);
            WriteString(node, "TitleBarBorderColor", this.TitleBarBorderColor);

            if (this.ZenlanixLogo != null && this.ZenlanixLogo.Length > 0)
            {
                WriteString(node, "ZenlanixLogo", Convert.ToBase64String(this.ZenlanixLogo));
            }            
        }
    }
}

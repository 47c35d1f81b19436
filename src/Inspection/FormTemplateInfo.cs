/*
 * Extends the basic template record with the form's pages, asset filters, email recipients and
 * static pictures, and reads and writes them as nested XML children. Each page, filter and
 * recipient fills itself from its own element, so this class only walks the container elements.
 * Match decides whether the form applies to an asset, and GetQuestion searches the loaded pages
 * for one question.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.Inspection
{
    public class FormTemplateInfo : FormTemplateItem
    {
        public String Emails { get; set; }
        public List<UserEmailInfo> EmailList { get; private set; } = new List<UserEmailInfo>();
        public List<PictureInfo> StaticPictures { get; private set; } = new List<PictureInfo>();
        public List<FormFilter> Filters { get; private set; } = new List<FormFilter>();
        public List<Page> Pages { get; private set; } = new List<Page>();

        /// <summary>
        /// With no filters the form applies to every asset. Otherwise the filters are alternatives,
        /// and the first one that matches is enough.
        /// </summary>
        public Boolean Match(AssetItem asset)
        {
            if (Filters.Count == 0)
            {
                return true;
            }
            foreach (var filter in Filters)
            {
                if (filter.Match(asset))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Entries are appended to the existing lists, so deserializing twice into one instance
        /// duplicates pages, filters and recipients.
        /// </summary>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            this.Emails = ReadSubnode(node, "EM", string.Empty);

            var st = ReadSubnode(node, "SP", String.Empty);
            if (!String.IsNullOrWhiteSpace(st))
            {
                PictureInfo.FromString(StaticPictures, st);
            }

            var pagenode = node.Element("P");
            if (pagenode != null)
            {
                foreach (var e in pagenode.Elements())
                {
                    Page page = new Page();
                    page.FillFromXml(e);

                    this.Pages.Add(page);
                }
            }

            var filternode = node.Element("Q");
            if (filternode != null)
            {
                foreach (var e in filternode.Elements())
                {
                    FormFilter filter = new FormFilter();
                    filter.FillFromXml(e);
                    this.Filters.Add(filter);
                }
            }

            var elNode = node.Element("EL");
            if (elNode != null)
            {
                foreach (var e in elNode.Elements())
                {
                    UserEmailInfo email = new UserEmailInfo();
                    email.FillFromXml(e);
                    this.EmailList.Add(email);
                }
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "EM", this.Emails);

            // An empty list writes no container element. The reader accepts this because it skips
            // a missing P, Q or EL.
            if (this.Pages.Count > 0)
            {
                // The return value of WriteString serves as the parent element for each item,
                // which then writes its own fields into it.
                var pagenode = WriteString(node, "P", String.Empty);
                foreach (var page in this.Pages)
                {
                    var inode = WriteString(pagenode, "I", String.Empty);
                    page.ToXml(inode);
                }
            }

            if (this.Filters.Count > 0)
            {
                var filternode = WriteString(node, "Q", String.Empty);
                foreach (var f in this.Filters)
                {
                    var inode = WriteString(filternode, "F", String.Empty);
                    f.ToXml(inode);
                }
            }

            if (this.EmailList.Count > 0)
            {
                var elNode = WriteString(node, "EL", String.Empty);
                foreach (var email in this.EmailList)
                {
                    var inode = WriteString(elNode, "E", String.Empty);
                    email.ToXml(inode);
                }
            }

            if (this.StaticPictures.Count > 0)
            {
                WriteString(node, "SP", PictureInfo.ToString(this.StaticPictures, true));
            }
        }

        /// <summary>
        /// Searches pages, then sections, then questions in stored order. Returns the first
        /// question whose Id compares equal, or null if none does.
        /// </summary>
        public Question GetQuestion(String id)
        {
            foreach (Page pg in this.Pages)
            {
                foreach (Section sec in pg.Sections)
                {
                    foreach (Question q in sec.Questions)
                    {
                        if (DTO.IsEqual(q.Id, id))
                        {
                            return q;
                        }
                    }
                }
            }

            return null;
        }
    }
}

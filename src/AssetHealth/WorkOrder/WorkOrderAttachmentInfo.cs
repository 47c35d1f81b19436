/*
 * Describes a file attached to a work order and asset, with its extensions held as XML inside the
 * 'ª'-separated text. LoadText reads nine required fields and up to three optional trailing ones.
 * ToString writes all twelve, putting the XML from AttachmentExtensionInfo.ToXml in the ninth.
 */
namespace Zenlanix.Fleet.Services.AssetHealth.WorkOrder
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Xml;

    using Zenlanix.Standard;

    public class WorkOrderAttachmentInfo : TextableDTO
    {
        private const Char SPLITCHAR = 'ª';

        public Int64 WorkOrderId { get; set; }

        public Int64 AssetId { get; set; }

        public Int64 AttachmentId { get; set; }

        public String FileType { get; set; }

        public String FileName { get; set; }

        public String UrlOfAssetUrlFileType { get; set; }

        public String Notes { get; set; } = string.Empty;

        public DateTime AddedOnLocal { get; set; }

        public String AddedByName { get; set; }

        public String Url { get; set; }
        public String ThumbnailUrl { get; set; }

        /// <summary>
        /// This is a public field rather than a property, and LoadText appends to it without
        /// clearing it.
        /// </summary>
        public List<AttachmentExtensionInfo> Extensions = new List<AttachmentExtensionInfo>();

        public override void LoadText(string txt)
        {
            var items = txt.Split(SPLITCHAR);
            this.WorkOrderId = ParseInt64(items[0]);
            this.AssetId = ParseInt64(items[1]);
            this.AttachmentId = ParseInt64(items[2]);
            // In the text, FileName comes before FileType, the reverse of the property order.
            this.FileName = items[3];
            this.FileType = items[4];
            this.UrlOfAssetUrlFileType = items[5];
            // The seventh field must yield a date, since .Value throws on an empty nullable.
            this.AddedOnLocal = ParseDateTime(items[6]).Value;
            this.AddedByName = items[7];

            if (!String.IsNullOrWhiteSpace(items[8]))
            {
                AttachmentExtensionInfo.FromXml(items[8], this.Extensions);
            }

            // Url, ThumbnailUrl and Notes are read only when present; a missing Notes keeps its
            // string.Empty initial value.
            if (items.Length > 9)
                this.Url = items[9];
            if (items.Length > 10)
                this.ThumbnailUrl = items[10];
            if (items.Length > 11)
                this.Notes = items[11];
        }

        public override void ToString(StringBuilder sb)
        {
            Append(sb, this.WorkOrderId);
            Append(sb, SPLITCHAR, this.AssetId);
            Append(sb, SPLITCHAR, this.AttachmentId);
            Append(sb, SPLITCHAR, this.FileName);
            Append(sb, SPLITCHAR, this.FileType);
            Append(sb, SPLITCHAR, this.UrlOfAssetUrlFileType);
            Append(sb, SPLITCHAR, this.AddedOnLocal);
            Append(sb, SPLITCHAR, this.AddedByName);

            // The separator is written directly and the XML follows only when there are
            // extensions. An empty list therefore leaves a blank ninth field, which LoadText
            // skips.
            sb.Append(SPLITCHAR);
            if (Extensions.Count > 0)
            {
                XmlDocument xmlDoc = AttachmentExtensionInfo.ToXml(Extensions);
                sb.Append(xmlDoc.InnerXml);
            }

            Append(sb, SPLITCHAR, this.Url);
            Append(sb, SPLITCHAR, this.ThumbnailUrl);
            Append(sb, SPLITCHAR, this.Notes);
        }
    }
}

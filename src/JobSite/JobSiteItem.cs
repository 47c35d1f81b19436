/*
 * Declares the job-site records. Only JobSiteItem has fields: it writes them as ID, Name and
 * EndDate elements and reads them back with defaults of 0, empty text and null. The other five
 * classes are empty DTOs.
 */
using System;
using System.Xml.Linq;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.JobSite
{
    /// <summary>
    /// A job site: its id, name and end date (null when it has none).
    /// </summary>
    public class JobSiteItem : DTO
    {
        public long ID { get; set; }
        public string Name { get; set; }
        public DateTime? EndDate { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            ID = ReadSubnode(node, "ID", 0L);
            Name = ReadSubnode(node, "Name", string.Empty);
            // No EndDate element means null, and an empty one also gives null, because blank text
            // parses as no date.
            EndDate = ReadNullableDatetime(node, "EndDate");
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteInteger(node, "ID", ID);
            WriteString(node, "Name", Name);
            // A null EndDate writes no element at all, so reading it back gives null again.
            WriteDateTime(node, "EndDate", EndDate);
        }
    }

    public class JobSiteLimitItem : DTO
    {
    }

    public class JobSiteRequirmentInfo : DTO
    {
    }

    public class JobSiteAssetItem : DTO
    {
    }

    public class JobsiteAutoCreateItem : DTO
    {
    }

    public class ShapeFileInfo : DTO
    {
    }
}

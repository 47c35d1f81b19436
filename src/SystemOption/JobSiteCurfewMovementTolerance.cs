/*
 * Holds a movement tolerance for one job site, written to XML under short element names ("Id",
 * "Name", "Tol") that differ from the property names. The serializer and deserializer must use the
 * same three names.
 */
using Zenlanix.Standard;
using System;
using System.Xml.Linq;
using System.Globalization;

namespace Zenlanix.Fleet.Services.SystemOption
{
    public class JobSiteCurfewMovementTolerance : DTO
    {
        public long JobSiteId { get; set; }

        public string JobSiteName { get; set; }

        public decimal Tolerance { get; set; }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            // JobSiteId is written as its decimal string and parsed back with Convert.ToInt64.
            WriteString(node, "Id", JobSiteId.ToString());
            WriteString(node, "Name", JobSiteName);
            WriteString(node, "Tol", Tolerance.ToString(CultureInfo.InvariantCulture));
        }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            this.JobSiteId = Convert.ToInt64(ReadSubnode(node, "Id", "0"));
            this.JobSiteName = ReadSubnode(node, "Name", String.Empty);
            // A missing Tol node gives 0.0002, not zero.
            this.Tolerance = ReadSubnode(node, "Tol", 0.0002M);
        }
    }
}

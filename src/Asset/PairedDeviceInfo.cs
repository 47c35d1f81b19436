/*
 * Describes one device paired with an asset and serializes it as XML under the single-letter
 * element names A to F.
 */
using System;
using System.Xml.Linq;

using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.Asset
{
    public class PairedDeviceInfo : DTO
    {
        public long Id { get; set; }

        /// <summary>
        /// Data source (GPS or adapter unitid, check 'devicetype' field to see what device is)
        /// </summary>
        public string Source { get; set; }
        /// <summary>
        /// adapter name.
        /// </summary>
        public string SourceName { get; set; }

        /// <summary>
        /// Starts at 1 and also falls back to 1 on read when element F is absent.
        /// </summary>
        public int Status { get; set; } = 1;

        /// <summary>
        /// PVLINKADAPTER GPSTRACKERADAPTER ....(PVLINKADAPTERDATA,GPSTRACKERADAPTERDAT
        /// </summary>
        public string DeviceType { get; set; }

        /// <summary>
        /// Serial number.
        /// </summary>
        public string SerialNumber { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            // Element mapping: A is Id, B Source, C SourceName, D DeviceType, E SerialNumber and F
            // Status; the reader and the writer must use the same letters. Convert.ToInt64 and
            // Convert.ToInt32 throw on non-numeric A or F text.
            Id = Convert.ToInt64(DTO.ReadSubnode(node, "A", "0"));

            Source = DTO.ReadSubnode(node, "B", string.Empty);

            SourceName = DTO.ReadSubnode(node, "C", string.Empty);

            DeviceType = DTO.ReadSubnode(node, "D", string.Empty);

            SerialNumber = DTO.ReadSubnode(node, "E", string.Empty);

            Status = Convert.ToInt32(DTO.ReadSubnode(node, "F", "1"));
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            // Id and Status are written as decimal text, which the Convert calls in the reader
            // parse back.
            DTO.WriteString(node, "A", Id.ToString());

            DTO.WriteString(node, "B", Source);

            DTO.WriteString(node, "C",SourceName);

            DTO.WriteString(node, "D", DeviceType);

            DTO.WriteString(node, "E", SerialNumber);

            DTO.WriteString(node, "F", Status.ToString());
        }
    }
}

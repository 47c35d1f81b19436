/*
 * Holds one customer location: id, PId, name, code, coordinates, address parts, notes and type. It
 * moves between these properties and XML subnodes in both directions. Missing subnodes read back
 * as 0, 0.0 or an empty string.
 */
using System.Globalization;
using System.Xml.Linq;

namespace Zenlanix.Fleet.Services.Customer
{
    public class CustomerLocation : Standard.DTO
    {
        /// <summary>
        ///  data id
        /// </summary>
        public int ID { get; set; }
        public int PId { get; set; }
        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; set; }
        public string Code { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public string Address { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string Notes { get; set; }
        public string LocationType { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            this.ID = ReadSubnode(node, "ID", 0);
            this.PId = ReadSubnode(node, "PId", 0);
            this.Name = ReadSubnode(node, "Name", string.Empty);
            this.Address = ReadSubnode(node, "Address", string.Empty);
            this.Address2 = ReadSubnode(node, "Address2", string.Empty);
            this.City = ReadSubnode(node, "City", string.Empty);
            this.State = ReadSubnode(node, "State", string.Empty);
            this.Zip = ReadSubnode(node, "Zip", string.Empty);
            this.Notes = ReadSubnode(node, "Notes", string.Empty);
            // The property is named LocationType but the subnode is "LocType", and the writer uses
            // the same short name.
            this.LocationType = ReadSubnode(node, "LocType", string.Empty);
            // A missing Lat or Lon reads as 0.0, which cannot be told apart from a real coordinate
            // of zero.
            this.Latitude = ReadSubnode(node, "Lat", 0.0);
            this.Longitude = ReadSubnode(node, "Lon", 0.0);
            this.Code = ReadSubnode(node, "Code", string.Empty);
        }
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            // Code is written second but read last. Every subnode is written, including null
            // strings, whose handling is up to WriteString.
            WriteString(node, "ID", this.ID.ToString());
            WriteString(node, "PId", this.PId.ToString());
            WriteString(node, "Name", this.Name);
            WriteString(node, "Code", this.Code);
            WriteString(node, "Address", this.Address);
            WriteString(node, "Address2", this.Address2);
            WriteString(node, "City", this.City);
            WriteString(node, "State", this.State);
            WriteString(node, "Zip", this.Zip);
            WriteString(node, "Notes", this.Notes);
            WriteString(node, "LocType", this.LocationType);
            // ToString uses the invariant culture, so the reader's invariant parsing reads the
            // value back the same.
            WriteString(node, "Lat", this.Latitude.ToString(CultureInfo.InvariantCulture));
            WriteString(node, "Lon", this.Longitude.ToString(CultureInfo.InvariantCulture));
        }
    }
}

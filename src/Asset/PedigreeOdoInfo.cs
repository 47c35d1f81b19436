/*
 * Holds an odometer snapshot for one asset and device, with GPS and vehicle-bus readings and their
 * calculated counterparts, and carries it through XML by overriding the DTO base class hooks.
 * Serializing writes each property as a named subnode, and deserializing reads the same names
 * back, passing a fallback value for each. Both calls run the base hook first, then handle this
 * class's fields. The two timestamps travel as raw tick counts, not formatted dates, so they come
 * back exactly as stored, with no time zone shift.
 */
using System;
using System.Xml.Linq;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.Asset
{
	/// <summary>
	/// Summary description for PedigreeOdoInfo.
	/// </summary>
	public class PedigreeOdoInfo : DTO
	{
		// data members
        public Int64 AssetId { get; set; }
        public string DeviceSN { get; set; }
        public DateTime AsofTime { get; set; }
        public DateTime AsofTimeLocal { get; set; }
        public string UOM { get; set; }
        public Double Gps { get; set; }
        public Double Gps_Calc { get; set; }
        public Double VBUS { get; set; }
        public Double VBUS_Calc { get; set; }

		#region overrides/members

		protected override void OnXmlDeserialize( XElement node )
		{
            base.OnXmlDeserialize(node);
            // ReadSubnode gets an int fallback here and Convert.ToInt64 widens the result, so a
            // missing AssetId becomes 0.
            this.AssetId = Convert.ToInt64(ReadSubnode(node, "AssetId", 0));
            this.DeviceSN = ReadSubnode(node, "DeviceSN", String.Empty);
            // The fallback "0" gives tick count 0, which is DateTime.MinValue. new DateTime(ticks)
            // sets Kind to Unspecified, so any UTC or local marking of the written value is not
            // restored. Text that is not a whole number makes Convert.ToInt64 throw a
            // FormatException.
            this.AsofTime = new DateTime( Convert.ToInt64( ReadSubnode( node, "AsofTime", "0") ) );
            this.AsofTimeLocal = new DateTime(Convert.ToInt64(ReadSubnode(node, "AsofTimeLocal", "0")));
            this.UOM = ReadSubnode(node, "UOM", String.Empty);
            this.Gps = ReadSubnode(node, "Gps", 0.0);
            this.Gps_Calc = ReadSubnode(node, "Gps_Calc", 0.0);
            this.VBUS = ReadSubnode(node, "VBUS", 0.0);
            this.VBUS_Calc = ReadSubnode(node, "VBUS_Calc", 0.0);
        }
		/// <summary>
		/// Called when seriliazing * object. Override in subclasses.
		/// </summary>
		/// <param name="node">The XmlNode to write to.</param>
		protected override void OnXmlSerialize( XElement node )
		{
            base.OnXmlSerialize(node);
            WriteString(node, "AssetId", this.AssetId.ToString());
            WriteString(node, "DeviceSN", this.DeviceSN);
            // Ticks are written as decimal text so that OnXmlDeserialize can read them back with
            // Convert.ToInt64. Element names here must match the names read above.
            WriteString(node, "AsofTime", this.AsofTime.Ticks.ToString());
            WriteString(node, "AsofTimeLocal", this.AsofTimeLocal.Ticks.ToString());
            WriteString(node, "UOM", this.UOM);
            // The four readings are written as floats and read back with a 0.0 fallback, so an
            // absent reading comes back as zero.
            WriteFloat(node, "Gps", this.Gps);
            WriteFloat(node, "Gps_Calc", this.Gps_Calc);
            WriteFloat(node, "VBUS", this.VBUS);
            WriteFloat(node, "VBUS_Calc", this.VBUS_Calc);
        }
		#endregion
	}
}

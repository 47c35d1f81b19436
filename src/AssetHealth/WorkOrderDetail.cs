/*
 * Extends WorkOrderItem with meter readings, costs, units and notes, and adds them to the base
 * class's XML form. Serialization packs the nine numeric values into one comma-separated "X"
 * element and stores the text values under short element names, with Notes in Base64.
 * Deserialization first lets the base class read its fields, then reads these back by the same
 * positions and names.
 */
#region using;

using System;
using System.Globalization;
using Zenlanix.Standard;

using System.Xml.Linq;

#endregion


namespace Zenlanix.Fleet.Services.AssetHealth
{
	public class WorkOrderDetail : WorkOrderItem
	{
		// DO NOT Change the following line.  It is used in the build script.
		#region members

		public double HourMeter { get; set; }

		public decimal HourlyRate { get; set; }

		public decimal HoursToComplete { get; set; }

		public double Odometer { get; set; }

		public decimal PartsCost { get; set; }

		public decimal TravelTimeCost { get; set; }

		public decimal LaborCost { get; set; }
		public decimal OtherCost { get; set; }
		public string InternalID { get; set; }

		public string Notes { get; set; }

		public string OdometerUnits { get; set; }

		public string MeterType { get; set; }

		public decimal WorkOrderTotalCost { get; set; }

		#endregion


		#region methods

		protected override void OnXmlDeserialize(XElement node)
		{
			base.OnXmlDeserialize(node);
			// The values are read by position, so the order here must match the format string in
			// OnXmlSerialize. A missing "X" element gives the array [""], and the first conversion
			// throws FormatException.
			string[] d1 = ReadSubnode(node, "X", string.Empty).Split(new char[] { ',' });
			// The numbers are parsed with the invariant culture so the decimal separator never
			// collides with the comma split.
			HourMeter = Convert.ToDouble(d1[0], CultureInfo.InvariantCulture);
			HourlyRate = Convert.ToDecimal(d1[1], CultureInfo.InvariantCulture);
			HoursToComplete = Convert.ToDecimal(d1[2], CultureInfo.InvariantCulture);
			Odometer = Convert.ToDouble(d1[3], CultureInfo.InvariantCulture);
			PartsCost = Convert.ToDecimal(d1[4], CultureInfo.InvariantCulture);
			TravelTimeCost = Convert.ToDecimal(d1[5], CultureInfo.InvariantCulture);
			LaborCost = Convert.ToDecimal(d1[6], CultureInfo.InvariantCulture);
			OtherCost = Convert.ToDecimal(d1[7], CultureInfo.InvariantCulture);
			WorkOrderTotalCost = Convert.ToDecimal(d1[8], CultureInfo.InvariantCulture);
			// MT, OU and II are plain text and become empty strings when absent, whereas the
			// numeric block has no such fallback.
			MeterType =  ReadSubnode(node, "MT", string.Empty);
			OdometerUnits = ReadSubnode(node, "OU", string.Empty);
			InternalID = ReadSubnode(node, "II", string.Empty);
			Notes = FromBase64String(ReadSubnode(node, "NS", string.Empty));
			
		}

		protected override void OnXmlSerialize(XElement node)
		{
			base.OnXmlSerialize(node);
			// Example: HourMeter 1234.5, HourlyRate 80m and the rest 0 gives
			// "1234.5,80,0,0,0,0,0,0,0". The invariant culture keeps the dot as the separator, so
			// no value adds an extra comma.
			WriteString(node, "X", string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3},{4},{5},{6},{7},{8}", HourMeter, HourlyRate, HoursToComplete, Odometer, PartsCost, TravelTimeCost, LaborCost, OtherCost, WorkOrderTotalCost));
			WriteString(node, "MT", MeterType);
			WriteString(node, "OU", OdometerUnits);
			WriteString(node, "II", InternalID);
			WriteString(node, "NS", ToBase64String(Notes));
			
		}
		#endregion
	}
}

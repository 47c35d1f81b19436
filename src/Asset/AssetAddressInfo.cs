/*
 * Holds one asset position with its street address and motion data, and round-trips it through
 * XML. OnXmlSerialize packs latitude, longitude, speed, posted limit, heading and the primary flag
 * into one comma-separated A1 node and writes the text fields to A2–A10. OnXmlDeserialize reads
 * them back in the same order. The Address property builds a one-line display string from the text
 * fields, and falls back to the coordinates when all of them are blank.
 */
using Zenlanix.Standard;
using System;
using System.Globalization;
using System.Xml.Linq;

namespace Zenlanix.Fleet.Services.Asset
{
	public class AssetAddressInfo : AssetAttributeInfoBase
	{
		public double Latitude { get; set; }
		public double Longitude { get; set; }
		public string Street { get; set; }
		public string City { get; set; }
		public string State { get; set; }
		public string PostalCode { get; set; }
		public string Country { get; set; }
		public string SpeedUnits { get; set; } = string.Empty;
		public string SpeedLimitUnits { get; set; } = string.Empty;
		public string EventType { get; set; } = string.Empty;
		public string MsgUID { get; set; } = string.Empty;
		public bool IsPrimary { get; set; }
		public double Speed { get; set; }
		public double PostedSpeedLimit { get; set; }
		public int Heading { get; set; }

		/// <summary>
		/// Base fields are read first. A blank A1 returns at once, so A2–A10 are then not read and
		/// keep their current values.
		/// </summary>
		protected override void OnXmlDeserialize(XElement node)
		{
			base.OnXmlDeserialize(node);

			string gps = DTO.ReadSubnode(node, "A1", string.Empty);
			if (string.IsNullOrWhiteSpace(gps)) return;

			// A1 must hold at least six comma-separated parts in the fixed order OnXmlSerialize
			// writes them; fewer parts make the indexing below throw.
			string[] vv = gps.Split(',');
			// The values are parsed with the invariant culture, matching string.Format when writing,
			// so reader and writer share the same decimal separator.
			Latitude = Convert.ToDouble(vv[0], CultureInfo.InvariantCulture);
			Longitude = Convert.ToDouble(vv[1], CultureInfo.InvariantCulture);
			Speed = Convert.ToDouble(vv[2], CultureInfo.InvariantCulture);
			PostedSpeedLimit = Convert.ToDouble(vv[3], CultureInfo.InvariantCulture);
			Heading = Convert.ToInt32(vv[4], CultureInfo.InvariantCulture);
			// Only the exact text "1" marks the address as primary.
			IsPrimary = vv[5] == "1";

			Street = DTO.ReadSubnode(node, "A2", string.Empty);
			City = DTO.ReadSubnode(node, "A3", string.Empty);
			State = DTO.ReadSubnode(node, "A4", string.Empty);
			PostalCode = DTO.ReadSubnode(node, "A5", string.Empty);
			Country = DTO.ReadSubnode(node, "A6", string.Empty);
			SpeedUnits = DTO.ReadSubnode(node, "A7", string.Empty);
			SpeedLimitUnits = DTO.ReadSubnode(node, "A8", string.Empty);
			EventType = DTO.ReadSubnode(node, "A9", string.Empty);
			MsgUID = DTO.ReadSubnode(node, "A10", string.Empty);
		}

		protected override void OnXmlSerialize(XElement node)
		{
			base.OnXmlSerialize(node);

			// The primary flag is written as 1 or 0 to match the check in OnXmlDeserialize.
			DTO.WriteString(node, "A1", string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3},{4},{5}", Latitude, Longitude, Speed, PostedSpeedLimit, Heading, IsPrimary ? 1 : 0));
			DTO.WriteString(node, "A2", Street);
			DTO.WriteString(node, "A3", City);
			DTO.WriteString(node, "A4", State);
			DTO.WriteString(node, "A5", PostalCode);
			DTO.WriteString(node, "A6", Country);
			DTO.WriteString(node, "A7", SpeedUnits);
			DTO.WriteString(node, "A8", SpeedLimitUnits);
			DTO.WriteString(node, "A9", EventType);
			DTO.WriteString(node, "A10", MsgUID);
		}

		/// <summary>
		/// Example: Street "1 Main St", City "Springfield", State "IL", PostalCode "62701" and
		/// Country "US" give "1 Main St, Springfield, IL 62701, US".
		/// </summary>
		public string Address
		{
			get
			{
				if (string.IsNullOrWhiteSpace(Street) && string.IsNullOrWhiteSpace(City) && string.IsNullOrWhiteSpace(State) && string.IsNullOrWhiteSpace(PostalCode) && string.IsNullOrWhiteSpace(Country))
				{
					// With every text field blank, coordinates 0,0 count as no location and give
					// an empty string. Other coordinates are formatted with the current culture,
					// not the invariant form used in A1.
					if (Latitude == 0 && Longitude == 0) return string.Empty;
					return string.Format("{0}, {1}", Latitude, Longitude);
				}

				var sb = new System.Text.StringBuilder();
				if (!string.IsNullOrWhiteSpace(Street)) sb.Append(Street);

				if (!string.IsNullOrWhiteSpace(City))
				{
					if (sb.Length == 0)
					{
						sb.Append(City);
					}
					else
					{
						sb.Append(", ");
						sb.Append(City);
					}
				}

				if (!string.IsNullOrWhiteSpace(State))
				{
					if (sb.Length == 0)
					{
						sb.Append(State);
					}
					else
					{
						sb.Append(", ");
						sb.Append(State);
					}
				}

				// The postal code follows the state after a single space with no comma, and it
				// gets that space even when nothing precedes it.
				if (!string.IsNullOrWhiteSpace(PostalCode))
				{
					sb.Append(" ");
					sb.Append(PostalCode);
				}

				if (!string.IsNullOrWhiteSpace(Country))
				{
					if (sb.Length == 0)
					{
						sb.Append(Country);
					}
					else
					{
						sb.Append(", ");
						sb.Append(Country);
					}
				}


				return sb.ToString();
			}
		}
	}
}

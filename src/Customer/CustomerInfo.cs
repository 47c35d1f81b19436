/*
 * Describes a customer with identity, type, dealer, region, language and time zone. It offers
 * case-insensitive checks of what kind of customer it is, orders customers by ID, and round-trips
 * the text fields through XML elements named after the properties.
 */
using Zenlanix.Standard;
using System;
using System.Xml.Linq;

namespace Zenlanix.Fleet.Services.Customer
{
	public class CustomerInfo : DTO, IComparable<CustomerInfo>
	{
		public const string ZENLANIX = "Zenlanix";
		public const string CONTRACTOR = "Contractor";
		public const string DEALER = "Dealer";
		public const string EXTERNAL = "External";

		public string ID { get; set; }
		public string Name { get; set; }
		public string CustomerType { get; set; }
		public string DealerID { get; set; }
		public string Region { get; set; }
		/// <summary>
		/// The en-us initializer holds only for objects not loaded from XML, because
		/// OnXmlDeserialize always assigns the value it reads for LanguageId.
		/// </summary>
		public string LanguageId { get; set; } = "en-us";
		public string TimeZoneId { get; set; }
		/// <summary>
		/// Unlike the two checks below, this one tests ID rather than CustomerType; all three
		/// ignore case.
		/// </summary>
		public bool IsZenlanix { get { return string.Compare(this.ID, ZENLANIX, true) == 0; } }
		public bool IsContractor { get { return string.Compare(this.CustomerType, CONTRACTOR, true) == 0; } }
		public bool IsDealer { get { return string.Compare(this.CustomerType, DEALER, true) == 0; } }

		#region IComparable<CustomerInfo> Members

		/// <summary>
		/// Uses a culture-sensitive string comparison of the IDs. This ID and other must both be
		/// non-null, or a NullReferenceException is thrown.
		/// </summary>
		public int CompareTo(CustomerInfo other)
		{
			return this.ID.CompareTo(other.ID);
		}

		#endregion

		protected override void OnXmlDeserialize(XElement node)
		{
			base.OnXmlDeserialize(node);
			this.ID = ReadSubnode(node, "ID", string.Empty);
			this.Name = ReadSubnode(node, "Name", string.Empty);
			this.CustomerType = ReadSubnode(node, "CustomerType", string.Empty);
			this.DealerID = ReadSubnode(node, "DealerID", string.Empty);
			this.Region = ReadSubnode(node, "Region", string.Empty);
			this.LanguageId = ReadSubnode(node, "LanguageId", string.Empty);
			this.TimeZoneId = ReadSubnode(node, "TimeZoneId", string.Empty);
		}

		protected override void OnXmlSerialize(XElement node)
		{
			base.OnXmlSerialize(node);
			WriteString(node, "ID", this.ID);
			WriteString(node, "Name", this.Name);
			WriteString(node, "CustomerType", this.CustomerType);
			WriteString(node, "DealerID", this.DealerID);
			WriteString(node, "Region", this.Region);
			WriteString(node, "LanguageId", this.LanguageId);
			WriteString(node, "TimeZoneId", this.TimeZoneId);
		}
	}
}

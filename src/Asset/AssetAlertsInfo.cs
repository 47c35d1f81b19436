/*
 * Carries one alert raised for an asset: its ids, UTC and local times, type, title, description
 * and level. It round-trips through XML with one child node per property, read back under the same
 * names it is written with.
 */
using Zenlanix;
using Zenlanix.Standard;
using System;
using System.Xml.Linq;

namespace Zenlanix.Fleet.Services.Asset
{
	public class AssetAlertsInfo : DTO
	{
		public long ID { get; set; }
		public long AssetID { get; set; }
		public DateTime AlertTime { get; set; }
		public DateTime AlertLocalTime { get; set; }
		public string AlertType { get; set; }
		public string Title { get; set; }
		public string Description { get; set; }
		public string Level { get; set; }

		protected override void OnXmlDeserialize(XElement node)
		{
			base.OnXmlDeserialize(node);
			// ID and AssetID pass "0" as their default, so they read as 0 when absent. The times
			// pass DateTime.MinValue as their default, and the strings pass an empty string.
			this.ID = Convert.ToInt64(DTO.ReadSubnode(node, "ID", "0"));
			this.AssetID = Convert.ToInt64(DTO.ReadSubnode(node, "AssetID", "0"));
			this.AlertTime = DTO.ReadSubnode(node, "AlertTime", DateTime.MinValue);
			this.AlertLocalTime = DTO.ReadSubnode(node, "AlertLocalTime", DateTime.MinValue);
			this.AlertType = DTO.ReadSubnode(node, "AlertType", string.Empty);
			this.Title = DTO.ReadSubnode(node, "Title", string.Empty);
			this.Description = DTO.ReadSubnode(node, "Description", string.Empty);
			this.Level = DTO.ReadSubnode(node, "Level", string.Empty);
		}

		protected override void OnXmlSerialize(XElement node)
		{
			base.OnXmlSerialize(node);
			DTO.WriteString(node, "ID", this.ID.ToString());
			DTO.WriteString(node, "AssetID", this.AssetID.ToString());
			DTO.WriteDateTime(node, "AlertTime", this.AlertTime);
			DTO.WriteDateTime(node, "AlertLocalTime", this.AlertLocalTime);
			DTO.WriteString(node, "AlertType", this.AlertType);
			DTO.WriteString(node, "Title", this.Title);
			DTO.WriteString(node, "Description", this.Description);
			DTO.WriteString(node, "Level", this.Level);
		}
	}
}

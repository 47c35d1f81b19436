using System.Xml.Linq;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.MapView
{
	/// <summary>
	/// Describes a dataSourceItem used to look for the value of a
	/// specific lookup field in an alert layer
	/// </summary>
	public class LookupDataSourceItem : DTO
	{
		#region Public properties

		/// <summary>
		/// Data source's ID
		/// </summary>
		public string ID { get; set; }

		/// <summary>
		/// Data source's name
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// Data source's sql
		/// </summary>
		public string SQL { get; set; }

		/// <summary>
		/// Data source's database type
		/// </summary>
		public DataSourceDbTypes DatabaseType { get; set; }

		#endregion

		/// <summary>
		/// deserializes properties
		/// </summary>
		/// <param name="node"></param>
		protected override void OnXmlDeserialize(XElement node)
		{
			base.OnXmlDeserialize(node);
			this.ID = DTO.ReadSubnode(node, "ID", string.Empty);
			this.Name = DTO.ReadSubnode(node, "Name", string.Empty);
			this.SQL = DTO.ReadSubnode(node, "SQL", string.Empty);
			// DatabaseType is stored as its integer value. When the subnode is missing, "0" is
			// used as the default before casting.
			this.DatabaseType = (DataSourceDbTypes)(System.Convert.ToInt32(DTO.ReadSubnode(node, "DatabaseType", "0")));
		}

		/// <summary>
		/// serializes properties
		/// </summary>
		/// <param name="node"></param>
		protected override void OnXmlSerialize(XElement node)
		{
			base.OnXmlSerialize(node);
			DTO.WriteString(node, "ID", this.ID);
			DTO.WriteString(node, "Name", this.Name);
			DTO.WriteString(node, "SQL", this.SQL);
			// The enum is written as an int so that OnXmlDeserialize can cast it back.
			DTO.WriteInteger(node, "DatabaseType", (int)this.DatabaseType);
		}
	}
}

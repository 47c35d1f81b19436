/*
 * Carries an alert view's query outcome: its ID, name and description, one result per layer, and a
 * list of lookup data source entries. For a given machine, GetLayer picks the first layer whose
 * primary flag matches and whose criteria the machine meets. ExistsDataSourceData checks by ID
 * whether an entry is already present. The XML overrides write and read the same element names,
 * nesting each layer result's and data source entry's own serialization.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.MapView
{
	/// <summary>
	/// represents a machine alert view query result
	/// </summary>
	public class MachineAlertViewQueryResult : DTO
	{
		#region Private field

		private List<MachineAlertViewLayerQueryResult> _Layers = new List<MachineAlertViewLayerQueryResult>();
		private List<LookupDataSourceData> _LookupDatasources = new List<LookupDataSourceData>();

		#endregion

		#region Public properties

		/// <summary>
		/// Layers
		/// </summary>
		public List<MachineAlertViewLayerQueryResult> Layers
		{
			get { return this._Layers; }
		}

		/// <summary>
		/// DataSources
		/// </summary>
		public List<LookupDataSourceData> LookupDataSources
		{
			get { return this._LookupDatasources; }
		}

		/// <summary>
		/// Matches IDs ignoring case, and returns false for an empty list or when nothing matches.
		/// </summary>
		public bool ExistsDataSourceData(string dsid)
		{
			foreach(LookupDataSourceData item in this._LookupDatasources)
			{
				if(string.Compare(item.ID, dsid, true) == 0)
					return true;
			}

			return false;
		}

		/// <summary>
		/// AlertView's ID
		/// </summary>
		public string ID { get; set; }

		/// <summary>
		/// AlertView's Name
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// AlertView's Description
		/// </summary>
		public string Description { get; set; }

		#endregion

		#region	Public member methods

		/// <summary>
		/// Layers are checked in list order, so when a machine meets several layers with the same
		/// IsPrimary value, the earliest one wins. Each entry's Layer must be set, since it is read
		/// for every item.
		/// </summary>
		public MachineAlertViewLayerQueryResult GetLayer(long machineid, bool isprimary)
		{
			if(this.Layers.Count == 0)
				return null;

			foreach(MachineAlertViewLayerQueryResult item in this.Layers)
			{
				if(item.Layer.IsPrimary == isprimary && item.Met(machineid))
					return item;
			}

			return null;
		}
		#endregion

		#region Protected Methods

		protected override void OnXmlDeserialize(XElement node)
		{
			base.OnXmlDeserialize(node);

			foreach(XElement item in node.Elements())
			{
				string name = item.Name.ToString();

				if(DTO.IsEqual(name, "ID"))
				{
					this.ID = item.Value;
				}
				else if(DTO.IsEqual(name, "Name"))
				{
					this.Name = item.Value;
				}
				else if(DTO.IsEqual(name, "Description"))
				{
					this.Description = item.Value;
				}
				else if(DTO.IsEqual(name, "Layers"))
				{
					foreach(XElement sub in item.Elements())
					{
						if(DTO.IsEqual(sub.Name.ToString(), "Layer"))
						{
							MachineAlertViewLayerQueryResult layer = new MachineAlertViewLayerQueryResult();

							layer.FillFromXml(sub);

							this.Layers.Add(layer);
						}
					}
				}
				else if(DTO.IsEqual(name, "DataSources"))
				{
					// Unlike Layers, every child is read whatever its name, which matches the Item
					// elements written by OnXmlSerialize.
					foreach(XElement sub in item.Elements())
					{
						LookupDataSourceData data = new LookupDataSourceData();
						data.FillFromXml(sub);

						this._LookupDatasources.Add(data);
					}
				}
			}
		}

		protected override void OnXmlSerialize(XElement node)
		{
			base.OnXmlSerialize(node);

			DTO.WriteString(node, "ID", this.ID);
			DTO.WriteString(node, "Name", this.Name);
			DTO.WriteString(node, "Description", this.Description);

			// The Layers element is always written, even when empty, while DataSources is omitted
			// when there are none; both read back as empty lists.
			XElement layersNode = DTO.WriteString(node, "Layers", string.Empty);
			foreach(MachineAlertViewLayerQueryResult item in this.Layers)
			{
				XElement layerNode = DTO.WriteString(layersNode, "Layer", string.Empty);

				item.ToXml(layerNode);
			}

			if(this._LookupDatasources.Count > 0)
			{
				XElement dsNode = DTO.WriteString(node, "DataSources", string.Empty);
				foreach(LookupDataSourceData item in this._LookupDatasources)
				{
					XElement itemNode = DTO.WriteString(dsNode, "Item", string.Empty);

					item.ToXml(itemNode);
				}
			}
		}

		#endregion
	}
}

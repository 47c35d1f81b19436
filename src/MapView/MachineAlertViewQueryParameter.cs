/*
 * Bundles the per-layer query parameters for one alert view, identified by ViewID. Each layer is
 * nested under a Layers element as its own Layer element, and the layer's own serializer fills it,
 * so the two classes' XML formats nest. GetLayerParameter then finds a layer's parameters by ID.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.MapView
{
	/// <summary>
	/// represents a machine alert view query paremeter
	/// </summary>
	public class MachineAlertViewQueryParameter : DTO
	{
		#region Private fields

		private List<MachineAlertLayerQueryParameter> _Layers = new List<MachineAlertLayerQueryParameter>();
		public string ViewID = string.Empty;

		#endregion

		#region Public properties

		/// <summary>
		/// Layers
		/// </summary>
		public List<MachineAlertLayerQueryParameter> Layers
		{
			get { return this._Layers; }
		}

		#endregion

		#region Protected Methods
		protected override void OnXmlDeserialize(XElement node)
		{
			base.OnXmlDeserialize(node);

			foreach(XElement item in node.Elements())
			{
				string name = item.Name.ToString();

				if(DTO.IsEqual(name, "ViewID"))
				{
					this.ViewID = item.Value;
				}
				else if(DTO.IsEqual(name, "Layers"))
				{
					// Only children named Layer are read, and each is appended, so deserializing
					// into a non-empty instance keeps the old layers too.
					foreach(XElement element in item.Elements("Layer"))
					{
						MachineAlertLayerQueryParameter layer = new MachineAlertLayerQueryParameter();
						layer.FillFromXml(element);

						this._Layers.Add(layer);
					}
				}
			}
		}

		protected override void OnXmlSerialize(XElement node)
		{
			base.OnXmlSerialize(node);

			DTO.WriteString(node, "ViewID", this.ViewID);

			if(this._Layers.Count > 0)
			{
				XElement layersNode = DTO.WriteString(node, "Layers", string.Empty);

				foreach(MachineAlertLayerQueryParameter item in this._Layers)
				{
					XElement layerNode = DTO.WriteString(layersNode, "Layer", string.Empty);

					item.ToXml(layerNode);
				}
			}
		}

		#endregion

		/// <summary>
		/// gets the layer specified by id
		/// </summary>
		/// <param name="layerid"></param>
		/// <returns></returns>
		public MachineAlertLayerQueryParameter GetLayerParameter(string layerid)
		{
			foreach(MachineAlertLayerQueryParameter item in this._Layers)
			{
				// Compares ignoring case and returns the first match, so with duplicate IDs the
				// later layers are never returned; null means no layer has that ID.
				if(string.Compare(item.LayerID, layerid, true) == 0)
					return item;
			}

			return null;
		}
	}
}

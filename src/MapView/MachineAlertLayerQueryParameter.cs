/*
 * Carries the parameters for querying one alert layer, identified by LayerID: one case-insensitive
 * map feeds the layer's criteria query and another its alert description. Callers fill the maps
 * through the read-only properties, which hand out the live dictionaries. OnXmlSerialize and
 * OnXmlDeserialize mirror each other. They write each map as a list of Param elements with Key and
 * Value attributes and read them back through ParaseParams.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.MapView
{
	/// <summary>
	/// represetns a machine alert view layer query parameter
	/// </summary>
	public class MachineAlertLayerQueryParameter : DTO
	{
		#region Private field

		/// <summary>
		/// OrdinalIgnoreCase makes keys such as "Site" and "site" name the same entry, both when
		/// callers fill the map and when XML is read back.
		/// </summary>
		private Dictionary<string, string> _CriteriaParams = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);//who passes parameters to set the alert layer query
		private Dictionary<string, string> _AlertDescriptionParams = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);//who passes parameters to set the alert layer's alert description
		public string LayerID = string.Empty;

		#endregion

		#region Public properties

		/// <summary>
		/// CriteriaParameters
		/// </summary>
		public Dictionary<string, string> CriteriaParameters
		{
			get { return this._CriteriaParams; }
		}

		/// <summary>
		/// AlertDescriptionParameters
		/// </summary>
		public Dictionary<string, string> AlertDescriptionParameters
		{
			get { return this._AlertDescriptionParams; }
		}

		#endregion

		#region Protected Methods

		protected override void OnXmlSerialize(XElement node)
		{
			base.OnXmlSerialize(node);

			DTO.WriteString(node, "LayerID", this.LayerID);

			// An empty map writes no element at all, and deserializing then finds nothing and
			// leaves the map empty, so the round trip still matches.
			if(this._CriteriaParams.Count > 0)
			{
				XElement criteriaNode = DTO.WriteString(node, "CriteriaParams", string.Empty);

				foreach(KeyValuePair<string, string> item in this._CriteriaParams)
				{
					XElement paramNode = new XElement("Param");
					paramNode.SetAttributeValue("Key", item.Key);
					paramNode.SetAttributeValue("Value", item.Value);

					criteriaNode.Add(paramNode);
				}
			}

			if(this._AlertDescriptionParams.Count > 0)
			{
				XElement alertNode = DTO.WriteString(node, "AlertParams", string.Empty);

				foreach(KeyValuePair<string, string> item in this._AlertDescriptionParams)
				{
					XElement paramNode = new XElement("Param");
					paramNode.SetAttributeValue("Key", item.Key);
					paramNode.SetAttributeValue("Value", item.Value);

					alertNode.Add(paramNode);
				}
			}
		}

		protected override void OnXmlDeserialize(XElement node)
		{
			base.OnXmlDeserialize(node);

			foreach(XElement sub in node.Elements())
			{
				string name = sub.Name.ToString();

				if(DTO.IsEqual(name, "LayerID"))
				{
					this.LayerID = sub.Value;
				}
				else if(DTO.IsEqual(name, "CriteriaParams"))
				{
					ParaseParams(sub, this._CriteriaParams);
				}
				else if(DTO.IsEqual(name, "AlertParams"))
				{
					ParaseParams(sub, this._AlertDescriptionParams);
				}
			}
		}

		#endregion

		private static void ParaseParams(XElement node, Dictionary<string, string> items)
		{
			foreach(XElement element in node.Elements("Param"))
			{
				string key = "";
				string value = "";

				XAttribute attrKey = element.Attribute("Key");
				if(attrKey != null)
					key = attrKey.Value;

				attrKey = element.Attribute("Value");
				if(attrKey != null)
					value = attrKey.Value;

				// A missing Key or Value attribute becomes an empty string. Add appends to
				// whatever the map already holds and throws on a repeated key, including one that
				// differs only in case.
				items.Add(key, value);
			}
		}
	}
}

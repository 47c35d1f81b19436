using System;
using System.Collections.Generic;
using Zenlanix.Standard;
using System.Xml.Linq;

namespace Zenlanix.Fleet.Services.MapView
{
    /// <summary>
    /// Represents the item description for SearcViews defined in a client database.
    /// </summary>
    public class AlertViewItem : DTO
    {
        /// <summary>
        /// Element name for one localized name, shared by writer and reader below.
        /// </summary>
        const string LN = "LN";

        /// <summary>
        /// Gets or sets the identifier of this alertview.
        /// </summary>
        /// <value>The identifier.</value>
        public string ID { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>The description.</value>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the zenlanix service module name.
        /// </summary>
        /// <value>The module.</value>
        public string Module { get; set; }

        public List<KeyValuePair<string, string>> LocalNames
        {
            get;
			private set;
        }

        public List<AlertLayerItem> Layers
        {
            get;
            private set;
        }

        /// <summary>
        /// Notes or comments on this alert view. The user can enter free form text.
        /// </summary>
        /// <value>The notes.</value>
        public string Notes { get; set; }

        public AlertViewItem()
        {
            this.LocalNames = new List<KeyValuePair<string, string>>();
            this.Layers = new List<AlertLayerItem>();
        }

        /// <summary>
        /// Called when [xml deserialize].
        /// </summary>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            // Matches child nodes by name in any order; unknown names are ignored.
            foreach (XElement elem in node.Elements())
            {
                string nodeName = elem.Name.ToString();

                if (IsEqual(nodeName, "ID")) ID = elem.Value;
                else if (IsEqual(nodeName, "Name")) Name = elem.Value;
                else if (IsEqual(nodeName, "Description")) Description = elem.Value;
                else if (IsEqual(nodeName, "Module")) Module = elem.Value;
                else if (IsEqual(nodeName, "Notes")) Notes = elem.Value;
                else if (IsEqual(nodeName, "Layers"))
                {
          			// Only children named "Layer" become layers, matching what OnXmlSerialize
          			// writes.
          			foreach (XElement layerNode in elem.Elements())
          			{
          				if (IsEqual(layerNode.Name.ToString(), "Layer"))
          				{
          				    var layer = new AlertLayerItem();
          				    layer.FillFromXml(layerNode);
          					// Appends, so filling the same object twice duplicates layers.
          					this.Layers.Add(layer);
          				}
          			}
          		}
          		else if (IsEqual(nodeName, "LocalNames") && elem != null)
          		{
					this.DeserializeLanguages(elem);
				}
            }
        }

        /// <summary>
        /// Serialize this object into XML.
        /// </summary>
        /// <param name="node">The node.</param>
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            DTO.WriteString(node, "ID", ID);
            DTO.WriteString(node, "Name", Name);
            DTO.WriteString(node, "Description", Description);
            DTO.WriteString(node, "Module", Module);
            DTO.WriteString(node, "Notes", Notes);
            // Layers is always written, even with no layers, unlike AlertViewMapItem.
            XElement layersNode = DTO.WriteString(node, "Layers", string.Empty);

            foreach (AlertLayerItem layer in this.Layers)
            {
                XElement layerNode = DTO.WriteString(layersNode, "Layer", string.Empty);
                layer.ToXml(layerNode);
            }

            // LocalNames is always written so the reader finds it even when empty.
            XElement itemNode = DTO.WriteString(node, "LocalNames", string.Empty);
            this.SerializeLanguages(itemNode);
        }

		/// <summary>
		/// Serializes the languages to the given parent node.
		/// </summary>
		/// <param name="node">The node.</param>
		protected virtual void SerializeLanguages(XElement node)
		{		
			foreach(KeyValuePair<string, string> langPair in this.LocalNames)
			{
				XElement subnode = new XElement(LN);
				node.Add(subnode);
				
				subnode.Add(new XAttribute("K", langPair.Key));
				subnode.Add(new XAttribute("V", langPair.Value));
			}
		}
		
		/// <summary>
		/// Deserializes the languages from the given node.
		/// </summary>
		/// <param name="node">The node.</param>
		protected void DeserializeLanguages(XElement node)
		{
			foreach(XElement subnode in node.Elements())
			{
				string nodeName = subnode.Name.ToString();
				// Each child needs both K and V attributes, checked before the LN name test, or
				// this throws.
				string key = subnode.Attribute("K").Value;
				string val = subnode.Attribute("V").Value;
				
				if (string.Equals(nodeName, LN, StringComparison.OrdinalIgnoreCase))
				{
					this.LocalNames.Add(new KeyValuePair<string, string>(key, val));
				}
			}
		}
    }
}

/*
 * Holds the map form of an alert view (its ID and name, layer entries, lookup data sources and
 * localized names as key/value pairs) and turns it to and from XML. OnXmlSerialize writes the ID
 * and name, then the optional Layers and Lookup groups, then LocalNames. OnXmlDeserialize finds
 * each group by its element name, so the order of elements in the XML does not matter. All three
 * lists are created when the object is built and are only added to, never cleared.
 */
using System;
using System.Collections.Generic;
using Zenlanix.Standard;
using System.Xml.Linq;

namespace Zenlanix.Fleet.Services.MapView
{
    /// <summary>
    /// Represents the map description of an alert view.
    /// </summary>
    public class AlertViewMapItem : DTO
    {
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

        public List<System.Collections.Generic.KeyValuePair<string, string>> LocalNames
        {
            get;
			private set;
        } = new List<System.Collections.Generic.KeyValuePair<string, string>>();

        public List<AlertLayerMapListItem> Layers
        {
            get;
            private set;
        } = new List<AlertLayerMapListItem>();

        public List<LookupDataSourceData> LookupDataSources
        {
            get;
            private set;
        } = new List<LookupDataSourceData>();

        /// <summary>
        /// Scans the lookup data sources in order and returns true at the first one whose ID
        /// matches dsid ignoring case, so "ds1" finds "DS1". An empty list gives false.
        /// </summary>
        public bool ExistDataSource(string dsid)
        {            
            foreach (var i in this.LookupDataSources)
            {
                if (string.Compare(i.ID, dsid, true) == 0)
                    return true;
            }
            return false;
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

            // The Layers and Lookup groups are written only when they have entries. LocalNames is
            // always written, even with no pairs. The reader accepts each group being absent.
            if (this.Layers.Count > 0)
            {
                XElement layersNode = DTO.WriteString(node, "Layers", null);
                foreach (AlertLayerMapListItem layer in this.Layers)
                {
                    XElement layerNode = DTO.WriteString(layersNode, "L", null);
                    layer.ToXml(layerNode);
                }
            }

            if (this.LookupDataSources.Count > 0)
            {
                XElement vldsNode = DTO.WriteString(node, "Lookup", null);

                foreach (LookupDataSourceData vld in this.LookupDataSources)
                {
                    XElement vldNode = DTO.WriteString(vldsNode, "DS", null);
                    vld.ToXml(vldNode);
                }
            }


            XElement itemNode = DTO.WriteString(node, "LocalNames", string.Empty);
            this.SerializeLanguages(itemNode);
        }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
      
            ID = DTO.ReadSubnode(node, "ID", string.Empty);
            Name = DTO.ReadSubnode(node, "Name", Name);

			// Element returns only the first Layers element. Only its children named L become
			// layers: each is filled by its own FillFromXml and appended after any layers already
			// in Layers.
			XElement layersNode = node.Element("Layers");
			if (layersNode != null)
			{
				foreach (XElement layerNode in layersNode.Elements("L"))
				{
					AlertLayerMapListItem layer = new AlertLayerMapListItem();
					layer.FillFromXml(layerNode);
					this.Layers.Add(layer);
				}
			}

			XElement dsNode = node.Element("Lookup");
			if (dsNode != null)
			{
				foreach (XElement dsNodeItem in dsNode.Elements("DS"))
				{
					LookupDataSourceData lookupDataSource = new LookupDataSourceData();
					lookupDataSource.FillFromXml(dsNodeItem);
					this.LookupDataSources.Add(lookupDataSource);
				}
			}

			XElement LocalNamesNode = node.Element("LocalNames");
			if (LocalNamesNode != null)
			{
				this.DeserializeLanguages(LocalNamesNode);
			}

		}
        /// <summary>
        /// Serializes the languages to the given parent node.
        /// </summary>
        /// <param name="node">The node.</param>
        protected virtual void SerializeLanguages(XElement node)
        {
            foreach (KeyValuePair<string, string> langPair in this.LocalNames)
            {
                // Each pair becomes an empty LN element with the key in attribute K and the value
                // in V, for example <LN K="fr" V="Alerte"/>, which is the shape
                // DeserializeLanguages reads back.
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
            // K and V are read from every child before its name is checked, so every child needs
            // both attributes: a missing one makes Attribute return null and .Value throw a
            // NullReferenceException. Names match LN ignoring case, and repeated keys are kept as
            // separate pairs.
            foreach (XElement subnode in node.Elements())
            {
                string nodeName = subnode.Name.ToString();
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

using System.Collections.Generic;
using Zenlanix.Standard;
using System.Xml.Linq;

namespace Zenlanix.Fleet.Services.MapView
{
	/// <summary>
	/// One map layer of an alert view, with its SQL, parameters and localized titles.
	/// </summary>
	public class AlertLayerItem : DTO
	{
		const string PRIMARY = "Primary";
		const string LN = "LN";

		#region Properties
		/// <summary>
		/// Parameter lists are created once and only filled, never replaced; deserializing appends
		/// to them.
		/// </summary>
		private List<DbQueryParameterDefine> _CriteriaSQLParameters = new List<DbQueryParameterDefine>();
		/// <summary>
		/// Gets the criteria SQL parameters.
		/// </summary>
		/// <value>The criteria SQL parameters.</value>
		public List<DbQueryParameterDefine> CriteriaSQLParameters
		{
			get { return this._CriteriaSQLParameters; }
		}

        private List<DbQueryParameterDefine> _AlertSQLParameters = new List<DbQueryParameterDefine>();
        /// <summary>
        /// Gets the Alert SQL parameters.
        /// </summary>
        /// <value>The Alert SQL parameters.</value>
        public List<DbQueryParameterDefine> AlertSQLParameters
		{
            get { return this._AlertSQLParameters; }
		}

		/// <summary>
		/// Gets or sets the View ID.
		/// </summary>
		/// <value>View ID.</value>
		public string ViewID { get; set; }
		
		/// <summary>
		/// Gets or sets the Alert ID.
		/// </summary>
		/// <value>The identifier.</value>
		public string ID { get; set; }

		/// <summary>
		/// Gets or sets the title.
		/// </summary>
		/// <value>The title.</value>
		public string Title { get; set; }

		/// <summary>
		/// Gets or sets the description.
		/// </summary>
		/// <value>The description.</value>
		public string Description { get; set; }

		/// <summary>
		/// Gets or sets the Alert layer type.
		/// </summary>
		/// <value>The Alert layer type.</value>
		public string AlertLayerType { get; set; }

		/// <summary>
		/// Gets or sets the color of the icon.
		/// </summary>
		/// <value>The color of the icon.</value>
		public string IconColor { get; set; }

		/// <summary>
		/// Gets or sets the SQL that will retrieve the criteria of this alert layer.
		/// </summary>
		/// <value>The criteria SQL.</value>
		public string CriteriaSQL { get; set; }

		/// <summary>
		/// Gets or sets the SQL that will retrieve the alert data.
		/// </summary>
		/// <value>The Alert SQL.</value>
		public string AlertSQL { get; set; }

		/// <summary>
		/// Gets or sets the Alert Type.
		/// </summary>
		/// <value>Alert Type.</value>
		public string AlertType { get; set; }

		public bool IsPrimary
		{
			get 
			{
				// Case-insensitive compare against "Primary"; a null AlertLayerType gives false.
				return string.Compare(this.AlertLayerType, AlertLayerItem.PRIMARY, true) == 0;
			}
		}

		/// <summary>
		/// Gets or sets the priority.
		/// </summary>
		/// <value>The priority.</value>
		public int Priority { get; set; }

		/// <summary>
		/// Gets or sets the refresh interval, in seconds
		/// </summary>
		/// <value>The refresh interval.</value>
		public int RefreshInterval { get; set; } = 60;

		/// <summary>
		/// Gets or sets the legend URL.
		/// </summary>
		/// <value>The legend URL.</value>
		public string LegendUrl { get; set; }

		/// <summary>
		/// Criteria SQL DB source.
		/// </summary>
		public DataSourceDbTypes CriteriaSQLDBType { get; set; } = DataSourceDbTypes.CustomerDb;

		/// <summary>
		/// Alert SQL DB source.
		/// </summary>
		public DataSourceDbTypes AlertSQLDBType { get; set; } = DataSourceDbTypes.CustomerDb;

        public List<System.Collections.Generic.KeyValuePair<string, string>> LocalTitles { get; private set; } = new List<System.Collections.Generic.KeyValuePair<string, string>>();

		#endregion

		/// <summary>
		/// Called when deserialize from xml.
		/// </summary>
		/// <param name="node">The node.</param>
		protected override void OnXmlDeserialize(XElement node)
		{
			base.OnXmlDeserialize(node);

			foreach (XElement subnode in node.Elements())
			{				
				string nodeName = subnode.Name.ToString();
				
				if ( IsEqual(nodeName, "ID"))
				{
					this.ID = subnode.Value;
				}
				
				// Plain if, not else-if, after the ID check; harmless because an ID node matches
				// none of the later names.
				if ( IsEqual(nodeName, "ViewID"))
				{
					this.ViewID = subnode.Value;
				}
				else if ( IsEqual(nodeName, "Title"))
				{
					this.Title = subnode.Value;
				}
				else if ( IsEqual(nodeName, "Description"))
				{
					this.Description = subnode.Value;
				}
				else if ( IsEqual(nodeName, "AlertLayerType"))
				{
					this.AlertLayerType = subnode.Value;
				}
				else if ( IsEqual(nodeName, "IconColor"))
				{
					this.IconColor = subnode.Value;
				}
				else if ( IsEqual(nodeName, "CriteriaSQL"))
				{
					this.CriteriaSQL = subnode.Value;
				}
				else if ( IsEqual(nodeName, "AlertSQL"))
				{
					this.AlertSQL = subnode.Value;
				}
				else if ( IsEqual(nodeName, "LegendUrl"))
				{
					this.LegendUrl = subnode.Value;
				}
				else if ( IsEqual(nodeName, "AlertType"))
				{
					this.AlertType = subnode.Value;
				}
				else if ( IsEqual(nodeName, "Priority"))
				{
					this.Priority = DTO.ReadInt32(subnode);
				}
				else if ( IsEqual(nodeName, "RefreshInterval"))
				{
					this.RefreshInterval = DTO.ReadInt32(subnode);
				}
				else if ( IsEqual(nodeName, "CriteriaSQLDBType"))
				{
					// The stored integer is cast straight to the enum; a number with no defined
					// member still yields that raw value.
					this.CriteriaSQLDBType = (DataSourceDbTypes)DTO.ReadInt32(subnode);
				}
				else if ( IsEqual(nodeName, "AlertSQLDBType"))
				{
					this.AlertSQLDBType = (DataSourceDbTypes)DTO.ReadInt32(subnode);
				}
				else if ( IsEqual(nodeName, "CriteriaSQLParameters"))
				{
					// Appends to the existing list, so a second FillFromXml on the same object
					// duplicates parameters.
					DeserializeParams(subnode, this._CriteriaSQLParameters);
				}
				else if ( IsEqual(nodeName, "AlertSQLParameters"))
				{
					DeserializeParams(subnode, this._AlertSQLParameters);
				}
				else if (IsEqual(nodeName, "LocalTitles") && subnode != null)
				{
					this.DeserializeLanguages(subnode);
				}
			}
		}

    	void DeserializeParams(System.Xml.Linq.XElement node, System.Collections.Generic.List<DbQueryParameterDefine> parameters)
    	{
    		// Only children named exactly "Param" are read, the name OnXmlSerialize writes.
    		foreach(System.Xml.Linq.XElement subnode in node.Elements("Param"))
    		{
    			DbQueryParameterDefine param = new DbQueryParameterDefine();
    			param.FillFromXml(subnode);
    			parameters.Add(param);
    		}
    	}
		/// <summary>
		/// Serializes to xml.
		/// </summary>
		/// <param name="node">The node.</param>
		protected override void OnXmlSerialize(XElement node)
		{
			base.OnXmlSerialize(node);

			// Identifier
			DTO.WriteString(node, "ID", this.ID);
			DTO.WriteString(node, "ViewID", this.ViewID);
			DTO.WriteString(node, "Title", this.Title);
			DTO.WriteString(node, "Description", this.Description);
			DTO.WriteString(node, "AlertLayerType", this.AlertLayerType);
			DTO.WriteString(node, "AlertType", this.AlertType);
			DTO.WriteString(node, "IconColor", this.IconColor);
			DTO.WriteString(node, "CriteriaSQL", this.CriteriaSQL);
			DTO.WriteString(node, "AlertSQL", this.AlertSQL);
			DTO.WriteString(node, "LegendUrl", this.LegendUrl);
			DTO.WriteInteger(node, "Priority", this.Priority);
			DTO.WriteInteger(node, "RefreshInterval", this.RefreshInterval);
			DTO.WriteInteger(node, "CriteriaSQLDBType", (int)this.CriteriaSQLDBType);
			DTO.WriteInteger(node, "AlertSQLDBType", (int)this.AlertSQLDBType);

			// Parameter containers are written only when non-empty; a missing node reads back as
			// an empty list.
			if (this._CriteriaSQLParameters.Count > 0)
			{
				XElement criteriaSQLParamsNode = DTO.WriteString(node, "CriteriaSQLParameters", string.Empty);
				foreach (DbQueryParameterDefine def in this._CriteriaSQLParameters)
				{
					XElement paramNode = DTO.WriteString(criteriaSQLParamsNode, "Param", string.Empty);
					def.ToXml(paramNode);
				}
			}

			if (this._AlertSQLParameters.Count > 0)
			{
				XElement alertSQLParamsNode = DTO.WriteString(node, "AlertSQLParameters", string.Empty);
				foreach (DbQueryParameterDefine def in this._AlertSQLParameters)
				{
					XElement paramNode = DTO.WriteString(alertSQLParamsNode, "Param", string.Empty);
					def.ToXml(paramNode);
				}
			}

			// LocalTitles is always written, even empty, so the reader always finds the node.
			XElement itemNode = DTO.WriteString(node, "LocalTitles", string.Empty);
			this.SerializeLanguages(itemNode);
		}

		/// <summary>
		/// Serializes the languages to the given parent node.
		/// </summary>
		/// <param name="node">The node.</param>
		protected virtual void SerializeLanguages(XElement node)
		{		
			foreach(var langPair in this.LocalTitles)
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
				// K and V must exist on every child, including non-LN ones, or this throws a
				// NullReferenceException.
				string key = subnode.Attribute("K").Value;
				string val = subnode.Attribute("V").Value;
				
				if (string.Equals(nodeName, LN, System.StringComparison.OrdinalIgnoreCase))
				{
					this.LocalTitles.Add(new KeyValuePair<string, string>(key, val));
				}
			}
		}
	}
}

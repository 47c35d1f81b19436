/*
 * Holds one alert layer's query outcome: the layer definition, the IDs of machines meeting its
 * criteria, a per-machine alert description and an error message. Met and GetAlertDescription
 * answer per-machine lookups against this data. The XML overrides carry the data across
 * serialization, flattening the machine IDs to a comma-separated string. Each description passes
 * through DTO.ToBase64String on the way out and back through DTO.FromBase64String on the way in.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Linq;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.MapView
{
	/// <summary>
	/// Represents query result of machine alert view layer
	/// </summary>
	public class MachineAlertViewLayerQueryResult : DTO
	{
		#region Private field

		private List<long> _CriteriaMachines = new List<long>();

		#endregion

		#region Public properties

		/// <summary>
		/// Fleet.Services.MapView.AlertLayerItem object
		/// </summary>
		public AlertLayerItem Layer;

		/// <summary>
		/// IDs of the machines that meet the layer's criteria
		/// </summary>
		public List<long> CriteriaMachines
		{
			get { return this._CriteriaMachines; }
		}

		/// <summary>
		/// Key==>machine ID
		/// value==>desc content
		/// </summary>
		public Dictionary<long, StringBuilder> AlertDescriptions
		{
			get; private set;
		} = new Dictionary<long, StringBuilder>();

		/// <summary>
		/// Error message 
		/// </summary>
		public string ErrorMessage = string.Empty;

		/// <summary>
		/// returns the legend url value
		/// </summary>
		public string LegendUrl
		{
			get
			{
				if(this.Layer != null)
					return this.Layer.LegendUrl;

				return string.Empty;
			}
		}

		#endregion

		#region	Public	member	methods

		/// <summary>
		/// Joins the IDs with commas and no trailing separator: for 5, 12 and 7 the first is
		/// appended bare and the others with a leading comma, giving "5,12,7".
		/// </summary>
		private string CriteriaMachinesToString()
		{
			if(this.CriteriaMachines.Count == 0)
				return string.Empty;

			StringBuilder sb = new StringBuilder();
			foreach(long id in this.CriteriaMachines)
			{
				if(sb.Length == 0)
					sb.Append(id);
				else
					sb.Append("," + id.ToString());
			}

			return sb.ToString();
		}

		private void DeserializeMachines(string txt)
		{
			if(string.IsNullOrWhiteSpace(txt))
				return;

			// RemoveEmptyEntries and the whitespace check skip gaps such as the one in "5,,7". Any
			// other entry that is not a valid long makes long.Parse throw out of deserialization.
			// Parsed IDs are appended to the existing list.
			string[] ids = txt.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
			foreach(string id in ids)
			{
				if(string.IsNullOrWhiteSpace(id))
					continue;

				long machid = long.Parse(id);
				this._CriteriaMachines.Add(machid);
			}
		}

		/// <summary>
		/// returns the alert description for the specified machine id
		/// </summary>
		/// <param name="machineid"></param>
		/// <returns></returns>
		public StringBuilder GetAlertDescription(long machineid)
		{
			// Returns null when the machine has no description entry.
			StringBuilder sb = null;
			this.AlertDescriptions.TryGetValue(machineid, out sb);

			return sb;
		}

		#endregion

		#region Protected	override	methods

		protected override void OnXmlDeserialize(XElement node)
		{
			base.OnXmlDeserialize(node);

			foreach(XElement item in node.Elements())
			{
				string name = item.Name.ToString();

				// A fresh AlertLayerItem replaces any current Layer, so LegendUrl reflects the
				// deserialized one.
				if(DTO.IsEqual(name, "Layer"))
				{
					this.Layer = new AlertLayerItem();
					this.Layer.FillFromXml(item);
				}
				else if(DTO.IsEqual(name, "CriteriaMachines"))
				{
					this.DeserializeMachines(item.Value);
				}
				else if(DTO.IsEqual(name, "AlertDescriptions"))
				{
					this.DeserializeAlerts(item);
				}
				else if(DTO.IsEqual(name, "ErrorMessage"))
				{
					this.ErrorMessage = item.Value;
				}
			}
		}

		protected override void OnXmlSerialize(XElement node)
		{
			base.OnXmlSerialize(node);

			DTO.WriteString(node, "ErrorMessage", this.ErrorMessage);

			if(this.Layer != null)
			{
				XElement node2 = DTO.WriteString(node, "Layer", string.Empty);
				// The Layer element is written only when Layer is set.
				this.Layer.ToXml(node2);
			}

			// Empty lists are omitted, and a missing element leaves the list empty on
			// deserialization, so the round trip matches.
			if(this._CriteriaMachines.Count > 0)
			{
				DTO.WriteString(node, "CriteriaMachines", this.CriteriaMachinesToString());
			}

			if(this.AlertDescriptions.Count > 0)
			{
				XElement alertNode = DTO.WriteString(node, "AlertDescriptions", string.Empty);

				this.SerializeAlerts(alertNode);
			}
		}
		#endregion

		private void SerializeAlerts(XElement node)
		{
			foreach(KeyValuePair<long, StringBuilder> pair in this.AlertDescriptions)
			{
				XElement item = DTO.WriteString(node, "Alert", string.Empty);
				DTO.WriteString(item, "ID", pair.Key.ToString());
				DTO.WriteString(item, "Desc", DTO.ToBase64String(pair.Value.ToString()));
			}
		}

		private void DeserializeAlerts(XElement node)
		{
			// Every child element is treated as an alert, whatever its name. A missing ID reads as
			// "0" and becomes key 0. The indexer lets a later entry with the same ID overwrite an
			// earlier one instead of throwing.
			foreach(XElement item in node.Elements())
			{
				long id = long.Parse(DTO.ReadSubnode(item, "ID", "0"));
				StringBuilder sb = new StringBuilder(DTO.FromBase64String(DTO.ReadSubnode(item, "Desc", string.Empty)));

				this.AlertDescriptions[id] = sb;
			}
		}

		/// <summary>
		/// returns True if the layer's criteria has been met by the specified machine
		/// </summary>
		/// <param name="machineid"></param>
		/// <returns></returns>
		public bool Met(long machineid)
		{
			// A linear scan of the criteria list, so cost grows with its size; an empty list
			// always answers false.
			if(this.CriteriaMachines.Count == 0)
				return false;

			foreach(long id in this.CriteriaMachines)
			{
				if(id == machineid)
					return true;
			}

			return false;
		}
	}
}

/*
 * Turns a raw feed identifier, a data source plus an optional subsource, into the label shown to
 * users. A fixed static table holds the known pairs with their display names. Lookups scan that
 * table in order, matching both parts with ordinal, case-insensitive comparison. A pair found in
 * the table shows its DisplayText, which joins the display names. Any other pair gets its raw
 * names joined the same way by GetDisplayText, so unknown feeds still get a readable label.
 */
using System;
namespace Zenlanix.Fleet.Services
{
	public class DataSourceName : IEquatable<DataSourceName>
	{
		/// <summary>
		/// Both parts must match. A null subsource does not equal the table's empty-string
		/// subsources, so ("Calamp", null) returns null while ("Calamp", "") returns the Zenlanix
		/// entry.
		/// </summary>
		public static DataSourceName FindDataSourceName(string datasource,string subsource)
		{
			foreach(DataSourceName dsn in DataSources)
			{
				if(String.Equals(datasource,dsn.DataSource,StringComparison.OrdinalIgnoreCase))
				if(String.Equals(subsource,dsn.SubSource,StringComparison.OrdinalIgnoreCase))
				{
					return dsn;
				}
			}

			return null;
		}

		/// <summary>
		/// Example: ("calamp","vbcalcfuelusage") finds its table entry and returns "Zenlanix -
		/// VBUS". The unknown pair ("Foo","Bar") falls through and returns "Foo - Bar".
		/// </summary>
		public static string GetDisplayText(string datasource,string subsource)
		{
			DataSourceName dsn = FindDataSourceName(datasource,subsource);
			if(dsn != null)
			{
				return dsn.DisplayText;
			}

			// A null, empty or whitespace subsource yields just the raw data source, the same rule
			// DisplayText applies to display names.
			if(String.IsNullOrWhiteSpace(subsource))
			{
				return datasource;
			}

			return datasource + " - " + subsource;
		}

		public bool Equals(DataSourceName other)
		{
			// Case is ignored under the current culture here, whereas FindDataSourceName compares
			// ordinally. Two null DataSource values compare as equal.
			return (other != null) && (String.Compare(this.DataSource,other.DataSource,true) == 0) && (String.Compare(this.SubSource,other.SubSource,true) == 0);
		}

		public string DataSource { get; private set; }
		public string SubSource { get; private set; }
		public string DataSourceFN { get; private set; }
		public string SubSourceFN { get; private set; }

		public DataSourceName(string datasource,string subsource,string datasourcefn,string subsourcefn)
		{
			DataSource = datasource;
			SubSource = subsource;
			// A blank display name falls back to the raw name, so ("X","","","") shows as "X".
			DataSourceFN = String.IsNullOrWhiteSpace(datasourcefn) ? datasource : datasourcefn;
			SubSourceFN = String.IsNullOrWhiteSpace(subsourcefn) ? subsource : subsourcefn;
		}

		/// <summary>
		/// The raw names double as display names, so ("Verizon","GPS") shows as "Verizon - GPS".
		/// </summary>
		public DataSourceName(string datasource,string subsource)
		{
			DataSource = datasource;
			SubSource = subsource;
			DataSourceFN = datasource;
			SubSourceFN = subsource;
		}

		public string DisplayText
		{
			get
			{
				// A blank subsource display name drops the separator, so ("AEMP-CAT","") shows as
				// "AEMP-CAT" rather than "AEMP-CAT - ".
				if(String.IsNullOrWhiteSpace(SubSourceFN))
				{
					return DataSourceFN;
				}

				return DataSourceFN + " - " + SubSourceFN;
			}
		}

		/// <summary>
		/// Entries are searched in order and the first match wins. Several raw feeds can share one
		/// label: Calamp "VBCalcFuelUsage" and Calamp "VBUS" both show "Zenlanix - VBUS".
		/// </summary>
		public static readonly DataSourceName[] DataSources = new DataSourceName[]
		{
			new DataSourceName("AEMP-CASE",""),
			new DataSourceName("AEMP-CAT",""),
			new DataSourceName("AEMP-CAT","Accu"),
			new DataSourceName("AEMP-CAT","GPS"),
			new DataSourceName("AEMP-JOHNDEERE",""),
			new DataSourceName("AEMP-KOMATSU",""),
			new DataSourceName("AEMP-Link-Belt",""),
			new DataSourceName("AEMP-VOLVO",""),
			new DataSourceName("AEMP-Wirtgen",""),
			new DataSourceName("Calamp","","Zenlanix",""),
			new DataSourceName("Calamp","Accu","Zenlanix","Accu"),
			new DataSourceName("Calamp","GPS","Zenlanix","GPS"),
			new DataSourceName("Calamp","VBUS","Zenlanix","VBUS"),
			new DataSourceName("Calamp","VBCalcFuelUsage","Zenlanix","VBUS"),
			new DataSourceName("NimbeLink","","Zenlanix ATU",""),
			new DataSourceName("DigitalMatter","","Zenlanix ATU",""),
			new DataSourceName("Pedigree","","Zenlanix",""),
			new DataSourceName("Pedigree","RawOdometer","Zenlanix","RawOdometer"),
			new DataSourceName("Pedigree","TotalEngineHours","Zenlanix","TotalEngineHours"),
			new DataSourceName("Pedigree","TotalFuelUsed","Zenlanix","TotalFuelUsed"),
			new DataSourceName("OEMDD2","","Zenlanix: BT 2",""),
			new DataSourceName("CAT-AssetUtilization",""),
			new DataSourceName("CAT-FleetSummary",""),
			new DataSourceName("CAT-Fuel",""),
			new DataSourceName("CAT-FuelUtilization",""),
			new DataSourceName("Donlen",""),
			new DataSourceName("EQUIPCHAT-FUEL",""),
			new DataSourceName("FITRACKER",""),
			new DataSourceName("FleetMatics",""),
			new DataSourceName("INSPECT",""),
			new DataSourceName("JDLink",""),
			new DataSourceName("OEMDD",""),
			new DataSourceName("Rockland",""),
			new DataSourceName("SCI",""),
			new DataSourceName("UnitedAEMP",""),
			new DataSourceName("Verizon",""),
			new DataSourceName("Verizon","GPS"),
			new DataSourceName("Verizon","Vehicle"),
			new DataSourceName("SmartWitness","","Zenlanix Dashcam",""),
			new DataSourceName("Geoforce","","Zenlanix: Satellite","")
		};
	}
}

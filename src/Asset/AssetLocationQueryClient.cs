/*
 * Client-side proxy for asset location queries. Every method except GetLocationPrimaryDataSource
 * passes its name and arguments to the inherited Invoke_ and returns the typed result unchanged.
 * GetLocationPrimaryDataSource instead calls _GetLocationPrimaryDataSource, which fetches a single
 * delimited string, and splits that string into a pair. The static constructor caches the
 * interface name and registers the asset data types once, before first use.
 */
using System;

using Zenlanix.Fleet.Services;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.Asset
{
	public class AssetLocationQueryClient : RemoteClientBase, IAssetLocationQuery
	{
		static readonly string CLASSNAME;
		static AssetLocationQueryClient()
		{
			CLASSNAME = typeof(IAssetLocationQuery).FullName;

			RegisterKnownTypes(AssetDataObjects.DataTypes);
		}
		public AssetLocationQueryClient(string[] servers)
			: base(servers)
		{
		}
		public AssetLocationQueryClient(string[] servers, TransferChannelBase channel)
			: base(servers, channel)
		{
		}
		protected override string ServiceTypeClassName
		{
			get
			{
				return CLASSNAME;
			}
		}
		public AssetLocationInfo[] GetAssetBasicLocationHistory(string contractorid, long assetid, DateTime starttime, DateTime endtime, string datasource, string subsource, bool inc00loc)
		{
			return Invoke_<AssetLocationInfo[]>("GetAssetBasicLocationHistory", contractorid, assetid, starttime, endtime, datasource, subsource, inc00loc);
		}
		public AssetLocationInfo[] GetAssetCurrentLocation(string contractorid, long assetid)
		{
			return Invoke_<AssetLocationInfo[]>("GetAssetCurrentLocation", contractorid, assetid);
		}
		public AssetOnOffEvent[] GetAssetOnOffTimeline(string contractorid, long assetid, DateTime date)
		{
			return Invoke_<AssetOnOffEvent[]>("GetAssetOnOffTimeline", contractorid, assetid, date);
		}
		public AssetTripInfo[] GetAssetTripLins(string contractorid, long assetid, DateTime localstarttime, DateTime localendtime)
		{
			return Invoke_<AssetTripInfo[]>("GetAssetTripLins", contractorid, assetid, localstarttime, localendtime);
		}
		public string _GetLocationPrimaryDataSource(string contractorid, long assetid)
		{
			return Invoke_<string>("_GetLocationPrimaryDataSource", contractorid, assetid);
		}
		/// <summary>
		/// Splits the fetched text on the 'ª' character: Item1 is the part before it and Item2 the
		/// part after. For "AªB" it returns ("A", "B"). For "A" with no separator it returns ("A",
		/// ""). For "AªBªC" only the first two parts are kept, giving ("A", "B").
		/// </summary>
		public Tuple<string, string> GetLocationPrimaryDataSource(string contractorid, long assetid)
		{
			var result = _GetLocationPrimaryDataSource(contractorid, assetid);
			// Null, empty or whitespace-only text yields null rather than a pair, so callers must
			// check for null.
			if (string.IsNullOrWhiteSpace(result)) return null;

			var split = result.Split('ª');
			if (split.Length == 1)
			{
				return new Tuple<string, string>(split[0], string.Empty);
			}

			return new Tuple<string, string>(split[0], split[1]);
		}

		public AssetsOnOffEvent[] GetAssetsOnOffTimeline(string contractorid, long[] assets, DateTime date)
		{
			return Invoke_<AssetsOnOffEvent[]>("GetAssetsOnOffTimeline", contractorid, assets, date);
		}

		public AssetLocationInfo1 GetCurrentLocation(string contractorid, long assetid)
		{
			return Invoke_<AssetLocationInfo1>("GetCurrentLocation", contractorid, assetid);
		}

		public DataSourceInfo[] GetAssetLocationDataSources(string contractorid, long assetid)
		{
			return Invoke_<DataSourceInfo[]>("GetAssetLocationDataSources", contractorid, assetid);
		}
	}
}

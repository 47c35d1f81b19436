/*
 * Client for IReportAssetData that adds no calls of its own: it passes the server list to
 * RemoteClientBase and reports the interface's full name as ServiceTypeClassName.
 */
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.DataSource
{
	/// <summary>
	/// a client of IReportAssetData
	/// </summary>
	public class AssetDataReport : RemoteClientBase, IReportAssetData
	{
		#region members

		private static readonly string CLASSNAME = typeof(IReportAssetData).FullName;

		#endregion


		#region constructors
		public AssetDataReport(string[] servers)
			: base(servers)
		{ }

		#endregion

		#region properties

		protected override string ServiceTypeClassName
		{
			get { return CLASSNAME; }
		}


		#endregion
	}
}

namespace Zenlanix.Fleet.Services.Asset
{
    using System;
	using System.Threading.Tasks;
    using Zenlanix.Standard;
	using Zenlanix.Fleet.Services.Device;

    /// <summary>
    /// class: AssetClassProvider
    /// </summary>
    public class AssetClassProvider : RemoteClientBase, IAssetClassProvider
    {
        /// <summary>
        /// Same column and row separators that the data objects use in their flattened text.
        /// </summary>
        private const char COL = 'ª';

        private const char ROW = '«';

        private static readonly string CLASS_NAME;

        /// <summary>
        /// Initializes static members of the <see cref="AssetClassProvider" /> class.
        /// </summary>
        static AssetClassProvider()
        {
            // The service is addressed by the interface's full name, so renaming or moving
            // IAssetClassProvider changes the remote target.
            CLASS_NAME = typeof(IAssetClassProvider).FullName;

            // Registers the asset data types once per process, before any instance makes a call,
            // so replies can be turned back into these objects.
            RemoteClientBase.RegisterKnownTypes(AssetDataObjects.DataTypes);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AssetClassProvider" /> class.
        /// </summary>
        /// <param name="servers">The server.</param>
        public AssetClassProvider(string[] servers)
            :
            base(servers)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AssetClassProvider" /> class.
        /// </summary>
        /// <param name="servers">The servers.</param>
        /// <param name="channel">The channel.</param>
        public AssetClassProvider(string[] servers, TransferChannelBase channel)
            :
            base(servers, channel)
        {
        }

        /// <summary>
        /// Gets service type class name
        /// </summary>
        protected override string ServiceTypeClassName
        {
            get { return CLASS_NAME; }
        }

		
		/// <summary>
		///  DeleteMake
		/// </summary>
		/// <param name="makeid">makeid</param>
		/// <param name="useriid">useriid</param>
		public void DeleteMake(int makeid, string useriid)
		{
			// The remote method is picked by this string and the arguments are sent by position,
			// so names, order and types must match the service.
			this.Invoke_("DeleteMake", makeid, useriid);
		}
		

		
		/// <summary>
		///  DeleteModel
		/// </summary>
		/// <param name="modelid">modelid</param>
		/// <param name="useriid">useriid</param>
		public void DeleteModel(int modelid, string useriid)
		{
			this.Invoke_("DeleteModel", modelid, useriid);
		}
		

		
		/// <summary>
		///  GetAssetMakes
		/// </summary>
		/// <param name="filter">filter</param>
		/// <returns>AssetMake value</returns>
		public AssetMake[] GetAssetMakes(string filter)
		{
			// The text must match the service operation name exactly; the reply is rebuilt as an
			// AssetMake array.
			return this.Invoke_<AssetMake[]>("GetAssetMakes", filter);
		}
		
		
		/// <summary>
		///  GetAssetMakesAsync
		/// </summary>
		/// <param name="filter">filter</param>
	    public async Task<AssetMake[]> GetAssetMakesAsync(string filter)
		{
			// Calls the same remote operation as the blocking version, only without blocking the
			// caller.
			return await this.InvokeAsync_<AssetMake[]>("GetAssetMakes", filter);
		}
		

		
		/// <summary>
		///  GetAssetModels
		/// </summary>
		/// <param name="makeid">makeid</param>
		/// <param name="filter">filter</param>
		/// <returns>AssetModel value</returns>
		public AssetModel[] GetAssetModels(int makeid, string filter)
		{
			return this.Invoke_<AssetModel[]>("GetAssetModels", makeid, filter);
		}
		
		
		/// <summary>
		///  GetAssetModelsAsync
		/// </summary>
		/// <param name="makeid">makeid</param>
		/// <param name="filter">filter</param>
	    public async Task<AssetModel[]> GetAssetModelsAsync(int makeid, string filter)
		{
			// Calls the same remote operation as GetAssetModels, only without blocking the caller.
			return await this.InvokeAsync_<AssetModel[]>("GetAssetModels", makeid, filter);
		}
		

		
		/// <summary>
		///  GetAssetTypes
		/// </summary>
		/// <param name="filter">filter</param>
		/// <returns>AssetType value</returns>
		public AssetType[] GetAssetTypes(string filter)
		{
			return this.Invoke_<AssetType[]>("GetAssetTypes", filter);
		}
		
		
		/// <summary>
		///  GetAssetTypesAsync
		/// </summary>
		/// <param name="filter">filter</param>
	    public async Task<AssetType[]> GetAssetTypesAsync(string filter)
		{
			// Calls the same remote operation as GetAssetTypes, only without blocking the caller.
			return await this.InvokeAsync_<AssetType[]>("GetAssetTypes", filter);
		}
		

		
		/// <summary>
		///  GetDefaultMachineTypeIconUrl
		/// </summary>
		/// <returns>string value</returns>
		public string GetDefaultMachineTypeIconUrl()
		{
			return this.Invoke_<string>("GetDefaultMachineTypeIconUrl");
		}
		

		
		/// <summary>
		///  GetMachineTypeIconUrl
		/// </summary>
		/// <returns>string value</returns>
		public string GetMachineTypeIconUrl()
		{
			return this.Invoke_<string>("GetMachineTypeIconUrl");
		}
		

		
		/// <summary>
		///  GetMachineMovingIconUrl
		/// </summary>
		/// <returns>string value</returns>
		public string GetMachineMovingIconUrl()
		{
			return this.Invoke_<string>("GetMachineMovingIconUrl");
		}
		

		
		/// <summary>
		///  UpdateOrCreateMake
		/// </summary>
		/// <param name="makeid">makeid</param>
		/// <param name="name">name</param>
		/// <param name="useriid">useriid</param>
		/// <returns>AssetMake value</returns>
		public AssetMake UpdateOrCreateMake(int makeid, string name, string useriid)
		{
			// One operation covers both update and create; the service decides which from makeid
			// and returns the saved make.
			return this.Invoke_<AssetMake>("UpdateOrCreateMake", makeid, name, useriid);
		}
		

		
		/// <summary>
		///  UpdateOrCreateModel
		/// </summary>
		/// <param name="makeid">makeid</param>
		/// <param name="modelid">modelid</param>
		/// <param name="modelname">modelname</param>
		/// <param name="typeid">typeid</param>
		/// <param name="useriid">useriid</param>
		/// <returns>AssetModel value</returns>
		public AssetModel UpdateOrCreateModel(int makeid, int modelid, string modelname, int typeid, string useriid)
		{
			// The argument order makeid, modelid, modelname, typeid, useriid must match the
			// service signature, since arguments are sent by position.
			return this.Invoke_<AssetModel>("UpdateOrCreateModel", makeid, modelid, modelname, typeid, useriid);
		}
		

    }
}

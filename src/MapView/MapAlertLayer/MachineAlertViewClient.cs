/*
 * Client-side proxy for machine alert views, their map layers and lookup data sources. The static
 * constructor registers DataTypes with the base class, and each member forwards its arguments to
 * Invoke_ under an operation name. Most operation names equal the method name. The exception is
 * the LookupDataSourceItem overload of GetLookupDataSourceData, which goes through
 * GetLookupDataSourceData_, an operation whose name ends in an underscore and so differs from the
 * string-id overload.
 */
using System;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.MapView.MapAlertLayer {
    public class MachineAlertViewClient : RemoteClientBase, IMachineAlertView {
        /// <summary>
        /// Lists each data object type together with its array type. Static field initializers run
        /// before the static constructor body, so this array is already filled when
        /// RegisterKnownTypes reads it.
        /// </summary>
        public static readonly Type[] DataTypes = new Type[] {
            typeof(AlertLayerItem),
            typeof(AlertLayerItem[]),
            typeof(AlertViewItem),
            typeof(AlertViewItem[]),
            typeof(LookupDataSourceData),
            typeof(LookupDataSourceData[]),
            typeof(LookupDataSourceItem),
            typeof(LookupDataSourceItem[]),
            typeof(MachineAlertViewLayerQueryResult),
            typeof(MachineAlertViewLayerQueryResult[]),
            typeof(MachineAlertViewQueryResult),
            typeof(MachineAlertViewQueryResult[]),
        };
        private static readonly string CLASSNAME = typeof(IMachineAlertView).FullName;
        protected override string ServiceTypeClassName => CLASSNAME;

        static MachineAlertViewClient() {
            RegisterKnownTypes(DataTypes);
        }

        public MachineAlertViewClient(string[] servers) : base(servers) {}

        public MachineAlertViewClient(string[] servers, TransferChannelBase channel) :
            base(servers, channel) {}

        #region IMachineAlertView Members

        /// <summary>
        /// Unlike the job site proxies, these operations take no customer id. Views and layers are
        /// addressed by string ids, and licensing by company ids.
        /// </summary>
        public void AddNewAlertView(AlertViewItem item) {
            Invoke_("AddNewAlertView", new object[]{item});
        }

        public void UpdateAlertView(AlertViewItem item) {
            Invoke_("UpdateAlertView", new object[]{item});
        }

        public void DeleteAlertView(string id) {
            Invoke_("DeleteAlertView", new object[]{id});
        }

        public AlertLayerItem[] GetAllMapAlertLayerDefinitions(string alertviewid) {
            return Invoke_<AlertLayerItem[]>("GetAllMapAlertLayerDefinitions", new object[]{alertviewid});
        }

        public AlertLayerItem GetAlertLayerDefinitionByLayerID(string layerid) {
            return Invoke_<AlertLayerItem>("GetAlertLayerDefinitionByLayerID", new object[]{layerid});
        }

        /// <summary>
        /// includedetail is forwarded unchanged, as it is in GetAvailableAlertViews.
        /// </summary>
        public AlertViewItem GetAlertViewByID(string alertviewid, bool includedetail) {
            return Invoke_<AlertViewItem>("GetAlertViewByID", new object[]{alertviewid,includedetail});
        }

        public AlertViewItem[] GetAvailableAlertViews(string companyid, bool includedetail) {
            return Invoke_<AlertViewItem[]>("GetAvailableAlertViews", new object[]{companyid,includedetail});
        }

        public void AddNewAlertLayerDefinition(AlertLayerItem alertlayer) {
            Invoke_("AddNewAlertLayerDefinition", new object[]{alertlayer});
        }

        public void DeleteMapAlertLayerDefinition(string id) {
            Invoke_("DeleteMapAlertLayerDefinition", new object[]{id});
        }

        public void UpdateMapAlertLayerDefinition(AlertLayerItem alertlayer) {
            Invoke_("UpdateMapAlertLayerDefinition", new object[]{alertlayer});
        }

        /// <summary>
        /// Sends the full array of company ids for one alert view. SetCustomerAlertViewLicense
        /// takes the opposite view: one company and many alert view ids.
        /// </summary>
        public void UpdateAlertViewLicense(string alertviewid, string[] licensetocompany) {
            Invoke_("UpdateAlertViewLicense", new object[]{alertviewid,licensetocompany});
        }

        public void SetCustomerAlertViewLicense(string companyid, string[] alertviewids) {
            Invoke_("SetCustomerAlertViewLicense", new object[]{companyid,alertviewids});
        }

        /// <summary>
        /// The query parameter object is sent alongside the company and alert view ids, and the
        /// result object is returned unchanged.
        /// </summary>
        public MachineAlertViewQueryResult QueryMachineAlertView(string companyid, string alertviewid, MachineAlertViewQueryParameter queryparam) {
            return Invoke_<MachineAlertViewQueryResult>("QueryMachineAlertView", new object[]{companyid,alertviewid,queryparam});
        }

        public MachineAlertViewLayerQueryResult QueryMachineAlertViewLayer(string companyid, AlertLayerItem layer, MachineAlertLayerQueryParameter queryparam) {
            return Invoke_<MachineAlertViewLayerQueryResult>("QueryMachineAlertViewLayer", new object[]{companyid,layer,queryparam});
        }

        public LookupDataSourceData GetLookupDataSourceData(string dsid, string companyid) {
            return Invoke_<LookupDataSourceData>("GetLookupDataSourceData", new object[]{dsid,companyid});
        }

        /// <summary>
        /// Delegates instead of invoking directly, so this overload reaches the remote operation
        /// named GetLookupDataSourceData_ and does not share the operation name of the string-id
        /// overload above.
        /// </summary>
        public LookupDataSourceData GetLookupDataSourceData(LookupDataSourceItem ds, string companyid) {
            return GetLookupDataSourceData_(ds, companyid);
        }

        public LookupDataSourceItem[] GetLookupDataSourceItems() {
            // Takes no arguments; Array.Empty<object>() supplies an empty argument array without
            // allocating a new one each call.
            return Invoke_<LookupDataSourceItem[]>("GetLookupDataSourceItems", Array.Empty<object>());
        }

        public void DeleteLookupDataSource(string dsid) {
            Invoke_("DeleteLookupDataSource", new object[]{dsid});
        }

        public void UpdateLookupDataSource(LookupDataSourceItem ds) {
            Invoke_("UpdateLookupDataSource", new object[]{ds});
        }

        /// <summary>
        /// Public, so callers can also reach the underscore-named operation directly with a
        /// LookupDataSourceItem.
        /// </summary>
        public LookupDataSourceData GetLookupDataSourceData_(LookupDataSourceItem ds, string companyid) {
            return Invoke_<LookupDataSourceData>("GetLookupDataSourceData_", new object[]{ds,companyid});
        }

        public string[] GetLicensedCompanyID(string alertviewid) {
            return Invoke_<string[]>("GetLicensedCompanyID", new object[]{alertviewid});
        }

        #endregion

    }
}

/*
 * Declares alert view administration: alert views and their layer definitions, the companies each
 * view is licensed to, queries that run a whole view or a single layer for a company, and lookup
 * data sources. Views, layers and data sources are keyed by string ids.
 */
using Zenlanix;

namespace Zenlanix.Fleet.Services.MapView.MapAlertLayer
{
    public interface IMachineAlertView
    {

        #region ALERT VIEW MANAGMENT
        void AddNewAlertView(AlertViewItem item);
        void UpdateAlertView(AlertViewItem item);
        void DeleteAlertView(string id);
        AlertLayerItem[] GetAllMapAlertLayerDefinitions(string alertviewid);
        AlertLayerItem GetAlertLayerDefinitionByLayerID(string layerid);

        AlertViewItem GetAlertViewByID(string alertviewid, bool includedetail);
        AlertViewItem[] GetAvailableAlertViews(string companyid,bool includedetail);


        #endregion

        #region ALERT VIEW LAYER MANAGEMENT
        void AddNewAlertLayerDefinition(AlertLayerItem alertlayer);
        void DeleteMapAlertLayerDefinition(string id);
        void UpdateMapAlertLayerDefinition(AlertLayerItem alertlayer);
        #endregion

        #region ALERT VIEW LICENSE
        /// <summary>
        /// Licensing is set from two directions: per alert view as a list of company ids, or per
        /// company as a list of alert view ids.
        /// </summary>
        void UpdateAlertViewLicense(string alertviewid, string[] licensetocompany);
        void SetCustomerAlertViewLicense(string companyid, string[] alertviewids);
        string[] GetLicensedCompanyID(string alertviewid);

        #endregion

        #region ALERT VIEW QUERY

        MachineAlertViewQueryResult QueryMachineAlertView(string companyid,string alertviewid,MachineAlertViewQueryParameter queryparam);
        /// <summary>
        /// Layer queries take the AlertLayerItem itself rather than a layer id, unlike the view
        /// query above.
        /// </summary>
        MachineAlertViewLayerQueryResult QueryMachineAlertViewLayer(string companyid,AlertLayerItem layer, MachineAlertLayerQueryParameter queryparam);
        #endregion

        #region LOOKUP DATASOURCE
        LookupDataSourceData GetLookupDataSourceData(string dsid, string companyid);
        /// <summary>
        /// Takes a LookupDataSourceItem object instead of a dsid.
        /// </summary>
        LookupDataSourceData GetLookupDataSourceData_(LookupDataSourceItem ds, string companyid);
        LookupDataSourceItem[] GetLookupDataSourceItems();

        void DeleteLookupDataSource(string dsid);
        void UpdateLookupDataSource(LookupDataSourceItem ds);

        #endregion


    }



   
}

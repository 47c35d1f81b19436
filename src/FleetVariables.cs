using System.Collections.Generic;
using System.Linq;

namespace Zenlanix.Fleet.Services
{
    /// <summary>
    /// List of variables for fleet message
    /// </summary>
    public static class FleetVariables
    {
        /// <summary>
        /// construction site name
        /// </summary>
        public const string SiteName = "[Site_Name]";
        /// <summary>
        /// id phone
        /// </summary>
        public const string IdPhone = "[Id_Phone]";
        /// <summary>
        /// asset name
        /// </summary>
        public const string AssetName = "[Asset_Name]";

        /// <summary>
        /// asset name 2. This is the custom name
        /// </summary>
        public const string AssetName2 = "[Asset_Name_Custom]";

        /// <summary>
        /// asset name
        /// </summary>
        public const string Asset = "[Asset]";

        /// <summary>
        /// asset vin
        /// </summary>
        public const string VIN = "[VIN]";

        /// <summary>
        /// asset make
        /// </summary>
        public const string Make = "[Make]"; 

        /// <summary>
        /// asset model
        /// </summary>
        public const string Model = "[Model]"; 

        /// <summary>
        /// asset type
        /// </summary>
        public const string AssetType = "[Asset_Type]"; 

        /// <summary>
        /// asset year
        /// </summary>
        public const string Year = "[Year]"; 

        /// <summary>
        /// asset group
        /// </summary>
        public const string AssetGroups = "[Asset_Groups]";

        /// <summary>
        /// construction site
        /// </summary>
        public const string CurrentJobsite = "[Current_Jobsite]";

        /// <summary>
        /// current asset location
        /// </summary>
        public const string CurrentLocation = "[Current_Location]"; 

        /// <summary>
        /// engine hours
        /// </summary>
        public const string EngineHours = "[Engine_Hours]"; 
        /// <summary>
        /// odometer
        /// </summary>
        public const string Odometer = "[Odometer]"; 

        /// <summary>
        /// engine hours or odometer
        /// </summary>
        public const string EngineHoursOrOdometer = "[Engine_Hours_Or_Odometer]"; 
        /// <summary>
        /// work order number
        /// </summary>
        public const string WorkOrderNumber = "[Work_Order_Number]"; 
        /// <summary>
        /// work order type
        /// </summary>
        public const string WorkOrderType = "[Work_Order_Type]";

        /// <summary>
        /// advisor name
        /// </summary>
        public const string Advisor = "[Advisor]";
        /// <summary>
        /// technician name
        /// </summary>
        public const string TechnicianName = "[Technician_Name]";
        /// <summary>
        /// company name
        /// </summary>
        public const string CompanyName = "[Company_Name]";
        /// <summary>
        /// contact name
        /// </summary>
        public const string ContactName = "[Contact_Name]";
        /// <summary>
        /// contact first name
        /// </summary>
        public const string ContactFirstName = "[Contact_First_Name]";
        /// <summary>
        /// list of asset contacts. Contact_Name@Contact_First_Name@mobile_phone1@email@notify contact@receive emails@performed on
        /// </summary>
        public const string Contacts = "[Contacts]";
        /// <summary>
        /// customer code
        /// </summary>
        public const string CustomerCode = "[Customer_Code]";

        /// <summary>
        /// current asset location
        /// </summary>
        public const string Location = "[Location]";

        /// <summary>
        /// link to service status page
        /// </summary>
        public const string StatusLink = "[Status_Link]";

        /// <summary>
        /// the person created the work order
        /// </summary>
        public const string Creator = "[Creator]";

        /// <summary>
        /// is it visible to customer
        /// </summary>
        public const string CustomerVisible = "[Customer_Visible]";

        /// <summary>
        /// date performed
        /// </summary>
        public const string DatePerformed = "[Date_Performed]";

        /// <summary>
        /// datetime performed
        /// </summary>
        public const string DateTimePerformed = "[DateTime_Performed]";

        /// <summary>
        /// The parts order number from internet dealer. It is the Order_Number in the wor_wko_wo_msrp table.
        /// </summary>
        public const string PartsOrderNumber = "[Parts_Order_Number]";
        /// <summary>
        /// the invoice number assigned by the dealer
        /// </summary>
        public const string InvoiceNumber = "[Invoice_Number]";
        /// <summary>
        /// the total cost of the work order
        /// </summary>
        public const string InvoiceTotalCost = "[Invoice_Total_Cost]";
    }
}

/*
 * Defines two static catalogs: Modules, the pages a user can open, each with a Url, an icon, a
 * SecurityLevel and a Visibility, and Features, the grantable permissions grouped under those
 * modules. Each Feature's ModuleId is one of the FeatureModule MODULE_ constants, so
 * GetModule(feature.ModuleId) finds the module a feature belongs to. GetModule and GetFeature scan
 * their arrays in order and return the shared catalog instances themselves. Both classes implement
 * IComparable: modules sort by Id, and features sort by module first and then by Id.
 */
namespace Zenlanix.Fleet.Services.User
{
    /// <summary>
    /// One entry per module: its Id is one of the MODULE_ constants below, and the remaining
    /// properties describe the page, the tile, and who may see it.
    /// </summary>
    public class FeatureModule : System.IComparable<FeatureModule>
    {
        /// <summary>
        /// Module ids run from 100 to 700 in steps of 50. Feature entries refer to these constants
        /// by name, so changing a value here moves the module and all of its features together.
        /// </summary>
        public const int MODULE_MAPVIEW = 100;
        public const int MODULE_JOBSITES = 150;
        public const int MODULE_ASSETHEALTH = 200;
        public const int MODULE_FILTERQ = 250;
        public const int MODULE_CREDENTIAL = 300;
        public const int MODULE_SECURITY = 350;
        public const int MODULE_MANAGEASSETS = 400;
        public const int MODULE_FICMANAGEMENT = 450;
        public const int MODULE_M3 = 500;
        public const int MODULE_JOBSITELIMIT = 550;
        public const int MODULE_OTR = 600;
        public const int MODULE_INSPECTION = 650;
        public const int MODULE_TEAM = 700;

        /// <summary>
        /// Entries are listed in ascending Id order, so sorting them with CompareTo leaves the
        /// order unchanged. The array is readonly, but its elements are not: Description,
        /// LicenseKey, SecurityLevel, Visibility, BackgroundColor and ForeColor have public
        /// setters, so a change made through any reference is seen by every caller. Entries that
        /// set no LicenseKey leave it null.
        /// </summary>
        public static readonly FeatureModule[] Modules = new FeatureModule[]
        {
            new FeatureModule(MODULE_MAPVIEW, "Map View", "Map View", "MapView.aspx",  "img/modules/Map.png?t=7", SecurityLevels.Common, Visibilities.All),
            new FeatureModule(MODULE_JOBSITES, "Jobsites", "Jobsites", "JobSite/JobSite.aspx", "img/modules/jobsite.png?t=7", SecurityLevels.Common, Visibilities.Contractor) { LicenseKey = "JobSites" },
            new FeatureModule(MODULE_ASSETHEALTH, "Asset Health", "Asset Health", "Maintenance/Maintenance.aspx", "img/modules/assethealth.png?t=7", SecurityLevels.Common, Visibilities.Contractor),
            new FeatureModule(MODULE_FILTERQ, "FilterQ", "FilterQ", "FilterQ.aspx", "img/modules/filterq.png?t=7", SecurityLevels.Common, Visibilities.All) { LicenseKey = "FilterQ" },
            new FeatureModule(MODULE_CREDENTIAL, "Credentials", "Credentials", "Credentials/Credentials.aspx", "img/modules/credentials.png?t=7", SecurityLevels.Admin, Visibilities.All),
            new FeatureModule(MODULE_SECURITY, "Security Setting", "Security Setting", "security/Security.aspx",   "img/modules/security.png?t=7", SecurityLevels.Admin, Visibilities.All),
            new FeatureModule(MODULE_MANAGEASSETS, "Manage Assets", "Manage Assets", "MachineDeviceManagement/MachineDeviceManagement.aspx", "img/modules/devices.png?t=7", SecurityLevels.Common, Visibilities.All) { BackgroundColor = "#0078D7"},
            new FeatureModule(MODULE_FICMANAGEMENT, "FIC Management", "FIC Management", "fic/fic/FIManagement.aspx", "img/modules/ficmanagement.png?t=7", SecurityLevels.SupperAdmin, Visibilities.All) { BackgroundColor = "#0078D7"},
            new FeatureModule(MODULE_M3, "M3", "M3", "FITracker.aspx", "img/modules/fitracker.png?t=7", SecurityLevels.Common, Visibilities.Contractor){ BackgroundColor = "#0078D7" , LicenseKey = "FITracker"},
            new FeatureModule(MODULE_JOBSITELIMIT, "Over/Under Trucking Alerts", "Over/Under Trucking Alerts", "JobSite/JobsiteLimitManagement.aspx", "img/modules/jobsitelimit.png?t=7", SecurityLevels.Common, Visibilities.Contractor) { BackgroundColor = "#0078D7", LicenseKey = "JOBSITELIMIT" },
            new FeatureModule(MODULE_OTR, "OTR Config", "OTR Config", "OTRConfig/OTRConfig.aspx", "img/modules/otrconfig.png?t=7", SecurityLevels.Common, Visibilities.Contractor) { BackgroundColor = "#0078D7", LicenseKey = "OTRConfig"},
            new FeatureModule(MODULE_INSPECTION, "Inspection", "Inspection", "Inspection/Inspection.aspx", "img/modules/inspection.png?t=10", SecurityLevels.Common, Visibilities.Contractor){ BackgroundColor = "#0078D7", LicenseKey = "Inspection" },
            new FeatureModule(MODULE_TEAM, "Team Intelligence", "Team Intelligence", "Inspection/TeamIntelligence.aspx", "img/modules/teamintelligence.png?t=7", SecurityLevels.Common, Visibilities.Contractor){ BackgroundColor = "#0078D7", LicenseKey = "TeamIntelligence" },
        };

        /// <summary>
        /// Returns the first entry whose Id matches. The result is the catalog instance itself, so
        /// changes made to it are shared. An id that is not in the list, such as 125, returns null,
        /// so callers must check before reading properties.
        /// </summary>
        public static FeatureModule GetModule(int moduleid)
        {
            foreach (FeatureModule m in Modules)
            {
                if (m.Id == moduleid)
                {
                    return m;
                }
            }
            return null;
        }

        /// <summary>
        /// This is the tile colour for modules that set none. Every entry in Modules from
        /// MODULE_MANAGEASSETS (400) onward overrides it with #0078D7 in its initializer.
        /// </summary>
        public string BackgroundColor { get; set; } = "#7D9BC4";
        /// <summary>
        /// No entry in Modules overrides this, so every catalog module uses white.
        /// </summary>
        public string ForeColor { get; set; } = "white";

        /// <summary>
        /// Stores the arguments as given, without checks. BackgroundColor, ForeColor and LicenseKey
        /// are set afterwards by the object initializers in Modules, which run after this body.
        /// </summary>
        public FeatureModule(int id, string name, string description,
            string url, string iconpath, SecurityLevels seclevel, Visibilities visibility)
        {
            this.Id = id;
            this.Name = name;
            this.Description = description;
            this.Url = url;
            this.IconPath = iconpath;
            this.SecurityLevel = seclevel;
            this.Visibility = visibility;
        }

        /// <summary>
        /// Id, Name, Url and IconPath are assigned only in the constructor; the remaining
        /// properties stay writable from outside.
        /// </summary>
        public int Id { get; private set; }
        public string Name { get; private set; }
        public string Description { get; set; }
        public string Url { get; private set; }
        public string IconPath { get; private set; }
        public string LicenseKey { get; set; }
        public SecurityLevels SecurityLevel { get; set; }
        public Visibilities Visibility { get; set; }

        /// <summary>
        /// Orders by Id alone, so MODULE_MAPVIEW (100) sorts before MODULE_JOBSITES (150). other
        /// must not be null, because reading other.Id on null throws NullReferenceException.
        /// </summary>
        public int CompareTo(FeatureModule other)
        {
            return Id.CompareTo(other.Id);
        }
    }

    /// <summary>
    /// One grantable permission inside a module, identified by Id and tied to its module through
    /// ModuleId; AvailablePermissions lists the levels it can take.
    /// </summary>
    public class Feature : System.IComparable<Feature>
    {
        /// <summary>
        /// Feature ids are numbered separately from module ids. For example, 200 is
        /// ALERTS_MANAGEMENT here and MODULE_ASSETHEALTH in FeatureModule, and GetFeature and
        /// GetModule each compare only within their own array. The constants are grouped by module
        /// rather than listed in numeric order.
        /// </summary>
        public const int ALERTS_MANAGEMENT = 200;
        public const int WORK_ORDER = 210;
        public const int PREVENTATIVE_MAINTENANCE = 220;
        public const int FUEL_RECORDS = 230;
        public const int CUSTOMER_RECORD = 235;
        public const int WORKORDERCONFIGURATION = 237;
        public const int REOPENWORKORDERS = 239;
        public const int COMMUNICATEWITHCUSTOMER = 245;
        public const int WORKORDERSURVEYS = 248;
        public const int WORKORDERGENERATOR = 249;
        public const int WORKORDERHISTORY = 250;
        public const int WORKORDERDELETEATTACHMENT = 252;
        public const int OPENWO_RESTRICTWORKORDERVIEW = 253;
        public const int CLOSEDWO_RESTRICTWORKORDERVIEW = 254;
        public const int CLOSEWORKORDERS = 255;
        public const int DELETEANDRESTOREWORKORDERS = 256;
        public const int OPENWORKORDERS = 257;

        /// <summary>
        /// These two fall outside the surrounding bands. 240 is used under MODULE_ASSETHEALTH with
        /// the work order ids, and 510 is used under MODULE_SECURITY next to USERS (500).
        /// </summary>
        public const int MAINTENANCE_RECORD = 240;
        public const int CURFEW_CONFIG = 510;

        public const int MAP_VIEW = 1;
        public const int JOB_SITES = 100;

        /// <summary>
        /// 110 to 140 extend JOB_SITES (100); all four entries sit under MODULE_JOBSITES.
        /// </summary>
        public const int JOB_SITES_AUTOCREATE = 110;
        public const int JOB_SITES_REQUIREMENTS = 120;
        public const int JOB_SITES_DISPATCHREQUESTS = 130;
        public const int JOB_SITES_SCHEDULER = 140;
        public const int FILTERQ = 300;
        public const int CREDENTIALS = 400;
        /// <summary>
        /// 401 to 403 extend CREDENTIALS (400); in Features, each of these entries sets
        /// SecurityLevel to Admin.
        /// </summary>
        public const int JDLINK = 401;
        public const int JDNOTIFICATION = 402;
        public const int APICREDENTIALS = 403;

        public const int USERS = 500;

        public const int MANAGE_ASSETS = 600;
        /// <summary>
        /// 601 to 603 extend MANAGE_ASSETS (600); in Features, each of these entries sets
        /// CanSetByAdmin to false.
        /// </summary>
        public const int MANAGE_DEVICES = 601;
        public const int ASSET_ATTRIBUTE_ADJUSTMENT = 602;
        public const int ASSET_GROUP = 603;

        public const int FIC_Management = 700;

        public const int M3 = 800;

        public const int JOBSITE_LIMIT = 900;

        public const int HARSH_DRIVING = 1000;

        public const int INSPECTION_TEMPLATES = 1100;

        public const int INSPECTION_REPORTS = 1101;
        /// <summary>
        /// REASSIGN_WORKORDERS sits under MODULE_INSPECTION with INSPECTION_REPORTS, and it is the
        /// only inspection entry that sets a LicenseKey ("Inspection").
        /// </summary>
        public const int REASSIGN_WORKORDERS = 1110;

        /// <summary>
        /// The two team entries reuse the names "Manage Templates" and "Inspection Reports" from
        /// the inspection entries, so Name alone does not identify a feature; use Id.
        /// </summary>
        public const int TEAM_TEMPLATES = 1200;
        public const int TEAM_REPORTS = 1201;

        /// <summary>
        /// Holds four feature ids, and each matching entry in Features is built with CanSetByAdmin
        /// = false. This list and that flag are kept separately, so changing one does not update
        /// the other.
        /// </summary>
        public static readonly int[] AdminFeatures = new int[] { JOB_SITES_AUTOCREATE, HARSH_DRIVING, ASSET_ATTRIBUTE_ADJUSTMENT, MANAGE_DEVICES };

        /// <summary>
        /// Each entry's first argument must equal a FeatureModule id. For example, passing
        /// MODULE_JOBSITES ties the four jobsite features to that module. AvailablePermissions lists
        /// the levels that may be granted, in the order given. Several work order entries omit
        /// Permissions.None, so those features always grant at least MyWorkOrders.
        /// </summary>
        public static readonly Feature[] Features = new Feature[] {
            new Feature(FeatureModule.MODULE_MAPVIEW, MAP_VIEW, "Map View", new Permissions[] { Permissions.None, Permissions.FullControl }),
            new Feature(FeatureModule.MODULE_JOBSITES, JOB_SITES, "Jobsites", new Permissions[] { Permissions.None, Permissions.FullControl }) { LicenseKey = "JobSites" },
            new Feature(FeatureModule.MODULE_JOBSITES, JOB_SITES_AUTOCREATE, "Auto-Creation Config", new Permissions[] { Permissions.None,  Permissions.FullControl }) { CanSetByAdmin = false, LicenseKey = "AutoCreationConfig" },
            new Feature(FeatureModule.MODULE_JOBSITES, JOB_SITES_REQUIREMENTS, "Jobsite Requirements", new Permissions[] { Permissions.None, Permissions.ReadOnly, Permissions.RequestOnly, Permissions.FullControl }) { LicenseKey = "JobsiteDispatch" },
            new Feature(FeatureModule.MODULE_JOBSITES, JOB_SITES_DISPATCHREQUESTS, "Dispatch Requests", new Permissions[] { Permissions.None, Permissions.ReadOnly, Permissions.FullControl }) { LicenseKey = "JobsiteDispatch" },
            new Feature(FeatureModule.MODULE_JOBSITES, JOB_SITES_SCHEDULER, "Scheduler", new Permissions[] { Permissions.None, Permissions.ReadOnly, Permissions.FullControl }) { LicenseKey = "JobsiteDispatch" },
            new Feature(FeatureModule.MODULE_ASSETHEALTH, ALERTS_MANAGEMENT, "Alerts Management", new Permissions[] { Permissions.None, Permissions.FullControl }) { LicenseKey = "AlertsManagement" },
            new Feature(FeatureModule.MODULE_ASSETHEALTH, WORK_ORDER, "Work Order", new Permissions[] { Permissions.None, Permissions.ReadOnly, Permissions.FullControl }) { LicenseKey = "WorkOrder" },
            new Feature(FeatureModule.MODULE_ASSETHEALTH, OPENWO_RESTRICTWORKORDERVIEW, "Open WO: Restrict WO View", new Permissions[] { Permissions.MyWorkOrders, Permissions.MyLocationOrDepartment,Permissions.FullControl}) { LicenseKey = "WorkOrder"},
            new Feature(FeatureModule.MODULE_ASSETHEALTH, CLOSEDWO_RESTRICTWORKORDERVIEW, "Closed WO: Restrict WO View", new Permissions[] { Permissions.MyWorkOrders, Permissions.MyLocationOrDepartment, Permissions.FullControl}) { LicenseKey = "WorkOrder" },
            new Feature(FeatureModule.MODULE_ASSETHEALTH, WORKORDERDELETEATTACHMENT, "Delete Attachments from WO", new Permissions[] { Permissions.None,Permissions.FullControl}) { LicenseKey = "WorkOrder"},
            new Feature(FeatureModule.MODULE_ASSETHEALTH, OPENWORKORDERS, "Can Open WO", new Permissions[] { Permissions.None, Permissions.FullControl}) { LicenseKey = "WorkOrder"},
            new Feature(FeatureModule.MODULE_ASSETHEALTH, CLOSEWORKORDERS, "Can Close WO", new Permissions[] { Permissions.MyWorkOrders, Permissions.MyLocationOrDepartment,Permissions.FullControl}) { LicenseKey = "WorkOrder"},
            new Feature(FeatureModule.MODULE_ASSETHEALTH, DELETEANDRESTOREWORKORDERS, "Delete and Restore WO", new Permissions[] { Permissions.None,  Permissions.MyWorkOrders, Permissions.MyLocationOrDepartment, Permissions.FullControl}) { LicenseKey = "WorkOrder" },
            new Feature(FeatureModule.MODULE_ASSETHEALTH, REOPENWORKORDERS, "Reopen WO", new Permissions[] { Permissions.None, Permissions.FullControl}) { LicenseKey = "WorkOrder"},
            new Feature(FeatureModule.MODULE_ASSETHEALTH, WORKORDERHISTORY, "Work Order History", new Permissions[] { Permissions.None, Permissions.FullControl }) { LicenseKey = "WorkOrder" },
            new Feature(FeatureModule.MODULE_ASSETHEALTH, WORKORDERCONFIGURATION, "Work Order Configuration", new Permissions[] { Permissions.None, Permissions.FullControl }) { LicenseKey = "WorkOrder" },
            new Feature(FeatureModule.MODULE_ASSETHEALTH, WORKORDERGENERATOR, "Work Order Generator", new Permissions[] { Permissions.None, Permissions.FullControl }) { LicenseKey = "WorkOrder" },
            new Feature(FeatureModule.MODULE_ASSETHEALTH, WORKORDERSURVEYS, "Work Order Surveys", new Permissions[] { Permissions.None, Permissions.FullControl }) { LicenseKey = "CustomerRecord" },
            new Feature(FeatureModule.MODULE_ASSETHEALTH, PREVENTATIVE_MAINTENANCE, "Preventative Maintenance Plan", new Permissions[] { Permissions.None, Permissions.FullControl }) { LicenseKey = "PreventativeMaintenance"},
            new Feature(FeatureModule.MODULE_ASSETHEALTH, MAINTENANCE_RECORD, "Maintenance Record", new Permissions[] { Permissions.None, Permissions.FullControl }) { LicenseKey = "MaintenanceRecord"},
            new Feature(FeatureModule.MODULE_ASSETHEALTH, COMMUNICATEWITHCUSTOMER, "Communicate with Customer", new Permissions[] { Permissions.None, Permissions.ReadOnly, Permissions.FullControl }) { LicenseKey = "CustomerRecord"},
            new Feature(FeatureModule.MODULE_ASSETHEALTH, CUSTOMER_RECORD, "Customer Record", new Permissions[] { Permissions.None, Permissions.ReadOnly, Permissions.FullControl }) { LicenseKey = "CustomerRecord"},
            new Feature(FeatureModule.MODULE_ASSETHEALTH, FUEL_RECORDS, "Fuel Records", new Permissions[] { Permissions.None, Permissions.FullControl }) { LicenseKey = "FuelRecords"},
            new Feature(FeatureModule.MODULE_FILTERQ, FILTERQ, "FilterQ", new Permissions[] { Permissions.None, Permissions.FullControl }),
            new Feature(FeatureModule.MODULE_CREDENTIAL, CREDENTIALS, "Credentials", new Permissions[] { Permissions.None, Permissions.FullControl }) { SecurityLevel = SecurityLevels.Admin},
            new Feature(FeatureModule.MODULE_CREDENTIAL, JDLINK, "JD Link", new Permissions[] { Permissions.None, Permissions.FullControl }) { SecurityLevel = SecurityLevels.Admin},
            new Feature(FeatureModule.MODULE_CREDENTIAL, JDNOTIFICATION, "JohnDeere Notifications", new Permissions[] { Permissions.None, Permissions.FullControl }) { LicenseKey = "JohnDeereNotifications", SecurityLevel = SecurityLevels.Admin},
            new Feature(FeatureModule.MODULE_CREDENTIAL, APICREDENTIALS, "API Credentials", new Permissions[] { Permissions.None, Permissions.FullControl }) { SecurityLevel = SecurityLevels.Admin},

            new Feature(FeatureModule.MODULE_SECURITY, USERS, "Users", new Permissions[] { Permissions.None, Permissions.FullControl }) {SecurityLevel = SecurityLevels.Admin},
            new Feature(FeatureModule.MODULE_SECURITY, CURFEW_CONFIG, "Curfew Configuration", new Permissions[] { Permissions.None, Permissions.FullControl }) {LicenseKey = "CurfewConfiguration", SecurityLevel = SecurityLevels.Admin},

            new Feature(FeatureModule.MODULE_MANAGEASSETS, MANAGE_ASSETS, "Manage Assets",  new Permissions[] { Permissions.None, Permissions.ReadOnly, Permissions.FullControl }),
            new Feature(FeatureModule.MODULE_MANAGEASSETS, MANAGE_DEVICES, "Asset Pairing",  new Permissions[] { Permissions.None, Permissions.FullControl }) { CanSetByAdmin = false },
            new Feature(FeatureModule.MODULE_MANAGEASSETS, ASSET_ATTRIBUTE_ADJUSTMENT, "Asset Attribute Adjustments",  new Permissions[] { Permissions.None, Permissions.FullControl }) { CanSetByAdmin = false },
            new Feature(FeatureModule.MODULE_MANAGEASSETS, ASSET_GROUP, "Asset Groups",  new Permissions[] { Permissions.None, Permissions.FullControl }) { CanSetByAdmin = false , SecurityLevel = SecurityLevels.Admin},
            new Feature(FeatureModule.MODULE_FICMANAGEMENT, FIC_Management, "FIC Management", new Permissions[] { Permissions.None, Permissions.FullControl }),
            new Feature(FeatureModule.MODULE_M3, M3, "M3", new Permissions[] { Permissions.None, Permissions.FullControl }),

            new Feature(FeatureModule.MODULE_JOBSITELIMIT, JOBSITE_LIMIT, "Over/Under Trucking Alerts", new Permissions[] { Permissions.None, Permissions.FullControl }),
            new Feature(FeatureModule.MODULE_OTR, HARSH_DRIVING, "Manage Harsh Driving",  new Permissions[] { Permissions.None, Permissions.FullControl }) { CanSetByAdmin = false},
            new Feature(FeatureModule.MODULE_INSPECTION, INSPECTION_TEMPLATES, "Manage Templates", new Permissions[] { Permissions.None, Permissions.ReadOnly, Permissions.FullControl }),
            new Feature(FeatureModule.MODULE_INSPECTION, INSPECTION_REPORTS, "Inspection Reports", new Permissions[] { Permissions.None, Permissions.ReadOnly, Permissions.FullControl }),
            new Feature(FeatureModule.MODULE_INSPECTION, REASSIGN_WORKORDERS, "(Re)Assign Work Orders", new Permissions[] { Permissions.None, Permissions.FullControl }) { LicenseKey = "Inspection" },
            new Feature(FeatureModule.MODULE_TEAM, TEAM_TEMPLATES, "Manage Templates", new Permissions[] { Permissions.None, Permissions.ReadOnly, Permissions.FullControl }),
            new Feature(FeatureModule.MODULE_TEAM, TEAM_REPORTS, "Inspection Reports", new Permissions[] { Permissions.None, Permissions.ReadOnly, Permissions.FullControl })
        };

        /// <summary>
        /// Defaults to All, and no entry in Features sets it, so every catalog feature reports All;
        /// Contractor-only limits appear only on FeatureModule entries.
        /// </summary>
        public Visibilities Visibility { get; set; } = Visibilities.All;

        /// <summary>
        /// True unless an entry sets it to false. Five entries in Features do so:
        /// JOB_SITES_AUTOCREATE, MANAGE_DEVICES, ASSET_ATTRIBUTE_ADJUSTMENT, ASSET_GROUP and
        /// HARSH_DRIVING.
        /// </summary>
        public bool CanSetByAdmin { get; set; } = true;

        /// <summary>
        /// The module id comes first and the feature id second. Both are int, so swapping them
        /// still compiles but files the feature under the wrong module and breaks GetFeature
        /// lookups.
        /// </summary>
        public Feature(
            int moduleid,
            int featureid,
            string name,
            Permissions[] permmissions)
        {
            this.Id = featureid;
            this.ModuleId = moduleid;
            this.Name = name;
            this.AvailablePermissions = permmissions;

            // A null array is replaced by a one-element array holding the enum's default value, so
            // AvailablePermissions is never null right after construction and element 0 can be
            // read.
            if (this.AvailablePermissions == null)
            {
                this.AvailablePermissions = new Permissions[1];
            }
        }

        public int Id { get; set; }
        public int ModuleId { get; set; }
        public string Name { get; set; }
        public Permissions[] AvailablePermissions { get; set; }
        /// <summary>
        /// Null when an entry sets none. A feature's key need not match its module's:
        /// WORKORDERSURVEYS uses "CustomerRecord" under MODULE_ASSETHEALTH, which has no key.
        /// </summary>
        public string LicenseKey { get; set; }
        /// <summary>
        /// Stays at the enum's default unless an initializer sets it. In Features, only the
        /// credential entries, the security entries and ASSET_GROUP set it, each to Admin.
        /// </summary>
        public SecurityLevels SecurityLevel { get; set; }

        /// <summary>
        /// Returns the first Feature with that Id, or null for an id that is not listed. The ids in
        /// Features are all distinct, so at most one entry can match. As with GetModule, the shared
        /// catalog instance is returned.
        /// </summary>
        public static Feature GetFeature(int featureid)
        {
            foreach (Feature m in Features)
            {
                if (m.Id == featureid)
                {
                    return m;
                }
            }
            return null;
        }

        /// <summary>
        /// Compares ModuleId first, so WORK_ORDER (module 200, id 210) sorts after MAP_VIEW (module
        /// 100, id 1) without the ids being compared. Only equal modules fall through to Id, as
        /// with INSPECTION_REPORTS (1101) before REASSIGN_WORKORDERS (1110). Sorting therefore
        /// regroups the asset health entries into 200, 210, 220 and onward to 257. A null other
        /// throws NullReferenceException.
        /// </summary>
        public int CompareTo(Feature other)
        {
            int i = this.ModuleId.CompareTo(other.ModuleId);
            if (i == 0)
            {
                return this.Id.CompareTo(other.Id);
            }
            return i;
        }
    }
}

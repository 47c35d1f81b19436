/*
 * Defines device, paired-asset, pairing and attachment records, each converted to one delimited
 * text line and back, plus lookup tables that turn device and data source codes into display
 * names. Each TextableDTO subclass reads its fields by fixed index in LoadText and writes them in
 * the same order in ToString, so the two methods must always change together. DeviceInfo carries a
 * PairedAssetInfo as one of its fields. That nested text uses its own '«' separator, so the outer
 * split on 'ª' does not cut it as long as its values hold no 'ª'. DeviceInfo.GetDeviceSourceName
 * and DataSourceName.GetDisplayText each scan a static array in order and fall back to the raw
 * code when nothing matches.
 */
namespace Zenlanix.Fleet.Services.Device
{
    using System;
    using System.Collections.Generic;
    using System.Text;

    using Zenlanix.Standard;


    public class DeviceInfo : TextableDTO
    {
        /// <summary>
        /// Field separator for the whole record: a value such as Notes that itself contains 'ª'
        /// adds a split, so every later index in LoadText reads the wrong field.
        /// </summary>
        const char SPLITCHAR = 'ª';

        /// <summary>
        /// Each source code below is paired with a display name, and the same display names are
        /// written again as literals in DataSourceName.DataSources, so renaming a source means
        /// changing both places.
        /// </summary>
        public const string DEVICESOURCE_CALAMP = "Calamp";
        public const string DEVICESOURCE_CALAMP_NAME = "Zenlanix Device (non-HOS)";

        public const string DEVICESOURCE_OEMDD = "OEMDD";
        public const string DEVICESOURCE_OEMDD_NAME = "Zenlanix: BT 1";

        public const string DEVICESOURCE_OEMDD2 = "OEMDD2";
        public const string DEVICESOURCE_OEMDD2_NAME = "Zenlanix: BT 2";

        public const string DEVICESOURCE_ROCKLANDTAG = "Rockland";
        public const string DEVICESOURCE_ROCKLANDTAG_NAME = "Rockland";

        public const string DEVICESOURCE_PEDIGREE = "Pedigree";
        public const string DEVICESOURCE_PEDIGREE_NAME = "HOS";

        public const string DEVICESOURCE_NIMBELINK = "NimbeLink";
        public const string DEVICESOURCE_NIMBELINK_NAME = "Zenlanix ATU";

        public const string DEVICESOURCE_DIGITALMATTER = "DigitalMatter";
        public const string DEVICESOURCE_DIGITALMATTER_NAME = "Zenlanix ATU";

        public const string DEVICESOURCE_SMARTWITNESS = "SmartWitness";
        public const string DEVICESOURCE_SMARTWITNESS_NAME = "FI-SS-Camera";

        public const string DEVICESOURCE_GEOFORCE = "Geoforce";
        public const string DEVICESOURCE_GEOFORCE_NAME = "Zenlanix: Satellite";

        public const string DEVICESOURCE_AIDASHCAM = "iDrive";
        public const string DEVICESOURCE_AIDASHCAM_NAME = "FI-ID-Camera";

        public const string DEVICESOURCE_TEMEDA = "Temeda";
        public const string DEVICESOURCE_TEMEDA_NAME = "Zenlanix MC4";

        public static readonly string[] NimbelingTypes = new string[] { "ATU-RB-1", "ATU-RB-5", "ATU-RB-6", "ATU-RB-8", "ATU-RB-9", "ATU-RB-10" };
        public static readonly string[] SmartWitnessTypes = new string[] { "FI-KP2-R", "FI-KP2-RD" };
        public static readonly string[] IDriveTypes = new string[] { "FI-PRO7" };




        /// <summary>
        /// Lookup order matters only where keys repeat; the codes here are distinct, so a new entry
        /// can go anywhere. NimbeLink and DigitalMatter share the display name "Zenlanix ATU", so
        /// the name cannot be mapped back to one code.
        /// </summary>
        public static readonly KeyValuePair<string, string>[] DEVICESES =
            new KeyValuePair<string, string>[]
        {
            new KeyValuePair<string,string>(DEVICESOURCE_CALAMP, DEVICESOURCE_CALAMP_NAME),
            new KeyValuePair<string,string>(DEVICESOURCE_OEMDD, DEVICESOURCE_OEMDD_NAME),
            new KeyValuePair<string,string>(DEVICESOURCE_OEMDD2, DEVICESOURCE_OEMDD2_NAME),
            new KeyValuePair<string,string>(DEVICESOURCE_PEDIGREE, DEVICESOURCE_PEDIGREE_NAME),
            new KeyValuePair<string,string>(DEVICESOURCE_ROCKLANDTAG, DEVICESOURCE_ROCKLANDTAG_NAME),
            new KeyValuePair<string,string>(DEVICESOURCE_NIMBELINK, DEVICESOURCE_NIMBELINK_NAME),
            new KeyValuePair<string,string>(DEVICESOURCE_DIGITALMATTER, DEVICESOURCE_DIGITALMATTER_NAME),
            new KeyValuePair<string,string>(DEVICESOURCE_SMARTWITNESS, DEVICESOURCE_SMARTWITNESS_NAME),
            new KeyValuePair<string,string>(DEVICESOURCE_GEOFORCE, DEVICESOURCE_GEOFORCE_NAME),
            new KeyValuePair<string,string>(DEVICESOURCE_AIDASHCAM, DEVICESOURCE_AIDASHCAM_NAME),
            new KeyValuePair<string,string>(DEVICESOURCE_TEMEDA, DEVICESOURCE_TEMEDA_NAME)
        };

        /// <summary>
        /// Returns the display name for a device source code, compared ordinal and
        /// case-insensitive, so "calamp" gives "Zenlanix Device (non-HOS)". An unknown code comes
        /// back unchanged, and so does null.
        /// </summary>
        public static string GetDeviceSourceName(string key)
        {
            foreach(var item in DEVICESES)
            {
                if (string.Equals(item.Key, key, StringComparison.OrdinalIgnoreCase))
                    return item.Value;
            }

            return key;
        }

        public long Id { get; set; }
        public string SerialNumber { get; set; }
        public string AlternativeSerialNumber { get; set; }
        public string SourceDeviceId { get; set; }
        public string Source { get; set; }
        public string SourceName { get; set; }
        public string DeviceType { get; set; }
        public string InvoiceNumber { get; set; }
        public DateTime? AddDate { get; set; }
        public DateTime? AddLocalDate { get; set; }
        public DateTime? InvoiceDate { get; set; }
        public DateTime? ServiceStartDate { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// Starts at 1, so a freshly built DeviceInfo counts as Active until LoadText or a caller
        /// sets Status to 0 or lower.
        /// </summary>
        public int Status { get; set; } = 1;
        /// <summary>
        /// Derived only from Status with no setter: 0 and every negative value read as inactive,
        /// and any positive value reads as active.
        /// </summary>
        public bool Active { get { return Status > 0; } }
        public bool FIInstalltion { get; set; }
        public string Installer { get; set; }
        public PairedAssetInfo PairedAsset { get; set; }
        public bool Tamper { get; set; }
        public bool Utilization { get; set; }
        public string SalesOrderNumber { get; set; }

        /// <summary>
        /// Reads fields purely by position and needs at least 20 of them (indexes 0 to 19). Shorter
        /// text throws IndexOutOfRangeException at the first missing index, and any fields past
        /// index 19 are ignored.
        /// </summary>
        public override void LoadText(string txt)
        {
            string[] ss = txt.Split(SPLITCHAR);
            Id = ParseInt64(ss[0]);
            SerialNumber = ss[1];
            AlternativeSerialNumber = ss[2];
            SourceDeviceId = ss[3];
            Source = ss[4];
            SourceName = ss[5];
            DeviceType = ss[6];
            InvoiceNumber = ss[7];
            Notes = ss[8];
            Installer = ss[9];
            AddDate = ParseDateTime(ss[10]);
            AddLocalDate = ParseDateTime(ss[11]);
            InvoiceDate = ParseDateTime(ss[12]);
            ServiceStartDate = ParseDateTime(ss[13]);
            Status = ParseInt32(ss[14]);
            // Only the exact text "1" gives true, matching what ToString writes. "true", "Y" or "
            // 1" all read as false.
            FIInstalltion = ss[15] == "1";
            Tamper = ss[16] == "1";
            Utilization = ss[17] == "1";
            // A blank field 18 skips the assignment, so on an instance that is loaded twice the
            // earlier PairedAsset stays in place rather than becoming null.
            if (!string.IsNullOrWhiteSpace(ss[18]))
            {
                PairedAsset = new PairedAssetInfo();
                PairedAsset.LoadText(ss[18]);
            }
            SalesOrderNumber = ss[19];
        }

        /// <summary>
        /// Write order must match the indexes LoadText reads (Id at 0 through SalesOrderNumber at
        /// 19). A new field belongs at the end of both methods, read at index 20.
        /// </summary>
        public override void ToString(System.Text.StringBuilder sb)
        {
            Append(sb, Id);
            Append(sb, SPLITCHAR, SerialNumber);
            Append(sb, SPLITCHAR, AlternativeSerialNumber);
            Append(sb, SPLITCHAR, SourceDeviceId);
            Append(sb, SPLITCHAR, Source);
            Append(sb, SPLITCHAR, SourceName);
            Append(sb, SPLITCHAR, DeviceType);
            Append(sb, SPLITCHAR, InvoiceNumber);
            Append(sb, SPLITCHAR, Notes);
            Append(sb, SPLITCHAR, Installer);
            Append(sb, SPLITCHAR, AddDate);
            Append(sb, SPLITCHAR, AddLocalDate);
            Append(sb, SPLITCHAR, InvoiceDate);
            Append(sb, SPLITCHAR, ServiceStartDate);
            Append(sb, SPLITCHAR, Status);
            Append(sb, SPLITCHAR, FIInstalltion ? "1" : "0");
            Append(sb, SPLITCHAR, Tamper ? "1" : "0");
            Append(sb, SPLITCHAR, Utilization ? "1" : "0");
            // A missing asset is written as an empty field, which LoadText's whitespace check
            // reads back as no asset.
            Append(sb, SPLITCHAR, PairedAsset == null ? string.Empty : PairedAsset.ToString());
            Append(sb, SPLITCHAR, SalesOrderNumber);
        }
    }

    public class PairedAssetInfo : TextableDTO
    {
        /// <summary>
        /// Chosen to differ from the 'ª' used by DeviceInfo, because this object's whole text is
        /// stored inside one DeviceInfo field.
        /// </summary>
        const char SPLITCHAR = '«';

        public long Id { get; set; }
        public string VIN { get; set; }
        public string Name { get; set; }
        public int Year { get; set; }
        public string MakeName { get; set; }
        public string ModelName { get; set; }
        public string TypeName { get; set; }
        public double? EngineHours { get; set; }
        public DateTime? EngineHoursDate { get; set; }
        public DateTime? EngineHoursLocalDate { get; set; }

        /// <summary>
        /// Needs at least ten fields (indexes 0 to 9). Fewer throws IndexOutOfRangeException, and
        /// the order matches ToString below.
        /// </summary>
        public override void LoadText(string txt)
        {
            string[] ss = txt.Split(SPLITCHAR);
            Id = ParseInt64(ss[0]);
            VIN = ss[1];
            Name = ss[2];
            Year = ParseInt32(ss[3]);
            MakeName = ss[4];
            ModelName = ss[5];
            TypeName = ss[6];
            EngineHours = ParseNullableDouble(ss[7]);
            EngineHoursDate = ParseDateTime(ss[8]);
            EngineHoursLocalDate = ParseDateTime(ss[9]);
        }

        /// <summary>
        /// Writes the same ten fields in the order LoadText reads them. This text becomes field 18
        /// of DeviceInfo's line.
        /// </summary>
        public override void ToString(System.Text.StringBuilder sb)
        {
            Append(sb, Id);
            Append(sb, SPLITCHAR, VIN);
            Append(sb, SPLITCHAR, Name);
            Append(sb, SPLITCHAR, Year);
            Append(sb, SPLITCHAR, MakeName);
            Append(sb, SPLITCHAR, ModelName);
            Append(sb, SPLITCHAR, TypeName);
            Append(sb, SPLITCHAR, EngineHours);
            Append(sb, SPLITCHAR, EngineHoursDate);
            Append(sb, SPLITCHAR, EngineHoursLocalDate);
        }
    }

    public class DevicePairingAttachmentItem : TextableDTO
    {
        /// <summary>
        /// Same separator as DeviceInfo and DevicePairingInfo, so an attachment's text cannot be
        /// placed inside one field of those records without shifting their indexes.
        /// </summary>
        const char SPLIT = 'ª';

        public string FileId { get; set; }
        public string Category { get; set; }
        public string FileName { get; set; }
        public string FileType { get; set; }
        public string FullSizeUrl { get; set; }
        public string ThumbnailUrl { get; set; }

        /// <summary>
        /// Expects at least six fields, in the order ToString writes them. Fewer throws
        /// IndexOutOfRangeException.
        /// </summary>
        public override void LoadText(string txt)
        {
            string[] ss = txt.Split(SPLIT);
            FileId = ss[0];
            Category = ss[1];
            FileName = ss[2];
            FileType = ss[3];
            FullSizeUrl = ss[4];
            ThumbnailUrl = ss[5];
        }

        public override void ToString(StringBuilder sb)
        {
            Append(sb, FileId);
            Append(sb, SPLIT, Category);
            Append(sb, SPLIT, FileName);
            Append(sb, SPLIT, FileType);
            Append(sb, SPLIT, FullSizeUrl);
            Append(sb, SPLIT, ThumbnailUrl);
        }
    }

    /// <summary>
    /// Captures one installation event: readings taken at install, who installed it and when, the
    /// customer and mounting spot, and an optional signature image carried as bytes.
    /// </summary>
    public class DevicePairingInfo : TextableDTO
    {
        const char SPLITCHAR = 'ª';

        public long Id { get; set; }
        public double? Odometer { get; set; }
        public string OdometerUnit { get; set; }
        public double? EngineHours { get; set; }
        public string Notes { get; set; }

        public string InstallerUID { get; set; }
        public string InstallerName { get; set; }
        public DateTime? InstallTime_UTC { get; set; }

        public string CustomerId { get; set; }
        public string CustomerName { get; set; }
        public string MountingLocation { get; set; }
        public bool FIInstalltion { get; set; }
        public byte[] Signature { get; set; }

        /// <summary>
        /// Needs at least 13 fields (indexes 0 to 12), with the signature last.
        /// </summary>
        public override void LoadText(string txt)
        {
            string[] ss = txt.Split(SPLITCHAR);
            Id = ParseInt64(ss[0]);
            
            Odometer = ParseNullableDouble(ss[1]);
            OdometerUnit = ss[2];
            EngineHours = ParseNullableDouble(ss[3]);
            Notes = ss[4];

            InstallerUID = ss[5];
            InstallerName = ss[6];
            InstallTime_UTC = ParseDateTime(ss[7]);

            CustomerId = ss[8];
            CustomerName = ss[9];
            MountingLocation = ss[10];
            FIInstalltion = ss[11] == "1";

            // A blank field leaves Signature as it was (null on a new instance). Non-blank text
            // that is not valid Base64 makes Convert.FromBase64String throw FormatException.
            if (!string.IsNullOrWhiteSpace(ss[12]))
            {
                Signature = Convert.FromBase64String(ss[12]);
            }

        }

        public override void ToString(System.Text.StringBuilder sb)
        {
            Append(sb, Id);
            Append(sb, SPLITCHAR, Odometer);
            Append(sb, SPLITCHAR, OdometerUnit);
            Append(sb, SPLITCHAR, EngineHours);
            Append(sb, SPLITCHAR, Notes);

            Append(sb, SPLITCHAR, InstallerUID);
            Append(sb, SPLITCHAR, InstallerName);
            Append(sb, SPLITCHAR, InstallTime_UTC);

            Append(sb, SPLITCHAR, CustomerId);
            Append(sb, SPLITCHAR, CustomerName);
            Append(sb, SPLITCHAR, MountingLocation);
            Append(sb, SPLITCHAR, FIInstalltion ? "1" : "0");

            // Base64 output uses only letters, digits, '+', '/' and '=', so the encoded signature
            // can never contain the 'ª' separator.
            Append(sb, SPLITCHAR, Signature == null ? string.Empty : Convert.ToBase64String(Signature));
        }
    }

    /// <summary>
    /// Pairs a raw (data source, sub source) code with the display form of each part. Equality
    /// looks only at the raw codes and ignores the display forms.
    /// </summary>
    public class DataSourceName : IEquatable<DataSourceName>
    {

        /// <summary>
        /// Scanned top to bottom, and the first match wins. Calamp "VBCalcFuelUsage" shows
        /// "Zenlanix Device (non-HOS) - VBUS", the same text as the Calamp "VBUS" row, so display
        /// text does not identify a row. NimbeLink and DigitalMatter also share "Zenlanix ATU".
        /// </summary>
        public static readonly DataSourceName[] DataSources = new DataSourceName[] {
            new DataSourceName("AEMP-CASE", ""),
            new DataSourceName("AEMP-CAT", ""),
            new DataSourceName("AEMP-CAT", "Accu"),
            new DataSourceName("AEMP-CAT", "GPS"),
            new DataSourceName("AEMP-JOHNDEERE", ""),
            new DataSourceName("AEMP-KOMATSU", ""),
            new DataSourceName("AEMP-Link-Belt", ""),
            new DataSourceName("AEMP-VOLVO", ""),
            new DataSourceName("AEMP-Wirtgen", ""),

            new DataSourceName("Calamp", "", "Zenlanix Device (non-HOS)", ""),
            new DataSourceName("Calamp", "Accu", "Zenlanix Device (non-HOS)", "Accu"),
            new DataSourceName("Calamp", "GPS", "Zenlanix Device (non-HOS)", "GPS"),
            new DataSourceName("Calamp", "VBUS", "Zenlanix Device (non-HOS)", "VBUS"),
            new DataSourceName("Calamp", "VBCalcFuelUsage", "Zenlanix Device (non-HOS)", "VBUS"),

            new DataSourceName("NimbeLink", "", "Zenlanix ATU", ""),
            new DataSourceName("DigitalMatter", "", "Zenlanix ATU", ""),

            new DataSourceName("Pedigree", "", "HOS", ""),
            new DataSourceName("Pedigree", "RawOdometer", "HOS", "RawOdometer"),
            new DataSourceName("Pedigree", "TotalEngineHours", "HOS", "TotalEngineHours"),
            new DataSourceName("Pedigree", "TotalFuelUsed", "HOS", "TotalFuelUsed"),
            
            new DataSourceName("OEMDD", "", "Zenlanix: BT 1", ""),
            new DataSourceName("OEMDD2", "", "Zenlanix: BT 2", ""),
            new DataSourceName("Rockland", "", "Rockland", ""),

            new DataSourceName("SmartWitness", "", "FI-SS-Camera", ""),

            new DataSourceName("Geoforce", "", "Zenlanix: Satellite", ""),
            new DataSourceName("iDrive", "", "FI-ID-Camera", ""),

            new DataSourceName("Temeda", "", "Zenlanix MC4", ""),
            

            new DataSourceName("CAT-AssetUtilization", ""),
            new DataSourceName("CAT-FleetSummary", ""),
            new DataSourceName("CAT-Fuel", ""),
            new DataSourceName("CAT-FuelUtilization", ""),
            new DataSourceName("Donlen", ""),
            new DataSourceName("EQUIPCHAT-FUEL", ""),
            new DataSourceName("FITRACKER", ""),
            new DataSourceName("FleetMatics", ""),
            new DataSourceName("INSPECT", ""),
            new DataSourceName("JDLink", ""),
            new DataSourceName("SCI", ""),
            new DataSourceName("UnitedAEMP", ""),

            new DataSourceName("Verizon", ""),
            new DataSourceName("Verizon", "GPS"),
            new DataSourceName("Verizon", "Vehicle")
        };

        /// <summary>
        /// Both parts are compared ordinal and case-insensitive, so ("calamp", "gps") finds the
        /// Calamp GPS row. No row holds null, so a null argument never matches. A null subsource
        /// does not match the "" rows. The method returns null when nothing matches.
        /// </summary>
        public static DataSourceName FindDataSourceName(string datasource, string subsource)
        {
            foreach(var ds in DataSources)
            {
                if(string.Equals(datasource, ds.DataSource, StringComparison.OrdinalIgnoreCase) && string.Equals(subsource, ds.SubSource, StringComparison.OrdinalIgnoreCase))
                    return ds;
            }

            return null;
        }

        /// <summary>
        /// Worked cases: ("Calamp", "Accu") gives "Zenlanix Device (non-HOS) - Accu". ("Foo",
        /// "Bar") is unknown and gives "Foo - Bar". ("Calamp", null) finds no row because null is
        /// not "", so it falls through and returns plain "Calamp".
        /// </summary>
        public static string GetDisplayText(string datasource, string subsource)
        {
            DataSourceName ds = DataSourceName.FindDataSourceName(datasource, subsource); 
            if(ds != null)
            {
                return ds.DisplayText;
            }

            // Only reached when no row matched. A null, empty or whitespace subsource returns the
            // raw data source code alone.
            if(string.IsNullOrWhiteSpace(subsource))
                return datasource;

            return datasource + " - " + subsource;
        }

        public string DataSource { get; private set; }
        public string SubSource { get; private set; }

        /// <summary>
        /// Display forms used by DisplayText. They are filled from the raw codes whenever no
        /// separate display name is given.
        /// </summary>
        public string DataSourceFN { get; private set; }
        public string SubSourceFN { get; private set; }

        /// <summary>
        /// A blank display name falls back to the matching raw code, so ("Calamp", "", "Zenlanix
        /// Device (non-HOS)", "") shows only the device name.
        /// </summary>
        public DataSourceName(string datasource, string subsource, string datasourcefn, string subsourcefn)
        {
            DataSource = datasource;
            SubSource = subsource;

            DataSourceFN = string.IsNullOrWhiteSpace(datasourcefn) ? datasource : datasourcefn;
            SubSourceFN = string.IsNullOrWhiteSpace(subsourcefn) ? subsource : subsourcefn;
        }

        /// <summary>
        /// Display forms equal the raw codes, so ("AEMP-CAT", "Accu") shows as "AEMP-CAT - Accu".
        /// </summary>
        public DataSourceName(string datasource, string subsource)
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
                // Whitespace-only counts as blank, so a row with sub source "" shows just the data
                // source display name, for example "HOS".
                if(string.IsNullOrWhiteSpace(SubSourceFN))
                {
                    return DataSourceFN;
                }
                else
                {
                    return DataSourceFN + " - " + SubSourceFN;
                }
            }
        }

        /// <summary>
        /// Uses string.Compare with ignoreCase true, which compares under the current culture,
        /// unlike the ordinal lookup in FindDataSourceName. Display names play no part, so the
        /// NimbeLink and DigitalMatter rows are unequal even though both show "Zenlanix ATU".
        /// </summary>
        public bool Equals(DataSourceName other)
        {
            return
                string.Compare(DataSource, other.DataSource, true) == 0 &&
                string.Compare(SubSource, other.SubSource, true) == 0;
        }
    }
}

/*
 * Classifies vehicle location records into movement states, and defines asset data objects that
 * are stored as delimiter-separated text or as XML. AssetHelper turns a Calamp event code plus a
 * speed into an AssetMoveStatus. ProcessCalampEventType walks a sequence of location records in
 * order and carries the last known Calamp state forward to records whose event gives none.
 * DetermineMoveStatus routes by data source name to the same rules, and ConvertToStatusString
 * turns a status back into a short code. Each text-based class pairs LoadText with ToString over
 * one fixed field order, so the two methods of a class must change together.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

using System.Xml.Linq;

using Zenlanix;
using Zenlanix.Standard;

namespace Zenlanix.Fleet
{
    namespace Services
    {
        namespace Asset
        {
            #region Asset Calamp Event Helper

            /// <summary>
            /// Static rules for deriving a movement state from telematics events; it holds no
            /// per-call state, so its methods can be called in any order.
            /// </summary>
            public static class AssetHelper
            {
                /// <summary>
                /// Data source name compared case-insensitively in DetermineMoveStatus to pick the
                /// Calamp rules.
                /// </summary>
                private const string CALAMP = "Calamp";

                /// <summary>
                /// Lookup from event code to movement state, searched linearly and
                /// case-insensitively by DetermineCalampMoveStatus, which returns the first key
                /// that matches. The GPSY and ALIVE entries are never reached through this table,
                /// because those two codes are decided by speed before the search. Every other
                /// entry is only consulted when speed is zero or negative. Codes that map to
                /// Unknown let ProcessCalampEventType inherit the previous known state.
                /// </summary>
                public static readonly KeyValuePair<string, AssetMoveStatus>[] CalampEvents =
                {
                    new KeyValuePair<string, AssetMoveStatus>("ABATOK", AssetMoveStatus.Unknown),
                    new KeyValuePair<string, AssetMoveStatus>("ACCEL", AssetMoveStatus.InMotion),
                    new KeyValuePair<string, AssetMoveStatus>("ALIVE", AssetMoveStatus.StoppedOff),
                    new KeyValuePair<string, AssetMoveStatus>("AMOTN", AssetMoveStatus.InMotion),
                    new KeyValuePair<string, AssetMoveStatus>("APOSN", AssetMoveStatus.StoppedOff),
                    new KeyValuePair<string, AssetMoveStatus>("APWUP", AssetMoveStatus.Unknown),
                    new KeyValuePair<string, AssetMoveStatus>("BBATLO", AssetMoveStatus.Unknown),
                    new KeyValuePair<string, AssetMoveStatus>("BBATOK", AssetMoveStatus.Unknown),
                    new KeyValuePair<string, AssetMoveStatus>("BMOTN", AssetMoveStatus.InMotion),
                    new KeyValuePair<string, AssetMoveStatus>("BPOSN", AssetMoveStatus.InMotion),
                    new KeyValuePair<string, AssetMoveStatus>("BPWUP", AssetMoveStatus.Unknown),
                    new KeyValuePair<string, AssetMoveStatus>("CGAIN", AssetMoveStatus.ConnectivityRecovery),
                    new KeyValuePair<string, AssetMoveStatus>("CLOSS", AssetMoveStatus.ConnectivityLose),
                    new KeyValuePair<string, AssetMoveStatus>("CONFIG_UPDATE_COMPLE", AssetMoveStatus.Unknown),
                    new KeyValuePair<string, AssetMoveStatus>("DECEL", AssetMoveStatus.InMotion),
                    new KeyValuePair<string, AssetMoveStatus>("Event 0", AssetMoveStatus.Unknown),
                    new KeyValuePair<string, AssetMoveStatus>("Event 10", AssetMoveStatus.Unknown),
                    new KeyValuePair<string, AssetMoveStatus>("Event 11", AssetMoveStatus.Unknown),
                    new KeyValuePair<string, AssetMoveStatus>("Event 2", AssetMoveStatus.Unknown),
                    new KeyValuePair<string, AssetMoveStatus>("Event 200", AssetMoveStatus.Unknown),
                    new KeyValuePair<string, AssetMoveStatus>("Event 202", AssetMoveStatus.Unknown),
                    new KeyValuePair<string, AssetMoveStatus>("Event 203", AssetMoveStatus.Unknown),
                    new KeyValuePair<string, AssetMoveStatus>("Event 204", AssetMoveStatus.Unknown),
                    new KeyValuePair<string, AssetMoveStatus>("Event 205", AssetMoveStatus.Unknown),
                    new KeyValuePair<string, AssetMoveStatus>("Event 220", AssetMoveStatus.Unknown),
                    new KeyValuePair<string, AssetMoveStatus>("Event 221", AssetMoveStatus.Unknown),
                    new KeyValuePair<string, AssetMoveStatus>("Event 222", AssetMoveStatus.Unknown),
                    new KeyValuePair<string, AssetMoveStatus>("Event 223", AssetMoveStatus.Unknown),
                    new KeyValuePair<string, AssetMoveStatus>("Event 3", AssetMoveStatus.Unknown),
                    new KeyValuePair<string, AssetMoveStatus>("Event 34", AssetMoveStatus.Unknown),
                    new KeyValuePair<string, AssetMoveStatus>("Event 4", AssetMoveStatus.Unknown),
                    new KeyValuePair<string, AssetMoveStatus>("Event 5", AssetMoveStatus.Unknown),
                    new KeyValuePair<string, AssetMoveStatus>("Event 50", AssetMoveStatus.Unknown),
                    new KeyValuePair<string, AssetMoveStatus>("Event 52", AssetMoveStatus.Unknown),
                    new KeyValuePair<string, AssetMoveStatus>("Event 6", AssetMoveStatus.Unknown),
                    new KeyValuePair<string, AssetMoveStatus>("Event 7", AssetMoveStatus.Unknown),
                    new KeyValuePair<string, AssetMoveStatus>("Event 9", AssetMoveStatus.Unknown),
                    new KeyValuePair<string, AssetMoveStatus>("GPSN", AssetMoveStatus.Unknown),
                    new KeyValuePair<string, AssetMoveStatus>("GPSY", AssetMoveStatus.StoppedOff),
                    new KeyValuePair<string, AssetMoveStatus>("HARD_CORNERING_LEFT", AssetMoveStatus.InMotion),
                    new KeyValuePair<string, AssetMoveStatus>("HARD_CORNERING_RIGHT", AssetMoveStatus.InMotion),
                    new KeyValuePair<string, AssetMoveStatus>("HIGH_RPM", AssetMoveStatus.Unknown),
                    new KeyValuePair<string, AssetMoveStatus>("HIGH_TPS", AssetMoveStatus.InMotion),
                    new KeyValuePair<string, AssetMoveStatus>("IGOFF", AssetMoveStatus.StoppedOff),
                    new KeyValuePair<string, AssetMoveStatus>("IGON", AssetMoveStatus.StoppedOn),
                    new KeyValuePair<string, AssetMoveStatus>("IN1HI", AssetMoveStatus.Unknown),
                    new KeyValuePair<string, AssetMoveStatus>("IN1LO", AssetMoveStatus.Unknown),
                    new KeyValuePair<string, AssetMoveStatus>("IN2HI", AssetMoveStatus.Unknown),
                    new KeyValuePair<string, AssetMoveStatus>("IN2LO", AssetMoveStatus.Unknown),
                    new KeyValuePair<string, AssetMoveStatus>("IN4LO", AssetMoveStatus.Unknown),
                    new KeyValuePair<string, AssetMoveStatus>("JBUS_PTO_OFF", AssetMoveStatus.Unknown),
                    new KeyValuePair<string, AssetMoveStatus>("JBUS_PTO_ON", AssetMoveStatus.Unknown),
                    new KeyValuePair<string, AssetMoveStatus>("LMU_FW_UPDATE_COMPLE", AssetMoveStatus.Unknown),
                    new KeyValuePair<string, AssetMoveStatus>("LONG_IDLE", AssetMoveStatus.StoppedOn),
                    new KeyValuePair<string, AssetMoveStatus>("NOSPD", AssetMoveStatus.InMotion),
                    new KeyValuePair<string, AssetMoveStatus>("OBD_DB_UPDATE_COMPLE", AssetMoveStatus.Unknown),
                    new KeyValuePair<string, AssetMoveStatus>("OBD_Passive_Mode_Dis", AssetMoveStatus.Unknown),
                    new KeyValuePair<string, AssetMoveStatus>("OBD_Passive_Mode_EN  ", AssetMoveStatus.Unknown),
                    new KeyValuePair<string, AssetMoveStatus>("POWUP", AssetMoveStatus.Unknown),
                    new KeyValuePair<string, AssetMoveStatus>("PRIOD", AssetMoveStatus.InMotion),
                    new KeyValuePair<string, AssetMoveStatus>("SPEED", AssetMoveStatus.InMotion),
                    new KeyValuePair<string, AssetMoveStatus>("START", AssetMoveStatus.InMotion),
                    new KeyValuePair<string, AssetMoveStatus>("STOP", AssetMoveStatus.StoppedOn),
                    new KeyValuePair<string, AssetMoveStatus>("TOWING_START", AssetMoveStatus.InMotion),
                    new KeyValuePair<string, AssetMoveStatus>("TOWING_STOP", AssetMoveStatus.StoppedOff),
                    new KeyValuePair<string, AssetMoveStatus>("VBATLO", AssetMoveStatus.Unknown)
                };

                /// <summary>
                /// Decides a state in three stages: a blank code gives Unknown, GPSY or ALIVE use a
                /// 5-unit speed threshold, any positive speed gives InMotion, and only then is the
                /// table searched. For example, ("IGON", 0) gives StoppedOn, ("IGON", 12) gives
                /// InMotion, ("GPSY", 3) gives StoppedOff and ("XYZ", 0) gives Unknown.
                /// </summary>
                public static AssetMoveStatus DetermineCalampMoveStatus(string eventtype, double speed)
                {
                    // A null, empty or whitespace code returns Unknown even when speed is
                    // positive. ProcessCalampEventType relies on this to apply its own speed
                    // fallback.
                    if (string.IsNullOrWhiteSpace(eventtype))
                        return AssetMoveStatus.Unknown;

                    // These two codes ignore their table entries: below 5 they are StoppedOff, and
                    // at 5 or above they are InMotion. For example, speed 4.9 gives StoppedOff and
                    // speed 5 gives InMotion.
                    if (string.Equals(eventtype, "GPSY", StringComparison.OrdinalIgnoreCase) || string.Equals(eventtype, "ALIVE", StringComparison.OrdinalIgnoreCase))
                        return speed < 5 ? AssetMoveStatus.StoppedOff : AssetMoveStatus.InMotion;

                    // Any positive speed overrides the event code, so table entries such as IGOFF
                    // only take effect when the vehicle reports no speed. Zero and negative speeds
                    // fall through to the table.
                    if (speed > 0)
                        return AssetMoveStatus.InMotion;

                    // Case-insensitive, exact-length match, so "igon" finds IGON, but a code with
                    // extra surrounding spaces must match a key that contains the same spaces.
                    foreach (var evt in CalampEvents)
                    {
                        if (string.Compare(evt.Key, eventtype, true) == 0)
                            return evt.Value;
                    }

                    return AssetMoveStatus.Unknown;
                }

                /// <summary>
                /// Sets MoveStatus on every record in place, in enumeration order, so callers
                /// should pass the records in the order they want states carried forward. Calamp
                /// records whose code yields Unknown take the most recent known Calamp state.
                /// Non-Calamp records neither read nor change that carried state.
                /// </summary>
                public static void ProcessCalampEventType(IEnumerable<AssetLocationInfo> ls)
                {
                    // Most recent non-Unknown Calamp state; it starts as Unknown, so records
                    // before the first known event can stay Unknown.
                    AssetMoveStatus last = AssetMoveStatus.Unknown;

                    foreach (var l in ls)
                    {
                        // Calamp records use the event-code rules; all others use speed alone.
                        if (l.IsCalamp)
                        {
                            l.MoveStatus = DetermineCalampMoveStatus(l.EventType, l.Speed);

                            // Inherits the carried state. Example: IGON at speed 0 sets last to
                            // StoppedOn, and a following "Event 2" at speed 0 also becomes
                            // StoppedOn. The inherited value is not stored back into last.
                            if (l.MoveStatus == AssetMoveStatus.Unknown)
                            {
                                // A positive speed only reaches here when the event code is blank,
                                // since DetermineCalampMoveStatus already returns InMotion for
                                // positive speed otherwise. In that case InMotion is used only
                                // when nothing is carried yet; a carried state wins.
                                if (l.Speed > 0 && last == AssetMoveStatus.Unknown)
                                    l.MoveStatus = AssetMoveStatus.InMotion;
                                else
                                    l.MoveStatus = last;
                            }
                            else
                            {
                                // Only known states update the carried value, so a run of Unknown
                                // events keeps repeating the last real one.
                                last = l.MoveStatus;
                            }
                        }
                        else
                        {
                            // Same rule as the non-Calamp branch of DetermineMoveStatus: moving if
                            // speed is positive, otherwise Unknown.
                            l.MoveStatus = l.Speed > 0 ? AssetMoveStatus.InMotion : AssetMoveStatus.Unknown;
                        }
                    }
                }

                /// <summary>
                /// Single-record version of the classification, without the carry-forward that
                /// ProcessCalampEventType applies across a sequence.
                /// </summary>
                public static AssetMoveStatus DetermineMoveStatus(string datasource, string eventtype, double speed)
                {
                    // A null data source compares unequal, so it takes the speed-only path.
                    if (string.Equals(datasource, CALAMP, StringComparison.OrdinalIgnoreCase))
                        return DetermineCalampMoveStatus(eventtype, speed);
                    else
                        return speed > 0 ? AssetMoveStatus.InMotion : AssetMoveStatus.Unknown;
                }

                /// <summary>
                /// Maps a state to a display or storage code.
                /// </summary>
                public static string ConvertToStatusString(AssetMoveStatus status)
                {
                    switch (status)
                    {
                        case AssetMoveStatus.InMotion:
                            return "InMotion";
                        case AssetMoveStatus.StoppedOff:
                            return "StoppedOff";
                        case AssetMoveStatus.StoppedOn:
                            return "StoppedOn";
                        // Connectivity states map back to their Calamp event codes, which are also
                        // keys in CalampEvents.
                        case AssetMoveStatus.ConnectivityRecovery:
                            return "CGAIN";
                        case AssetMoveStatus.ConnectivityLose:
                            return "CLOSS";
                        // Unknown and any other value produce an empty string.
                        default:
                            return "";
                    }
                }
            }

            #endregion

            #region Asset History Info

            /// <summary>
            /// Asset change-history entry stored as 11 text fields separated by SPLITCHAR, in the
            /// order that LoadText and ToString share.
            /// </summary>
            public class AssetHistoryInfo : TextableDTO
            {
                /// <summary>
                /// Field separator for this class's text form; it is the same character
                /// AssetListItemInfo uses as its outer separator.
                /// </summary>
                private const char SPLITCHAR = '\u00AF';

                public long Id { get; set; }
                public long AssetId { get; set; }
                public string Name { get; set; }
                public string Name2 { get; set; }
                public string VIN { get; set; }
                public DateTime? DateTime { get; set; }
                public int UpdateType { get; set; }
                public AssetUpdateStatus UpdateStatus { get; set; }
                public AssetUpdateCategory Category { get; set; }
                public string UpdateBy { get; set; }
                public string Detail { get; set; }

                /// <summary>
                /// First non-blank identifier in priority order Name2, Name, VIN, then a positive
                /// AssetId. For example, Name2 " " with Name "Truck 7" gives "Truck 7". If none of
                /// these applies, the result is "".
                /// </summary>
                public string DisplayName
                {
                    get
                    {
                        if (!string.IsNullOrWhiteSpace(Name2))
                            return Name2;

                        if (!string.IsNullOrWhiteSpace(Name))
                            return Name;

                        if (!string.IsNullOrWhiteSpace(VIN))
                            return VIN;

                        // An AssetId of zero or below is treated as absent.
                        if (AssetId > 0)
                            return AssetId.ToString();

                        return "";
                    }
                }

                /// <summary>
                /// Reads fields by fixed position, so the text must split into at least 11 parts or
                /// indexing throws. Enum fields are cast from integers without range checks.
                /// </summary>
                public override void LoadText(string txt)
                {
                    // Any extra parts beyond index 10 are ignored.
                    string[] ss = txt.Split(SPLITCHAR);
                    Id = ParseInt64(ss[0]);
                    AssetId = ParseInt64(ss[1]);
                    Name = ss[2];
                    Name2 = ss[3];
                    VIN = ss[4];
                    DateTime = ParseDateTime(ss[5]);
                    UpdateType = ParseInt32(ss[6]);
                    UpdateStatus = (AssetUpdateStatus)ParseInt32(ss[7]);
                    Category = (AssetUpdateCategory)ParseInt32(ss[8]);
                    UpdateBy = ss[9];
                    Detail = ss[10];
                }

                /// <summary>
                /// Writes the same 11 fields in LoadText's order, with the separator written before
                /// every field except the first. Enums are written as their integer values.
                /// </summary>
                public override void ToString(StringBuilder sb)
                {
                    Append(sb, Id);
                    Append(sb, SPLITCHAR, AssetId);
                    Append(sb, SPLITCHAR, Name);
                    Append(sb, SPLITCHAR, Name2);
                    Append(sb, SPLITCHAR, VIN);
                    Append(sb, SPLITCHAR, DateTime);
                    Append(sb, SPLITCHAR, UpdateType);
                    Append(sb, SPLITCHAR, (int)UpdateStatus);
                    Append(sb, SPLITCHAR, (int)Category);
                    Append(sb, SPLITCHAR, UpdateBy);
                    Append(sb, SPLITCHAR, Detail);
                }
            }

            #endregion Asset History Info

            #region Asset Idle Hours Info

            /// <summary>
            /// Idle-hours attribute stored as XML, adding Hours and a primary flag to whatever the
            /// base class reads and writes.
            /// </summary>
            public class AssetIdlehoursInfo : AssetAttributeInfoBase
            {
                public double Hours { get; set; }
                public bool IsPrimary { get; set; }

                /// <summary>
                /// The base fields are read before this class's own subnodes.
                /// </summary>
                protected override void OnXmlDeserialize(XElement node)
                {
                    base.OnXmlDeserialize(node);

                    Hours = DTO.ReadSubnode(node, "Hours", 0.0);
                    // The flag is stored as an integer; any value above zero reads as true,
                    // matching the 1 or 0 written by OnXmlSerialize.
                    IsPrimary = DTO.ReadSubnode(node, "IsPrimary", 0) > 0;
                }

                /// <summary>
                /// Writes the base class's content first, then this class's two subnodes.
                /// </summary>
                protected override void OnXmlSerialize(XElement node)
                {
                    base.OnXmlSerialize(node);

                    // Invariant culture keeps the decimal separator a dot regardless of server
                    // locale, so 2.5 is written as "2.5" and not "2,5".
                    DTO.WriteString(node, "Hours", Hours.ToString(CultureInfo.InvariantCulture));
                    DTO.WriteInteger(node, "IsPrimary", IsPrimary ? 1 : 0);
                }
            }

            #endregion Asset Idle Hours Info

            #region Asset List Item Info

            /// <summary>
            /// Asset list row stored as 23 text fields separated by SPLITCHAR. The last two fields
            /// are themselves lists joined with SPLITCHAR1.
            /// </summary>
            public class AssetListItemInfo : TextableDTO
            {
                /// <summary>
                /// SPLITCHAR separates top-level fields. SPLITCHAR1 separates items inside the
                /// asset group and jobsite fields, so neither character may be used inside a single
                /// item.
                /// </summary>
                private const char SPLITCHAR = '\u00AF';
                private const char SPLITCHAR1 = '\u00AA';

                public long Id { get; set; }
                public string Name { get; set; }
                public string Name2 { get; set; }
                public string VIN { get; set; }
                public string MakeName { get; set; }
                public string ModelName { get; set; }
                public int TypeID { get; set; }
                public string TypeName { get; set; }
                public bool Hide { get; set; }
                public bool OnRoad { get; set; }
                public bool TelematicsEnabled { get; set; }
                public bool Attachment { get; set; }
                public double? EngineHours { get; set; }
                public DateTime? EngineHoursDate { get; set; }
                public DateTime? EngineHoursLocalDate { get; set; }
                public double? Odometer { get; set; }
                public DateTime? OdometerDate { get; set; }
                public DateTime? OdometerLocalDate { get; set; }
                public string OdometerUnits { get; set; }
                public AssetShareStatus ShareStatus { get; set; }
                public string AcquisitionType { get; set; }
                public string[] AssetGroups { get; set; }
                public StringKeyValue[] Jobsites { get; set; }

                /// <summary>
                /// Reads fields by fixed position and needs at least 23 parts; indices 0 to 22 are
                /// all accessed.
                /// </summary>
                public override void LoadText(string txt)
                {
                    // Flags are stored as "1" or "0", and any other text reads as false.
                    string[] ss = txt.Split(SPLITCHAR);

                    Id = ParseInt64(ss[0]);
                    Name = ss[1];
                    Name2 = ss[2];
                    VIN = ss[3];
                    MakeName = ss[4];
                    ModelName = ss[5];
                    TypeID = ParseInt32(ss[6]);
                    TypeName = ss[7];
                    Hide = ss[8] == "1";
                    OnRoad = ss[9] == "1";
                    TelematicsEnabled = ss[10] == "1";
                    Attachment = ss[11] == "1";
                    EngineHours = ParseNullableDouble(ss[12]);
                    EngineHoursDate = ParseDateTime(ss[13]);
                    EngineHoursLocalDate = ParseDateTime(ss[14]);
                    Odometer = ParseNullableDouble(ss[15]);
                    OdometerDate = ParseDateTime(ss[16]);
                    OdometerLocalDate = ParseDateTime(ss[17]);
                    OdometerUnits = ss[18];
                    ShareStatus = (AssetShareStatus)ParseInt32(ss[19]);
                    AcquisitionType = ss[20];

                    // A blank group field leaves AssetGroups null rather than an empty array. An
                    // empty array written by ToString therefore reads back as null.
                    if (!string.IsNullOrWhiteSpace(ss[21]))
                    {
                        AssetGroups = ss[21].Split(SPLITCHAR1);
                    }
                    
                    // ToString writes this field as an empty value followed by one SPLITCHAR1 plus
                    // encoded item per jobsite. Splitting it therefore yields a leading empty
                    // part, which the blank check below skips.
                    if (!string.IsNullOrWhiteSpace(ss[22]))
                    {
                        string[] ss1 = ss[22].Split(SPLITCHAR1);
                        List<StringKeyValue> ls = new List<StringKeyValue>();
                        foreach (string s in ss1)
                        {
                            // Each part is decoded with FromBase64String and then parsed by
                            // StringKeyValue.LoadText, mirroring ToString's encoding.
                            if (!string.IsNullOrWhiteSpace(s))
                            {
                                StringKeyValue sk = new StringKeyValue();
                                sk.LoadText(FromBase64String(s));
                                ls.Add(sk);
                            }
                        }
                        // If every part was blank, Jobsites becomes an empty array, not null.
                        Jobsites = ls.ToArray();
                    }
                }

                /// <summary>
                /// Writes fields in the exact order LoadText reads them, with null or empty lists
                /// written as empty fields.
                /// </summary>
                public override void ToString(StringBuilder sb)
                {
                    Append(sb, Id);
                    Append(sb, SPLITCHAR, Name);
                    Append(sb, SPLITCHAR, Name2);
                    Append(sb, SPLITCHAR, VIN);
                    Append(sb, SPLITCHAR, MakeName);
                    Append(sb, SPLITCHAR, ModelName);
                    Append(sb, SPLITCHAR, TypeID);
                    Append(sb, SPLITCHAR, TypeName);
                    Append(sb, SPLITCHAR, Hide ? "1" : "0");
                    Append(sb, SPLITCHAR, OnRoad ? "1" : "0");
                    Append(sb, SPLITCHAR, TelematicsEnabled ? "1" : "0");
                    Append(sb, SPLITCHAR, Attachment ? "1" : "0");

                    Append(sb, SPLITCHAR, EngineHours);
                    Append(sb, SPLITCHAR, EngineHoursDate);
                    Append(sb, SPLITCHAR, EngineHoursLocalDate);

                    Append(sb, SPLITCHAR, Odometer);
                    Append(sb, SPLITCHAR, OdometerDate);
                    Append(sb, SPLITCHAR, OdometerLocalDate);

                    Append(sb, SPLITCHAR, OdometerUnits);
                    Append(sb, SPLITCHAR, (int)ShareStatus);
                    Append(sb, SPLITCHAR, AcquisitionType);
                    // A null group list becomes an empty field, which LoadText reads back as null.
                    Append(sb, SPLITCHAR, AssetGroups == null ? "" : string.Join(SPLITCHAR1.ToString(), AssetGroups));

                    // Opens the jobsite field as empty so it always exists even with no jobsites.
                    // The items that follow are attached with SPLITCHAR1, not SPLITCHAR, so they
                    // stay inside field 22.
                    Append(sb, SPLITCHAR, "");
                    if (Jobsites != null && Jobsites.Length > 0)
                    {
                        foreach (StringKeyValue t in Jobsites)
                        {
                            // Null jobsites are skipped. Each remaining one is serialized with its
                            // own ToString and wrapped by ToBase64String, which LoadText reverses.
                            if (t != null)
                                Append(sb, SPLITCHAR1, ToBase64String(t.ToString()));
                        }
                    }
                }
            }

            /// <summary>
            /// Orders list items by Name for sorting.
            /// </summary>
            public class AssetListItemInfoNameComparer : IComparer<AssetListItemInfo>
            {
                public int Compare(AssetListItemInfo x, AssetListItemInfo y)
                {
                    // Culture-sensitive comparison in which a null Name sorts before any string. A
                    // null item itself throws when its Name is read.
                    return string.Compare(x.Name, y.Name);
                }
            }

            #endregion Asset List Item Info

            #region Asset List Item Info 2

            /// <summary>
            /// Compact asset list row stored as 14 text fields separated by a single character,
            /// with no nested lists.
            /// </summary>
            public class AssetListItemInfo2 : TextableDTO
            {
                /// <summary>
                /// This class's only separator; it is the character AssetListItemInfo uses for
                /// inner lists.
                /// </summary>
                private const char SPLICHAR = '\u00AA';

                public long Id { get; set; }
                public string DisplayName { get; set; }
                public string VIN { get; set; }
                public string MakeName { get; set; }
                public string ModelName { get; set; }
                public string TypeName { get; set; }
                public int MakeId { get; set; }
                public int ModelId { get; set; }
                public int TypeId { get; set; }
                public bool Hide { get; set; }
                public bool Attachment { get; set; }
                public bool OnRoad { get; set; }
                public AssetShareStatus ShareStatus { get; set; }
                public string AssetGroupIds { get; set; }

                /// <summary>
                /// Reads fields by fixed position and needs at least 14 parts. The flag order here
                /// is Hide, Attachment, OnRoad, which differs from AssetListItemInfo.
                /// </summary>
                public override void LoadText(string txt)
                {
                    string[] ss = txt.Split(SPLICHAR);

                    Id = ParseInt64(ss[0]);
                    DisplayName = ss[1];
                    VIN = ss[2];
                    MakeName = ss[3];
                    ModelName = ss[4];
                    TypeName = ss[5];
                    MakeId = ParseInt32(ss[6]);
                    ModelId = ParseInt32(ss[7]);
                    TypeId = ParseInt32(ss[8]);
                    Hide = ss[9] == "1";
                    Attachment = ss[10] == "1";
                    OnRoad = ss[11] == "1";
                    ShareStatus = (AssetShareStatus)ParseInt32(ss[12]);
                    // Group ids are kept as one raw string; any inner list format is left to the
                    // caller.
                    AssetGroupIds = ss[13];
                }

                /// <summary>
                /// Writes the 14 fields in the same order LoadText reads them, with flags as "1" or
                /// "0" and the share status as its integer value.
                /// </summary>
                public override void ToString(StringBuilder sb)
                {
                    Append(sb, Id);
                    Append(sb, SPLICHAR, DisplayName);
                    Append(sb, SPLICHAR, VIN);
                    Append(sb, SPLICHAR, MakeName);
                    Append(sb, SPLICHAR, ModelName);
                    Append(sb, SPLICHAR, TypeName);
                    Append(sb, SPLICHAR, MakeId);
                    Append(sb, SPLICHAR, ModelId);
                    Append(sb, SPLICHAR, TypeId);
                    Append(sb, SPLICHAR, Hide ? "1" : "0");
                    Append(sb, SPLICHAR, Attachment ? "1" : "0");
                    Append(sb, SPLICHAR, OnRoad ? "1" : "0");
                    Append(sb, SPLICHAR, (int)ShareStatus);
                    Append(sb, SPLICHAR, AssetGroupIds);
                }
            }
            #endregion
        }
    }
}

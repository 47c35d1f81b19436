/*
 * Converts a work order generator's settings to and from one line of text. Its sixteen fields are
 * separated by 'ª', and the items of each of the four list fields are separated by '«'. LoadText
 * reads fields by position, so it and ToString must keep the same field order. The four lists sit
 * at positions 9 to 12, right after the AlertTypesStr, AssetGroupsStr, JobSitesStr and
 * AssignTosStr strings at 5 to 8. Strings are written as given, so a value containing either
 * separator would shift the fields after it on reload.
 */
using Zenlanix;
using Zenlanix.Standard;
using System;
using System.Linq;
using System.Text;

namespace Zenlanix.Fleet.Services.AssetHealth.WorkOrder
{
    /// <summary>
    /// This is the information loaded for a generator
    /// </summary>
    public class WorkOrderGeneratorInfo : TextableDTO
    {
        #region variables
        /// <summary>
        /// Separates the top-level fields. LoadText indexes up to parts[15], so a string with fewer
        /// than sixteen fields throws.
        /// </summary>
        private static readonly char SPLITCHAR = 'ª';
        /// <summary>
        /// Separates the items inside the AlertTypes, AssetGroups, JobSites and AssignTos segments.
        /// </summary>
        private static readonly char SPLITCHAR1 = '«';
        private static readonly char SPLITCHAR2 = '¬';
        #endregion // variables

        #region Properties
        /// <summary>
        /// generator's id
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// The work order's new status
        /// </summary>
        public int StatusAssignment { get; set; }

        public string StatusAssignmentName { get; set; }

        public bool IncludeAllAlerts { get; set; }

        public bool EmailWorkorder { get; set; }

        public string AlertTypesStr { get; set; }

        public string AssetGroupsStr { get; set; }

        public string JobSitesStr { get; set; }

        public string AssignTosStr { get; set; }

        /// <summary>
        /// Read and written at its own position, apart from AlertTypesStr; nothing here keeps the
        /// two in step.
        /// </summary>
        public string[] AlertTypes { get; set; }

        public string[] AssetGroups { get; set; }

        public string[] JobSites { get; set; }

        public string[] AssignTos { get; set; }

        public string EmailFrom { get; set; }
        public int DescType { get; set; }
        public string Description { get; set; }

        #endregion // Properties

        #region serializer
        /// <summary>
        /// Loads the data into this object from a string
        /// </summary>
        /// <param name="txt">text string</param>
        public override void LoadText(string txt)
        {
            // 16 segment
            string[] parts = txt.Split(SPLITCHAR);

            Id = ParseInt32(parts[0]);
            StatusAssignment = ParseInt32(parts[1]);
            StatusAssignmentName = parts[2];
            // Only a segment parsing to 1 gives true. ToString writes 1 or 0, so a saved value
            // round-trips, while 2 would load as false.
            IncludeAllAlerts = ParseInt32(parts[3]) == 1 ? true : false;
            EmailWorkorder = ParseInt32(parts[4]) == 1 ? true : false;
            AlertTypesStr = parts[5];
            AssetGroupsStr = parts[6];
            JobSitesStr = parts[7];
            AssignTosStr = parts[8];
            // An empty segment leaves the array as it was (null on a new object) rather than
            // making an empty array. For example, "A«B" loads as ["A","B"].
            if (!string.IsNullOrEmpty(parts[9]))
            {
                AlertTypes = parts[9].Split(SPLITCHAR1);
            }
            if (!string.IsNullOrEmpty(parts[10]))
            {
                AssetGroups = parts[10].Split(SPLITCHAR1);
            }
            if (!string.IsNullOrEmpty(parts[11]))
            {
                JobSites = parts[11].Split(SPLITCHAR1);
            }
            if (!string.IsNullOrEmpty(parts[12]))
            {
                AssignTos = parts[12].Split(SPLITCHAR1);
            }
            // Empty segments leave EmailFrom, DescType and Description unchanged, so a new object
            // keeps null, 0 and null.
            if (!string.IsNullOrEmpty(parts[13]))
            {
                EmailFrom = parts[13];
            }
            if (!string.IsNullOrEmpty(parts[14]))
            {
                DescType = ParseInt32(parts[14]);
            }
            if (!string.IsNullOrEmpty(parts[15]))
            {
                Description = parts[15];
            }
        }

        /// <summary>
        /// Serializes this object to a string
        /// </summary>
        /// <param name="sb">StringBuilder for use in preventing the garbage collection of creating lots of string objects</param>
        public override void ToString(StringBuilder sb)
        {
            Append(sb, Id);
            Append(sb, SPLITCHAR, StatusAssignment);
            Append(sb, SPLITCHAR, StatusAssignmentName);
            Append(sb, SPLITCHAR, IncludeAllAlerts == true ? 1 : 0);
            Append(sb, SPLITCHAR, EmailWorkorder == true ? 1 : 0);
            Append(sb, SPLITCHAR, AlertTypesStr);
            Append(sb, SPLITCHAR, AssetGroupsStr);
            Append(sb, SPLITCHAR, JobSitesStr);
            Append(sb, SPLITCHAR, AssignTosStr);
            // Opens the segment with the separator and an empty value, and the joined list is then
            // appended straight into it. A null or empty array leaves the segment blank, which
            // LoadText reads back as null; an array holding only one empty string also comes back
            // null.
            Append(sb, SPLITCHAR, "");
            if (AlertTypes != null && AlertTypes.Length > 0)
            {
                sb.Append(string.Join(SPLITCHAR1.ToString(), AlertTypes));
            }
            Append(sb, SPLITCHAR, "");
            if (AssetGroups != null && AssetGroups.Length > 0)
            {
                sb.Append(string.Join(SPLITCHAR1.ToString(), AssetGroups));
            }
            Append(sb, SPLITCHAR, "");
            if (JobSites != null && JobSites.Length > 0)
            {
                sb.Append(string.Join(SPLITCHAR1.ToString(), JobSites));
            }
            Append(sb, SPLITCHAR, "");
            if (AssignTos != null && AssignTos.Length > 0)
            {
                sb.Append(string.Join(SPLITCHAR1.ToString(), AssignTos));
            }
            // These last three follow the lists so that they land at positions 13 to 15.
            Append(sb, SPLITCHAR, EmailFrom);
            Append(sb, SPLITCHAR, DescType);
            Append(sb, SPLITCHAR, Description);
        }
        #endregion // serializer
    }
}

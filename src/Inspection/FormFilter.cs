/*
 * Describes which assets a form applies to and tests an asset against that description. A VIN that
 * is neither blank nor "*" acts as an exact, case-insensitive match that overrides everything
 * else. Otherwise make, model and type ids act as wildcards when zero or less, and the group list
 * passes when it shares any id with the asset. The ids and groups share one XML subnode so they
 * round-trip together.
 */
using System;
using System.Linq;
using System.Xml.Linq;

namespace Zenlanix.Fleet.Services.Inspection
{
    public class FormFilter : Zenlanix.Standard.DTO
    {
        public String VIN { get; set; }
        /// <summary>
        /// The -1 default counts as a wildcard in Match, just like 0, because only positive ids are
        /// compared.
        /// </summary>
        public Int32 AssetMake { get; set; } = -1;
        public Int32 AssetModel { get; set; }
        public Int32 AssetType { get; set; }
        public String[] AssetGroups { get; set; }
        public String MakeName { get; set; }
        public String ModelName { get; set; }
        public String TypeName { get; set; }
        public String AssetGroupName { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            VIN = ReadSubnode(node, "V", String.Empty);
            // Subnode A holds make, model and type, then an optional group list joined by
            // semicolons so that it does not clash with the commas. For example, "3,0,0,g1;g2"
            // gives make 3, any model, any type, and groups g1 and g2. At least three fields must
            // be present.
            String[] p = ReadSubnode(node, "A", String.Empty).Split(',');
            AssetMake = Convert.ToInt32(p[0]);
            AssetModel = Convert.ToInt32(p[1]);
            AssetType = Convert.ToInt32(p[2]);
            // A blank fourth field leaves AssetGroups as it was, which is null on a new filter, so
            // a filter saved without groups reads back without them.
            if (p.Length > 3 && !String.IsNullOrWhiteSpace(p[3]))
            {
                AssetGroups = p[3].Split(';');
            }

            MakeName = ReadSubnode(node, "B", String.Empty);
            ModelName = ReadSubnode(node, "C", String.Empty);
            TypeName = ReadSubnode(node, "D", String.Empty);
            AssetGroupName = ReadSubnode(node, "E", String.Empty);
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "V", VIN);
            WriteString(node, "A", StringFormat("{0},{1},{2},{3}", AssetMake, AssetModel, AssetType, AssetGroups == null ? "" : String.Join(";", AssetGroups)));
            WriteString(node, "B", MakeName);
            WriteString(node, "C", ModelName);
            WriteString(node, "D", TypeName);
            WriteString(node, "E", AssetGroupName);
        }

        public Boolean Match(String vin, Int32 makeid, Int32 modelid, Int32 typeid, String groupids)
        {
            // A filter with no VIN set never matches outright, so its other checks still apply to
            // a vehicle with no VIN.
            if (!String.IsNullOrWhiteSpace(this.VIN) && String.Equals(vin, this.VIN, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            // VIN here is blank, "*", or set but different from the asset's. Only the last case
            // rejects, for example filter VIN "ABC" against asset VIN "XYZ".
            if (!String.IsNullOrWhiteSpace(this.VIN) && !String.Equals(VIN, "*"))
            {
                return false;
            }

            if (AssetMake > 0 && AssetMake != makeid)
            {
                return false;
            }

            if (AssetModel > 0 && AssetModel != modelid)
            {
                return false;
            }

            if (AssetType > 0 && AssetType != typeid)
            {
                return false;
            }

            // The asset's group ids are comma-separated, while the filter's list came from
            // semicolons. One case-insensitive overlap is enough, and an asset with no groups
            // fails any filter that lists groups.
            if (AssetGroups != null && AssetGroups.Length > 0)
            {
                if (!String.IsNullOrWhiteSpace(groupids))
                {
                    string[] guids = groupids.Split(',');
                    Boolean found = false;
                    foreach (String guid in guids)
                    {
                        if (AssetGroups.Contains(guid, StringComparer.OrdinalIgnoreCase))
                        {
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }

            return true;
        }

        public Boolean Match(AssetItem item)
        {
            return Match(item.VIN, item.MakeId, item.ModelId, item.TypeId, item.GroupIds);
        }
    }
}

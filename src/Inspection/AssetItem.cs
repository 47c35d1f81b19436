/*
 * Holds one asset's identity, catalog ids and group membership, and round-trips them through XML.
 * The numeric ids and the hidden flag share one comma-separated subnode, and each text field has
 * its own subnode. FormFilter.Match reads the ids and GroupIds from this class to decide whether a
 * form applies.
 */
using System;
using System.Xml.Linq;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.Inspection
{
    public class AssetItem : DTO
    {
        public Int64 Id { get; set; }
        public String Name { get; set; }
        public String VIN { get; set; }
        public String Make { get; set; }
        public String Model { get; set; }
        public String AssetType { get; set; }

        public Int32 MakeId { get; set; }
        public Int32 ModelId { get; set; }
        public Int32 TypeId { get; set; }

        /// <summary>
        /// Comma-separated group ids. FormFilter.Match splits this on commas and compares each
        /// piece case-insensitively against its own list.
        /// </summary>
        public String GroupIds { get; set; }

        public Boolean Hidden { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            // Subnode A must hold at least four comma-separated integers in the order Id, MakeId,
            // ModelId, TypeId. For example, "42,3,7,2,1" gives Id 42, MakeId 3, ModelId 7 and
            // TypeId 2, plus a fifth flag field.
            string[] p = ReadSubnode(node, "A", String.Empty).Split(',');
            Id = Convert.ToInt64(p[0]);
            MakeId = Convert.ToInt32(p[1]);
            ModelId = Convert.ToInt32(p[2]);
            TypeId = Convert.ToInt32(p[3]);
            // The fifth field is optional, and without it Hidden keeps its current value.
            if (p.Length > 4)
            {
                Hidden = IsTrue(p[4]);
            }

            Name = ReadSubnode(node, "B", String.Empty);
            Make = ReadSubnode(node, "C", String.Empty);
            Model = ReadSubnode(node, "D", String.Empty);
            AssetType = ReadSubnode(node, "E", String.Empty);
            VIN = ReadSubnode(node, "F", String.Empty);
            GroupIds = ReadSubnode(node, "G", string.Empty);
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "A", StringFormat("{0},{1},{2},{3},{4}", Id, MakeId, ModelId, TypeId, Hidden ? 1 : 0));
            WriteString(node, "B", Name);
            WriteString(node, "C", Make);
            WriteString(node, "D", Model);
            WriteString(node, "E", AssetType);
            WriteString(node, "F", VIN);
            WriteString(node, "G", GroupIds);
        }
    }
}

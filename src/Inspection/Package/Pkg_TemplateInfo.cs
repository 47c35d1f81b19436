/*
 * Converts an inspection template and its item list to and from XML child elements, adding its own
 * fields to those that InspectPackageBase handles. ToXml first calls the base method, then writes
 * each scalar field as a named child, then an Items element that holds one Item element per
 * template item, and each item writes itself. FromXml follows the same steps: the base method
 * first, then each named field, then one new item for each child under an Items element. The Items
 * list belongs to the instance and FromXml only appends to it, so reading into an object that
 * already has items keeps the old items.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Zenlanix.Fleet.Services.Inspection.Package
{
    public class Pkg_TemplateInfo : InspectPackageBase
    {
        public string UID { get; set; }

        public long Id { get; set; }
        public int TargetType { get; set; }
        public string Name { get; set; }
        public string DisplayText { get; set; }
        public string Filter { get; set; }
        public int Status { get; set; }
        public string Notes { get; set; }
        public string AdditionalLanguages { get; set; }
        public int LocationEnabled { get; set; }
        public string Emails { get; set; }
        public string EmailList { get; set; }
        public int NeedSignature { get; set; }
        public string StaticPictures { get; set; }

        /// <summary>
        /// The private setter and the initializer mean Items is never null. Callers add to this
        /// list; they cannot replace it.
        /// </summary>
        public List<Pkg_TemplateItem> Items { get; private set; } = new List<Pkg_TemplateItem>();

        public int Editable { get; set; }

        public int ForWorkOrder { get; set; }

        public int DisplayCommitTime { get; set; }
        public int DisplayCommitBy { get; set; }
        public int DisplayInspectionTitle { get; set; }
        public int DisplayIdentifiedIssues { get; set; }

        public override void ToXml(XmlNode parentnode)
        {
            base.ToXml(parentnode);

            AppendChild(parentnode, "UID", this.UID);

            AppendChild(parentnode, "Id", this.Id);
            AppendChild(parentnode, "TargetType", this.TargetType);
            AppendChild(parentnode, "Name", this.Name);
            AppendChild(parentnode, "DisplayText", this.DisplayText);
            AppendChild(parentnode, "Filter", this.Filter);
            AppendChild(parentnode, "Status", this.Status);
            AppendChild(parentnode, "Notes", this.Notes);
            AppendChild(parentnode, "AdditionalLanguages", this.AdditionalLanguages);
            AppendChild(parentnode, "LocationEnabled", this.LocationEnabled);
            AppendChild(parentnode, "Emails", this.Emails);
            AppendChild(parentnode, "EmailList", this.EmailList);
            AppendChild(parentnode, "NeedSignature", this.NeedSignature);
            AppendChild(parentnode, "StaticPictures", this.StaticPictures);
            AppendChild(parentnode, "Editable", this.Editable);
            AppendChild(parentnode, "ForWorkOrder", this.ForWorkOrder);

            AppendChild(parentnode, "DisplayCommitTime", this.DisplayCommitTime);
            AppendChild(parentnode, "DisplayCommitBy", this.DisplayCommitBy);
            AppendChild(parentnode, "DisplayInspectionTitle", this.DisplayInspectionTitle);
            AppendChild(parentnode, "DisplayIdentifiedIssues", this.DisplayIdentifiedIssues);

            // When the list is empty, no Items element is written. FromXml then finds no Items
            // element and adds nothing, so an empty list comes back empty.
            if (this.Items.Count > 0)
            {
                // The returned node becomes the parent of every Item element. Each item is then
                // written inside its own Item element.
                XmlNode items = AppendChild(parentnode, "Items", null);

                foreach (Pkg_TemplateItem item in this.Items)
                {
                    XmlNode itemnode = AppendChild(items, "Item", null);
                    item.ToXml(itemnode);
                }
            }
        }

        public override void FromXml(XmlNode parentnode)
        {
            base.FromXml(parentnode);

            this.UID = ReadString(parentnode, "UID");

            this.Id = ReadInt64(parentnode, "Id");
            this.TargetType = ReadInt(parentnode, "TargetType");
            this.Name = ReadString(parentnode, "Name");
            this.DisplayText = ReadString(parentnode, "DisplayText");
            this.Filter = ReadString(parentnode, "Filter");
            this.Status = ReadInt(parentnode, "Status");
            this.Notes = ReadString(parentnode, "Notes");
            this.AdditionalLanguages = ReadString(parentnode, "AdditionalLanguages");
            this.LocationEnabled = ReadInt(parentnode, "LocationEnabled");
            this.Emails = ReadString(parentnode, "Emails");
            this.EmailList = ReadString(parentnode, "EmailList");
            this.NeedSignature = ReadInt(parentnode, "NeedSignature");
            // These fields are read in a different order from the one ToXml writes them in. Each
            // call passes an element name, so a field is matched to the value that has the same
            // name, not to the value in the same position.
            this.DisplayInspectionTitle = ReadInt(parentnode, "DisplayInspectionTitle");
            this.DisplayIdentifiedIssues = ReadInt(parentnode, "DisplayIdentifiedIssues");
            this.DisplayCommitTime = ReadInt(parentnode, "DisplayCommitTime");
            this.DisplayCommitBy = ReadInt(parentnode, "DisplayCommitBy");
            this.ForWorkOrder = ReadInt(parentnode, "ForWorkOrder");
            this.StaticPictures = ReadString(parentnode, "StaticPictures");
            this.Editable = ReadInt(parentnode, "Editable");

            foreach (XmlNode child in parentnode.ChildNodes)
            {
                // The comparison ignores case, so "items" also matches. If there are several Items
                // elements, the items from all of them are appended in document order.
                if (string.Equals(child.Name, "Items", StringComparison.OrdinalIgnoreCase))
                {
                    foreach (XmlNode itemNode in child.ChildNodes)
                    {
                        // The child's own name is not checked. Each child node under Items becomes
                        // one new item, and that item reads its fields from the child node.
                        Pkg_TemplateItem item = new Pkg_TemplateItem();
                        item.FromXml(itemNode);

                        this.Items.Add(item);
                    }
                }
            }
        }
    }
}

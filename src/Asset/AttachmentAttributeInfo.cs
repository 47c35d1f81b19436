namespace Zenlanix.Fleet.Services.Asset
{
    using System.Globalization;
    using System.Text;
    using Zenlanix.Standard;

    /// <summary>
    /// class: AttachmentAttributeInfo
    /// </summary>
    public class AttachmentAttributeInfo : TextableDTO
    {
        /// <summary>
        /// Split char
        /// </summary>
        private const char SPLITCHAT = 'ª';

        /// <summary>
        /// Gets or sets asset on which attachment attached
        /// </summary>
        public long AssetId { get; set; }

        /// <summary>
        /// Gets or sets asset type name on which attachment attached
        /// </summary>
        public string AssetTypeToAttachTo { get; set; }

        /// <summary>
        /// Gets or sets Style
        /// </summary>
        public string Style { get; set; }

        /// <summary>
        /// Gets or sets cyd capacity
        /// </summary>
        public double? Capacity_CYD { get; set; }

        /// <summary>
        /// Gets or sets weight capacity
        /// </summary>
        public double? Capacity_Weight { get; set; }

        /// <summary>
        /// Gets or sets dimension 1
        /// </summary>
        public double? Dimension1 { get; set; }

        /// <summary>
        /// Gets or sets dimension 2
        /// </summary>
        public double? Dimension2 { get; set; }

        /// <summary>
        /// Gets or sets old attachment number
        /// </summary>
        public double? OldNumber { get; set; }

        /// <summary>
        /// Gets or sets asset make name of asset on which attachment attached
        /// </summary>
        public string AttachToMake { get; set; }

        /// <summary>
        /// Gets or sets asset model name of asset on which attachment attached
        /// </summary>
        public string AttachToModel { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether has asset attached
        /// </summary>
        public bool AttachedtoAsset { get; set; }

        /// <summary>
        /// Gets or sets id of asset on which attachment attached
        /// </summary>
        public long? AttachedtoAssetId { get; set; }

        /// <summary>
        /// Read from string
        /// </summary>
        public override void LoadText(string txt)
        {
            // Twelve columns are expected. The column order differs from the order the properties
            // are declared in, so keep it matched to ToString.
            string[] cols = txt.Split(SPLITCHAT);

            // AssetId is required and must be numeric; the nullable columns go through the
            // StringHelper parsers instead.
            this.AssetId = System.Convert.ToInt64(cols[0]);
            this.AssetTypeToAttachTo = cols[1];
            this.Style = cols[2];
            this.AttachToMake = cols[3];
            this.AttachToModel = cols[4];
            this.Capacity_CYD = StringHelper.ParseDouble(cols[5]);
            this.Capacity_Weight = StringHelper.ParseDouble(cols[6]);
            this.Dimension1 = StringHelper.ParseDouble(cols[7]);
            this.Dimension2 = StringHelper.ParseDouble(cols[8]);

            // Only exactly "1" means attached; any other text reads as false.
            this.AttachedtoAsset = cols[9] == "1";
            this.AttachedtoAssetId = StringHelper.ParseInt64(cols[10]);

            this.OldNumber = StringHelper.ParseDouble(cols[11]);
        }

        /// <inheritdoc>
        /// </inheritdoc>
        public override void ToString(StringBuilder sb)
        {
            sb.Append(this.AssetId);
            sb.Append(SPLITCHAT);
            sb.Append(this.AssetTypeToAttachTo == null ? string.Empty : this.AssetTypeToAttachTo);
            sb.Append(SPLITCHAT);
            sb.Append(this.Style == null ? string.Empty : this.Style);
            sb.Append(SPLITCHAT);
            sb.Append(this.AttachToMake == null ? "" : this.AttachToMake);
            sb.Append(SPLITCHAT);
            sb.Append(this.AttachToModel == null ? "" : this.AttachToModel);
            sb.Append(SPLITCHAT);

            // A null number is written as an empty column so that it can be read back as null.
            sb.Append(!this.Capacity_CYD.HasValue ? "" : this.Capacity_CYD.Value.ToString(CultureInfo.InvariantCulture));
            sb.Append(SPLITCHAT);
            sb.Append(!this.Capacity_Weight.HasValue ? "" : this.Capacity_Weight.Value.ToString(CultureInfo.InvariantCulture));
            sb.Append(SPLITCHAT);
            sb.Append(!this.Dimension1.HasValue ? "" : this.Dimension1.Value.ToString(CultureInfo.InvariantCulture));
            sb.Append(SPLITCHAT);
            sb.Append(!this.Dimension2.HasValue ? "" : this.Dimension2.Value.ToString(CultureInfo.InvariantCulture));
            sb.Append(SPLITCHAT);

            // Appends the int 1 or 0, which LoadText compares against the string "1".
            sb.Append(this.AttachedtoAsset ? 1 : 0);
            sb.Append(SPLITCHAT);

            sb.Append(!this.AttachedtoAssetId.HasValue ? "" : this.AttachedtoAssetId.ToString());
            sb.Append(SPLITCHAT);

            sb.Append(!this.OldNumber.HasValue ? "" : this.OldNumber.Value.ToString(CultureInfo.InvariantCulture));
        }
    }
}

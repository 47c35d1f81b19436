namespace Zenlanix.Fleet.Services.Asset
{
    using System.Text;
    using Zenlanix.Fleet.Services.Device;
    using Zenlanix.Standard;

    /// <summary>
    /// class: DataSourceInfo
    /// </summary>
    public class DataSourceInfo : TextableDTO
    {
        private const char SPLIT = 'ª';

        /// <summary>
        /// Gets or sets data source
        /// </summary>
        public string DataSource { get; set; }

        /// <summary>
        /// Gets or sets subsource
        /// </summary>
        public string SubSource { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether primary
        /// </summary>
        public bool IsPrimary { get; set; }

        /// <summary>
        /// Gets display name
        /// </summary>
        public string DisplayName
        {
            get
            {
                return DataSourceName.GetDisplayText(this.DataSource, this.SubSource);
            }
        }

        /// <summary>
        /// Loadtext
        /// </summary>
        public override void LoadText(string txt)
        {
            // Needs three columns; fewer throws. Only exactly "1" sets IsPrimary.
            string[] arr = txt.Split(SPLIT);

            this.DataSource = arr[0];
            this.SubSource = arr[1];
            this.IsPrimary = arr[2] == "1";
        }

        /// <inheritdoc>
        /// </inheritdoc>
        public override void ToString(StringBuilder sb)
        {
            Append(sb, this.DataSource);
            // Writes the separator before each later value, so the column order matches what
            // LoadText reads.
            Append(sb, SPLIT, this.SubSource);
            Append(sb, SPLIT, this.IsPrimary ? "1" : "0");
        }
    }
}

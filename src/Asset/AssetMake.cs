namespace Zenlanix.Fleet.Services.Asset
{
    using System.Text;
    using Zenlanix.Standard;

    /// <summary>
    /// class: AssetMake
    /// </summary>
    public class AssetMake : TextableDTO
    {
        /// <summary>
        /// Split char
        /// </summary>
        private const char SPLITCHAR = 'ª';

        /// <summary>
        /// Gets or sets ID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Gets or sets name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets IconColor
        /// </summary>
        public string IconColor { get; set; }

        /// <summary>
        /// Gets or sets AlternativeName
        /// </summary>
        public string AlternativeName { get; set; }

        /// <summary>
        /// Gets or sets Synonyms
        /// </summary>
        public string Synonyms { get; set; }

        /// <inheritdoc>
        /// </inheritdoc>
        public override void ToString(StringBuilder sb)
        {
            // Five columns in the order LoadText reads them. A name that holds the separator would
            // shift every later column.
            sb.Append(this.ID);
            sb.Append(SPLITCHAR);
            sb.Append(this.Name);
            sb.Append(SPLITCHAR);
            sb.Append(this.IconColor);
            sb.Append(SPLITCHAR);
            sb.Append(this.AlternativeName);
            sb.Append(SPLITCHAR);
            sb.Append(this.Synonyms);
        }

        /// <summary>
        /// Load from text
        /// </summary>
        public override void LoadText(string txt)
        {
            string[] cols = txt.Split(SPLITCHAR);
            // ID goes through ParseInt32 here while the other catalogue types use Convert.ToInt32.
            this.ID = ParseInt32(cols[0]);
            this.Name = cols[1];
            this.IconColor = cols[2];
            this.AlternativeName = cols[3];
            // Text with fewer than five columns throws on this read.
            this.Synonyms = cols[4];
        }
    }
}

namespace Zenlanix.Fleet.Services.Asset
{
    using System;
	using System.Text;
    using Zenlanix.Standard;

    /// <summary>
    /// class: AssetType
    /// </summary>
    public class AssetType : TextableDTO
    {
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
        /// Gets or sets IconFileName
        /// </summary>
        public string IconFileName { get; set; }

        /// <summary>
        /// Gets or sets AlertViewIconFileName
        /// </summary>
        public string AlertViewIconFileName { get; set; }

        /// <summary>
        /// Replaces the SetValue.  Parses a flattened string
        /// and fills object parameters with parsed string
        /// values.
        /// </summary>
        public override void LoadText(string txt)
        {
            // Needs at least four columns in this order; a missing column or a non-numeric ID
            // throws.
            string[] cols = txt.Split(SPLITCHAR);
            this.ID = Convert.ToInt32(cols[0]);
            this.Name = cols[1];
            this.IconFileName = cols[2];
            this.AlertViewIconFileName = cols[3];
        }

        /// <inheritdoc>
        /// </inheritdoc>
        public override void ToString(StringBuilder sb)
        {
            // Null strings are written as empty columns, so they load back as empty strings, not
            // null.
            sb.Append(this.ID);
            sb.Append(SPLITCHAR);
            sb.Append(this.Name);
            sb.Append(SPLITCHAR);
            sb.Append(this.IconFileName);
            sb.Append(SPLITCHAR);
            sb.Append(this.AlertViewIconFileName);
        }
    }
}

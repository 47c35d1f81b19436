namespace Zenlanix.Fleet.Services.Asset
{
    using System;
	using System.Text;
    using Zenlanix.Standard;

    /// <summary>
    /// class: AssetModel
    /// </summary>
    public class AssetModel : TextableDTO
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
        /// Gets or sets MakeId
        /// </summary>
        public int MakeId { get; set; }

        /// <summary>
        /// Gets or sets TypeId
        /// </summary>
        public int TypeId { get; set; }

        /// <summary>
        /// Gets or sets name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets Synonyms
        /// </summary>
        public string Synonyms { get; set; }

        /// <summary>
        /// Gets or sets MakeName
        /// </summary>
        public string MakeName { get; set; }

        /// <summary>
        /// Gets or sets TypeName
        /// </summary>
        public string TypeName { get; set; }

        /// <summary>
        /// Load from text
        /// </summary>
        public override void LoadText(string txt)
        {
            string[] cols = txt.Split(SPLITCHAR);
            // Seven columns in this fixed order; a missing column or a non-numeric ID throws.
            this.ID = Convert.ToInt32(cols[0]);
            this.MakeId = Convert.ToInt32(cols[1]);
            this.TypeId = Convert.ToInt32(cols[2]);
            this.Name = cols[3];
            this.Synonyms = cols[4];

            // The make and type names travel with the model so no extra lookup by MakeId or TypeId
            // is needed.
            this.MakeName = cols[5];
            this.TypeName = cols[6];
        }

        /// <inheritdoc>
        /// </inheritdoc>
        public override void ToString(StringBuilder sb)
        {
            // Must write the same seven columns in the same order that LoadText reads them.
            sb.Append(this.ID);
            sb.Append(SPLITCHAR);
            sb.Append(this.MakeId);
            sb.Append(SPLITCHAR);
            sb.Append(this.TypeId);
            sb.Append(SPLITCHAR);
            sb.Append(this.Name);
            sb.Append(SPLITCHAR);
            sb.Append(this.Synonyms);
            sb.Append(SPLITCHAR);
            sb.Append(this.MakeName);
            sb.Append(SPLITCHAR);
            sb.Append(this.TypeName);
        }
    }
}

namespace Zenlanix.Fleet.Services.Asset
{
    using System.Collections.Generic;

    /// <summary>
    /// class: CalampOdoInfoSortCompare
    /// </summary>
    public class CalampOdoInfoSortCompare : IComparer<CalampOdoInfo>
    {
        /// <summary>
        /// Gets or sets a value indicating whether is ascending order
        /// </summary>
        public bool IsAscendingOrder { get; set; } = true;

        /// <summary>
        /// implement Compare
        /// </summary>
        public int Compare(CalampOdoInfo x, CalampOdoInfo y)
        {
            // Only AsofTime is compared, so readings with equal times are treated as equal and
            // their order after sorting is not fixed.
            int res = x.AsofTime.CompareTo(y.AsofTime);

            if (this.IsAscendingOrder == false)
            {
                // Flipping the sign reverses the order. Neither argument is checked for null.
                return res * (-1);
            }

            return res;
        }
    }
}

/*
 * Orders PedigreeOdoInfo records by AsofTime, oldest first by default. Setting IsAscendingOrder to
 * false gives newest first, because the comparison result is negated.
 */
using System;
using System.Collections.Generic;

namespace Zenlanix.Fleet.Services.Asset
{
	/// <summary>
	/// Summary description for PedigreeOdoInfoSortCompare.
	/// </summary>
	public class PedigreeOdoInfoSortCompare : IComparer<PedigreeOdoInfo>
	{
        #region data members
        public bool IsAscendingOrder { get; set; } = true;
        #endregion

        #region interface implementation
        public int Compare(PedigreeOdoInfo x, PedigreeOdoInfo y)
        {
            // Only AsofTime is compared, so records with equal times compare as 0. Both arguments
            // must be non-null.
            int comp = x.AsofTime.CompareTo(y.AsofTime);
            return (IsAscendingOrder ? comp : comp * -1);     
        }
        #endregion
    }
}

/*
 * Orders map pins by display text: Name2 when it has non-blank text, otherwise Name, and the VIN
 * when that is blank too.
 */
#region using;

using System.Collections.Generic;
using Zenlanix.Standard;

#endregion


namespace Zenlanix.Fleet.Services.MapView
{
	/// <summary>
	/// used for sorting
	/// </summary>
	public class AssetMapViewPinItemComparer : IComparer<AssetMapViewPinItem>
	{
		#region methods

		public int Compare(AssetMapViewPinItem x, AssetMapViewPinItem y)
		{
			// Example: Name2 "" and Name "Truck 4" gives "Truck 4". Both x and y must be non-null,
			// because their members are read directly.
			string xString = string.IsNullOrWhiteSpace(x.Name2)==true ? x.Name : x.Name2;
			if (string.IsNullOrWhiteSpace(xString) == true)
			{
				xString = x.VIN;
			}

			string yString = string.IsNullOrWhiteSpace(y.Name2) == true ? y.Name : y.Name2;
			if (string.IsNullOrWhiteSpace(yString) == true)
			{
				yString = y.VIN;
			}

			// Uses culture-sensitive string.Compare, and a null string sorts before any other.
			return string.Compare(xString, yString);
		}
		#endregion

	}
}

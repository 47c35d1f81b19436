/*
 * Pairs an alert id with a service description, and turns the pair into two 'ª'-separated fields
 * and back.
 */
using System;
using System.Text;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.AssetHealth
{
    /// <summary>
    /// Summary description for AlertServiceDescription.
    /// </summary>
    public class AlertServiceDescription : TextableDTO
    {
		private const char SPLIT = 'ª';

        #region data members
		public long AlertId { get; set; }
		public string ServiceDescription { get; set; }
        #endregion data members
        #region Member Functions

        public override void LoadText( string txt )
		{
			var s = txt.Split( SPLIT );

			AlertId = ParseInt64( s[0] );
			// Only s[1] is kept, so a description containing 'ª' comes back cut at its first 'ª'.
			// A line with no 'ª' throws IndexOutOfRangeException.
			ServiceDescription = s[1];
		}

		public override void ToString( StringBuilder sb )
		{
			Append( sb, this.AlertId );
			Append( sb, SPLIT, this.ServiceDescription );
		}
        #endregion
    }
}

/*
 * Holds a source entry made of an id, a numeric type and a value, and turns it into three
 * '¯'-separated fields and back, in the same order both ways.
 */
using System.Text;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.AssetHealth
{
	public class AlertMappingSourceInfo : TextableDTO
	{
		private const char SPLITCHAR = '¯';
        #region data members
		public long Id {get;set;}
		public int Type {get;set;}
		public string Value {get;set;}

        #endregion data members
        #region Member Functions

		public override void LoadText( string txt )
		{
			string[] ss = txt.Split( SPLITCHAR );
			Id = ParseInt64( ss[0] );
			Type = ParseInt32( ss[1] );
			// A value containing '¯' would be cut at the first '¯' when read back.
			Value = ss[2];
		}

		public override void ToString( StringBuilder sb )
		{
			Append( sb, this.Id );
			Append( sb, SPLITCHAR, this.Type );
			Append( sb, SPLITCHAR, this.Value );
		}
        #endregion
    }
}

/*
 * Holds one mapping entry: its ids, a make, a list of model numbers, an alert type and a category.
 * It turns these into one line of seven '¯'-separated fields and back. The models go as one
 * comma-separated field.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.AssetHealth
{
	public class AlertMappingItem : TextableDTO
	{
		private const char SPLITCHAR = '¯';

        #region data members

		public Int64 Id {get;set;}
		public Int64 MappingId {get;set;}
		public int Make {get;set;}
		public int[] Models {get;set;}
		public string AlertType {get;set;}
		public Int64 CategoryId {get;set;}
		public string Category {get;set;}
		public string AddedBy {get;set;}
		public DateTime AddedOn {get;set;}

        #endregion data members

        #region Member Functions
        public override void LoadText( string txt )
		{
			string[] ss = txt.Split( SPLITCHAR );
			Id = ParseInt64( ss[0] );
			MappingId = ParseInt64( ss[1] );
			Make = ParseInt32( ss[2] );
			// A blank models field gives an empty array rather than null. Each comma part must be
			// an integer, or Convert.ToInt32 throws.
			if( !string.IsNullOrWhiteSpace( ss[3] ) )
			{
				string[] sss = ss[3].Split( ',' );
				List<int> list = new List<int>( sss.Length );
				foreach( string ssss in sss )
				{
					list.Add( Convert.ToInt32( ssss ) );
				}
				Models = list.ToArray();
			}
			else
				Models = new int[0];

			// Fields after the models are read by index, so the models field must be present even
			// when it is empty.
			AlertType = ss[4];
			CategoryId = ParseInt64( ss[5] );
			Category = ss[6];
		}

		public override void ToString( StringBuilder sb )
		{
			Append( sb, Id );
			Append( sb, SPLITCHAR, MappingId );
			Append( sb, SPLITCHAR, Make );
			// The separator is written even with no models, which leaves an empty field. For
			// example, [3, 7] is written as "3,7".
			sb.Append( SPLITCHAR );
			if( Models != null && Models.Length != 0 )
				sb.Append( string.Join( ",", Models ) );
			Append( sb, SPLITCHAR, AlertType );
			Append( sb, SPLITCHAR, CategoryId );
			Append( sb, SPLITCHAR, Category );
		}
        #endregion
    }
}

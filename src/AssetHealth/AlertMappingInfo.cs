/*
 * Holds one alert mapping: the source, the SPN and FMI codes, the descriptions and a list of
 * AlertMappingItem entries. It turns all of this into one line of seven 'ª'-separated fields and
 * back. The seventh field holds the items, separated by '«', and each item keeps its own
 * '¯'-separated fields.
 */
using System.Collections.Generic;
using System.Text;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.AssetHealth
{
	public class AlertMappingInfo : TextableDTO
	{
		private const char SPLITCHAR = 'ª',
		SPLIT_CHAR1 = '«';

        #region data members

		public long Id {get;set;}
		public string Source {get;set;}
		public string SPN {get;set;}
		public string FMI {get;set;}
		public string Description {get;set;}
		public string EnhancedDescription { get; set; }
		public List<AlertMappingItem> Items { get; set; } = new List<AlertMappingItem>();

        #endregion data members

        #region Member Functions

		public override void LoadText( string txt )
		{
			string[] s = txt.Split( SPLITCHAR );
			Id = ParseInt64( s[0] );
			Source = s[1];
			SPN = s[2];
			FMI = s[3];
			Description = s[4];
			EnhancedDescription = s[5];

			// A blank seventh field leaves Items as it is, which on a new instance is the empty
			// list. Otherwise the list is replaced with the parsed items.
			if( !string.IsNullOrWhiteSpace( s[6] ) )
			{
				string[] ss = s[6].Split( SPLIT_CHAR1 );
				List<AlertMappingItem> items = new List<AlertMappingItem>( ss.Length );
				foreach( string ssss in ss )
				{
					AlertMappingItem item = new AlertMappingItem();
					item.LoadText( ssss );
					items.Add( item );
				}
				Items = items;
			}
		}

		public override void ToString( StringBuilder sb )
		{
			Append( sb, Id );
			Append( sb, SPLITCHAR, Source );
			Append( sb, SPLITCHAR, SPN );
			Append( sb, SPLITCHAR, FMI );
			Append( sb, SPLITCHAR, Description );
			Append( sb, SPLITCHAR, EnhancedDescription );
			// The separator is written even when there are no items, so the line always has seven
			// fields and s[6] exists on reading.
			sb.Append( SPLITCHAR );
			if( Items.Count > 0 )
			{
				for( int i = 0; i < Items.Count; i++ )
				{
					AlertMappingItem item = Items[ i ];
					// Only items after the first get a leading '«'. For example, items A and B
					// become "A«B".
					if( i == 0 )
						Append( sb, item.ToString() );
					else
						Append( sb, SPLIT_CHAR1, item.ToString() );
				}
			}
		}
        #endregion
    }
}

/*
 * Holds a customer's id, name and sharing flag, and turns them into one text line of three
 * '¯'-separated fields and back. LoadText reads the fields by position, so it must keep the same
 * order that ToString writes.
 */
using System;
using System.Text;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.Asset
{
	/// <summary>
	/// This class keeps customer sharabe information
	/// </summary>
	public class SharableCustomerInfo : TextableDTO
	{
		#region char constant
		private const char SPLITCHAR = '¯';
		#endregion
		#region data members
		public string CustomerId {get;set;}

		public string CustomerName {get;set;}

		public bool Sharable {get;set;} 
		#endregion
		#region commont function

		public override void LoadText(string txt)
		{
			// No field value may contain '¯', because that would shift the later fields. A line
			// with fewer than three fields makes the indexing below throw
			// IndexOutOfRangeException.
			string[] values = txt.Split(SPLITCHAR);

            CustomerId = values[0];
            CustomerName = values[1];
            // Only a value that parses to 1 sets Sharable. For example, "0" or "2" both give
            // false.
            Sharable = ParseInt32(values[2]) == 1;
        }
        public override void ToString(StringBuilder sb)
        {
            Append(sb, CustomerId);
            Append(sb, SPLITCHAR, CustomerName);
            Append(sb, SPLITCHAR, Sharable ? "1" : "0");
        }

		#endregion
	}
}

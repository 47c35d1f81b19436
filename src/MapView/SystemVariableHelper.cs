using System;
using System.Data;

namespace Zenlanix.Fleet.Services.MapView
{
	/// <summary>
	/// describes a system variable helper
	/// </summary>
	public static class SystemVariableHelper
	{
		public const string SYS_VAR_YEAR = "@year";
		public const string SYS_VAR_MONTH = "@month";
		public const string SYS_VAR_DAY = "@day";

		public const string SYS_VAR_TODAY = "@today";
		public const string SYS_VAR_NOW = "@now";

		public const string SYS_ALL = "@all";

		/// <summary>
		/// returns true if the text contains the system variable,otherwise return false
		/// </summary>
		/// <param name="text"></param>
		/// <returns></returns>
		public static bool IsSystemVariableExpression(string text)
		{
			if(string.IsNullOrWhiteSpace(text))
				return false;

			if(text.IndexOf(SYS_VAR_YEAR, 0, StringComparison.OrdinalIgnoreCase) >= 0)
				return true;
			if(text.IndexOf(SYS_VAR_MONTH, 0, StringComparison.OrdinalIgnoreCase) >= 0)
				return true;
			if(text.IndexOf(SYS_VAR_DAY, 0, StringComparison.OrdinalIgnoreCase) >= 0)
				return true;
			if(text.IndexOf(SYS_VAR_TODAY, 0, StringComparison.OrdinalIgnoreCase) >= 0)
				return true;
			if(text.IndexOf(SYS_VAR_NOW, 0, StringComparison.OrdinalIgnoreCase) >= 0)
				return true;

			return false;
		}

		/// <summary>
		/// replaces every occurrence of oldchar in text by newchar, ignoring case
		/// </summary>
		public static string Replace(string text, string oldchar, string newchar)
		{
			string r = text;
			int offset = oldchar.Length;
			int index = r.IndexOf(oldchar, 0, StringComparison.OrdinalIgnoreCase);
			while(index >= 0)
			{
				// The search restarts at index 0 after each replacement. If newchar itself
				// contains oldchar, the loop never ends.
				r = r.Substring(0, index) + newchar + r.Substring(index + offset);
				index = r.IndexOf(oldchar, 0, StringComparison.OrdinalIgnoreCase);
			}

			return r;
		}

		/// <summary>
		/// parses the passed string expression and returns the underlying string value,the system variables will be replaced
		/// </summary>
		/// <param name="text"></param>
		/// <returns></returns>
		public static string ParseString(string text)
		{
			if(string.IsNullOrWhiteSpace(text))
				return text;

			string r = text;

			// Year, month and day are replaced before @today. None of them occurs inside @today or
			// @now, so this order does not change the result.
			r = SystemVariableHelper.Replace(r, SystemVariableHelper.SYS_VAR_YEAR, DateTime.Today.Year.ToString());
			r = SystemVariableHelper.Replace(r, SystemVariableHelper.SYS_VAR_MONTH, DateTime.Today.Month.ToString());
			r = SystemVariableHelper.Replace(r, SystemVariableHelper.SYS_VAR_DAY, DateTime.Today.Day.ToString());

			r = SystemVariableHelper.Replace(r, SystemVariableHelper.SYS_VAR_TODAY, DateTime.Today.ToString());
			r = SystemVariableHelper.Replace(r, SystemVariableHelper.SYS_VAR_NOW, DateTime.Now.ToString());

			return r;
		}

		/// <summary>
		/// parses the passed string expression and return the underlying value,the system variables will be replaced
		/// </summary>
		/// <param name="text"></param>
		/// <param name="throwexception">true will throws an exception if failed to calulate the value,false will return 0 if failed</param>
		/// <returns></returns>
		public static double ParseNumeric(string text, bool throwexception)
		{
			if(string.IsNullOrWhiteSpace(text))
				return 0;

			string r = text;

			//replaces the system variables by their underlying value
			r = SystemVariableHelper.Replace(r, SystemVariableHelper.SYS_VAR_YEAR, DateTime.Today.Year.ToString());
			r = SystemVariableHelper.Replace(r, SystemVariableHelper.SYS_VAR_MONTH, DateTime.Today.Month.ToString());
			r = SystemVariableHelper.Replace(r, SystemVariableHelper.SYS_VAR_DAY, DateTime.Today.Day.ToString());

			return SystemVariableHelper.Calculate(r, throwexception);
		}

		/// <summary>
		/// parses the passed string expression and return the underlying value as Integer,the system variable will be replaced
		/// </summary>
		/// <param name="text"></param>
		/// <param name="throwexception"></param>
		/// <returns></returns>
		public static int ParseInteger(string text, bool throwexception)
		{
			double d = SystemVariableHelper.ParseNumeric(text, throwexception);

			int v = 0;
			try
			{
				// Convert.ToInt32 rounds half to even, so 2.5 becomes 2 and 3.5 becomes 4. Values
				// outside the int range throw OverflowException.
				v = System.Convert.ToInt32(d);
			}
			catch
			{
				if(!throwexception)
					return 0;
				throw;
			}

			return v;
		}

		/// <summary>
		/// parses the passed string expression and return the underlying value as Date type,the system variabes will be replaced
		/// </summary>
		/// <param name="text"></param>
		/// <returns></returns>
		public static Nullable<DateTime> ParseDate(string text)
		{
			if(string.IsNullOrWhiteSpace(text))
				return null;

			string txt = text.Trim();

			// The offset counts days after "@today", with spaces removed. For example, "@today -
			// 3" becomes "-3", which gives three days ago. Text that cannot be parsed returns
			// null.
			if(txt.IndexOf(SystemVariableHelper.SYS_VAR_TODAY, 0, StringComparison.OrdinalIgnoreCase) == 0)
			{
				if(string.Compare(txt, SystemVariableHelper.SYS_VAR_TODAY, true) == 0)
					return DateTime.Today;

				string x = txt.Replace(" ", "");

				try
				{
					string offset = x.Substring(SystemVariableHelper.SYS_VAR_TODAY.Length);
					return DateTime.Today.AddDays(double.Parse(offset));
				}
				catch
				{
					// A malformed offset yields null instead of an exception.
					return null;
				}
			}


			try
			{
				return Convert.ToDateTime(txt);
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// parses the passed string expression and returns the underlying value as Time type,the system variable will be replaced
		/// </summary>
		/// <param name="text"></param>
		/// <returns></returns>
		public static Nullable<DateTime> ParseTime(string text)
		{
			if(string.IsNullOrWhiteSpace(text))
				return null;

			string txt = text.Trim();

			// The offset after "@now" counts minutes. For example, "@now+90" gives the current
			// time plus 90 minutes.
			if(txt.IndexOf(SystemVariableHelper.SYS_VAR_NOW, 0, StringComparison.OrdinalIgnoreCase) == 0)
			{
				if(string.Compare(txt, SystemVariableHelper.SYS_VAR_NOW, true) == 0)
					return DateTime.Now;

				string x = txt.Replace(" ", "");

				try
				{
					string offset = x.Substring(SystemVariableHelper.SYS_VAR_NOW.Length);
					return DateTime.Now.AddMinutes(double.Parse(offset));
				}
				catch
				{
					return null;
				}
			}
			try
			{
				return Convert.ToDateTime(txt);
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// parses the passed string expression and returns the underlying value as DateTime value,the system variable will be replaced
		/// </summary>
		/// <param name="text"></param>
		/// <returns></returns>
		public static Nullable<DateTime> ParseDateTime(string text)
		{
			if(string.IsNullOrWhiteSpace(text))
				return null;

			// Any text containing @today takes the date path. Everything else, including plain
			// dates, goes through ParseTime.
			if(text.IndexOf(SystemVariableHelper.SYS_VAR_TODAY, 0, StringComparison.OrdinalIgnoreCase) >= 0)
				return SystemVariableHelper.ParseDate(text);

			return SystemVariableHelper.ParseTime(text);
		}


		/// <summary>
		/// calculates the passed expression and returns its numeric value
		/// </summary>
		/// <param name="express"></param>
		/// <param name="throwexception"></param>
		/// <returns></returns>
		public static double Calculate(string express, bool throwexception)
		{
			if(string.IsNullOrWhiteSpace(express))
				return 0;

			try
			{
				DataTable table = new DataTable();
				// DataTable.Compute evaluates the text as a DataColumn expression. For example,
				// "2024-1" evaluates to 2023.
				return Convert.ToDouble(table.Compute(express, string.Empty));
			}
			catch
			{
				if(throwexception)
					throw;

				return 0;
			}
		}
	}
}

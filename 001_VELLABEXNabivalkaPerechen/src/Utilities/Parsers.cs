using System;
using System.Collections.Generic;

namespace VELLABEX.Nabivalka.Perechen.Utilities
{
	public static class Parsers
	{
		/// <summary>
		/// Срезает всё до первой открывающей скобки и возвращает результат
		/// </summary>
		/// <param name="item">Входная строка</param>
		public static string ParseSubdivisionName(string item)
		{
			// Null or empty input yields an empty string rather than null.
			string result = "";
			if( string.IsNullOrEmpty(item) == false )
			{
				// Text without '(' comes back whole but trimmed; "Unit (2)" gives "Unit".
				var list = new List<string>(item.Split('('));
				return list[0].Trim();
			}
			else
				return result;
		}

	}
}

/*
 * Drops monitoring rows of list types 4, 5 and 6 whose class text is empty or begins with a digit
 * below 3; rows of any other list type always pass.
 */
using System.Collections.Generic;

namespace VELLABEX.Domain.Perechen.Monitoring.Filters
{
    public class FilterByMedClass
    {
        public static bool Filter(MonitoringResultRow monRow)
        {
            var medClassFilteredLists = new List<int> { 4, 5, 6 };
            if (!medClassFilteredLists.Contains(monRow.listType)) return true;
            if (monRow.mon_class.Length == 0) return false;
            var classFirstDigit = 0;
            // If the first character is not a digit, TryParse leaves classFirstDigit at 0, so that
            // row is dropped.
            int.TryParse(monRow.mon_class.Substring(0, 1), out classFirstDigit);
            if (classFirstDigit < 3) return false;
            return true;
        }
    }
}

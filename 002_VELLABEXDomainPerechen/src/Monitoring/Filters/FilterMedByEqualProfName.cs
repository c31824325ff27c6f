/*
 * Narrows monitoring rows to those whose job title equals a profession name once both are
 * normalized the same way. If nothing matches, the whole input list is returned, so this filter
 * never empties a non-empty list.
 */
using System.Collections.Generic;
using System.Linq;

namespace VELLABEX.Domain.Perechen.Monitoring.Filters
{
    public class FilterMedByEqualProfName
    {
        private string _trimmedVELLABEXProfName;

        public FilterMedByEqualProfName(string vellabexProfName)
        {
            _trimmedVELLABEXProfName = TrimProfessionName(vellabexProfName);
        }

        public List<MonitoringResultRow> Filter(List<MonitoringResultRow> monRows)
        {
            var table = monRows.Where(a => TrimProfessionName(a.mon_jobtitle) == _trimmedVELLABEXProfName).ToList();
            if (table.Count > 0) return table;
            return monRows;
        }

        public string TrimProfessionName(string professionName)
        {
            if (string.IsNullOrEmpty(professionName)) return "";
            // Strips spaces, parentheses, hyphens, commas and full stops, then lowercases, so
            // "Врач-хирург (старший)" and "врач хирург, старший" both become "врачхирургстарший".
            return professionName.Replace(" ", "").Replace("(", "").Replace(")", "")
                .Replace("-", "").Replace(",", "").Replace(".", "")
                .ToLower();
        }
    }
}

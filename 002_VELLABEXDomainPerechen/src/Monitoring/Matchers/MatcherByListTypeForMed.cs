/*
 * Returns the rows of the first list type, in the iteration order of
 * MonitoringListTypeResolver.MedrabToListTypeMap, that has any rows. If no list type has rows, the
 * input list comes back unchanged.
 */
using System.Collections.Generic;
using System.Linq;

namespace VELLABEX.Domain.Perechen.Monitoring.Matchers
{
    public class MatcherByListTypeForMed
    {
        public static List<MonitoringResultRow> Matcher(List<MonitoringResultRow> monRows)
        {
            foreach (var listType in MonitoringListTypeResolver.MedrabToListTypeMap)
            {
                var rows = monRows.Where(r => r.listType == listType).ToList();
                if(rows.Count>0) return rows;
            }
            return monRows;
        }
    }
}

/*
 * Matches МЕДРАБ rows the same way as MedrabMatcher1: word containment on the profession name and
 * complex doctor post, then exact normalized titles when any exist. It differs only in what it
 * returns when nothing matches.
 */
using System.Collections.Generic;
using System.Linq;
using VELLABEX.Domain.Perechen.Monitoring.Filters;

namespace VELLABEX.Domain.Perechen.Monitoring.Matchers.Medrab
{
    public class MedrabMatcher2: IMedrabMatcher
    {
        public List<MonitoringResultRow> MatchMedrab(VELLABEXReportRowForMonitoring vellabexRow, 
            List<MonitoringResultRow> monitoringRows)
        {
            if (vellabexRow.OrigActivityTypeCode != "МЕДРАБ") return monitoringRows;
            var tableCopy = monitoringRows.Select(r => (MonitoringResultRow)r.Clone()).ToList();

            var matcherMedProfName = new MatcherMedProfessionName(vellabexRow.ProfessionName, vellabexRow.ComplexDoctorPost);
            tableCopy = tableCopy.Where(r => matcherMedProfName.Match(r)).ToList();
            tableCopy = new FilterMedByEqualProfName(vellabexRow.ProfessionName).Filter(tableCopy);

            // When nothing matches, all input rows are returned, so this matcher never leaves a
            // non-empty list empty.
            if (tableCopy.Count==0) return monitoringRows;

            return tableCopy;
        }        
    }
}

/*
 * For МЕДРАБ report rows, keeps cloned monitoring rows whose job title contains every word of the
 * profession name and the complex doctor post. It then narrows them to exact normalized title
 * matches when any exist. Other activity types get the input list back uncloned, and the result
 * may be empty.
 */
using System.Collections.Generic;
using System.Linq;
using VELLABEX.Domain.Perechen.Monitoring.Filters;

namespace VELLABEX.Domain.Perechen.Monitoring.Matchers.Medrab
{
    public class MedrabMatcher1: IMedrabMatcher
    {
        public List<MonitoringResultRow> MatchMedrab(VELLABEXReportRowForMonitoring vellabexRow, 
            List<MonitoringResultRow> monitoringRows)
        {
            if (vellabexRow.OrigActivityTypeCode != "МЕДРАБ") return monitoringRows;
            var tableCopy = monitoringRows.Select(r => (MonitoringResultRow)r.Clone()).ToList();

            var matcherMedProfName = new MatcherMedProfessionName(vellabexRow.ProfessionName, vellabexRow.ComplexDoctorPost);
            tableCopy = tableCopy.Where(r=>matcherMedProfName.Match(r)).ToList();
            tableCopy = new FilterMedByEqualProfName(vellabexRow.ProfessionName).Filter(tableCopy);
            return tableCopy;
        }
    }
}

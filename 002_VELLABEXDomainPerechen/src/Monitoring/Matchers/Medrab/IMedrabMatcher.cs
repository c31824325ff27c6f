/*
 * Matches a report row for monitoring against a list of monitoring result rows and returns the
 * resulting rows as a list.
 */
using System.Collections.Generic;

namespace VELLABEX.Domain.Perechen.Monitoring.Matchers.Medrab
{
    public interface IMedrabMatcher
    {
        List<MonitoringResultRow>
            MatchMedrab(
                VELLABEXReportRowForMonitoring vellabexRow,
                List<MonitoringResultRow> monitoringRows
            );
    }
}

/*
 * Filters mapped monitoring result rows using the request parameters, with the monitoring database
 * repository also supplied to each call.
 */
using System.Collections.Generic;

namespace VELLABEX.Domain.Perechen.Monitoring.MonitoringDataFilters
{
    public interface IMonitoringDataFilter
    {
        List<MonitoringResultRow> Filter(
            List<MonitoringResultRow> mappedMonData,
            MonitoringVELLABEXParams vellabexParams,
            IMonitoringDbRepo dbRepo);
    }
}

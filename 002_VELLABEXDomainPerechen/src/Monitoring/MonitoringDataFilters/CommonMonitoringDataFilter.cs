/*
 * Applies only the shared med class rule and ignores both the report parameters and the
 * repository.
 */
using System.Collections.Generic;

namespace VELLABEX.Domain.Perechen.Monitoring.MonitoringDataFilters
{
    public class CommonMonitoringDataFilter: AbstractMonitoringDataFilter
    {
        public override List<MonitoringResultRow> Filter(List<MonitoringResultRow> mappedMonData,
            MonitoringVELLABEXParams vellabexParams, IMonitoringDbRepo dbRepo)
        {
            return CommonFilters(mappedMonData);
        }
    }
}

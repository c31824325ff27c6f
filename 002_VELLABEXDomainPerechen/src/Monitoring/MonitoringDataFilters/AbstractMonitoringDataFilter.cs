/*
 * Base for the monitoring data filters. Subclasses implement Filter over mapped monitoring rows,
 * given the report parameters and a repository, and share CommonFilters. CommonFilters applies the
 * FilterByMedClass rule to every row and returns a new list.
 */
using System.Collections.Generic;
using System.Linq;
using VELLABEX.Domain.Perechen.Monitoring.Filters;

namespace VELLABEX.Domain.Perechen.Monitoring.MonitoringDataFilters
{
    public abstract class AbstractMonitoringDataFilter : IMonitoringDataFilter
    {
        public abstract List<MonitoringResultRow> Filter(List<MonitoringResultRow> mappedMonData,
            MonitoringVELLABEXParams vellabexParams, IMonitoringDbRepo dbRepo);

        public List<MonitoringResultRow> CommonFilters(List<MonitoringResultRow> monitoringData)
        {
            return monitoringData
                    .Where(r=>FilterByMedClass.Filter(r))
                    .ToList();
        }
    }
}

/*
 * Gets monitoring result rows from a remote JSON source for the given parameters and list type.
 */
using System.Collections.Generic;

namespace VELLABEX.Domain.Perechen.Monitoring
{
    public interface IMonitoringRemoteService
    {
        List<MonitoringResultRow> GetRemoteJsonData(MonitoringVELLABEXParams vellabexParams, int listType);
    }
}

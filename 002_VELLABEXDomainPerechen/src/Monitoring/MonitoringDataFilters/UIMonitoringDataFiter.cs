/*
 * Chains the shared med class rule with three narrowing steps driven by the report parameters:
 * period overlap, OKRB job codes looked up from the 2009 code through the repository, and a
 * special-mark prefix. Each step only removes rows, so their order changes only how much work is
 * done. The repository lookup runs once per call, before any row is checked.
 */
using System.Collections.Generic;
using System.Linq;
using VELLABEX.Domain.Perechen.Monitoring.Filters;
using VELLABEX.Domain.Perechen.Monitoring.Matchers;

namespace VELLABEX.Domain.Perechen.Monitoring.MonitoringDataFilters
{
    public class UIMonitoringDataFiter: AbstractMonitoringDataFilter
    {
        public override List<MonitoringResultRow> Filter(List<MonitoringResultRow> mappedMonData, MonitoringVELLABEXParams vellabexParams, IMonitoringDbRepo dbRepo)
        {
            var filterPeriods = new FilterByPeriodsUI();
            var okrbCode = dbRepo.OKRBCodesFrom2009(vellabexParams.okrbCode2009);
            var filterOkrb = new MatcherMonByOKRB(okrbCode);
            var filterSpecialMark = new MatcherMonBySpecialMark(vellabexParams.specialMark);

              var table = CommonFilters(mappedMonData);
            table = table.Where(r => filterPeriods.Match(vellabexParams.periodFrom, vellabexParams.periodTo, r)).ToList();
            table = table.Where(r => filterOkrb.Match(r)).ToList();
            table = table.Where(r => filterSpecialMark.Match(r)).ToList();
            return table;
        }
    }
}

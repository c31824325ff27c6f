/*
 * Keeps a row whose 2009 job code is in the 2009 list of the given OKRBCode, or whose 2017 code is
 * in the 2017 list. When both lists are empty, every row passes.
 */
namespace VELLABEX.Domain.Perechen.Monitoring.Matchers
{
    public class MatcherMonByOKRB
    {
        OKRBCode _okrbCode;

        public MatcherMonByOKRB(OKRBCode okrbCode)
        {
            _okrbCode = okrbCode;
        }

        public bool Match(MonitoringResultRow monRow)
        {
            if (_okrbCode.OKRB2009.Count == 0 && _okrbCode.OKRB2017.Count == 0) return true;
            return _okrbCode.OKRB2009.Contains(monRow.mon_jobcode_2009) ||
                   _okrbCode.OKRB2017.Contains(monRow.mon_jobcode_2017);
        }
    }
}

/*
 * Holds what one validation run uses. The constructor creates empty report, LS and row rule lists,
 * while oldValidator and MonitoringControl stay null until a caller assigns them.
 */
using System.Collections.Generic;
using VELLABEX.Domain.Perechen.BLL.Validation.Rules.Monitoring;
using VELLABEX.Domain.Perechen.DTO;
using VELLABEX.Domain.Perechen.DAL;

namespace VELLABEX.Domain.Perechen.BLL.Validation.Rules
{
    public class RuleSet
    {
        public Validator oldValidator;
        public List<IPerechenReportRule> ReportRules;
        public List<IPerechenRowRule> RowRules;
        public List<IPerechenLSRule> LSRules;
        public MonitoringControl MonitoringControl;
        public RuleSet()
        {
            ReportRules = new List<IPerechenReportRule>();
            LSRules = new List<IPerechenLSRule>();
            RowRules = new List<IPerechenRowRule>();
        }
    }
}

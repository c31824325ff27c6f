/*
 * LS rule that runs the shared uniqueness check against the combined rows the caller passes,
 * without using the validation context.
 */
using System.Collections.Generic;
using VELLABEX.Domain.Perechen.DTO;

namespace VELLABEX.Domain.Perechen.BLL.Validation.Rules.RuleUniqPeriod
{
    public class RuleUniqPeriodServer : RuleUniqPeriodCommon, IPerechenLSRule
    {
        public ErrorMessage Check(VELLABEXRowDTO rowToCheck, List<VELLABEXRowDTO> combinedRowsOnLS, PerechenValidationContext validationContext)
        {
            return IsInvalidRow(rowToCheck, combinedRowsOnLS);
        }
    }
}

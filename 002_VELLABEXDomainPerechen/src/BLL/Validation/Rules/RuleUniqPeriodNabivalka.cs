/*
 * Runs the shared uniqueness check against all stored rows of the payer, loaded from IPPSRowDB
 * again on every call.
 */
using VELLABEX.Domain.Perechen.BLL.Validation.ErrorMessages;
using VELLABEX.Domain.Perechen.DAL;
using VELLABEX.Domain.Perechen.DTO;

namespace VELLABEX.Domain.Perechen.BLL.Validation.Rules
{
    public class RuleUniqPeriodNabivalka : RuleUniqPeriodCommon
    {
        public ErrorMessage CheckRow(VELLABEXRowDTO rowToCheck, IPPSRowDB vellabexRowDb, int payerId)
        {
            var combinedRows = vellabexRowDb.LoadAllRows(payerId, true); //incl non-actual
            return IsInvalidRow(rowToCheck, combinedRows);
        }
    }
}

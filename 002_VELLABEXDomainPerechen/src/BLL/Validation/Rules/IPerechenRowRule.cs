/*
 * Defines three rule shapes: report rules return errors keyed by row for a whole report, row rules
 * check one row alone, and LS rules check a row against combined rows.
 */
using VELLABEX.Domain.Perechen.DTO;

namespace VELLABEX.Domain.Perechen.BLL.Validation.Rules
{
    public interface IPerechenReportRule
    {
        System.Collections.Generic.Dictionary<VELLABEXRowDTO, ErrorMessage> Check(
            VELLABEXReportDTO report, PerechenValidationContext validationContext);
    }
    
    public interface IPerechenRowRule
    {
        /// <summary>
        /// Implementations return null when the row passes, as RuleTwoSpecialMarksForTextile does.
        /// </summary>
        ErrorMessage Check(VELLABEXRowDTO rowToCheck, PerechenValidationContext validationContext);
    }

    public interface IPerechenLSRule
    {
        ErrorMessage Check(VELLABEXRowDTO rowToCheck, System.Collections.Generic.List<VELLABEXRowDTO> combinedRowsOnLS, PerechenValidationContext validationContext);
    }
}

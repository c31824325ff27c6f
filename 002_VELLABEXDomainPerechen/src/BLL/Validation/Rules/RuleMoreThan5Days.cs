/*
 * Adds report-level error 201020 when more than five work days have passed, counted by
 * ReportInfoDb from the payer document date to today.
 */
using System.Collections.Generic;
using VELLABEX.Domain.Perechen.DTO;

namespace VELLABEX.Domain.Perechen.BLL.Validation.Rules
{
    public class RuleMoreThan5Days : IPerechenReportRule
    {
        public Dictionary<VELLABEXRowDTO, ErrorMessage> Check(VELLABEXReportDTO report, PerechenValidationContext context)
        {
            var result = new Dictionary<VELLABEXRowDTO, ErrorMessage>();
            var numberOfWorkDays = context.ReportInfoDb.GetWorkDays(report.PayerDocDate, System.DateTime.Today);
            // Exactly five work days passes and six fails.
            if (numberOfWorkDays > 5)
                result.Add(new VELLABEXRowDTO {ReportRowId = 0, OrderNum = 0},
                    ErrorMessage_201020.Get(numberOfWorkDays));
            return result;
        }
    }
}

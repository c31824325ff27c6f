/*
 * Rejects a report whose number is already loaded for the payer or waiting in the manual
 * processing queue. It adds one Critical error under a placeholder row.
 */
using System.Collections.Generic;
using VELLABEX.Domain.Perechen.BLL.Validation;
using VELLABEX.Domain.Perechen.DTO;

namespace VELLABEX.Domain.Perechen.BLL.Validation.Rules
{
    public class RuleReportExists : IPerechenReportRule
    {
        public Dictionary<VELLABEXRowDTO, ErrorMessage> Check(VELLABEXReportDTO report, PerechenValidationContext context)
        {
            var result = new Dictionary<VELLABEXRowDTO, ErrorMessage>();
            // The || short-circuits, so the queue is queried only when the number is not already
            // stored.
            bool reportExists = context.ReportInfoDb.ReportExists(report.ReportNum, report.PayerId) ||
                                context.ReportInfoDb.ReportExistsInManualProcessingQueue(report.ReportNum, report.PayerId);
            if (reportExists)
            {
                var err = new ErrorMessage(0,
                    string.Format("Для УНПФ {0} уже загружен Перечень с номером {1}.",
                    report.PayerId, report.ReportNum), PerechenErrorMessageType.Critical);
                result.Add(new VELLABEXRowDTO { ReportRowId = 0, OrderNum = 0 }, err);
            }
            return result;
        }
    }
}

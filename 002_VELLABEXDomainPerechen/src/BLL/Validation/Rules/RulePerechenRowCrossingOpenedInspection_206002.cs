/*
 * Adds at most one report-level 206002 error, as soon as any row's begin–end period overlaps an
 * open inspection found for the payer.
 */
using System.Collections.Generic;
using VELLABEX.Domain.Perechen.BLL.Validation.ErrorMessages;
using VELLABEX.Domain.Perechen.DTO;

namespace VELLABEX.Domain.Perechen.BLL.Validation.Rules
{
    public class RulePerechenRowCrossingOpenedInspection_206002 : IPerechenReportRule
    {
        public Dictionary<VELLABEXRowDTO, ErrorMessage> Check(VELLABEXReportDTO report, PerechenValidationContext validationContext)
        {
            var inspectionDb = validationContext.ReportInspectionDb;
            var result = new Dictionary<VELLABEXRowDTO, ErrorMessage>();
            foreach (var perechenRow in report.Rows)
            {
                // Queries inspections once per row until the first hit, so an empty report gives
                // no error and no queries.
                var reportInspections = inspectionDb.GetReportInspections(report.PayerId, perechenRow.BeginDate, perechenRow.EndDate);
                if (reportInspections.Count > 0)
                {
                    result.Add(new VELLABEXRowDTO { ReportRowId = 0, OrderNum = 0 }, new ErrorMessage_206002().Get());
                    return result; //обязательно выйти после первой проставленной ошибки
                }
            }
            return result;
        }
    }
}

/*
 * Rejects a report whose number does not directly follow the payer's highest stored report id. It
 * adds one Critical error under a placeholder row with ReportRowId and OrderNum 0.
 */
using System.Collections.Generic;
using VELLABEX.Domain.Perechen.DTO;

namespace VELLABEX.Domain.Perechen.BLL.Validation.Rules
{
    public class RuleInvalidReportNumber : IPerechenReportRule
    {
        /// <summary>
        /// Kept on the instance and overwritten by each Check call.
        /// </summary>
        private int CurrMaxId { get; set; }

        public Dictionary<VELLABEXRowDTO, ErrorMessage> Check(VELLABEXReportDTO report, PerechenValidationContext validationContext)
        {
            var result = new Dictionary<VELLABEXRowDTO, ErrorMessage>();

            CurrMaxId = validationContext.ReportInfoDb.GetMaxReportId(report.PayerId);
            if (InvalidReportNumber(report, CurrMaxId))
            {
                const string msg = "Нарушен порядок подачи перечней для целей ППС: УНПФ {0}, номер перечня в системе {1}, номер подаваемого перечня {2}";
                var err = new ErrorMessage(0,
                    string.Format(msg, report.PayerId, CurrMaxId == -1 ? "--" : CurrMaxId.ToString(), report.ReportId),
                    PerechenErrorMessageType.Critical);
                result.Add(new VELLABEXRowDTO {ReportRowId = 0, OrderNum = 0}, err);
            }
            return result;
        }

        /// <summary>
        /// With a negative maximum only ReportId 1 is accepted, otherwise only maximum plus one. A
        /// maximum of 4 accepts 5 and rejects 4 or 6.
        /// </summary>
        private bool InvalidReportNumber(VELLABEXReportDTO report, int maxReportId)
        {
            bool res = true;
            if (maxReportId < 0)
            {
                if (report.ReportId == 1)
                    res = false;
            }
            else
            {
                if (report.ReportId - 1 == maxReportId)
                    res = false;
            }
            return res;
        }
    }
}

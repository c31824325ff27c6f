/*
 * Flags each row not of type NEW whose ParentRowID is absent from the row ids stored for the
 * payer. Each such row gets a Critical error keyed by a new object carrying its ReportRowId and
 * OrderNum.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VELLABEX.Domain.Perechen.BLL.Validation;
using VELLABEX.Domain.Perechen.DTO;

namespace VELLABEX.Domain.Perechen.BLL.Validation.Rules
{
    public class RuleNonExistantRowId : IPerechenReportRule
    {
        public Dictionary<VELLABEXRowDTO, ErrorMessage> Check(VELLABEXReportDTO report, PerechenValidationContext validationContext)
        {
            var result = new Dictionary<VELLABEXRowDTO, ErrorMessage>();
            // Loaded once per report, so every row is checked against the same set of ids.
            var loadedVELLABEXRowIds = validationContext.ReportInfoDb.GetAllRowIdsFor(report.PayerId);
            foreach (var row in report.Rows.Where(x => x.RowType != RowTypeEnum.NEW))
            {
                if (!loadedVELLABEXRowIds.Contains(row.ParentRowID))
                {
                    var msg = "В подаваемом перечне имеется ссылка на строку, ранее отклоненную и не принятую. Обратитесь к инспектору.";
                    var err = new ErrorMessage(0, msg, PerechenErrorMessageType.Critical);
                    result.Add(new VELLABEXRowDTO { ReportRowId = row.ReportRowId, OrderNum = row.OrderNum }, err);
                }
            }
            return result;
        }
    }
}

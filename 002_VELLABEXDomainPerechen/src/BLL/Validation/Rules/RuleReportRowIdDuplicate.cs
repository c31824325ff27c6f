/*
 * Rejects a report if any row id is not greater than the highest row id stored for the payer. It
 * then flags every such row with a Critical error, not just the first. Any exception during the
 * check is logged with the report header, every row and the keys collected so far, and then
 * rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using VELLABEX.Domain.Perechen.BLL.Validation;
using VELLABEX.Domain.Perechen.DTO;

namespace VELLABEX.Domain.Perechen.BLL.Validation.Rules
{
    public class RuleReportRowIdDuplicate : IPerechenReportRule
    {
        /// <summary>
        /// Used only by the catch block below.
        /// </summary>
        readonly ILog _log = LogManager.GetLogger(typeof(RuleReportRowIdDuplicate));
        public Dictionary<VELLABEXRowDTO, ErrorMessage> Check(VELLABEXReportDTO report, PerechenValidationContext validationContext)
        {
            Dictionary<VELLABEXRowDTO, ErrorMessage> result = new Dictionary<VELLABEXRowDTO, ErrorMessage>();
            // Read outside the try, so a failure in this call is not logged by this rule.
            var maxReportRowId = validationContext.ReportInfoDb.GetMaxReportRowId(report.PayerId);
            try
            {
                if (HasDuplicateReportRowIds(report, maxReportRowId))
                {
                    //несмотря то, что требуется указать только одну ошибку,
                    //запишем сразу для всех строк, которые задублировались,
                    //чтобы пользователь только один раз отправлял файл на сервер,
                    //а не столько раз, сколько в нем задублировалось строк.
                    foreach (VELLABEXRowDTO row in report.Rows)
                    {
                        // Uses the same <= test as HasDuplicateReportRowIds. With a maximum of 10,
                        // ids 7 and 10 are flagged and 11 is not.
                        if (row.ReportRowId <= maxReportRowId)
                        {
                            string msg = "Дублирующийся идентификтор строки: идентификатор = {0}, максимальный имеющийся в системе = {1}";
                            var err = new ErrorMessage(0, string.Format(msg, row.ReportRowId, maxReportRowId == -1 ? "--" : maxReportRowId.ToString()), PerechenErrorMessageType.Critical);
                            // Keys are new objects copying id and order number. If Add throws
                            // here, the catch logs the keys gathered so far.
                            result.Add(new VELLABEXRowDTO() { ReportRowId = row.ReportRowId, OrderNum = row.OrderNum }, err);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                var reportHeader = String.Format("payerId={0}, reportId={1}, reportNum={2} currMaxRowId={3}",
                    report.PayerId, report.ReportId, report.ReportNum, maxReportRowId);
                var rowLines = report.Rows.Select(r => string.Format("{0}_{1}_{2}_{3}_{4}_{5}",
                                                       r.ReportId, r.ReportRowId, r.OrderNum, r.BeginDate, r.EndDate, r.ParentRowID)).ToList();
                var rowsText = String.Join("\n", rowLines.ToArray());
                var keyLines = result.Keys.Select(k => String.Format("{0}_{1}", k.ReportRowId, k.OrderNum)).ToArray();
                var keysText = String.Join("\n", keyLines);
                _log.Error(reportHeader + "\n-- rows -- \n" + rowsText + "\n-- dict --\n" + keysText, ex);
                // Rethrowing with throw; keeps the original stack trace.
                throw;
            }
            return result;
        }

        private bool HasDuplicateReportRowIds(VELLABEXReportDTO report, int maxReportRowId)
        {
            // Any stops at the first row whose id is at or below the maximum.
            return report.Rows.Any(elt => elt.ReportRowId <= maxReportRowId);
        }
    }
}

/*
 * Builds the combined row set for a payer after a new report. The rows already stored for the
 * payer are loaded and cloned, and the stored rows that the report's rows replace or delete are
 * marked on those clones. Clones of every report row are then appended. Working on clones leaves
 * the loaded rows and the report's own rows unchanged. Any failure is logged with both row sets
 * and the report as JSON, then rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using VELLABEX.Domain.Base;
using VELLABEX.Domain.Perechen.DAL;
using VELLABEX.Domain.Perechen.DTO;
using log4net;

namespace VELLABEX.Domain.Perechen.BLL {
    public class PerechenRowsCombiner {
        private static readonly ILog _log = LogManager.GetLogger(typeof(PerechenRowsCombiner));

        public static List<VELLABEXRowDTO> CombineRows(VELLABEXReportDTO reportToCheck, IPPSRowDB VELLABEXRowDb) {
            List<VELLABEXRowDTO> dbRows = new List<VELLABEXRowDTO>();
            List<VELLABEXRowDTO> rowsToCheck = new List<VELLABEXRowDTO>();

            try {
                dbRows = VELLABEXRowDb.LoadAllRows(reportToCheck.PayerId, true);
                // Копия строк из БД для формирования корректного ответа при осуществлении уточнения исправлением и продления жизни
                List<VELLABEXRowDTO> toReturn = dbRows.Select(r => (VELLABEXRowDTO)r.Clone()).ToList();
                // Only non-RENEW rows that carry a parent link are treated as acting on stored
                // rows; RENEW rows and rows without a parent are simply appended below.
                rowsToCheck = reportToCheck.Rows.Where(a => a.RowType != RowTypeEnum.RENEW).Where(a => !a.ParentRowID.IsNullValue()).ToList();

                foreach (VELLABEXRowDTO row in rowsToCheck) {
                    // The parent is looked up only among stored rows, because report rows are
                    // appended after this loop; First throws when no stored row has that ID, which
                    // lands in the catch block.
                    VELLABEXRowDTO rowToRemove = toReturn.First(a => a.ReportRowId == row.ParentRowID);
                    rowToRemove.DeletedByRow = row.ReportRowId;
                    rowToRemove.DeletedByReportNum = reportToCheck.ReportNum;

                    // DELETE rows cancel the parent at the date they carry and UPDATE rows at the
                    // report's start date; other row types mark the parent as replaced without
                    // setting CancelDate.
                    if (row.RowType == RowTypeEnum.DELETE)
                        rowToRemove.CancelDate = row.ParentCancelDate;
                    if (row.RowType == RowTypeEnum.UPDATE)
                        rowToRemove.CancelDate = reportToCheck.StartDate;
                }

                foreach (var toCloneRow in reportToCheck.Rows) {
                    toReturn.Add((VELLABEXRowDTO)toCloneRow.Clone());
                }

                return toReturn;

            } catch (Exception ex) {
                // Конкатенируем строки БД (reportId, rowId, orderNum, start, stop, parentRow) в строку
                string dbRowsText = String.Join("\n",
                                                dbRows.Select(r => String.Format("{0}_{1}_{2}_{3}_{4}_{5}", r.ReportId, r.ReportRowId, r.OrderNum, r.BeginDate, r.EndDate, r.ParentRowID))
                                                      .ToArray());

                string reportHeader = String.Format("payerId={0}, reportId={1}, reportNum=${2}", reportToCheck.PayerId, reportToCheck.ReportId, reportToCheck.ReportNum);

                // Конкатенируем проверяемые строки (reportId, rowId, orderNum, start, stop, parentRow) в строку
                string rowsToCheckAsText = String.Join("\n",
                                                       rowsToCheck.Select(r => String.Format("{0}_{1}_{2}_{3}_{4}_{5}", r.ReportId, r.ReportRowId, r.OrderNum, r.BeginDate, r.EndDate, r.ParentRowID))
                                                               .ToArray());

                _log.Error("-- dbRows -- \n" + dbRowsText + "\n -- reportToCheck -- \n" + reportHeader + "\n-- rowsToCheck --\n" + rowsToCheckAsText + "\n", ex);

                //пишем в лог reportToCheck в json
                string jsonReport = JsonConvert.SerializeObject(reportToCheck);
                _log.Error(jsonReport);

                //пробрасываем exception дальше
                throw ex;
            }

        }
    }
}

/*
 * Represents an editable report and applies row edits to the current report stored in the
 * database: changing the workplaces amount, renewing a period, deleting, restoring and relinking
 * rows. A row already in the current report is edited in place. A row from an earlier report is
 * copied as an UPDATE, RENEW or DELETE row whose ParentRowID points back, while the old row's
 * DeletedByRow and DeletedByReportNum point forward, so rows form chains across reports. It also
 * validates, saves, closes and exports reports, and imports replies, duplicating the last report
 * when a reply reports errors.
 */
using VELLABEX.Domain.Perechen.DTO;
using System;
using System.Linq;
using System.Xml.Serialization;
using System.Collections.Generic;
using VELLABEX.Nabivalka.Perechen.DAL.SQLite;
using VELLABEX.Domain.Perechen.DAL;
using VELLABEX.Domain.Perechen.Utilities;
using VELLABEX.Domain.Perechen.BLL;
using VELLABEX.Domain.Base;
using VELLABEX.Nabivalka.Perechen.DAL;

namespace VELLABEX.Nabivalka.Perechen.BLL
{
    /// <summary>
    /// ReportId, StartDate, PayerDocNum, IsClosed and the other report fields come from
    /// VELLABEXReportDTO. Most edit methods read them from the report returned by GetCurrentReport,
    /// not from this instance.
    /// </summary>
    public class VELLABEXReport : VELLABEXReportDTO
    {
        /// <summary>
        /// CopyReport replaces this list wholesale, so a reference taken before a reload keeps
        /// pointing at the old list.
        /// </summary>
        public List<VELLABEXRow> Rows;
        /// <summary>
        /// Used by SaveToDB for whole-report checks. The per-row edit methods call the validator of
        /// the freshly loaded current report instead.
        /// </summary>
        private readonly Validator validator = ValidatorFactory.ForPerechen();
        /// <summary>
        /// Row store passed in by the constructor. Row loads, saves and link updates go through it,
        /// except AffectedByRows in RestoreRow, which uses a new VELLABEXRowDB.
        /// </summary>
        private readonly IPPSRowNabivalkaDb _vellabexRowNabivalkaDb;

        /// <summary>
        /// Receives the validator's error text. Every method that accepts one treats null as
        /// "report nothing".
        /// </summary>
        public delegate void OnInvalidRowDelegate(string message);

        /// <summary>
        /// PayerId is read from the payer store at construction, so GetPayer must return a payer
        /// here. The remaining report fields stay at their defaults until CopyReport or
        /// FromReportBase sets them.
        /// </summary>
        public VELLABEXReport(IPPSPayerDB vellabexPayerDb, IPPSRowNabivalkaDb vellabexRowNabivalkaDb)
        {
            _vellabexRowNabivalkaDb = vellabexRowNabivalkaDb;
            base.PayerId = vellabexPayerDb.GetPayer().PayerId;
            Rows = new List<VELLABEXRow>();
        }

        /// <summary>
        /// Loads the actual report and copies its fields into this same object, so every holder of
        /// this instance sees the reloaded data.
        /// </summary>
        public void ReloadActualFromDB()
        {
            VELLABEXReport report = VELLABEXReportDB.LoadActualFromDB();
            CopyReport(report);
        }

        /// <summary>
        /// Attaches the row to the current report read from the database, not to this instance, and
        /// saves it. It returns the stored row id, or -1 when that report is closed. Callers write
        /// the returned value into the old row's DeletedByRow.
        /// </summary>
        public int AddNewRow(VELLABEXRow row, bool reloadReport = true)
        {                       
            VELLABEXReport report = VELLABEXReportDB.GetCurrentReport();
            if (!report.IsClosed)
            {
                row.ReportId = report.ReportId;
                return _vellabexRowNabivalkaDb.SaveRow(row);
            }
            return -1;
        }

        #region Изменение числа РМ

        /// <summary>
        /// Возвращает строку с новым числом РМ, не сохраняя её
        /// Этот метод нужен, чтобы сделать раздельные шаги валидации и сохранения для команды Undo\Redo
        /// </summary>        
        public VELLABEXRow WorkPlacesAmount_GetRow(int rowID, int amount, OnInvalidRowDelegate onInvalidRow = null)
        {
            VELLABEXReport curReport = VELLABEXReportDB.GetCurrentReport();
            // A hit means the row belongs to the still-open current report. The object returned is
            // that report's list element, changed in place and not yet saved.
            VELLABEXRow newRow = curReport.Rows.Find(item => item.ReportRowId == rowID);

            if (newRow != null)//если строка найдена в неактуальном отчете, то изменяем её
            {
                newRow.WorkplacesAmount = amount;                
            }
            else //иначе ищем по ИД полную строку и дублируем её
            {
                // The row is from an earlier report, so it is copied as an UPDATE row linked to
                // the original. ParentCancelDate is the current report's start, the date from
                // which the original stops applying.
                VELLABEXRow rowToDeleted = _vellabexRowNabivalkaDb.LoadRow(rowID);
                newRow = rowToDeleted.DublicateRow();
                newRow.RowType = RowTypeEnum.UPDATE;
                // BeginDate comes from this instance's StartDate, while ParentCancelDate comes
                // from the current report loaded above; the two match only when this object holds
                // the current report.
                newRow.BeginDate = this.StartDate;
                newRow.ParentRowID = rowToDeleted.ReportRowId;                
                newRow.ParentCancelDate = curReport.StartDate;
                newRow.WorkplacesAmount = amount;
            }
            return newRow;
        }

        /// <summary>
        /// Проверяет строку с новым числом РМ и отрабатывает обратную связь, возвращает результат проверки
        /// </summary>        
        public bool WorkPlacesAmount_Validate(VELLABEXRow row, int rowID, int amount, OnInvalidRowDelegate onInvalidRow = null)
        {
            // Re-reads the original row by id so that IsUpdateValid compares the candidate against
            // the stored version, not against a copy the caller may have changed. It runs for
            // in-place rows as well as copies.
            VELLABEXReport curReport = VELLABEXReportDB.GetCurrentReport();
            VELLABEXRow rowToDeleted = _vellabexRowNabivalkaDb.LoadRow(rowID);

            if (!curReport.validator.IsUpdateValid(row, curReport.StartDate, curReport.PayerDocNum, rowToDeleted))
            {
                if (onInvalidRow != null) onInvalidRow(curReport.validator.GetErrorMessage());                
                return false;
            }
            return true;
        }

        /// <summary>
        /// Third step after GetRow and Validate. The new row must be saved first, because its id is
        /// what the old row's DeletedByRow must reference. The old row is then closed at the
        /// current report's start date and saved.
        /// </summary>
        public int WorkPlacesAmount_SaveRow(VELLABEXRow row, int rowID, OnInvalidRowDelegate onInvalidRow = null)
        {
            VELLABEXReport curReport = VELLABEXReportDB.GetCurrentReport();
            VELLABEXRow rowToDeleted = _vellabexRowNabivalkaDb.LoadRow(rowID);
            
            int newRowID = curReport.AddNewRow(row, false);

            rowToDeleted.DeletedByRow = newRowID;
            rowToDeleted.DeletedByReportNum = curReport.ReportId;
            rowToDeleted.CancelDate = curReport.StartDate;
            _vellabexRowNabivalkaDb.SaveRow(rowToDeleted);

            return newRowID;
        }

        /// <summary>
        /// Устанавливает число РМ (не использует Undo\Redo)
        /// </summary>        
        public int SetWorkplacesAmount(int rowID, int amount, OnInvalidRowDelegate onInvalidRow = null)
        {
            // One-step variant. An in-place edit is saved immediately with no validation; only the
            // copy branch is validated. On success it returns the current report's id, not a row
            // id, and it returns -1 when validation fails.
            VELLABEXReport curReport = VELLABEXReportDB.GetCurrentReport();
            VELLABEXRow newRow = curReport.Rows.Find(item => item.ReportRowId == rowID);

            if (newRow != null)//если строка найдена в неактуальном отчете, то изменяем её
            {
                newRow.WorkplacesAmount = amount;
                newRow.Save();
            }
            else //иначе ищем по ИД полную строку и дублируем её
            {
                VELLABEXRow rowToDeleted = _vellabexRowNabivalkaDb.LoadRow(rowID);
                newRow = rowToDeleted.DublicateRow();
                newRow.RowType = RowTypeEnum.UPDATE;
                newRow.BeginDate = this.StartDate;
                newRow.ParentRowID = rowToDeleted.ReportRowId;                
                newRow.WorkplacesAmount = amount;

                if (!curReport.validator.IsUpdateValid(newRow, curReport.StartDate, curReport.PayerDocNum, rowToDeleted))
                {
                    if (onInvalidRow != null) onInvalidRow(curReport.validator.GetErrorMessage());
                    return -1;
                }
                // The same save-then-link order as WorkPlacesAmount_SaveRow, so the old row can
                // point at the new row's id.
                int newRowID = curReport.AddNewRow(newRow, false);
                
                rowToDeleted.DeletedByRow = newRowID;
                rowToDeleted.DeletedByReportNum = curReport.ReportId;
                rowToDeleted.CancelDate = curReport.StartDate;
                _vellabexRowNabivalkaDb.SaveRow(rowToDeleted);
            }
            return curReport.ReportId;
        }

        #endregion

        #region Продление срока трудоустройства

        /// <summary>
        /// Unlike the workplaces variant, a row already in the current report yields null, so
        /// callers must handle null and skip the Validate and SaveRow steps.
        /// </summary>
        public VELLABEXRow RenewPeriod_GetRow(int rowID, DateTime endDate, OnInvalidRowDelegate onInvalidRow = null)
        {
            VELLABEXReport curReport = VELLABEXReportDB.GetCurrentReport();
            VELLABEXRow newRow = curReport.Rows.Find(item => item.ReportRowId == rowID);

            if (newRow != null)//если строка найдена в неактуальном отчете, то прекращаем дальнейшую обработку
            {
                return null;
            }
            else //иначе ищем по ИД полную строку и дублируем её
            {
                VELLABEXRow rowToDeleted = _vellabexRowNabivalkaDb.LoadRow(rowID);
                newRow = rowToDeleted.DublicateRow();
                newRow.ReportStartDate = curReport.StartDate;
                newRow.RowType = RowTypeEnum.RENEW;
                // The renewal starts the day after the old period ends; an old EndDate on the last
                // day of a month gives a BeginDate on the first of the next month.
                newRow.BeginDate = rowToDeleted.EndDate.AddDays(1);
                newRow.ParentRowID = rowToDeleted.ReportRowId;               
                newRow.EndDate = endDate;
            }
            return newRow;
        }

        /// <summary>
        /// Validation takes both the original and the renewed row, so it can judge the new period
        /// against the one it continues.
        /// </summary>
        public bool RenewPeriod_Validate(VELLABEXRow row, int rowID, DateTime endDate, OnInvalidRowDelegate onInvalidRow = null)
        {
            VELLABEXReport curReport = VELLABEXReportDB.GetCurrentReport();
            VELLABEXRow rowToDeleted = _vellabexRowNabivalkaDb.LoadRow(rowID);

            if (!curReport.validator.IsRenewValid(rowToDeleted, row, curReport.StartDate, curReport.PayerDocNum))
            {
                if (onInvalidRow != null) onInvalidRow(curReport.validator.GetErrorMessage());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Unlike WorkPlacesAmount_SaveRow, the old row's CancelDate is left untouched: the
        /// original period stays valid up to its own EndDate, and the renewal covers the time after
        /// it.
        /// </summary>
        public int RenewPeriod_SaveRow(VELLABEXRow row, int rowID, DateTime endDate, OnInvalidRowDelegate onInvalidRow = null)
        {
            VELLABEXReport curReport = VELLABEXReportDB.GetCurrentReport();
            VELLABEXRow rowToDeleted = _vellabexRowNabivalkaDb.LoadRow(rowID);

            int newRowID = curReport.AddNewRow(row, false);

            rowToDeleted.DeletedByRow = newRowID;
            rowToDeleted.DeletedByReportNum = curReport.ReportId;
            _vellabexRowNabivalkaDb.SaveRow(rowToDeleted);

            return newRowID;
        }

        /// <summary>
        /// One-step renewal. An in-place row just gets the new EndDate, is saved without
        /// validation, and its own id is returned. A row from an earlier report is copied,
        /// validated and linked, and the new row id is returned, or -1 when invalid.
        /// </summary>
        public int RenewPeriod(int rowID, DateTime endDate, OnInvalidRowDelegate onInvalidRow = null)
        {
            VELLABEXReport curReport = VELLABEXReportDB.GetCurrentReport();
            VELLABEXRow newRow = curReport.Rows.Find(item => item.ReportRowId == rowID);
            int newRowID = -1;

            if (newRow != null)//если строка найдена в неактуальном отчете, то изменяем её
            {
                newRow.EndDate = endDate;
                newRow.Save();
                newRowID = newRow.ReportRowId;
            }
            else //иначе ищем по ИД полную строку и дублируем её
            {
                VELLABEXRow rowToDeleted = _vellabexRowNabivalkaDb.LoadRow(rowID);
                newRow = rowToDeleted.DublicateRow();
                newRow.ReportStartDate = curReport.StartDate;
                newRow.RowType = RowTypeEnum.RENEW;
                newRow.BeginDate = rowToDeleted.EndDate.AddDays(1);
                newRow.ParentRowID = rowToDeleted.ReportRowId;               
                newRow.EndDate = endDate;

                if (!curReport.validator.IsRenewValid(rowToDeleted, newRow, curReport.StartDate, curReport.PayerDocNum))
                {
                    if (onInvalidRow != null) onInvalidRow(curReport.validator.GetErrorMessage());
                    return -1;
                }
                newRowID = curReport.AddNewRow(newRow, false);
                
                rowToDeleted.DeletedByRow = newRowID;
                rowToDeleted.DeletedByReportNum = curReport.ReportId;
                _vellabexRowNabivalkaDb.SaveRow(rowToDeleted);
            }
            return newRowID;
        }

        #endregion

        #region Удаление строк        

        public void DeleteRow(int rowID, bool isRestore = false, bool useDeletedRowStartDate = false)
        {
            // The lookup tries the row without a cancel date first and falls back to one that has
            // a cancel date, so an already-cancelled row can still be deleted or restored.
            VELLABEXRow rowToDeleted = _vellabexRowNabivalkaDb.LoadRowWithNoCancelDate(rowID) ?? _vellabexRowNabivalkaDb.LoadRowWithCancelDate(rowID);
            VELLABEXReport curReport = VELLABEXReportDB.GetCurrentReport();

            //смотря по тому, был ли отчет со строкой был отправлен на сервер, принимаются разные решения:
            //если не был, то - изменяем или удаляем запись (в случае небольшого колва изменений)
            //если был, то - создаем новую запись с признаком удаления и дополняем старую ссылкой на неё
            if (!_vellabexRowNabivalkaDb.RowWasSendedToServer(rowToDeleted))
            {
                _vellabexRowNabivalkaDb.DeleteNotSendedRow(rowToDeleted, isRestore);
            }
            else
            {
                // A row already sent to the server is never removed. A DELETE row is added to the
                // current report instead, and the original is closed and pointed at it.
                VELLABEXRow row = _vellabexRowNabivalkaDb.LoadRow(rowID);

                rowToDeleted = row.DublicateRow();                
                rowToDeleted.RowType = RowTypeEnum.DELETE;
                rowToDeleted.ParentRowID = rowID;
                rowToDeleted.DeleteRow = true;
                
                rowToDeleted.ReportRowId = row.ReportRowId;
                
                rowToDeleted.CancelDate = BaseDTO.DateTime_NullValue;
                rowToDeleted.OrderNum = row.OrderNum;
                //идет при создании строки
                rowToDeleted.DeletedByReportNum = BaseDTO.Int_NullValue;
                rowToDeleted.DeletedByRow = BaseDTO.Int_NullValue;
                // The date at which the original stops applying is the current report's start by
                // default. DeleteChainLink passes useDeletedRowStartDate so that the row's own
                // StartDate is used instead. The same value goes into the DELETE row's
                // ParentCancelDate and the original's CancelDate, so both ends of the link agree.
                DateTime parentEndDate = curReport.StartDate;
                if (useDeletedRowStartDate) parentEndDate = row.StartDate;
                rowToDeleted.ParentCancelDate = parentEndDate;
                //делаем независимо от того, создастся строка или нет, чтобы была цепочка
                int newRowID = curReport.AddNewRow(rowToDeleted);

                row.CancelDate = parentEndDate;

                row.DeletedByRow = newRowID;
                row.DeletedByReportNum = curReport.ReportId;
                _vellabexRowNabivalkaDb.SaveRow(row);

                // Only the sent-row branch reloads this object; after the not-sent branch, this
                // instance's Rows still hold the earlier state.
                ReloadActualFromDB();
            }
        }

        /// <summary>
        /// Variant used with an explicitly supplied report. The original is cancelled from its own
        /// BeginDate, which voids its whole period, and its ParentRowID is cleared so it detaches
        /// from its predecessor. No ParentCancelDate is set on the DELETE row, and nothing is
        /// reloaded.
        /// </summary>
        public void DeleteRowFromChain(int rowID, VELLABEXReport curReport)
        {
            VELLABEXRow row = _vellabexRowNabivalkaDb.LoadRow(rowID);
            VELLABEXRow rowToDeleted = row.DublicateRow();
            
            rowToDeleted.RowType = RowTypeEnum.DELETE;
            rowToDeleted.ParentRowID = rowID;
            rowToDeleted.DeleteRow = true;
            rowToDeleted.CancelDate = BaseDTO.DateTime_NullValue;
            rowToDeleted.OrderNum = row.OrderNum;
            //идет при создании строки
            rowToDeleted.DeletedByRow = BaseDTO.Int_NullValue;
            rowToDeleted.DeletedByReportNum = BaseDTO.Int_NullValue;
            //делаем независимо от того, создастся строка или нет, чтобы была цепочка
            int newRowID = curReport.AddNewRow(rowToDeleted);
           
            row.CancelDate = row.BeginDate;
            row.DeletedByRow = newRowID;
            row.DeletedByReportNum = curReport.ReportId;
            row.ParentRowID = BaseDTO.Int_NullValue;
            _vellabexRowNabivalkaDb.SaveRow(row);
        }

        /// <summary>
        /// Разрывает ссылки в цепочке строки и удаляет её
        /// </summary>        
        public void DeleteChainLink(VELLABEXRow rowToDelete)
        {
            // Clears ParentRowID on every non-DELETE row of the chain. A row replaced by a DELETE
            // row inside the chain keeps its DeletedByRow link so the deletion stays recorded;
            // every other row also loses its forward links. The links are saved before DeleteRow
            // runs, because DeleteRow reloads the row from the store.
            List<VELLABEXRow> chain = _vellabexRowNabivalkaDb.LoadChain(rowToDelete.ReportRowId);
            foreach (var row in chain)
            {
                if (row.RowType == RowTypeEnum.DELETE) continue;

                VELLABEXRow deleted = chain.Find(it => it.ReportRowId == row.DeletedByRow);
                if (deleted != null && deleted.RowType == RowTypeEnum.DELETE)
                {
                    //удаленная строка найдена среди удаляемых строк, значит работаем дальше
                    row.ParentRowID = BaseDTO.Int_NullValue;                    
                }
                else
                {
                    row.ParentRowID = BaseDTO.Int_NullValue;
                    row.DeletedByRow = BaseDTO.Int_NullValue;
                    row.DeletedByReportNum = BaseDTO.Int_NullValue;
                }
                _vellabexRowNabivalkaDb.SaveRow(row);
            }

            // useDeletedRowStartDate makes the row's own StartDate its cancel date, so after
            // unlinking it is voided from its start rather than from the current report's start.
            DeleteRow(rowToDelete.ReportRowId, isRestore: false, useDeletedRowStartDate: true);
        }

        /// <summary>
        /// Разрывает всю цепочку указанной строки
        /// </summary>        
        public void BreakAllChain(VELLABEXRow row)
        {
            // Applies the same link clearing as DeleteChainLink but deletes nothing, leaving every
            // row of the chain standing on its own.
            List<VELLABEXRow> chain = _vellabexRowNabivalkaDb.LoadChain(row.ReportRowId);
            foreach (var r in chain)
            {
                if (r.RowType == RowTypeEnum.DELETE) continue;
                VELLABEXRow deleted = chain.Find(it => it.ReportRowId == r.DeletedByRow);
                if (deleted != null && deleted.RowType == RowTypeEnum.DELETE)
                {
                    //удаленная строка найдена среди удаляемых строк, значит работаем дальше
                    r.ParentRowID = BaseDTO.Int_NullValue;
                }
                else
                {
                    r.ParentRowID = BaseDTO.Int_NullValue;
                    r.DeletedByRow = BaseDTO.Int_NullValue;
                    r.DeletedByReportNum = BaseDTO.Int_NullValue;
                }
                _vellabexRowNabivalkaDb.SaveRow(r);
            }
        }

        #endregion

        #region Восстановление строки из удаленных

        /// <summary>
        /// Восстановление удаленной строки
        /// </summary>
        /// <param name="changedRow">строка из таблицы</param>        
        public bool RestoreRow(VELLABEXRowDTO changedRow, OnInvalidRowDelegate onInvalidRow = null)
        {
            // changedRow is the replacing row in the table; its ParentRowID leads to the original,
            // which gets its cancel date and forward links cleared.
            VELLABEXReport curReport = VELLABEXReportDB.GetCurrentReport();
            VELLABEXRow rowToDeleted = _vellabexRowNabivalkaDb.LoadRow(changedRow.ParentRowID);
            rowToDeleted.CancelDate = BaseDTO.DateTime_NullValue;
            rowToDeleted.DeletedByRow = BaseDTO.Int_NullValue;
            rowToDeleted.DeletedByReportNum = BaseDTO.Int_NullValue;

            List<VELLABEXRow> linkedRows = new VELLABEXRowDB().AffectedByRows(rowToDeleted);
            // AffectedByRows returns a list whose count is compared against 1, and TotalRecall
            // leaves out the original by id. So a count above one means later rows still change
            // the original, and their effects are written back onto it.
            if (linkedRows.Count > 1)
            {
                //если после строки еще есть изменения, отменяем их внося в targetRow признаки отмеченных строк
                rowToDeleted = TotalRecall(rowToDeleted, linkedRows);
            }

            // The replacing row is removed through DeleteRow with isRestore set. The original is
            // saved only after that step, and the method returns true on every path that
            // completes.
            curReport.DeleteRow(changedRow.ReportRowId, isRestore: true);

            _vellabexRowNabivalkaDb.SaveRow(rowToDeleted);
            return true;
        }

        /// <summary>
        /// Выполняет "откат" изменений целевой строки 
        /// </summary>        
        private VELLABEXRow TotalRecall(VELLABEXRow targetRow, List<VELLABEXRow> linkedRows)
        {
            //вносим признаки удаленных строк в целевую строку            
            foreach (VELLABEXRow row in linkedRows.Where(x => x.ReportRowId != targetRow.ReportRowId).OrderBy(x => x.ReportRowId))
            {
                targetRow.DeletedByRow = row.ReportRowId;
                targetRow.DeletedByReportNum = row.ReportId;

                if (row.RowType != RowTypeEnum.RENEW)
                {
                    targetRow.CancelDate = row.ParentCancelDate;
                }
            }
            return targetRow;
        }

        public bool RestoreRowsInChain(List<VELLABEXRow> canceledRows,
                         OnInvalidRowDelegate onInvalidRow = null)
        {
            VELLABEXReport curReport = VELLABEXReportDB.GetCurrentReport();

            //Сортировка по дате последнего изменения, чтобы процесс восстановления шел по порядку, 
            //и поэтому DeletedByRow устанавливалась на следующую строку, т.к. если делать наоборот, сломается цепочка
            canceledRows.Sort((r1, r2) => r1.BeginDate.CompareTo(r2.BeginDate));

            int i = 0;
            DateTime nextRowStartDate;
            List<VELLABEXRow> repoRows = new List<VELLABEXRow>();
            // The first pass only collects the originals, one per cancelled row and in the same
            // order, into repoRows. The second pass reads the neighbours' ReportRowId and ReportId
            // from that list.
            foreach (var r in canceledRows)
            {                
                if (i < canceledRows.Count - 1)
                {
                    nextRowStartDate = canceledRows[i + 1].BeginDate;                    
                }
                else
                {
                    nextRowStartDate = BaseDTO.DateTime_NullValue;                    
                }
                i++;

                VELLABEXRow row = _vellabexRowNabivalkaDb.LoadRow(r.ParentRowID);

                //если дата начала строки цепочки <= даты окончания продления, обнуляем признак ОЦ, иначе устанавливаем значение ОЦ 
                if (nextRowStartDate <= row.EndDate)
                {
                    row.CancelDate = nextRowStartDate;
                }
                else
                {
                    row.CancelDate = BaseDTO.DateTime_NullValue;
                }

                row.DeletedByRow = BaseDTO.Int_NullValue;
                row.DeletedByReportNum = BaseDTO.Int_NullValue;

                repoRows.Add(row);

                VELLABEXReport report = VELLABEXReportDB.LoadFromDB(row.ReportId);
            }

            i = 0;
            nextRowStartDate = BaseDTO.DateTime_NullValue;
            int nextRowID = BaseDTO.Int_NullValue;
            int nextReportID = BaseDTO.Int_NullValue;
            // Relinks the originals into a chain in BeginDate order. Each row points forward to
            // the next original and back to the previous one; the last has no forward link and the
            // first no parent. Each cancelled row is removed before its original is saved.
            foreach (var r in canceledRows)
            {                
                if (i < canceledRows.Count - 1)
                {
                    nextRowStartDate = canceledRows[i + 1].BeginDate;
                    nextRowID = repoRows[i + 1].ReportRowId;
                    nextReportID = repoRows[i + 1].ReportId;
                }
                else
                {
                    nextRowStartDate = BaseDTO.DateTime_NullValue;
                    nextRowID = BaseDTO.Int_NullValue;
                    nextReportID = BaseDTO.Int_NullValue;
                }

                int parentRowID;
                if (i > 0)
                {
                    parentRowID = repoRows[i - 1].ReportRowId;
                }
                else
                {
                    parentRowID = BaseDTO.Int_NullValue;
                }

                VELLABEXRow row = _vellabexRowNabivalkaDb.LoadRow(r.ParentRowID);

                //если дата начала строки цепочки <= даты окончания продления, обнуляем признак ОЦ, иначе устанавливаем значение ОЦ 
                if (nextRowStartDate <= row.EndDate)
                {
                    row.CancelDate = nextRowStartDate;
                } 
                else
                {
                    row.CancelDate = BaseDTO.DateTime_NullValue;
                }          
                          
                row.DeletedByRow = nextRowID;
                row.DeletedByReportNum = nextReportID;
                row.ParentRowID = parentRowID;

                curReport.DeleteRow(r.ReportRowId, isRestore: true);

                _vellabexRowNabivalkaDb.SaveRow(row);
                i++;
            }

            return true;
        }

        #endregion

        public VELLABEXRow GetRowByID(int rowID)
        {
            // Searches this instance's Rows, not the current report in the database. It returns
            // null when no row has that id.
            return Rows.Find(item => item.ReportRowId == rowID);
        }

        /// <summary>
        /// The whole report is validated first. On failure it reports the message and returns -1
        /// without writing anything; otherwise it returns the result of VELLABEXReportDB.SaveToDB,
        /// with isSaveRows passed through.
        /// </summary>
        public int SaveToDB(OnInvalidRowDelegate OnInvalid = null, bool isSaveRows = true)
        {
            VELLABEXReportDB vellabexReportDB = new VELLABEXReportDB();
            if (!validator.IsReportValidNabivalka(this))
            {
                if (OnInvalid != null) OnInvalid(validator.GetErrorMessage());
                return -1;
            }

            return vellabexReportDB.SaveToDB(this, isSaveRows);
        }

        public void Close()
        {
            VELLABEXReportDB vellabexReportDB = new VELLABEXReportDB();
            vellabexReportDB.CloseReport(ReportId);
        }

        /// <summary>
        /// Writes the given report to the file, then closes the report whose id is held by this
        /// instance, which can differ from report.ReportId.
        /// </summary>
        public void SaveToXml(string fileName, VELLABEXReport report)
        {
            VELLABEXReportDB reportDB = new VELLABEXReportDB();
            reportDB.SaveToXml(fileName, report);
            reportDB.CloseReport(ReportId);
        }

        public ReplyStatusEnum LoadXmlResponse(string fileName)
        {
            var reader = new VELLABEXReplyXML();
            VELLABEXReply reply = reader.LoadXML(fileName);
            VELLABEXReport report = VELLABEXReportDB.GetLastReport();
            // A reply whose unload date does not match the last report's is refused with EXCEPTION
            // and is not stored.
            if (!Utils.EqualsDateTime(report.UnloadDate, reply.ReportUnloadDate))
            {
                return ReplyStatusEnum.EXCEPTION;
            }
            else
            {
                VELLABEXReplyDB replyDB = new VELLABEXReplyDB();
                replyDB.SaveToDB(reply);

                // An error reply leaves the rejected report in place and creates an open copy of
                // it for corrections.
                if (reply.Status == ReplyStatusEnum.ERROR)
                {
                    //dublicate actual report if have errors
                    DublicateReport();
                }
                return reply.Status;
            }
        }

        public ReplyStatusEnum LoadXmlTestResponse(int testResponseType)
        {
            VELLABEXReply reply;
            VELLABEXReplyDB replyDB = new VELLABEXReplyDB();

            // 0 produces an OK reply, and any other value produces an ERROR reply. No file is read
            // and no unload date is checked.
            if (testResponseType == 0) reply = GetOKTestReply();
            else reply = GetErrorTestReply();

            replyDB.SaveToDB(reply);

            if (reply.Status == ReplyStatusEnum.ERROR)
            {
                //dublicate actual report if have errors
                DublicateReport();
            }
            return reply.Status;
        }

        private static VELLABEXReply GetOKTestReply()
        {
            VELLABEXReply reply = new VELLABEXReply();
            reply.Status = ReplyStatusEnum.OK;
            VELLABEXPayerDB payerDB = new VELLABEXPayerDB();
            VELLABEXPayerDTO payer = payerDB.GetPayer();
            reply.PayerId = payer.PayerId;
            reply.Date = DateTime.Now;
            // The test OK reply targets the highest stored report id.
            reply.ReportId = VELLABEXReportDB.GetMaxReportId();
            return reply;
        }

        private static VELLABEXReply GetErrorTestReply()
        {
            VELLABEXReply reply = new VELLABEXReply();
            reply.Status = ReplyStatusEnum.ERROR;
            VELLABEXPayerDB payerDB = new VELLABEXPayerDB();
            VELLABEXPayerDTO payer = payerDB.GetPayer();
            reply.PayerId = payer.PayerId;
            reply.Date = DateTime.Now;
            VELLABEXReport report = VELLABEXReportDB.GetLastReport();
            reply.ReportId = report.ReportId;
            // Builds one message per row of the last report, keyed by ReportRowId and showing the
            // row's OrderNum.
            foreach (VELLABEXRow row in report.Rows)
            {
                reply.Messages[row.ReportRowId] = string.Format("Ошибка в строке №{0}", row.OrderNum);
            }
            return reply;
        }

        /// <summary>
        /// запись нового отчета в свойства текущего (объект не создается!)
        /// </summary>
        /// <param name="report"></param>
        private void CopyReport(VELLABEXReport report)
        {
            ReportId = report.ReportId;
            ReportType = report.ReportType;
            // The list is shared with the source report, not copied. Fields missing from this
            // list, such as UnloadDate, keep their previous values.
            Rows = report.Rows;
            PayerDocDate = report.PayerDocDate;
            StartDate = report.StartDate;
            XMLVersion = report.XMLVersion;
            NextOrderNum = report.NextOrderNum;
            PayerDocNum = report.PayerDocNum;
            PayerId = report.PayerId;
            IsClosed = report.IsClosed;
        }

        /// <summary>
        /// дубликация отчета в случае, если он получил отказ
        /// </summary>        
        public VELLABEXReport DublicateReport()
        {
            /*
             дубликация отчета
             скопировать все строки в новый отчет с ReportId = -1, IsClosed = false, 
             в скопированные строки записать ParentRowId равный ReportRowId для линковки записей в случае повторного удаления
             + пересчет DeletedByRow у строк старого отчета
             */
            VELLABEXReport oldReport = VELLABEXReportDB.GetLastReport();
            // MemberwiseClone copies fields shallowly, so Rows is replaced right away to keep the
            // old and new reports from sharing one list.
            VELLABEXReport newReport = (VELLABEXReport)oldReport.MemberwiseClone();
            newReport.IsClosed = false;
            newReport.ReportId = BaseDTO.Int_NullValue;
            newReport.Rows = new List<VELLABEXRow>();
            foreach (VELLABEXRow row in oldReport.Rows)
            {
                // Copies keep their row ids. For each old row that has a parent, the parent's
                // DeletedByReportNum is incremented in the store.
                newReport.Rows.Add(row.DublicateRowNotEraseRowID());
                if (row.ParentRowID != BaseDTO.Int_NullValue) _vellabexRowNabivalkaDb.IncrementDeletedByReportNum(row.ParentRowID);
            }

            newReport.SaveToDB(null, true);

            foreach (VELLABEXRow row in oldReport.Rows)
            {
                if (row.DeletedByRow != BaseDTO.Int_NullValue)
                {
                    // Shifts forward links by the old report's row count: with 5 rows, a
                    // DeletedByRow of 12 becomes 17.
                    row.DeletedByRow += oldReport.Rows.Count;
                    row.Save();
                }
            }

            // Reloads the saved copy so the loop below sees the row ids as stored.
            newReport = VELLABEXReportDB.LoadFromDB(newReport.ReportId);

            foreach (VELLABEXRow row in newReport.Rows)
            {
                int curRowID = row.ReportRowId;
                int deletedRowID = row.ParentRowID;

                // For each stored copy, the row named by the copy's ParentRowID is updated to
                // reference the copy's id.
                _vellabexRowNabivalkaDb.UpdateDeletedRow(deletedRowID, curRowID);
            }

            return newReport;
        }

        /// <summary>
        /// Установка наименования подразделения + типа подразделения в качестве значения для поля Подразделение строки
        /// </summary>
        public void SetDepartmentNameForReportRows()
        {
            // Rebuilds the display name of every row returned by LoadAllRowsForNabivalka(true) and
            // writes it back through the row store.
            List<VELLABEXRow> rows = _vellabexRowNabivalkaDb.LoadAllRowsForNabivalka(true);

            PayerSubdivisionDB psDB = new PayerSubdivisionDB();

            foreach (var row in rows)
            {
                string rowPayerSubdivisionName = null;

                // A positive PayerSubdivisionId selects that subdivision's name; otherwise the
                // payer's short name is used.
                if (row.PayerSubdivisionId > 0)
                {
                    PayerSubdivisionDTO ps = psDB.GetPayerSubdivisionById(row.PayerSubdivisionId);
                    rowPayerSubdivisionName = ps.PayerSubdivisionName;
                }
                else
                {
                    VELLABEXPayerDB vellabexPayerDB = new VELLABEXPayerDB();
                    rowPayerSubdivisionName = vellabexPayerDB.GetPayer().ShortName;
                }

                int curDepId = Factories.SpecialMark().GetDepartmentId(row.DepartmentCode);
                // A non-negative department id with a non-empty name is appended in parentheses:
                // subdivision "Branch" with department "Surgery" gives "Branch (Surgery)".
                if (curDepId >= 0)
                {
                    string curDepName = psDB.GetDepartmentNameById(curDepId);
                    if (!String.IsNullOrEmpty(curDepName))
                    {
                        rowPayerSubdivisionName = String.Format("{0} ({1})", rowPayerSubdivisionName, curDepName);
                    }
                }

                if (rowPayerSubdivisionName != null)
                {
                    _vellabexRowNabivalkaDb.SetPayerSubdivisionName(row.ReportRowId, rowPayerSubdivisionName);
                }

            }
        }

        #region статическая фабрика

        public static VELLABEXReport FromReportBase(VELLABEXReportDTO baseReport)
        {
            // Creating through Factories gives the object its SQLite stores and the payer id. Only
            // ReportId is taken from baseReport; Rows stays empty.
            VELLABEXReport rep = Factories.VELLABEXReport();
            rep.ReportId = baseReport.ReportId;

            return rep;
        }

        #endregion
    }
}

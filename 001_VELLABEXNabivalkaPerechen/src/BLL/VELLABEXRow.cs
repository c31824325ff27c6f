/*
 * Extends the row DTO with derived state used by the editing screens: chain links, the effective
 * date range, display text, and whether a row counts as current for a date filter. Several getters
 * and methods query the database on every call, each creating its own VELLABEXRowDB or
 * VELLABEXReplyDB, so reading CanCancelChain or DeletedByRowNum, or calling IsActualRow, is not
 * free. The duplication helpers copy the row with MemberwiseClone, which is shallow.
 */
using System;
using System.Collections.Generic;
using VELLABEX.Domain.Base;
using VELLABEX.Domain.Perechen.BLL.Validation;
using VELLABEX.Domain.Perechen.DTO;
using VELLABEX.Nabivalka.Perechen.DAL;
using VELLABEX.Nabivalka.Perechen.DAL.SQLite;
using VELLABEX.Nabivalka.Perechen.Utilities;

namespace VELLABEX.Nabivalka.Perechen.BLL
{
    public class VELLABEXRow : VELLABEXRowDTO
    {
        public VELLABEXRow()
        { }
        public VELLABEXRow(VELLABEXRowDTO baseRow)
            : base(baseRow) { }

        // Эту строку можно редактировать? - Всегда, за ошибки огребем на сервере
        public bool IsEditable
        {
            get { return true; }
        }

        /// <summary>
        /// True only for a linked row (one with a parent or a child) that is unloaded, is not a
        /// DELETE row, and whose whole chain is unloaded; through &amp;&amp; short-circuiting, the
        /// chain query runs only after the row itself passes the unloaded check.
        /// </summary>
        public bool CanCancelChain
        {
            get
            {
                return (HasParent || HasChild) && (IsUnloaded && HasNoNotUnloadedChild && RowType != RowTypeEnum.DELETE);
            }
        }

        /// <summary>
        /// Loads the chain by ReportRowId and searches it for any row not yet unloaded; an empty
        /// chain also yields true.
        /// </summary>
        private bool HasNoNotUnloadedChild
        {
            get
            {
                var rowDb = new VELLABEXRowDB();
                List<VELLABEXRow> chain = rowDb.LoadChain(ReportRowId);
                VELLABEXRow item = chain.Find(row => !row.IsUnloaded);
                return item == null;
            }
        }

        /// <summary>
        /// Example: code 1234 with sub-code 5, not an OKRB profession and marked by use, gives
        /// "1234.5 (*)". For OKRB professions the sub-code is dropped, and a null code gives an
        /// empty string.
        /// </summary>
        public string DisplayProfessionCode
        {
            get
            {
                if (ProfessionCode == Int_NullValue) return "";
                string result = ProfessionCode.ToString();
                if (ProfessionSubCode != Int_NullValue && !IsOKRBProfession) result += "." + ProfessionSubCode.ToString();
                if (IsProfessionByUse) result += " (*)";
                return result;
            }
        }

        /// <summary>
        /// Строка является действующей в заданном промежутке дат (фильтр по датам в основном окне)
        /// </summary>
        public bool IsActualRow(DateTime startDate, DateTime endDate)
        {
            // Rejects, in order: rows not unloaded, rows whose reply is ERROR or missing, and rows
            // whose effective range is empty.
            if (!IsUnloaded)
                return false;
            ReplyStatusEnum status = GetReplyStatus();
            if (status == ReplyStatusEnum.ERROR || status == ReplyStatusEnum.NoReply) return false;
            if (ActualDateFrom.Date > ActualDateTo.Date) 
                return false;

            DateTime actualEndDate;
            // A cancel date ends the row on the previous day; both DateTime_NullValue and
            // DateTime.MinValue count as no cancellation.
            if (CancelDate != DateTime_NullValue && CancelDate != DateTime.MinValue)
                actualEndDate = CancelDate.AddDays(-1);
            else
                actualEndDate = EndDate;

            DateTime actualStartDate;
            if (ReportStartDate > BeginDate)
                actualStartDate = ReportStartDate;
            else
                actualStartDate = BeginDate;

            if (actualStartDate.Date > actualEndDate.Date)
                return false;

            // DELETE rows reach this point because ActualDateFrom and ActualDateTo both return the
            // same null value, which passes the range test above.
            if (RowType == RowTypeEnum.DELETE) return false;

            // Comparisons use dates only. With a filter of days 1–31, a row covering 10–20 passes
            // the first test, a row covering 5–40 fails the first two and passes the third, and a
            // row ending before day 1 or starting after day 31 fails all three.
            if (actualEndDate.Date >= startDate.Date && actualEndDate.Date <= endDate.Date) return true; // прошлые строки
            if (actualStartDate.Date > startDate.Date && actualEndDate.Date <= endDate.Date) return true; // текущие строки
            if (actualStartDate.Date <= endDate.Date && actualEndDate.Date >= endDate.Date) return true; // будущие строки
            return false;
        }

        private ReplyStatusEnum GetReplyStatus()
        {
            var replyDb = new VELLABEXReplyDB();
            // A database lookup by ReportId; a missing reply counts as NoReply.
            var reply = replyDb.LoadFromDB(ReportId);
            if (reply == null)
                return ReplyStatusEnum.NoReply;
            return reply.Status;
        }

        public bool HasParent
        {
            get
            {
                return ParentRowID != Int_NullValue;
            }
        }

        public bool HasChild
        {
            get
            {
                return DeletedByRow != Int_NullValue;
            }
        }

        /// <summary>
        /// Maps the DeletedByRow id to that row's OrderNum; returns Int_NullValue when there is no
        /// link or the row isn't found.
        /// </summary>
        public int DeletedByRowNum
        {
            get
            {
                if (DeletedByRow != Int_NullValue)
                {
                    var rowDb = new VELLABEXRowDB();
                    VELLABEXRow deletedByRow = rowDb.LoadRow(DeletedByRow);
                    if (deletedByRow == null) return Int_NullValue;
                    return deletedByRow.OrderNum;
                }
                return DeletedByRow;
            }
        }

        public DateTime ActualDateFrom
        {
            get
            {
                if (RowType == RowTypeEnum.DELETE) return DateTime_NullValue; // Хотя функция используется не для отмененных строк, убстрахуемся
                return BeginDate.Date < ReportStartDate ? ReportStartDate.Date : BeginDate.Date;
            }
        }

        public DateTime ActualDateTo
        {
            get
            {
                if (RowType == RowTypeEnum.DELETE) return DateTime_NullValue; // Хотя функция используется не для отмененных строк, убстрахуемся
                return CancelDate != DateTime_NullValue && CancelDate != DateTime.MinValue ? CancelDate.AddDays(-1).Date : EndDate.Date;
            }
        }
        
        /// <summary>
        /// The copy loses its ids and chain links so that it can be saved as a new, unlinked row;
        /// reference-type fields stay shared with the original.
        /// </summary>
        public VELLABEXRow DublicateRow()
        {
            var row = (VELLABEXRow)MemberwiseClone();
            row.ReportRowId = Int_NullValue;
            row.OrderNum = Int_NullValue;
            row.ParentRowID = Int_NullValue;
            row.DeletedByRow = Int_NullValue;
            return row;
        }

        /// <summary>
        /// Keeps every id. The clone is taken before Save runs, so anything SaveRow writes back
        /// into this row is absent from the copy, and only the copy gets DeleteRow set.
        /// </summary>
        public VELLABEXRow DublicateRowNotEraseRowID()
        {
            var row = (VELLABEXRow)(MemberwiseClone());
            Save();
            row.DeleteRow = true;
            return row;
        }

        public void Save()
        {
            var rowDb = new VELLABEXRowDB();
            rowDb.SaveRow(this);
        }
    }
}

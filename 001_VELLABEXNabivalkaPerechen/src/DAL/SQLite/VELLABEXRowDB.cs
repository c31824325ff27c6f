/*
 * Stores, reads and renumbers report rows in a SQLite table, where each row belongs to a report
 * and can link to other versions of itself through parentID and deletedByRow. SaveRow either
 * inserts a fresh row with the next id and order number, or updates the changeable columns of an
 * existing one. Every reader builds on the shared select joined to the report table and maps each
 * result row through ParseReader, which depends on that select's column order. LoadChain walks
 * those links backward and forward to gather every version of one row. Deleting an unsent row
 * calls ReformatUnloadedRowNums, which closes the gap in ids and numbers of rows in open reports.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SQLite;
using System.Data;
using VELLABEX.Nabivalka.Perechen.BLL;
using VELLABEX.Domain.Perechen.DAL;
using VELLABEX.Domain.Perechen.DTO;
using VELLABEX.Domain.Base;

namespace VELLABEX.Nabivalka.Perechen.DAL.SQLite
{
    /// <summary>
    /// Implements both the editing-side and the general row data interfaces on top of BaseDB's
    /// connection, parameter and scalar helpers.
    /// </summary>
    public class VELLABEXRowDB : BaseDB, IPPSRowNabivalkaDb, IPPSRowDB
    {
        /// <summary>
        /// Returns the row's id: a newly computed one for an insert, or row.ReportRowId for an
        /// update. New rows and rows flagged DeleteRow both take the insert path, so a deletion is
        /// stored as a new row and the original stays in place.
        /// </summary>
        public int SaveRow(VELLABEXRow row)
        {
            string commandText = "";
            int rowID = -1;
            int rowNum = -1;
            if (row.IsNew || row.DeleteRow)
            {
                commandText = @"insert into tblVELLABEXReportRow (vellabexReportRowID, orderNum, reason, okrbCode, payerSubDivision, specialMark,
                                specialMark2, activityTypeCode, Tariff, vellabexProfessionID, professionID, ProfessionDetailID, vellabexReportId,
                                vellabexProfessionName, vellabexReportNum, vellabexReportRowNum, payerID, reasonID, subDivisionCode, subcode,
                                workPlacesAmount, beginDate, endDate, rowType, cancelDate, parentID, deletedByRow,complexDoctorCode, isProfessionByUse,
                                deletedByReportNum, payerSubdivisionId, isOKRBProfession, CertificationOrderDate, CertificationOrderNum, ParentCancelDate)
                                
                                values(@VELLABEXReportRowID, @OrderNum, @Reason, @OKRBCode, @PayerSubDivision, @SpecialMark, @SpecialMark2,
                                @ActivityTypeCode, @Tariff, @VELLABEXProfessionID, @ProfessionID, @ProfessionDetailID, @VELLABEXReportID,
                                @VELLABEXProfessionName, @VELLABEXReportNum, @VELLABEXReportRowNum, @PayerID, @ReasonID, @SubDivisionCode, @Subcode,
                                @workPlacesAmount,  @beginDate, @endDate, @rowType, @cancelDate, @parentID, @deletedByRow,@complexDoctorCode, 
                                @isProfessionByUse, @deletedByReportNum, @PayerSubdivisionId, @isOKRBProfession, @CertificationOrderDate, @CertificationOrderNum, @ParentCancelDate)";
                // The id is the table-wide maximum plus one. If the highest vellabexReportRowID is 41,
                // the new row gets 42, and an empty table gives 1. The id is read and inserted in
                // separate statements.
                rowID = GetNextRowID();
                // A deleting row takes the order number of the row it removes, which matches
                // ReformatUnloadedRowNums keeping orderNum unchanged for DELETE rows. Any other
                // new row takes the next free order number.
                if (!row.DeleteRow)
                    rowNum = GetNextRowNum();
                else
                    rowNum = row.OrderNum;
            }
            else
            {
                // The update rewrites only dates, workplace count, deletion links, parent link and
                // certification data, so profession, reason, payer and tariff keep their inserted
                // values. The where clause matches on both row id and report id, so only the
                // version in row.ReportId changes.
                commandText = @"update tblVELLABEXReportRow set cancelDate = @cancelDate, vellabexReportID = @VELLABEXReportID, workplacesAmount = @workPlacesAmount,
                                beginDate = @beginDate, endDate = @endDate, deletedByRow = @deletedByRow, deletedByReportNum = @deletedByReportNum,
                                parentID = @parentID, certificationOrderDate = @CertificationOrderDate, certificationOrderNum = @CertificationOrderNum, parentCancelDate = @ParentCancelDate
                                where vellabexReportRowID = " + row.ReportRowId.ToString() + " and vellabexReportID = " + row.ReportId.ToString();
                // An update keeps the existing id, and the caller gets that same id back.
                rowID = row.ReportRowId;
            }

            using (var command = new SQLiteCommand(commandText, GetConnection()))
            {
                if (row.IsNew || row.DeleteRow)
                {
                    // Both the id and the row number come from rowID, so a fresh row starts with
                    // vellabexReportRowNum equal to its id. ReformatUnloadedRowNums later shifts
                    // the two together.
                    command.Parameters.Add(CreateInputParameter("@VELLABEXReportRowID", DbType.Decimal, rowID));
                    command.Parameters.Add(CreateInputParameter("@VELLABEXReportRowNum", DbType.Decimal, rowID));
                    command.Parameters.Add(CreateInputParameter("@OrderNum", DbType.Decimal, rowNum));
                    command.Parameters.Add(CreateInputParameter("@Reason", DbType.String, row.Reason));
                    command.Parameters.Add(CreateInputParameter("@OKRBCode", DbType.Decimal, row.ProfessionCode));
                    command.Parameters.Add(CreateInputParameter("@PayerSubDivision", DbType.String, row.DepartmentName));
                    command.Parameters.Add(CreateInputParameter("@SpecialMark", DbType.String, row.SpecialMark));
                    command.Parameters.Add(CreateInputParameter("@SpecialMark2", DbType.String, row.SpecialMark2));
                    command.Parameters.Add(CreateInputParameter("@ActivityTypeCode", DbType.String, row.ActivityTypeCode));
                    command.Parameters.Add(CreateInputParameter("@Tariff", DbType.Currency, row.Tariff));
                    command.Parameters.Add(CreateInputParameter("@VELLABEXProfessionName", DbType.String, row.VELLABEXProfessionName));
                    // The flag is stored as 1 or 0. ParseReader reads any non-zero value as true.
                    command.Parameters.Add(CreateInputParameter("@isProfessionByUse", DbType.Decimal, row.IsProfessionByUse ? 1 : 0));
                    // The Int_NullValue sentinel becomes null here, and the loop before execution
                    // turns that null into DBNull.
                    command.Parameters.Add(CreateInputParameter("@complexDoctorCode", DbType.Decimal, row.ComplexDoctorCode == BaseDTO.Int_NullValue ? null : (object)row.ComplexDoctorCode));
                    // Exactly one of the two profession id columns is filled, chosen by
                    // IsOKRBProfession. ParseReader reads vellabexProfessionId first and falls back to
                    // professionId, so both must never be null at once.
                    if (row.IsOKRBProfession)
                    {
                        command.Parameters.Add(CreateInputParameter("@VELLABEXProfessionID", DbType.Decimal, DBNull.Value));
                        command.Parameters.Add(CreateInputParameter("@ProfessionID", DbType.Decimal, row.ProfessionId));
                    }
                    else
                    {
                        command.Parameters.Add(CreateInputParameter("@VELLABEXProfessionID", DbType.Decimal, row.ProfessionId));
                        command.Parameters.Add(CreateInputParameter("@ProfessionID", DbType.Decimal, DBNull.Value));
                    }
                    // The flag is stored beside the two id columns, so the row keeps a record of
                    // which of them holds its profession id.
                    command.Parameters.Add(CreateInputParameter("@isOKRBProfession", DbType.Boolean, row.IsOKRBProfession));
                    // This one passes DBNull.Value directly. The later null replacement gives the
                    // same result for the null-based entries.
                    command.Parameters.Add(CreateInputParameter("@ProfessionDetailID", DbType.Decimal, row.ProfessionDetailId == BaseDTO.Int_NullValue ? DBNull.Value : (object)row.ProfessionDetailId));
                    // Inserted rows start with report number 0. AffectedByRows only returns rows
                    // with vellabexReportNum > 0, so rows saved here are excluded until that number is
                    // set elsewhere.
                    command.Parameters.Add(CreateInputParameter("@VELLABEXReportNum", DbType.Decimal, 0));
                    // The payer id is looked up through VELLABEXPayerDB each time a row is
                    // inserted. It is not taken from the row object.
                    VELLABEXPayerDB payerDB = new VELLABEXPayerDB();
                    command.Parameters.Add(CreateInputParameter("@PayerID", DbType.Decimal, payerDB.GetPayer().PayerId));
                    command.Parameters.Add(CreateInputParameter("@ReasonID", DbType.Decimal, row.ReasonId));
                    command.Parameters.Add(CreateInputParameter("@SubDivisionCode", DbType.String, row.DepartmentCode));
                    command.Parameters.Add(CreateInputParameter("@PayerSubdivisionId", DbType.Decimal, row.PayerSubdivisionId == BaseDTO.Int_NullValue ? null : (object)row.PayerSubdivisionId));
                    command.Parameters.Add(CreateInputParameter("@Subcode", DbType.Decimal, row.ProfessionSubCode == BaseDTO.Int_NullValue ? null : (object)row.ProfessionSubCode));
                    // The enum name is stored as text. ParseReader and GetRowCurrentType parse it
                    // back without regard to letter case.
                    command.Parameters.Add(CreateInputParameter("@rowType", DbType.String, Enum.GetName(typeof(RowTypeEnum), row.RowType)));
                }
                // The parameters from here on are shared by insert and update, so both texts name
                // them alike: SQLite parameter names match only in the same letter case.
                command.Parameters.Add(CreateInputParameter("@parentID", DbType.Decimal, row.ParentRowID == BaseDTO.Int_NullValue ? null : (object)row.ParentRowID));
                // On update, the set clause and the where clause both use row.ReportId, so the
                // report link is written back with its current value.
                command.Parameters.Add(CreateInputParameter("@VELLABEXReportID", DbType.Decimal, row.ReportId));
                command.Parameters.Add(CreateInputParameter("@workPlacesAmount", DbType.Decimal, row.WorkplacesAmount));
                // Begin and end dates are passed as they are, with no sentinel check, unlike the
                // cancel and certification dates below.
                command.Parameters.Add(CreateInputParameter("@beginDate", DbType.Date, row.BeginDate));
                command.Parameters.Add(CreateInputParameter("@endDate", DbType.Date, row.EndDate));
                command.Parameters.Add(CreateInputParameter("@cancelDate", DbType.Date, row.CancelDate == BaseDTO.DateTime_NullValue ? null : (object)row.CancelDate));
                command.Parameters.Add(CreateInputParameter("@deletedByRow", DbType.Decimal, row.DeletedByRow == BaseDTO.Int_NullValue ? null : (object)row.DeletedByRow));
                command.Parameters.Add(CreateInputParameter("@deletedByReportNum", DbType.Decimal, row.DeletedByReportNum == BaseDTO.Int_NullValue ? null : (object)row.DeletedByReportNum));
                command.Parameters.Add(CreateInputParameter("@CertificationOrderDate", DbType.Date, row.CertificationOrderDate == BaseDTO.DateTime_NullValue ? null : (object)row.CertificationOrderDate));
                command.Parameters.Add(CreateInputParameter("@CertificationOrderNum", DbType.String, row.CertificationOrderNum));
                command.Parameters.Add(CreateInputParameter("@ParentCancelDate", DbType.Date, row.ParentCancelDate == BaseDTO.DateTime_NullValue ? null : (object)row.ParentCancelDate));
                // Any parameter still holding null, whether from a sentinel check or from a null
                // string property, is replaced by DBNull.Value before execution. This is why the
                // ternaries above may simply use null.
                foreach (SQLiteParameter p in command.Parameters)
                {
                    if (p.Value == null)
                        p.Value = DBNull.Value;
                }
                command.ExecuteNonQuery();
            }
            return rowID;
        }

        /// <summary>
        /// The where clause names only the row id, so every stored version of that row, in any
        /// report, gets the new subdivision name.
        /// </summary>
        public void SetPayerSubdivisionName(int rowId, string payerSubdivisionName)
        {
            string commandText = "update tblVELLABEXReportRow set PayerSubdivision = @PayerSubdivision where vellabexReportRowID = " + rowId.ToString();
            using (SQLiteCommand command = new SQLiteCommand(commandText, GetConnection()))
            {
                command.Parameters.Add(CreateInputParameter("@PayerSubdivision", DbType.String, payerSubdivisionName));
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Same update as the overload above, run on the transaction's connection inside that
        /// transaction.
        /// </summary>
        public void SetPayerSubdivisionName(int rowId, string payerSubdivisionName, SQLiteTransaction tr)
        {
            string commandText = "update tblVELLABEXReportRow set PayerSubdivision = @PayerSubdivision where vellabexReportRowID = " + rowId.ToString();
            using (SQLiteCommand command = new SQLiteCommand(commandText, tr.Connection, tr))
            {
                command.Parameters.Add(CreateInputParameter("@PayerSubdivision", DbType.String, payerSubdivisionName));
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Prefers the version that has no cancel date. Only when none exists does it fall back to
        /// the latest cancelled version. Returns null when neither query finds a row.
        /// </summary>
        public VELLABEXRow LoadRow(int rowId)
        {
            VELLABEXRow result = LoadRowWithNoCancelDate(rowId);
            if (result == null)
                result = LoadRowWithCancelDate(rowId);
            return result;
        }

        /// <summary>
        /// Finds a version of the row in a report strictly earlier than reportID. GetParentRow uses
        /// this to look up a parent as it stood before the child's report. The query has no order
        /// clause, and when several versions match, the last one read is returned.
        /// </summary>
        public VELLABEXRow LoadRow(int rowID, int reportID)
        {
            string commandText = _selectRowCommandText + " where vellabexReportRowId = " + rowID.ToString() + " and p.vellabexReportID <" + reportID.ToString();
            return ExecuteLoadRowSQL(commandText);
        }

        public VELLABEXRow LoadRowWithCancelDate(int rowId)
        {
            // ExecuteLoadRowSQL keeps the last row read. With this ascending order that is the
            // match with the highest vellabexReportID, the latest version.
            string commandText = _selectRowCommandText + " where vellabexReportRowId = " + rowId.ToString() + " and date(cancelDate) is not null order by p.vellabexReportID, vellabexReportRowID";
            return ExecuteLoadRowSQL(commandText);
        }

        public VELLABEXRow LoadRowWithNoCancelDate(int rowId)
        {
            // When several uncancelled versions exist, the query has no order clause and the last
            // one read is the one returned.
            string commandText = _selectRowCommandText + " where vellabexReportRowId = " + rowId.ToString() + " and date(cancelDate) is null";
            return ExecuteLoadRowSQL(commandText);
        }

        /// <summary>
        /// Reads every result row but returns only the last one parsed. The result is null when the
        /// query returns nothing.
        /// </summary>
        private VELLABEXRow ExecuteLoadRowSQL(string commandText)
        {
            VELLABEXRow result = null;
            using (SQLiteCommand command = new SQLiteCommand(commandText, GetConnection()))
            {
                using (SQLiteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                        result = ParseReader(reader);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns every row of the given report in the order the database yields them, or an empty
        /// list.
        /// </summary>
        public List<VELLABEXRow> LoadReportRows(int reportID)
        {
            string commandText = _selectRowCommandText + " where p.vellabexReportId = " + reportID.ToString();
            List<VELLABEXRow> result = new List<VELLABEXRow>();
            VELLABEXRow vellabex_row;
            using (SQLiteCommand command = new SQLiteCommand(commandText, GetConnection()))
            {
                using (SQLiteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        vellabex_row = ParseReader(reader);
                        result.Add(vellabex_row);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// All editable rows are loaded and then filtered in memory by VELLABEXRow.IsActualRow for the
        /// given period.
        /// </summary>
        public List<VELLABEXRow> LoadActualRows(DateTime startDate, DateTime endDate)
        {
            // Takes the ascending default, which in LoadAllRows means no order clause at all.
            List<VELLABEXRow> rows = LoadAllRowsForNabivalka();
            List<VELLABEXRow> result = new List<VELLABEXRow>();
            foreach (VELLABEXRow row in rows)
            {
                if (row.IsActualRow(startDate, endDate))
                    result.Add(row);
            }
            return result;
        }

        public List<VELLABEXRow> LoadAllRowsForNabivalka(bool ascSort = true)
        {
            // Each DTO from LoadAllRows is wrapped by the VELLABEXRow constructor that takes a
            // row.
            return LoadAllRows(int.MinValue, ascSort).Select(r => new VELLABEXRow(r)).ToList();
        }

        public List<VELLABEXRowDTO> LoadAllRows(int payerId, bool ascSort = true)
        {
            List<VELLABEXRowDTO> rows = new List<VELLABEXRowDTO>();
            // A report with no reply row counts as OK through ifnull, so unanswered reports are
            // included along with accepted ones; the rows of a rejected report are left out.
            string commandText = _selectRowCommandText + " left join tblVELLABEXReply reply on reply.vellabexReportId = p.vellabexReportId " +
                " where ifnull(vellabexStatus, " + Convert.ToInt32(ReplyStatusEnum.OK).ToString() + ") = " + Convert.ToInt32(ReplyStatusEnum.OK).ToString();
            // Only the descending choice adds an order clause. Ascending relies on whatever order
            // the query returns.
            if (!ascSort)
            {
                commandText += " order by p.vellabexReportRowID desc";
            }
            using (SQLiteCommand command = new SQLiteCommand(commandText, GetConnection()))
            {
                using (SQLiteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        VELLABEXRow vellabex_row = ParseReader(reader);
                        rows.Add(vellabex_row);
                    }
                }
            }
            return rows;
        }

		/// <summary>
		/// Uses the same reply-status filter as LoadAllRows, but runs inside the caller's
		/// transaction, so it sees changes made earlier in that transaction.
		/// </summary>
		public List<VELLABEXRow> LoadAllRowsForNabivalka(SQLiteTransaction tr)
		{
			List<VELLABEXRowDTO> rows = new List<VELLABEXRowDTO>();
			string commandText = _selectRowCommandText + " left join tblVELLABEXReply reply on reply.vellabexReportId = p.vellabexReportId " +
				" where ifnull(vellabexStatus, " + Convert.ToInt32(ReplyStatusEnum.OK).ToString() + ") = " + Convert.ToInt32(ReplyStatusEnum.OK).ToString();
			using (SQLiteCommand command = new SQLiteCommand(commandText, tr.Connection, tr))
			{
				using (SQLiteDataReader reader = command.ExecuteReader())
				{
					while (reader.Read())
					{
						VELLABEXRow vellabex_row = ParseReader(reader);
						rows.Add(vellabex_row);
					}
				}
			}
			return rows.Select(r => new VELLABEXRow(r)).ToList();
		}


		/// <summary>
		/// Sorts newest reports first, and within a report newest rows first. Only rows whose
		/// IsEditable is true are kept.
		/// </summary>
		public List<VELLABEXRow> LoadAllEditableRows()
        {
            List<VELLABEXRow> result = new List<VELLABEXRow>();
            SQLiteCommand command = new SQLiteCommand(_selectRowCommandText + " left join tblVELLABEXReply reply on reply.vellabexReportId = p.vellabexReportId " +
                " where ifnull(vellabexStatus, " + Convert.ToInt32(ReplyStatusEnum.OK).ToString() + ") = " + Convert.ToInt32(ReplyStatusEnum.OK).ToString() + " order by p.vellabexReportID desc, p.vellabexReportRowID desc", GetConnection());
            // The command is not in a using block, so the finally block disposes it even when
            // reading throws.
            try
            {
                using (SQLiteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        VELLABEXRow vellabex_row = ParseReader(reader);
                        if (vellabex_row.IsEditable)
                            result.Add(vellabex_row);
                    }
                }
            }
            finally
            {
                if (command != null)
                    command.Dispose();
            }
            return result;
        }

        /// <summary>
        /// Gathers the row, every ancestor reached through parentID, and every successor reached
        /// through deletedByRow, then sorts them by ReportRowId. If LoadRow finds nothing, both
        /// walks stop at once and the list holds a single null.
        /// </summary>
        public List<VELLABEXRow> LoadChain(int rowID)
        {
            List<VELLABEXRow> result = new List<VELLABEXRow>();
            VELLABEXRow row = LoadRow(rowID);
            result.Add(row);
            VELLABEXRow curr_row = null;
            curr_row = GetParentRow(row);
            if (curr_row != null) result.Add(curr_row);
            // The backward walk ends when a row has no parent or its parent is not found in an
            // earlier report.
            while (curr_row != null)
            {
                curr_row = GetParentRow(curr_row);
                if (curr_row != null) result.Add(curr_row);
            }

            // The forward walk follows deletedByRow through LoadRow, so each step prefers the
            // uncancelled version of the next row.
            curr_row = GetChildRow(row);
            if (curr_row != null) result.Add(curr_row);
            while (curr_row != null)
            {
                curr_row = GetChildRow(curr_row);
                if (curr_row != null) result.Add(curr_row);
            }
            // Sorts by ReportRowId from highest to lowest, with nulls placed first. For example,
            // ids 5, 9 and 7 come out as 9, 7, 5.
            result.Sort((row1, row2) =>
            {
                if (row1 == null && row2 == null)
                    return 0;
                else if (row1 == null && row2 != null)
                    return -1;
                else if (row1 != null && row2 == null)
                    return 1;
                else if (row1.ReportRowId > row2.ReportRowId)
                    return -1;
                else if (row1.ReportRowId < row2.ReportRowId)
                    return 1;
                else
                    return 0;
            });

            return result;
        }

        /// <summary>
        /// Returns rows that share the target's order number or name the target as parent, limited
        /// to reports with a number above zero. The target itself matches its own order number, so
        /// it is included when its report number is positive.
        /// </summary>
        public List<VELLABEXRow> AffectedByRows(VELLABEXRow target)
        {
            string commandText = string.Format(_selectRowCommandText + @" where (p.orderNum = {0} 
                                    or parentId = {1}) and p.vellabexReportNum > 0 ", target.OrderNum, target.ReportRowId);
            List<VELLABEXRow> result = new List<VELLABEXRow>();
            using (SQLiteCommand command = new SQLiteCommand(commandText, GetConnection()))
            {
                using (SQLiteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        VELLABEXRow vellabex_row = ParseReader(reader);
                        result.Add(vellabex_row);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// A parent is searched for only in reports earlier than the row's own report. A missing
        /// link gives null.
        /// </summary>
        private VELLABEXRow GetParentRow(VELLABEXRow row)
        {
            if (row == null) return null;
            if (row.ParentRowID == BaseDTO.Int_NullValue) return null;
            return LoadRow(row.ParentRowID, row.ReportId);
        }

        /// <summary>
        /// The successor is found by the id in deletedByRow, with no limit on which report it sits
        /// in.
        /// </summary>
        private VELLABEXRow GetChildRow(VELLABEXRow row)
        {
            if (row == null) return null;
            if (row.DeletedByRow == BaseDTO.Int_NullValue) return null;
            return LoadRow(row.DeletedByRow);
        }

        /// <summary>
        /// True when LoadRow finds any version of the row, cancelled or not.
        /// </summary>
        private bool RowExistsInDB(VELLABEXRow row)
        {
            VELLABEXRow dbRow = LoadRow(row.ReportRowId);
            return dbRow != null;
        }

        /// <summary>
        /// A row counts as sent when its report's isClosed equals 1. A null isClosed counts as 0,
        /// so the row counts as not sent.
        /// </summary>
        public bool RowWasSendedToServer(VELLABEXRow row)
        {
            int isClosed = Convert.ToInt32(BaseDB.ExecuteScalar("select ifnull(isClosed,0) from tblVELLABEXReport where vellabexReportID = " + row.ReportId.ToString()));
            if (isClosed == 1)
                return true;
            return false;
        }

        /// <summary>
        /// Removes only the version stored in row.ReportId. Unless restoring, it then shifts later
        /// rows down to fill the gap. With isRestore set, the numbering is left as it is.
        /// </summary>
        public void DeleteNotSendedRow(VELLABEXRow row, bool isRestore = false)
        {
            BaseDB.ExecuteNonQuery("delete from tblVELLABEXReportRow where vellabexReportRowId = " + row.ReportRowId.ToString() + " and vellabexReportID = " + row.ReportId.ToString());
            if (!isRestore)
                ReformatUnloadedRowNums(row.ReportRowId);
        }

        /// <summary>
        /// True only when the row's report is closed and the stored rowType of this row in that
        /// report is DELETE.
        /// </summary>
        public bool IsRowDeletedAndSended(VELLABEXRow row)
        {
            bool isSended = RowWasSendedToServer(row);
            RowTypeEnum rowType = GetRowCurrentType(row);
            return isSended && rowType == RowTypeEnum.DELETE;
        }

        /// <summary>
        /// Gives the same result as LoadRow: the uncancelled version first, otherwise the latest
        /// cancelled one.
        /// </summary>
        public VELLABEXRow GetLastRowVer(int rowId)
        {
            return LoadRow(rowId);
        }

        public static int GetNextRowID()
        {
            // The maximum covers every report, open or closed, so ids never repeat across reports.
            string commandText = "select ifnull(max(vellabexReportRowID),0) from tblVELLABEXReportRow";
            int lastID = 0;
            using (SQLiteCommand command = new SQLiteCommand(commandText, GetConnection()))
            {
                lastID = Convert.ToInt32(command.ExecuteScalar());
            }
            return lastID + 1;
        }

        /// <summary>
        /// Order numbers continue from the highest one in reports without a rejected (ERROR) reply. If the
        /// open rows reach order number 12, the next is 13, and with none the next is 1.
        /// </summary>
        public static int GetNextRowNum()
        {
            string commandText = @"select ifnull(max(OrderNum),0) from tblVELLABEXReportRow where not exists 
(select * from tblVELLABEXReply where vellabexReportID = tblVELLABEXReportRow.vellabexReportID and vellabexStatus = " + Convert.ToInt32(ReplyStatusEnum.ERROR).ToString() + ")";
            int orderNum = 0;
            using (SQLiteCommand command = new SQLiteCommand(commandText, GetConnection()))
            {
                orderNum = Convert.ToInt32(command.ExecuteScalar());
            }
            return orderNum + 1;
        }

        /// <summary>
        /// ExecuteScalar gives the first column of the first row. If one reasonId has several
        /// different reason texts, only the first returned is used. The result is null when no row
        /// matches.
        /// </summary>
        public static string GetReason(int reasonId)
        {
            string result = null;
            string commandText =
                @"SELECT DISTINCT reason FROM tblVELLABEXProfession_SpecialMark WHERE reasonId = @ReasonId";
            using (SQLiteCommand command = new SQLiteCommand(commandText, GetConnection()))
            {
                SQLiteParameter param = new SQLiteParameter("@ReasonId", reasonId);
                command.Parameters.Add(param);
                object reason = command.ExecuteScalar();
                if (reason != null) result = reason.ToString();
            }
            return result;
        }

        /// <summary>
        /// This shifts the id and row number down by one for every later row in reports that are
        /// not closed, and the order number too unless it is a DELETE row, which keeps the order
        /// number of the row it removes; links to the shifted rows follow. For example, deleting
        /// row 7 turns rows 8 and 9 into 7 and 8.
        /// </summary>
        public static void ReformatUnloadedRowNums(int deletedRowID)
        {
            // This affects every row with a larger id in an open report, whatever its report. For
            // example, if row 8 is a DELETE row with order number 4, deleting row 7 makes it row 7
            // and leaves its order number at 4.
            String commandText = @"update tblVELLABEXReportRow set vellabexReportRowId = vellabexReportRowID - 1, orderNum = case when rowType = 'DELETE' then orderNum else orderNum-1 end, vellabexReportRowNum = vellabexReportRowNum - 1 " +
                " where vellabexReportRowID > " + deletedRowID.ToString() + " and vellabexReportID in (select vellabexReportID from tblVELLABEXReport where coalesce(isClosed,0) = 0)";
            BaseDB.ExecuteNonQuery(commandText);
            // Runs after the id shift, so deletedByRow links that pointed past the deleted id
            // still name the same rows. A link to 9 becomes 8. It only touches rows whose
            // deletedByReportNum names an open report.
            BaseDB.ExecuteNonQuery("update tblVELLABEXReportRow set deletedByRow = deletedByRow - 1 where deletedByRow > " + deletedRowID.ToString() +
                " and deletedByReportNum in (select vellabexReportID from tblVELLABEXReport where coalesce(isClosed,0) = 0)");
        }

        /// <summary>
        /// ParseReader reads these columns by position, so adding, removing or reordering a column
        /// here requires the same change there. The inner join drops rows whose report is missing.
        /// SQLite column names ignore letter case, so r.startDate and r.StartDate read the same
        /// column.
        /// </summary>
        private string _selectRowCommandText = @"select p.vellabexReportRowID, p.orderNum,
                                p.reason, p.okrbCode, p.payerSubDivision, p.specialMark, p.activityTypeCode, p.Tariff,
                                p.vellabexProfessionName, p.reasonID, p.subDivisionCode, p.subCode, p.vellabexReportId, 
                                p.vellabexProfessionId, p.professionId, p.professionDetailID, p.specialMark2,
                                p.workPlacesAmount, p.beginDate, p.endDate, p.rowType, p.cancelDate, p.parentID, 
                                r.startDate, p.deletedByRow, r.isClosed, r.StartDate, p.ComplexDoctorCode, p.isProfessionByUse, 
                                p.deletedByReportNum, p.payerSubdivisionId, p.isOKRBProfession, p.CertificationOrderDate, p.CertificationOrderNum, p.ParentCancelDate
                                from tblVELLABEXReportRow p inner join tblVELLABEXReport r on r.vellabexReportID = p.vellabexReportID ";

        /// <summary>
        /// Maps each column by ordinal, turning database nulls into the BaseDTO sentinels. Row id,
        /// order number, report id, row type and the OKRB flag are read without a null check.
        /// </summary>
        private VELLABEXRow ParseReader(SQLiteDataReader reader)
        {
            VELLABEXRow row = new VELLABEXRow();
            row.ReportRowId = Convert.ToInt32(reader.GetDecimal(0));
            row.OrderNum = reader.GetInt32(1);
            row.Reason = reader.IsDBNull(2) ? BaseDTO.String_NullValue : reader.GetString(2);
            row.ProfessionCode = reader.IsDBNull(3) ? BaseDTO.Int_NullValue : reader.GetInt32(3);
            row.DepartmentName = reader.IsDBNull(4) ? BaseDTO.String_NullValue : reader.GetString(4);
            row.SpecialMark = reader.IsDBNull(5) ? BaseDTO.String_NullValue : reader.GetString(5);
            row.ActivityTypeCode = reader.IsDBNull(6) ? BaseDTO.String_NullValue : reader.GetString(6);
            row.Tariff = reader.IsDBNull(7) ? BaseDTO.Decimal_NullValue : reader.GetDecimal(7);
            // A null profession name becomes an empty string here instead of the String sentinel.
            row.VELLABEXProfessionName = reader.GetValue(8) == DBNull.Value ? "" : reader.GetString(8);
            row.ReasonId = reader.IsDBNull(9) ? BaseDTO.Int_NullValue : Convert.ToInt32(reader.GetDecimal(9));
            row.DepartmentCode = reader.IsDBNull(10) ? BaseDTO.String_NullValue : reader.GetString(10);
            row.ProfessionSubCode = reader.IsDBNull(11) ? BaseDTO.Int_NullValue : reader.GetInt32(11);
            row.ReportId = Convert.ToInt32(reader.GetDecimal(12));
            // This is the counterpart of the choice made in SaveRow: vellabexProfessionId is used when
            // present, otherwise professionId.
            row.ProfessionId = Convert.ToInt32(reader.IsDBNull(13) ? reader.GetDecimal(14) : reader.GetDecimal(13));
            // Each row with a detail id makes an extra query through ProfessionDetailDB to fill in
            // the detail code.
            if (!reader.IsDBNull(15))
            {
                row.ProfessionDetailId = reader.GetInt32(15);
                ProfessionDetailDB professionDetailDB = new ProfessionDetailDB();
                row.ProfessionDetailCode = professionDetailDB.GetProfessionDetailById(row.ProfessionDetailId).ProfessionDetailCode;
            }
            row.SpecialMark2 = reader.IsDBNull(16) ? BaseDTO.String_NullValue : reader.GetString(16);
            // The value is read as a 64-bit integer and then narrowed to int.
            row.WorkplacesAmount = reader.IsDBNull(17) ? BaseDTO.Int_NullValue : Convert.ToInt32(reader.GetInt64(17));
            row.BeginDate = reader.IsDBNull(18) ? BaseDTO.DateTime_NullValue : reader.GetDateTime(18);
            row.EndDate = reader.IsDBNull(19) ? BaseDTO.DateTime_NullValue : reader.GetDateTime(19);
            row.RowType = (RowTypeEnum)Enum.Parse(typeof(RowTypeEnum), reader.GetString(20), true);
            row.CancelDate = reader.IsDBNull(21) ? BaseDTO.DateTime_NullValue : reader.GetDateTime(21);
            row.ParentRowID = reader.IsDBNull(22) ? BaseDTO.Int_NullValue : Convert.ToInt32(reader.GetDecimal(22));
            row.ReportStartDate = reader.IsDBNull(23) ? BaseDTO.DateTime_NullValue : reader.GetDateTime(23);
            row.DeletedByRow = reader.IsDBNull(24) ? BaseDTO.Int_NullValue : Convert.ToInt32(reader.GetDecimal(24));
            // IsUnloaded is true only when the report's isClosed is exactly 1. The same test is
            // used in RowWasSendedToServer.
            row.IsUnloaded = ((reader.IsDBNull(25) ? 0 : reader.GetDecimal(25)) == 1 ? true : false);
            // Ordinal 26 is the same report start date as ordinal 23, so StartDate and
            // ReportStartDate always hold equal values.
            row.StartDate = reader.IsDBNull(26) ? BaseDTO.DateTime_NullValue : reader.GetDateTime(26);
            row.ComplexDoctorCode = reader.IsDBNull(27) ? BaseDTO.Int_NullValue : Convert.ToInt32(reader.GetDecimal(27));
            row.IsProfessionByUse = (reader.IsDBNull(28) ? 0 : reader.GetDecimal(28)) == 0 ? false : true;
            row.DeletedByReportNum = reader.IsDBNull(29) ? BaseDTO.Int_NullValue : Convert.ToInt32(reader.GetDecimal(29));
            row.PayerSubdivisionId = reader.IsDBNull(30) ? BaseDTO.Int_NullValue : Convert.ToInt32(reader.GetDecimal(30));
            row.IsOKRBProfession = reader.GetBoolean(31);
            row.CertificationOrderDate = reader.IsDBNull(32) ? BaseDTO.DateTime_NullValue : reader.GetDateTime(32);
            row.CertificationOrderNum = reader.IsDBNull(33) ? BaseDTO.String_NullValue : reader.GetString(33);
            row.ParentCancelDate = reader.IsDBNull(34) ? BaseDTO.DateTime_NullValue : reader.GetDateTime(34);
            return row;
        }

        /// <summary>
        /// When no row matches, Convert.ToString gives an empty string, so the method returns
        /// UNDEFINED. Otherwise the stored name is parsed without regard to letter case.
        /// </summary>
        private RowTypeEnum GetRowCurrentType(VELLABEXRow row)
        {
            string commandText = string.Format(@"select rowType from tblVELLABEXReportRow where vellabexReportID = {0} and vellabexReportRowId = {1}", row.ReportId, row.ReportRowId);
            string type = Convert.ToString(BaseDB.ExecuteScalar(commandText));
            if (type.Length == 0) return RowTypeEnum.UNDEFINED;
            return (RowTypeEnum)Enum.Parse(typeof(RowTypeEnum), type, true);
        }

        /// <summary>
        /// Applies to every version with this row id. If the column is null, adding 1 in SQL leaves
        /// it null.
        /// </summary>
        public void IncrementDeletedByReportNum(int rowId)
        {
            string commandText = "update tblVELLABEXReportRow set deletedByReportNum = deletedByReportNum + 1 where vellabexReportRowID = " + rowId.ToString();
            BaseDB.ExecuteNonQuery(commandText);
        }

        /// <summary>
        /// Sets the deletion link on every version with this row id, in every report.
        /// </summary>
        public void UpdateDeletedRow(int rowId, int deletedRowId)
        {
            string commandText = "update tblVELLABEXReportRow set deletedByRow = " + deletedRowId.ToString() + " where vellabexReportRowId = " + rowId.ToString();
            BaseDB.ExecuteNonQuery(commandText);
        }


    }
}

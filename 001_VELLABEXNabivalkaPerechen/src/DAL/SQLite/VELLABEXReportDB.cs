/*
 * Stores and reads report headers in SQLite, hands each report's rows to VELLABEXRowDB, and loads
 * the reply through VELLABEXReplyDB when one is joined. Saving writes the header first, then
 * copies the resulting id onto the report so each row can be stamped with it. New ids are taken as
 * the current maximum plus one. CachedMaxReportID is refreshed whenever GetNextReportId runs and
 * marked stale after a header save or a delete. The current, last and last-closed reports are all
 * picked by max-id queries. Deleting removes the header, rows, reply messages and replies.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Windows.Forms;
using VELLABEX.Domain.Perechen.DTO;
using VELLABEX.Domain.Perechen.Utilities;
using VELLABEX.Nabivalka.Perechen.BLL;
using VELLABEX.Nabivalka.Perechen.DAL.SQLite;
using VELLABEX.Domain.Base;

namespace VELLABEX.Nabivalka.Perechen.DAL.SQLite
{
    /// <summary>
    /// Data access for reports stored in tblVELLABEXReport, with their rows, replies and reply messages
    /// in related tables.
    /// </summary>
    public class VELLABEXReportDB : BaseDB
    {

		/// <summary>
		/// The header is saved first and its id is written back to the report before SaveRowsToDB
		/// runs, because that method copies report.ReportId onto every row. With isSaveRows false
		/// only the header is written; the same id is returned either way.
		/// </summary>
		public int SaveToDB(VELLABEXReport report, bool isSaveRows = true)
		{
			int id = SaveReportToDB(report);
			report.ReportId = id;
			if (isSaveRows)
				SaveRowsToDB(report);

			return id;
		}

		public void UpdateOrgData(int reportId, PayerDocTypeEnum payerDocType, string payerDocNum)
		{
			// The id is concatenated into the text, and the other values go in as parameters. The
			// enum is stored as its raw integer, without the PayerDocTypeToDB check that
			// SaveReportToDB applies. A null document number is stored as
			// BaseDTO.String_NullValue.
			string query = "update tblVELLABEXReport set PayerDocTypeId = @PayerDocTypeId, PayerDocNum = @PayerDocNum where vellabexReportID = " + reportId.ToString() + "";

			using (SQLiteCommand command = new SQLiteCommand(query, GetConnection()))
			{
                command.Parameters.Add(CreateInputParameter("@PayerDocTypeId", System.Data.DbType.Int32, Convert.ToInt32(payerDocType)));
				command.Parameters.Add(CreateInputParameter("@PayerDocNum", System.Data.DbType.String, payerDocNum ?? BaseDTO.String_NullValue));
				command.ExecuteNonQuery();
			}
		}

		public void UpdateUnloadDate(int reportId, DateTime unloadDate)
		{
			string query = "update tblVELLABEXReport set VELLABEXReportUnloadDate = @VELLABEXReportUnloadDate where vellabexReportID = " + reportId.ToString() + "";

			using (SQLiteCommand command = new SQLiteCommand(query, GetConnection()))
			{
                // DateTime.MinValue is treated as "no date" and stored as
                // BaseDTO.DateTime_NullValue, the same mapping SaveReportToDB uses.
                command.Parameters.Add(CreateInputParameter("@VELLABEXReportUnloadDate", System.Data.DbType.DateTime, unloadDate == DateTime.MinValue ? BaseDTO.DateTime_NullValue : unloadDate));
				command.ExecuteNonQuery();
			}
		}

		public void UpdateIsClosed(int reportId, bool isClosed)
		{
 			string query = "update tblVELLABEXReport set isClosed = @isClosed where vellabexReportID = " + reportId.ToString() + "";

			using (SQLiteCommand command = new SQLiteCommand(query, GetConnection()))
			{
                // Stored as 1 or 0; GetCurrentReportId treats anything other than 1, including
                // null, as open.
                command.Parameters.Add(CreateInputParameter("@isClosed", System.Data.DbType.Int32, isClosed ? 1 : 0));
				command.ExecuteNonQuery();
			}
		}

		public delegate DateTime NewReportDelegate();

		#region Загрузка из БД

        public static VELLABEXReport LoadFromDB(int reportID)
		{
			// Ids of zero or less, which is what the max-id helpers return on an empty table,
			// yield null. A positive id with no header row still yields a report, with factory
			// defaults from GetReport and rows loaded for that id.
			if (reportID <= 0)
				return null;

			VELLABEXReport report = GetReport(reportID);

			VELLABEXRowDB rowDb = new VELLABEXRowDB();
			report.Rows = rowDb.LoadReportRows(reportID);

			return report;
		}

        public static VELLABEXReport LoadFromDB()
        {
            // Loads the report with the highest id, whether closed or not; an empty table gives id
            // 0 and therefore null.
            int maxReportID = GetMaxReportId();
            return LoadFromDB(maxReportID);
        }

		public static VELLABEXReport LoadActualFromDB(DateTime startDate, DateTime endDate)
		{
			// Both an unset DateTime.MinValue and BaseDTO.DateTime_NullValue count as missing, so
			// either bound being missing returns null.
			if (startDate == DateTime.MinValue || startDate == BaseDTO.DateTime_NullValue)
				return null;
			if (endDate == DateTime.MinValue || endDate == BaseDTO.DateTime_NullValue)
				return null;

			var rowDb = new VELLABEXRowDB();

            // The rows come from the date range across the row table, not from the last report;
            // the last report only supplies StartDate and PayerDocDate to a fresh, unsaved report.
            // If no report exists, the loaded rows are discarded and null is returned.
            List<VELLABEXRow> rows = rowDb.LoadActualRows(startDate, endDate);
            VELLABEXReport report = GetLastReport();
            if (report == null) return null;
            VELLABEXReport result = Factories.VELLABEXReport();
            result.StartDate = report.StartDate;
            result.PayerDocDate = report.PayerDocDate;
            
            result.Rows = rows;
			return result;
		}

        public static VELLABEXReport LoadAllRowsReport()
        {
            var rowDb = new VELLABEXRowDB();
            // Same shape as LoadActualFromDB, but with every row the row DB returns for the flag
            // true, and only StartDate copied from the last report.
            List<VELLABEXRow> rows = rowDb.LoadAllRowsForNabivalka(true);
            VELLABEXReport report = GetLastReport();
            if (report == null) return null;
            VELLABEXReport result = Factories.VELLABEXReport();
            result.StartDate = report.StartDate;
            result.Rows = rows;
            return result;
        }

		public static VELLABEXReport LoadActualFromDB()
		{
			// Both bounds are the current moment, so only rows that the row DB treats as actual
			// right now are loaded.
			return LoadActualFromDB(DateTime.Now, DateTime.Now);
		}

		public static VELLABEXReport GetCurrentReport()
		{
			// The open report is the highest id whose isClosed is not 1; 0 means none, and null is
			// returned.
			int openReportID = GetCurrentReportId();
			VELLABEXReport report = null;
			if (openReportID > 0)
				report = LoadFromDB(openReportID);

			return report;
		}

		public static bool CurrentReportExists()
		{
			int openReportID = GetCurrentReportId();

			if (openReportID <= 0)
                return false;

            return true;
		}

        public static int GetLastClosedReportId()
        {
            // Returns 0 when no report is closed; a null isClosed counts as open.
            string query = "select ifnull(max(vellabexReportID),0) from tblVELLABEXReport where ifnull(isClosed,0) = 1";
            return Convert.ToInt32(ExecuteScalar(query));
        }

        public static VELLABEXReport GetLastReport()
        {
            int maxReportID = GetMaxReportId();
            return LoadFromDB(maxReportID);
        }

        private static List<int> GetReportsIDs()
        {
            List<int> reportsIDs = new List<int>();

            // Reads vellabexReportNum, not vellabexReportID; it feeds LoadFromDB as an id, which lines up
            // only while SaveReportToDB keeps the number equal to the id.
            string query = "select vellabexReportNum from tblVELLABEXReport order by vellabexReportNum";
            using (SQLiteCommand command = new SQLiteCommand(query, GetConnection()))
            {
                using (SQLiteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                        reportsIDs.Add(Convert.ToInt32(reader.GetInt64(0)));
                }
            }
            return reportsIDs;
        }

		/// <summary>
		/// Получить все ПЭУ из БД
		/// </summary>
		/// <returns>Список ПЭУ</returns>
		public static List<VELLABEXReport> GetAllReports()
		{
            List<VELLABEXReport> reports = new List<VELLABEXReport>();
            List<int> reportsIDs = GetReportsIDs();
            // Each id triggers its own header query and row load through LoadFromDB, so the cost
            // grows with the number of reports. The list follows report-number order.
            foreach (var reportID in reportsIDs)
            {
                reports.Add(LoadFromDB(reportID));
            }
			return reports;
		}

		public static VELLABEXReport GetNewReport(VELLABEXReport.OnInvalidRowDelegate onInvalid = null)
		{
            // Nothing is written to the database; the report gets an id and number only once
            // SaveReportToDB inserts it.
            VELLABEXReport newReport = Factories.VELLABEXReport();
            newReport.StartDate = DateTime.Now;

			newReport.UnloadDate = BaseDTO.DateTime_NullValue;

			return newReport;
		}

        public static VELLABEXReport GetNewReportForTests(VELLABEXReport.OnInvalidRowDelegate onInvalid = null)
        {
            VELLABEXReport newReport = Factories.VELLABEXReport();
            newReport.StartDate = DateTime.Now;

            newReport.PayerDocDate = new DateTime(2004, 1, 1); //backwards compatibility

            newReport.UnloadDate = BaseDTO.DateTime_NullValue;

            //insert report
            int newReportId = newReport.SaveToDB(onInvalid);

            newReport.ReportId = newReportId;

            return newReport;
        }

        public static VELLABEXReport LoadReportContainingRow(int rowId)
        {
            string sql = "select vellabexReportId from tblVELLABEXReportRow where vellabexReportRowId = " + rowId.ToString();
            // When no row has that id, ExecuteScalar yields null, Convert.ToInt32 turns that into
            // 0, and LoadFromDB returns null.
            int reportId = Convert.ToInt32(ExecuteScalar(sql));
            return LoadFromDB(reportId);
        }

		public void CloseReport(int reportId)
		{
			// Same effect as UpdateIsClosed(reportId, true); the max-id cache is left as it is,
			// since closing does not change ids.
			String query = "update tblVELLABEXReport set isClosed = 1 where vellabexReportID = " + reportId.ToString() + "";

			using (var command = new SQLiteCommand(query, GetConnection()))
				command.ExecuteNonQuery();
		}
		#endregion

		#region Функции с БД
		/// <summary>
		/// Последний ID созданного отчета
		/// </summary>
		/// <returns>ID последнего отчета</returns>
		public static int GetMaxReportId()
		{
			// For example, if the highest stored id is 7, GetNextReportId returns 8 and this
			// returns 7; an empty table gives 0. As a side effect it refreshes CachedMaxReportID.
			return GetNextReportId() - 1;
		}

		/// <summary>
		/// Получить ID следующего создаваемого отчета
		/// </summary>
		/// <returns>ID</returns>
		public static int GetNextReportId()
		{
			int res;
			const string query = "select ifnull(max(vellabexReportID),0) from tblVELLABEXReport";

			using (var command = new SQLiteCommand(query, GetConnection()))
			{
				// ifnull makes an empty table give 0, so the first report gets id 1.
				res = Convert.ToInt32(command.ExecuteScalar());
			}
			// The cache holds the maximum itself, not the next id; SaveReportToDB and DeleteFromDB
			// set isActual back to false after writing.
			CachedMaxReportID.maxId = res;
			CachedMaxReportID.isActual = true;
			return CachedMaxReportID.maxId + 1;
		}

		/// <summary>
		/// Получить ID текущего (последнего, не закрытого) отчета
		/// </summary>
		/// <returns>ID</returns>
		public static int GetCurrentReportId()
		{
			// isClosed null or any value other than 1 counts as open; when several reports are
			// open, the highest id wins, and 0 means none.
			string query = "select ifnull(max(vellabexReportID),0) from tblVELLABEXReport where ifnull(isClosed,0) <> 1";

			return Convert.ToInt32(ExecuteScalar(query));
		}

		/// <summary>
		/// Удалить ПЭУ
		/// </summary>
		public void DeleteFromDB(VELLABEXReport report)
		{
            // Rows that change an earlier row are restored through the report before anything is
            // deleted, so restoring still sees the stored data; new rows have nothing to restore.
            foreach (var row in report.Rows)
            {
                if (row.RowType != RowTypeEnum.NEW)
                    report.RestoreRow(row, null);
            }

			// The header is deleted first, then the rows with the same report id; neither
			// statement depends on the other.
			string query = "delete from tblVELLABEXReport where vellabexReportID = " + report.ReportId + "";

            using (var command = new SQLiteCommand(query, GetConnection()))
				command.ExecuteNonQuery();

            query = "delete from tblVELLABEXReportRow where vellabexReportID = " + report.ReportId + "";

            using (var command = new SQLiteCommand(query, GetConnection()))
                command.ExecuteNonQuery();

            // Reply messages must go before their replies, because the subquery finds them through
            // tblVELLABEXReply.
            query = "delete from tblVELLABEXReplyMessage where vellabexReplyId in (select vellabexReplyId                     from tblVELLABEXReply                     where vellabexReportId = " + report.ReportId + "                   )";

            using (var command = new SQLiteCommand(query, GetConnection()))
                command.ExecuteNonQuery();

            // The replies go only after their messages are deleted, for the reason given in the
            // comment above.
            query = "delete from tblVELLABEXReply where vellabexReportId = " + report.ReportId + "";

            using (var command = new SQLiteCommand(query, GetConnection()))
                command.ExecuteNonQuery();

			// Deleting the highest report lowers the maximum, so the cached value can no longer be
			// relied on.
			CachedMaxReportID.isActual = false;
		}

		#endregion

		#region Выгрузка в XML

        public void SaveToXml(string fileName, VELLABEXReport report)
        {
            // Writing the XML is delegated entirely to VELLABEXReportXml; nothing here touches the
            // database.
            VELLABEXReportXml reportXml = new VELLABEXReportXml();
            reportXml.SaveToXml(fileName, report);
        }

		#endregion

		#region internal utils
        private static VELLABEXReport GetReport(int reportID)
        {
            if (reportID <= 0)
                return null;

            // If no header matches the id, this default factory report is returned unchanged.
            VELLABEXReport report = Factories.VELLABEXReport();

            // The left join keeps the header even when no reply exists; in that case the reply
            // columns come back null.
            string cmdText = @"select r.vellabexReportNum, r.vellabexReportId, r.payerID, r.reportType, r.xmlVersion, 
                                                r.payerDocNum, r.payerDocDate, r.startDate, r.vellabexReportFormDate, r.vellabexReportUnloadDate, 
                                                r.isClosed, r.payerDocTypeId, 
                                                p.vellabexReplyID, p.vellabexStatus
                                                from tblVELLABEXReport r
                                                left join tblVELLABEXReply p on r.vellabexReportID = p.vellabexReportID
                                                where r.vellabexReportID = " + reportID.ToString();
            using (SQLiteCommand command = new SQLiteCommand(cmdText, GetConnection()))
            {
                using (SQLiteDataReader reader = command.ExecuteReader())
                if (reader.Read())
                {
                    // The number is read as Int64, while the id and payer are read as decimal;
                    // each null column becomes the matching BaseDTO null value.
                    report.ReportNum = reader.IsDBNull(0) ? BaseDTO.Int_NullValue : Convert.ToInt32(reader.GetInt64(0));
                    report.ReportId = reader.IsDBNull(1) ? BaseDTO.Int_NullValue : Convert.ToInt32(reader.GetDecimal(1));
                    report.PayerId = reader.IsDBNull(2) ? BaseDTO.Int_NullValue : Convert.ToInt32(reader.GetDecimal(2));
                    report.ReportType = reader.IsDBNull(3) ? BaseDTO.String_NullValue : reader.GetString(3);
                    report.XMLVersion = reader.IsDBNull(4) ? BaseDTO.String_NullValue : reader.GetString(4);
                    report.PayerDocNum = reader.IsDBNull(5) ? BaseDTO.String_NullValue : reader.GetString(5);
                    report.PayerDocDate = reader.IsDBNull(6) ? BaseDTO.DateTime_NullValue : reader.GetDateTime(6);
                    report.StartDate = reader.IsDBNull(7) ? BaseDTO.DateTime_NullValue : reader.GetDateTime(7);
                    report.FormDate = reader.IsDBNull(8) ? BaseDTO.DateTime_NullValue : reader.GetDateTime(8);
                    report.UnloadDate = reader.IsDBNull(9) ? BaseDTO.DateTime_NullValue : reader.GetDateTime(9);
                    // True only for a non-null value equal to 1; null and 0 both give false.
                    report.IsClosed = (reader.GetValue(10) != DBNull.Value && reader.GetDecimal(10) == 1) ? true : false;
                    int payerDocType = reader.IsDBNull(11) ? BaseDTO.Int_NullValue : reader.GetInt32(11);
                    // A null column becomes BaseDTO.Int_NullValue cast to the enum;
                    // PayerDocTypeToDB throws when that value is not one of its listed members.
                    report.PayerDocType = (PayerDocTypeEnum)payerDocType;
                    // Only the first joined row is read; a non-null reply id just signals that a
                    // reply exists, and the reply itself is loaded separately by report id.
                    if (!reader.IsDBNull(12))
                    {
                        VELLABEXReplyDB replyDb = new VELLABEXReplyDB();
                        report.Reply = replyDb.LoadFromDB(report.ReportId);
                    }
                }
            }
            return report;
        }

        private int SaveReportToDB(VELLABEXReport report)
        {
            int id;
            string cmdText;
            // A negative ReportId marks a new report. For example, if the table's maximum id is
            // 12, the report is inserted with id 13 and ReportNum 13. GetReportsIDs relies on the
            // number equalling the id.
            if (report.ReportId < 0)
            {
                id = GetNextReportId();
                report.ReportNum = id;
                cmdText = @"insert into tblVELLABEXReport(vellabexReportID, payerID, vellabexReportUnloadDate, vellabexReportFormDate, 
                                                          ReportType, xmlVersion, 
                                                          payerDocNum, payerDocDate, startDate, vellabexReportNum, isClosed, 
						                                  payerDocTypeId) 
                                              values (@ReportID, @PayerID, @VELLABEXReportUnloadDate, @VELLABEXReportFormDate,  
                                                      @ReportType, @XMLVersion, 
                                                      @PayerDocNum, @PayerDocDate, @StartDate, @VELLABEXReportNum, @IsClosed,
						                              @payerDocTypeId)";
            }
            else
            {
                // An existing report keeps its id, and its number is reset to that id. The update
                // leaves payerID and isClosed as stored, so closing goes through UpdateIsClosed or
                // CloseReport.
                id = report.ReportId;
                report.ReportNum = report.ReportId;
                cmdText = @"update tblVELLABEXReport set vellabexReportUnloadDate = @VELLABEXReportUnloadDate, 
                                    vellabexReportFormDate = @VELLABEXReportFormDate, reportType = @ReportType,
                                    xmlVersion = @XMLVersion, payerDocNum = @PayerDocNum, payerDocDate = @PayerDocDate,
                                    startDate = @StartDate, vellabexReportNum = @VELLABEXReportNum, 
						                payerDocTypeId = @payerDocTypeId where vellabexReportId = @ReportID";
            }


            using (SQLiteCommand command = new SQLiteCommand(cmdText, GetConnection()))
            {
                // Only the insert text has a @PayerID placeholder, so the payer is bound only for
                // new reports.
                if (report.ReportId < 0)
                {
                    command.Parameters.Add(CreateInputParameter("@PayerID", System.Data.DbType.Int32, report.PayerId));
                }
                command.Parameters.Add(CreateInputParameter("@ReportID", System.Data.DbType.Int32, id));
                // DateTime.MinValue maps to BaseDTO.DateTime_NullValue, as in UpdateUnloadDate;
                // FormDate and the other dates are passed as they are.
                command.Parameters.Add(CreateInputParameter("@VELLABEXReportUnloadDate", System.Data.DbType.DateTime, report.UnloadDate == DateTime.MinValue ? BaseDTO.DateTime_NullValue : report.UnloadDate));
                command.Parameters.Add(CreateInputParameter("@VELLABEXReportFormDate", System.Data.DbType.DateTime, report.FormDate));
                command.Parameters.Add(CreateInputParameter("@ReportType", System.Data.DbType.String, report.ReportType));
                command.Parameters.Add(CreateInputParameter("@XMLVersion", System.Data.DbType.String, report.XMLVersion));
                command.Parameters.Add(CreateInputParameter("@PayerDocNum", System.Data.DbType.String, report.PayerDocNum));
                command.Parameters.Add(CreateInputParameter("@PayerDocDate", System.Data.DbType.DateTime, report.PayerDocDate));
                command.Parameters.Add(CreateInputParameter("@StartDate", System.Data.DbType.DateTime, report.StartDate));
                command.Parameters.Add(CreateInputParameter("@VELLABEXReportNum", System.Data.DbType.Int32, report.ReportNum));
                command.Parameters.Add(CreateInputParameter("@IsClosed", System.Data.DbType.Int32, Convert.ToInt32(report.IsClosed)));
                int payerDocType = PayerDocTypeToDB(report.PayerDocType);
                command.Parameters.Add(CreateInputParameter("@payerDocTypeId", System.Data.DbType.Int32, payerDocType));           
                // Any parameter whose value is still a C# null is replaced with DBNull.Value, so
                // unset strings are stored as SQL NULL.
                foreach (SQLiteParameter par in command.Parameters)
                {
                    if (par.Value == null)
                        par.Value = DBNull.Value;
                }

                command.ExecuteNonQuery();
            }
            // An insert raises the maximum, so the cached value is marked stale after every save.
            CachedMaxReportID.isActual = false;
            return id;
        }

        private void SaveRowsToDB(VELLABEXReport report)
        {
            // Each row is given the report's id before it is saved; SaveToDB sets that id just
            // before calling this method.
            foreach (var row in report.Rows)
            {
                VELLABEXRowDB rowDb = new VELLABEXRowDB();
                row.ReportId = report.ReportId;
                rowDb.SaveRow(row);
            }
        }

        public static Dictionary<int, string> GetPayerDocTypes()
        {
            Dictionary<int, string> dPayerDocTypes = new Dictionary<int, string>();

            string cmdText = @"select PayerDocTypeId, PayerDocTypeName from TBLPAYERDOCTYPE";
            using (SQLiteCommand command = new SQLiteCommand(cmdText, GetConnection()))
            {
                // Dictionary.Add throws on a repeated key, so two types with the same id, or two
                // with null ids (both mapped to BaseDTO.Int_NullValue), stop the load.
                using (SQLiteDataReader reader = command.ExecuteReader())
                while (reader.Read())
                {
                    int payerDocTypeId = reader.IsDBNull(0) ? BaseDTO.Int_NullValue : reader.GetInt32(0);
                    string payerDocTypeName = reader.IsDBNull(1) ? BaseDTO.String_NullValue : reader.GetString(1);
                    dPayerDocTypes.Add(payerDocTypeId, payerDocTypeName);
                }

            }
            return dPayerDocTypes;
        }

		private int PayerDocTypeToDB(PayerDocTypeEnum payerDocType)
		{
			// The five listed members pass through as their integer values. Any other value, such
			// as an integer cast to the enum with no matching member, throws a plain Exception,
			// and the header save fails before anything is written.
			switch(payerDocType)
			{
				case PayerDocTypeEnum.UNDEFINED:
				case PayerDocTypeEnum.ORDER:
                case PayerDocTypeEnum.DISPOSAL:
                case PayerDocTypeEnum.PROTOCOL:
                case PayerDocTypeEnum.RESOLUTION:
				{
					return Convert.ToInt32(payerDocType);
				}
			default:
				throw new Exception();
			}
		}


		#endregion

    }
}

/*
 * Answers report-existence, max-id and row-id queries about a payer against the same SQLite report
 * tables as VELLABEXReportDB. It also counts working days between two dates. The manual-queue
 * check always returns false here.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using VELLABEX.Domain.Perechen.DAL;

namespace VELLABEX.Nabivalka.Perechen.DAL.SQLite
{
    public class VELLABEXReportInfoNabivalkaDb : BaseDB, IPPSReportInfoDb
    {
        #region Implementation of IPPSReportInfoDb

        public bool ReportExists(int reportNum, int payerId)
        {
            int countReports = 1;
            // The match is on report number alone; payerId is not used. The join can repeat a
            // report once per reply, but only a count above zero matters.
            string query = @"select count(*)
                                       from tblVELLABEXReport r
                                       left join tblVELLABEXReply p on r.vellabexReportID = p.vellabexReportID
                                       where r.vellabexReportNum = @vellabexReportNum";

            using (SQLiteCommand command = new SQLiteCommand(query, GetConnection()))
            {
                command.Parameters.AddWithValue("@vellabexReportNum", reportNum);
                countReports = Convert.ToInt32(command.ExecuteScalar());
            }

            return countReports > 0;
        }

        public bool ReportExistsInManualProcessingQueue(int reportNum, int payerId)
        {
            //not needed here
            return false;
        }

        /// <summary>
        /// -1 when the payer has no report.
        /// </summary>
        public int GetMaxReportId(int payerId)
        {
            // ifnull turns "no report for this payer" into -1 rather than 0, so a caller can tell
            // it apart from a real id.
            return GetMaxId("select ifnull(max(vellabexReportID), -1) from tblVELLABEXReport where payerID = @payerID", payerId);
        }

        /// <summary>
        /// -1 when the payer has no row.
        /// </summary>
        public int GetMaxReportRowId(int payerId)
        {
            return GetMaxId("select ifnull(max(vellabexReportRowID), -1) from tblVELLABEXReportRow where payerID = @payerID", payerId);
        }

        private static int GetMaxId(string query, int payerId)
        {
            // The query text is supplied by the two callers, and it must contain a single @payerID
            // placeholder.
            using (SQLiteCommand command = new SQLiteCommand(query, GetConnection()))
            {
                command.Parameters.AddWithValue("@payerID", payerId);
                return Convert.ToInt32(command.ExecuteScalar());
            }
        }

        /// <summary>
        /// Mondays to Fridays after startDate up to and including endDate.
        /// </summary>
        public int GetWorkDays(DateTime startDate, DateTime endDate)
        {
            int workDays = 0;
            // Counting starts the day after startDate, and time of day is dropped. For example, a
            // Friday start and a following Monday end count only Monday, giving 1. An endDate not
            // later than startDate gives 0, and holidays are not considered.
            for (DateTime day = startDate.Date.AddDays(1); day <= endDate.Date; day = day.AddDays(1))
            {
                if (day.DayOfWeek != DayOfWeek.Saturday && day.DayOfWeek != DayOfWeek.Sunday)
                    workDays++;
            }
            return workDays;
        }

        public List<int> GetAllRowIdsFor(int reportPayerId)
        {
            var rowIds = new List<int>();
            // The rows are filtered by the payer stored on each row; no order is requested, so the
            // ids come back in whatever order SQLite yields.
            using (SQLiteCommand command = new SQLiteCommand("select vellabexReportRowID from tblVELLABEXReportRow where payerID = @payerID", GetConnection()))
            {
                command.Parameters.AddWithValue("@payerID", reportPayerId);
                using (SQLiteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                        rowIds.Add(Convert.ToInt32(reader.GetValue(0)));
                }
            }
            return rowIds;
        }

        #endregion
    }
}

using System;
using System.Data.SQLite;
using VELLABEX.Domain.Perechen.DAL;

namespace VELLABEX.Nabivalka.Perechen.DAL.SQLite
{
    /// <summary>
    /// Report-existence checks used by the shared domain code.
    /// </summary>
    public class VELLABEXReportInfoNabivalkaDb : BaseDB, IPPSReportInfoDb
    {
        #region Implementation of IPPSReportInfoDb

        /// <summary>
        /// payerId is not used: any report with this number counts, whoever the payer is.
        /// </summary>
        public bool ReportExists(int reportNum, int payerId)
        {
            int countReports = 1;
            // The left join can repeat a report once per reply, but only whether the count is
            // above zero matters.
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

        /// <summary>
        /// No manual processing queue exists here, so this is always false.
        /// </summary>
        public bool ReportExistsInManualProcessingQueue(int reportNum, int payerId)
        {
            //not needed here
            return false;
        }

        #endregion
    }
}

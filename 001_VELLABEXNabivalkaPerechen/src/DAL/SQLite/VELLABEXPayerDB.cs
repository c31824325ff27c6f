/*
 * Loads the employer row, its status dictionary text and the status history from SQLite, and
 * answers status date questions for a given day. Each public GetPayer overload builds a command
 * from one of the two SELECT texts and passes it to the private GetPayer(SQLiteCommand), which
 * maps columns by position and fills the subdivision and status lists from separate queries. The
 * date methods load a payer, either the first row or one chosen by id. They then call its
 * GetStatus or GetMergedStatus for the day and read dates from the status dictionary row or from
 * the history period. GetOrgStatusIdByOrgStatusCode is a separate static lookup from a status code
 * to a status id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using VELLABEX.Domain.Base;
using VELLABEX.Domain.Perechen.DAL;
using VELLABEX.Domain.Perechen.DTO;
using VELLABEX.Domain.Perechen.BLL;


namespace VELLABEX.Nabivalka.Perechen.DAL.SQLite {
    /// <summary>
    /// Reads the employer record and its status history from the local SQLite database; every query
    /// joins TBLPAYER to tblVELLABEXOrgStatus, so a payer whose status id has no matching status row is
    /// not returned at all.
    /// </summary>
    public class VELLABEXPayerDB : BaseDB, IPPSPayerDB {

        /// <summary>
        /// Base query with no filter; 'WHERE 1 = 1' lets AND clauses be appended. The positional
        /// reads in GetPayer(SQLiteCommand) depend on this column order. Index 9 is the joined
        /// dictionary name: kind 'A', no department, subkind 'B' and type 'C' give 'A. B. C',
        /// because ifnull drops each NULL part together with its '. ' separator.
        /// </summary>
        private const string SelectCmd =
            "SELECT pp.payerId, pp.cFullName, pp.cShortName, pp.Address,"+
            "       pp.vellabexOrgStatusId,"+
            "       pp.unp, pp.FSZNREGDATE, pp.cregdate, st.vellabexOrgCode AS PAYERORGCODE," +
            " ifnull(st.vellabexOrgKindName || '. ','')" +
	        " || ifnull(st.vellabexOrgDepartmentKindName || '. ','')" +
	        " || ifnull(st.vellabexOrgSubKindName || '. ','')" +
	        " || ifnull(st.vellabexOrgTypeName,'') AS PAYERORGDICTNAME,"+
            " pp.doNotCheckRegAndLiqDates " +
            " FROM TBLPAYER AS pp INNER JOIN tblVELLABEXOrgStatus AS st " +
            " ON pp.vellabexOrgStatusId = st.vellabexOrgStatusId " +
            " WHERE 1 = 1 ";

        /// <summary>
        /// Same columns as SelectCmd, filtered by the :payerId parameter that GetPayer(int) binds;
        /// both texts must keep the same column order for the positional reads.
        /// </summary>
        private const string SelectByPayerId =
            "SELECT pp.payerId, pp.cFullName, pp.cShortName, pp.Address," +
            "       pp.vellabexOrgStatusId," +
            "       pp.unp, pp.FSZNREGDATE, pp.cregdate, st.vellabexOrgCode AS PAYERORGCODE," +
            " ifnull(st.vellabexOrgKindName || '. ','')" +
            " || ifnull(st.vellabexOrgDepartmentKindName || '. ','')" +
            " || ifnull(st.vellabexOrgSubKindName || '. ','')" +
            " || ifnull(st.vellabexOrgTypeName,'') AS PAYERORGDICTNAME," +
            " pp.doNotCheckRegAndLiqDates " +
            " FROM TBLPAYER AS pp INNER JOIN tblVELLABEXOrgStatus AS st " +
            " ON pp.vellabexOrgStatusId = st.vellabexOrgStatusId " +
            " WHERE 1 = 1 " +
            " AND payerId = :payerId ";

        /// <summary>
        /// Maps the current row by column position into a new DTO. If the query returns no row, the
        /// body never runs and the DTO keeps its constructor defaults, with no subdivisions or
        /// statuses loaded. CommandBehavior.SingleRow asks for at most one row, so with SelectCmd
        /// the first payer row found is the one used.
        /// </summary>
        private static VELLABEXPayerDTO GetPayer(SQLiteCommand command) {
            var payer = new VELLABEXPayerDTO();
            using (SQLiteDataReader dataReader = command.ExecuteReader(CommandBehavior.SingleRow)) {
                while (dataReader.Read()) {
                    payer.PayerId = dataReader.IsDBNull(0) ?
                        BaseDTO.Int_NullValue : Convert.ToInt32(dataReader.GetValue(0));
                    payer.FullName = dataReader.IsDBNull(1) ?
                        BaseDTO.String_NullValue : dataReader.GetString(1);
                    payer.ShortName = dataReader.IsDBNull(2) ?
                        BaseDTO.String_NullValue : dataReader.GetString(2);
                    payer.Address = dataReader.IsDBNull(3) ?
                        BaseDTO.String_NullValue : dataReader.GetString(3);

                    // The subdivision list comes from a separate PayerSubdivisionDB query that
                    // takes no payer id.
                    payer.SubDivisionList = new PayerSubdivisionDB().GetPayerSubdivisions();

                    payer.UNP = dataReader.IsDBNull(5) ?
                        BaseDTO.Int_NullValue : Convert.ToInt32(dataReader.GetValue(5));
                    payer.RegDate = dataReader.IsDBNull(6) ?
                        BaseDTO.DateTime_NullValue : Convert.ToDateTime(dataReader.GetValue(6));
                    payer.GosRegDate = dataReader.IsDBNull(7) ?
                        BaseDTO.DateTime_NullValue : Convert.ToDateTime(dataReader.GetValue(7));
                    // Column 9 is PAYERORGDICTNAME, the concatenated status dictionary text.
                    payer.PayerType = dataReader.IsDBNull(9) ?
                        BaseDTO.String_NullValue : dataReader.GetString(9);
                    // A NULL flag counts as false; any non-zero integer counts as true.
                    payer.DoNotCheckRegAndLiqDates =
                        !dataReader.IsDBNull(10) && dataReader.GetInt32(10) != 0;
                    // GetStatuses() runs its own query on a connection from GetConnection while
                    // this reader is still open. That query has no payer filter, so the list holds
                    // every history row in the database.
                    payer.Statuses = GetStatuses();
                }
            }
            return payer;
        }

        /// <summary>
        /// Builds one PayerStatus per row from the status id, the period's begin and end dates and
        /// the status code. NULL ids and dates become the BaseDTO null values and a NULL code
        /// becomes an empty string; an empty result gives an empty list.
        /// </summary>
        private static List<PayerStatus> GetStatuses(SQLiteCommand command) {
            var vellabexOrgStatuses = new List<PayerStatus>();
            using (SQLiteDataReader dataReader = command.ExecuteReader()) {
                while (dataReader.Read()) {
                    var status = new PayerStatus(
                        dataReader.IsDBNull(0) ? BaseDTO.Int_NullValue : Convert.ToInt32(dataReader.GetInt16(0)),
                        dataReader.IsDBNull(1) ? BaseDTO.DateTime_NullValue : dataReader.GetDateTime(1),
                        dataReader.IsDBNull(2) ? BaseDTO.DateTime_NullValue : dataReader.GetDateTime(2),
                        dataReader["vellabexOrgCode"] == DBNull.Value ? "" : dataReader["vellabexOrgCode"].ToString());
                    vellabexOrgStatuses.Add(status);
                }
            }
            return vellabexOrgStatuses;
        }

        /// <summary>
        /// Joins each history period to its status row by id, so a history row whose status id has
        /// no status row is left out.
        /// </summary>
        private static List<PayerStatus> GetStatuses() {
            const string selectCmd = "SELECT s.vellabexOrgStatusId, sh.beginDate, sh.endDate, s.vellabexOrgCode FROM tblVELLABEXOrgStatus s, tblPayerStatusHist sh WHERE s.vellabexOrgStatusId = sh.vellabexOrgStatusId ";
            List<PayerStatus> vellabexOrgStatuses;
            using (var command = new SQLiteCommand(selectCmd, GetConnection())) {
                vellabexOrgStatuses = GetStatuses(command);
            }
            return vellabexOrgStatuses;
        }

        public VELLABEXPayerDTO GetPayer() {
            VELLABEXPayerDTO payer;
            using (SQLiteCommand command = new SQLiteCommand(SelectCmd, GetConnection())) {
                payer = GetPayer(command);
            }
            return payer;
        }

        /// <summary>
        /// Same as GetPayer() but runs on the caller's transaction and its connection, so rows
        /// written earlier in that transaction are visible.
        /// </summary>
        public VELLABEXPayerDTO GetPayer(SQLiteTransaction tr)
        {
            VELLABEXPayerDTO payer;
            using (var command = new SQLiteCommand(SelectCmd, tr.Connection, tr)) {
                payer = GetPayer(command);
            }
            return payer;
        }

        /// <summary>
        /// Returns every row of vgpayersubdivision ordered by payerSubdivisionId; the adapter and
        /// its command are disposed after Fill, and the table is left to the caller.
        /// </summary>
        public System.Data.DataTable GetPayerSubDivsions() {
            SQLiteDataAdapter da = new SQLiteDataAdapter();
            da.SelectCommand = new SQLiteCommand(
                "SELECT *" +
                " FROM vgpayersubdivision AS pp " +
                " WHERE 1 = 1 " +
                " ORDER BY payerSubdivisionId ",
                GetConnection());
            DataTable dTable = new DataTable();
            da.Fill(dTable);
            da.SelectCommand.Dispose();
            da.Dispose();
            return dTable;
        }

        /// <summary>
        /// Builds a fresh DB object and reloads the payer on each call. GetStatus must return
        /// non-null for actualDate, otherwise reading VELLABEXOrgStatusID throws.
        /// </summary>
        public DateTime GetOrgStatusBeginDate(DateTime actualDate)
        {
            VELLABEXPayerDB payerDb = new VELLABEXPayerDB();
            VELLABEXPayerDTO payer = payerDb.GetPayer();
            return GetOrgStatusBeginDate(payer, actualDate);
        }

        private static DateTime GetOrgStatusBeginDate(VELLABEXPayerDTO payer, DateTime actualDate)
        {
            // GetStatus picks the period covering actualDate, and its id selects beginDate from
            // the status dictionary row itself, not from the history period as
            // GetPayerStatusBeginDate does.
            int vellabexOrgStatusId = payer.GetStatus(actualDate).VELLABEXOrgStatusID;
            return GetDate("SELECT beginDate FROM tblVELLABEXOrgStatus WHERE vellabexOrgStatusId = @VELLABEXOrgStatusId",
                "@VELLABEXOrgStatusId", DbType.Int32, vellabexOrgStatusId);
        }

        public DateTime GetOrgStatusEndDate(DateTime actualDate)
        {
            VELLABEXPayerDB payerDb = new VELLABEXPayerDB();
            VELLABEXPayerDTO payer = payerDb.GetPayer();
            return GetOrgStatusEndDate(payer, actualDate);
        }

        private static DateTime GetOrgStatusEndDate(VELLABEXPayerDTO payer, DateTime actualDate)
        {
            int vellabexOrgStatusId = payer.GetStatus(actualDate).VELLABEXOrgStatusID;
            // Reads expireDate of the status dictionary row, the counterpart of the beginDate
            // query in GetOrgStatusBeginDate.
            return GetDate("SELECT expireDate FROM tblVELLABEXOrgStatus WHERE vellabexOrgStatusId = @VELLABEXOrgStatusId",
                "@VELLABEXOrgStatusId", DbType.Int32, vellabexOrgStatusId);
        }

        public DateTime GetPayerStatusBeginDate(DateTime actualDate)
        {
            VELLABEXPayerDB payerDb = new VELLABEXPayerDB();
            VELLABEXPayerDTO payer = payerDb.GetPayer();
            return GetPayerStatusBeginDate(payer, actualDate);
        }

        /// <summary>
        /// Returns the begin date of the history period covering actualDate, or DateTime_NullValue
        /// when none covers it, instead of throwing as GetOrgStatusBeginDate would.
        /// </summary>
        private static DateTime GetPayerStatusBeginDate(VELLABEXPayerDTO payer, DateTime actualDate)
        {
            var payerStatus = payer.GetStatus(actualDate);
            if (payerStatus != null)
                return payerStatus.BeginDate;
            return BaseDTO.DateTime_NullValue;
        }

        public DateTime GetPayerStatusEndDate(DateTime actualDate, OrgStatusPeriodType pCombineStatus)
        {
            VELLABEXPayerDB payerDb = new VELLABEXPayerDB();
            VELLABEXPayerDTO payer = payerDb.GetPayer();
            return GetPayerStatusEndDate(payer, actualDate, pCombineStatus);
        }

        private static DateTime GetPayerStatusEndDate(VELLABEXPayerDTO payer, DateTime actualDate, OrgStatusPeriodType pCombineStatus)
        {
            // Single takes the single status period covering the date; any other value takes
            // the merged period, so the end date can lie later.
            var payerStatus = pCombineStatus == OrgStatusPeriodType.Single ? payer.GetStatus(actualDate) : payer.GetMergedStatus(actualDate);
            if (payerStatus != null)
                return payerStatus.ExpireDate;
            return BaseDTO.DateTime_NullValue;
        }

        /// <summary>
        /// Turns a status code into the dictionary form ending in 'xx' and returns the matching
        /// status id, or -1 when no row matches. A code ending in '-' loses one character and any
        /// other loses two: '123-' gives '123xx', and '12345' also gives '123xx'. A code shorter
        /// than the cut makes Substring throw, and a null code throws on EndsWith.
        /// </summary>
        public static int GetOrgStatusIdByOrgStatusCode(string orgStatusCode)
        {
            // Выясняем, является ли передаваемый в параметрах код статуса кодом реальной организации
            var realCodeLen = orgStatusCode.EndsWith("-") ? 1 : 2; // Длина кода, обозначающего, что код не относится к реальной организации
            // Формируем код статуса для не реальной организации (как в D_PPSORGSTATUS)
            string dOrgStatusCode = orgStatusCode.Substring(0, orgStatusCode.Length - realCodeLen) + "xx";
            // Запрос, получающий идентификатор статуса по коду статуса
            var sqlScript = "select vellabexOrgStatusId from tblVELLABEXOrgStatus where vellabexOrgCode = @OrgCode";
            object res;
            using (SQLiteCommand selectCommand = new SQLiteCommand(sqlScript, GetConnection())) {
                selectCommand.Parameters.Add(CreateInputParameter("@OrgCode", DbType.String, dOrgStatusCode));
                res = selectCommand.ExecuteScalar();
            }
            // ExecuteScalar yields null when no row matches and DBNull when the id column is NULL;
            // both map to -1.
            return res == null || res == DBNull.Value ? -1 : Convert.ToInt32(res);
        }
        
        /// <summary>
        /// The payerId overloads load through the instance GetPayer(int) and share the private
        /// static helpers with the overloads that take no id.
        /// </summary>
        public DateTime GetOrgStatusBeginDate(DateTime actualDate, int payerId)
        {
            return GetOrgStatusBeginDate(GetPayer(payerId), actualDate);
        }

        public DateTime GetOrgStatusEndDate(DateTime actualDate, int payerId)
        {
            return GetOrgStatusEndDate(GetPayer(payerId), actualDate);
        }

        public DateTime GetPayerStatusBeginDate(DateTime actualDate, int payerId)
        {
            return GetPayerStatusBeginDate(GetPayer(payerId), actualDate);
        }

        public DateTime GetPayerStatusEndDate(DateTime actualDate, int payerId, OrgStatusPeriodType pCombineStatus)
        {
            return GetPayerStatusEndDate(GetPayer(payerId), actualDate, pCombineStatus);
        }

        /// <summary>
        /// An id with no matching row, or whose status id has no status row, returns a DTO holding
        /// only default values.
        /// </summary>
        public VELLABEXPayerDTO GetPayer(int payerId)
        {
            VELLABEXPayerDTO payer;
            using (SQLiteCommand command = new SQLiteCommand(SelectByPayerId, GetConnection()))
            {
                command.Parameters.Add(CreateInputParameter(":payerId", DbType.Int32, payerId));
                payer = GetPayer(command);
            }
            return payer;
        }
    }
}

/*
 * Reloads a local SQLite database from protobuf data files. Each table, payers first and then
 * reports, is read as a whole list, emptied and refilled row by row. The tariffs are then rounded,
 * and each report row gets a subdivision display name derived from the freshly loaded tables. All
 * of this runs inside one transaction, and WriteDataToSqlite is the only entry point that runs
 * every step in the required order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using VELLABEX.Domain.Protobuf;
using VELLABEX.Domain.Protobuf.ProtoModel;
using VELLABEX.Nabivalka.Perechen.BLL;
using VELLABEX.Nabivalka.Perechen.DAL;
using VELLABEX.Nabivalka.Perechen.DAL.SQLite;

namespace VELLABEX.Nabivalka.Perechen.Utilities
{
    public class SqLiteDataWriter
    {
        public void WriteDataToSqlite()
        {
            // Each helper below calls BaseDB.GetConnection() itself. Only
            // SetDepartmentNameForReportRows is handed the transaction explicitly.
            var connection = BaseDB.GetConnection();
            using (SQLiteCommand command = connection.CreateCommand())
            {
                command.CommandType = CommandType.Text;
                // Turns off SQLite's rollback journal for this connection before the bulk load
                // starts.
                command.CommandText = "PRAGMA journal_mode = OFF;";
                command.ExecuteNonQuery();
            }
            // The steps run in order inside one transaction: payer tables, then report tables,
            // then the two updates that rework the report rows just inserted. The commit at the
            // end is reached only if none of these steps throws.
            using (SQLiteTransaction transaction = connection.BeginTransaction())
            {
                WritePayerData();
                WriteReportsData();
                // Rounding must follow WriteReportsData, because it updates the rows just inserted
                // into this table.
                RoundTariffs("tblVELLABEXReportRow");
                // Needs tblPayer, VGPAYERSUBDIVISION and tblVELLABEXReportRow already loaded, since
                // names are looked up from them.
                SetDepartmentNameForReportRows(transaction);
                transaction.Commit();
            }

        }

        /// <summary>
        /// Each table goes through the same cycle: read the whole list from its protobuf file,
        /// delete all existing rows, then insert the list. Clearing the local reference after each
        /// step leaves that list free for collection before the next file is read.
        /// </summary>
        private void WritePayerData()
        {
            var payerData = ProtobufHelper.ReadDataFromFile<TBLPAYER>(false);
            ClearTable("tblPayer");
            WriteTblPayer(payerData);
            payerData = null;
            var payerStatusHistData = ProtobufHelper.ReadDataFromFile<TblPayerStatusHist>(false);
            ClearTable("tblPayerStatusHist");
            WriteTblPayerStatusHist(payerStatusHistData);
            payerStatusHistData = null;
            var payerSubDivisionData = ProtobufHelper.ReadDataFromFile<VgPayerSubDivision>(false);
            ClearTable("VGPAYERSUBDIVISION");
            WriteVgPayerSubDivision(payerSubDivisionData);
            payerSubDivisionData = null;
        }

        /// <summary>
        /// Uses the same read, clear and insert cycle for the four report tables, starting with the
        /// report rows.
        /// </summary>
        private void WriteReportsData()
        {
            var vellabexReportRowData = ProtobufHelper.ReadDataFromFile<TBLPPSREPORTROW>(false);
            ClearTable("tblVELLABEXReportRow");
            WriteTblVELLABEXReportRow(vellabexReportRowData);
            vellabexReportRowData = null;
            var vellabexReportData = ProtobufHelper.ReadDataFromFile<TBLPPSREPORT>(false);
            ClearTable("tblVELLABEXReport");
            WriteTblVELLABEXReport(vellabexReportData);
            vellabexReportData = null;
            var vellabexReplyData = ProtobufHelper.ReadDataFromFile<TblVELLABEXReply>(false);
            ClearTable("tblVELLABEXReply");
            WriteTblVELLABEXReply(vellabexReplyData);
            vellabexReplyData = null;
            var vellabexReplyMessageData = ProtobufHelper.ReadDataFromFile<TBLPPSREPLYMESSAGE>(false);
            ClearTable("tblVELLABEXReplyMessage");
            WriteTblVELLABEXReplyMessage(vellabexReplyMessageData);
            vellabexReplyMessageData = null;
        }

        /// <summary>
        /// One command with positional ? placeholders is built once and reused for every item. The
        /// values bind strictly in the order they are added, so the Add calls must match the column
        /// list one for one, 20 here. The using covers the whole foreach, so the command is
        /// disposed once, after the last item. An empty list leaves the table empty.
        /// </summary>
        private void WriteTblPayer(List<TBLPAYER> payerData)
        {
            using (SQLiteCommand cmd = new SQLiteCommand("insert into tblPayer (payerId, unp, cShortName, FSZNREGDATE, CREGDATE, DONOTCHECKREGANDLIQDATES, LiqSolutionDate, CPAYERSTATECODE,HQName, HQUNP, DDCode, LADate, NBeginDate, cFullName, IsVELLABEX, VELLABEXDate, Address,SourcePayerId, DestPayerId, VELLABEXOrgStatusId) VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)", BaseDB.GetConnection()))
            foreach(var item in payerData)
            {
                // Clearing first stops the previous item's values from staying in front of the new
                // ones and growing the parameter list.
                cmd.Parameters.Clear();
                cmd.Parameters.Add(CreateParam(DbType.Int32, item.PayerId));
                cmd.Parameters.Add(CreateParam(DbType.Int32, item.UNP));
                cmd.Parameters.Add(CreateParam(DbType.String, item.cShortName));
                cmd.Parameters.Add(CreateParam(DbType.Date, item.FSZNRegDate));
                cmd.Parameters.Add(CreateParam(DbType.Date, item.cRegDate));
                cmd.Parameters.Add(CreateParam(DbType.Byte, item.DoNotCheckRegAndLiqDates));
                cmd.Parameters.Add(CreateParam(DbType.Date, item.LiqSolutionDate));
                cmd.Parameters.Add(CreateParam(DbType.Byte, item.cPayerStateCode));
                cmd.Parameters.Add(CreateParam(DbType.String, item.HQName));
                cmd.Parameters.Add(CreateParam(DbType.String, item.HQUNP));
                cmd.Parameters.Add(CreateParam(DbType.Int16, item.DDCode));
                cmd.Parameters.Add(CreateParam(DbType.DateTime, item.LADate));
                cmd.Parameters.Add(CreateParam(DbType.DateTime, item.NBeginDate));
                cmd.Parameters.Add(CreateParam(DbType.String, item.cFullName));
                cmd.Parameters.Add(CreateParam(DbType.Byte, item.IsVELLABEX));
                cmd.Parameters.Add(CreateParam(DbType.DateTime, item.VELLABEXDate));
                cmd.Parameters.Add(CreateParam(DbType.String, item.Address));
                cmd.Parameters.Add(CreateParam(DbType.Int32, item.SourcePayerId));
                cmd.Parameters.Add(CreateParam(DbType.Int32, item.DestPayerId));
                cmd.Parameters.Add(CreateParam(DbType.Int32, item.VELLABEXOrgStatusId));
                cmd.ExecuteNonQuery();
            }

        }

        /// <summary>
        /// Same pattern with five values. Id is bound as Int64, while the other keys here are Int32
        /// or Int16.
        /// </summary>
        private void WriteTblPayerStatusHist(List<TblPayerStatusHist> payerStatusHistData)
        {
            using (SQLiteCommand cmd = new SQLiteCommand("Insert into tblPayerStatusHist (ID, PayerId, VELLABEXOrgStatusId, BeginDate, EndDate) values (?,?,?,?,?)", BaseDB.GetConnection()))
            foreach (var item in payerStatusHistData)
            {
                cmd.Parameters.Clear();
                cmd.Parameters.Add(CreateParam(DbType.Int64, item.Id));
                cmd.Parameters.Add(CreateParam(DbType.Int32, item.PayerId));
                cmd.Parameters.Add(CreateParam(DbType.Int16, item.VELLABEXOrgStatusId));
                cmd.Parameters.Add(CreateParam(DbType.DateTime, item.BeginDate));
                cmd.Parameters.Add(CreateParam(DbType.DateTime, item.EndDate));
                cmd.ExecuteNonQuery();
            }
        }

        private void WriteVgPayerSubDivision(List<VgPayerSubDivision> payerSubDivisionData)
        {
            // 29 columns and 29 values, mapped by position only. The 28th value, PPSORGSTATUSID,
            // is the one that lands in VELLABEXORGSTATUSID.
            using (SQLiteCommand cmd = new SQLiteCommand("Insert into VGPAYERSUBDIVISION (PAYERSUBDIVISIONID, PAYERID, PAYERNAME, PAYERSUBDIVISIONDICTNAME, PAYERSUBDIVISIONNAME, SHORTPAYERSUBDIVISIONNAME, ADDRESS, REGDATE, REGDOCDATE, REGREASON, REGREASONTYPEID,REGREASONTYPENAME, REGREASONNUM, LIQUIDATIONDATE, LIQUIDATIONDOCDATE, LIQUIDATIONREASON, LIQUIDATIONREASONTYPEID, LIQUIDATIONREASONTYPENAME, LIQUIDATIONREASONNUM, SUBDIVISIONSTATENAME,SUBDIVISIONCODE, ORGDEPARTMENTKINDID, PAYERSUBDIVISIONDICTID, RECEXPIREDATE, ORGTYPEID, ORGSUBKINDID, ISEDIT, VELLABEXORGSTATUSID, SUBDIVISIONNUM) values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)", BaseDB.GetConnection()))
            foreach (var item in payerSubDivisionData)
            {
                cmd.Parameters.Clear();
                cmd.Parameters.Add(CreateParam(DbType.Int32, item.PAYERSUBDIVISIONID));
                cmd.Parameters.Add(CreateParam(DbType.Int32, item.PayerId));
                cmd.Parameters.Add(CreateParam(DbType.String, item.PayerName));
                cmd.Parameters.Add(CreateParam(DbType.String, item.PAYERSUBDIVISIONDICTNAME));
                cmd.Parameters.Add(CreateParam(DbType.String, item.PAYERSUBDIVISIONNAME));
                cmd.Parameters.Add(CreateParam(DbType.String, item.SHORTPAYERSUBDIVISIONNAME));
                cmd.Parameters.Add(CreateParam(DbType.String, item.Address));
                cmd.Parameters.Add(CreateParam(DbType.DateTime, item.RegDate));
                cmd.Parameters.Add(CreateParam(DbType.DateTime, item.REGDOCDATE));
                cmd.Parameters.Add(CreateParam(DbType.String, item.RegReason));
                cmd.Parameters.Add(CreateParam(DbType.Int16, item.REGREASONTYPEID));
                cmd.Parameters.Add(CreateParam(DbType.String, item.REGREASONTYPENAME));
                cmd.Parameters.Add(CreateParam(DbType.String, item.REGREASONNUM));
                cmd.Parameters.Add(CreateParam(DbType.DateTime, item.LIQUIDATIONDATE));
                cmd.Parameters.Add(CreateParam(DbType.DateTime, item.LIQUIDATIONDOCDATE));
                cmd.Parameters.Add(CreateParam(DbType.String, item.LIQUIDATIONREASON));
                cmd.Parameters.Add(CreateParam(DbType.Int16, item.LIQUIDATIONREASONTYPEID));
                cmd.Parameters.Add(CreateParam(DbType.String, item.LIQUIDATIONREASONTYPENAME));
                cmd.Parameters.Add(CreateParam(DbType.String, item.LIQUIDATIONREASONNUM));
                cmd.Parameters.Add(CreateParam(DbType.String, item.SUBDIVISIONSTATENAME));
                cmd.Parameters.Add(CreateParam(DbType.String, item.SUBDIVISIONCODE));
                cmd.Parameters.Add(CreateParam(DbType.Int16, item.ORGDEPARTMENTKINDID));
                cmd.Parameters.Add(CreateParam(DbType.Int32, item.PAYERSUBDIVISIONDICTID));
                cmd.Parameters.Add(CreateParam(DbType.DateTime, item.RECEXPIREDATE));
                cmd.Parameters.Add(CreateParam(DbType.Int16, item.ORGTYPEID));
                cmd.Parameters.Add(CreateParam(DbType.Int16, item.ORGSUBKINDID));
                cmd.Parameters.Add(CreateParam(DbType.Int32, item.IsEdit));
                cmd.Parameters.Add(CreateParam(DbType.Int32, item.PPSORGSTATUSID));
                cmd.Parameters.Add(CreateParam(DbType.Int32, item.SUBDIVISIONNUM));
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 35 columns in one insert. Tariff goes in as a Decimal without rounding, and RoundTariffs
        /// later rewrites it in place.
        /// </summary>
        private void WriteTblVELLABEXReportRow(List<TBLPPSREPORTROW> vellabexReportRowData)
        {
            using (SQLiteCommand cmd = new SQLiteCommand("insert into tblVELLABEXReportRow (VELLABEXREPORTROWID, ORDERNUM, REASON, OKRBCODE, PAYERSUBDIVISION, SPECIALMARK, ACTIVITYTYPECODE, tariff, VELLABEXPROFESSIONID, PROFESSIONID, PROFESSIONDETAILID, VELLABEXREPORTID, VELLABEXPROFESSIONNAME, VELLABEXREPORTNUM, VELLABEXREPORTROWNUM, PAYERID, REASONID, SUBDIVISIONCODE, SUBCODE, SPECIALMARK2, WORKPLACESAMOUNT, BEGINDATE, ENDDATE, ROWTYPE, CANCELDATE, PARENTID, DELETEDBYROW, COMPLEXDOCTORCODE, isProfessionByUse, DeletedByReportNum, payerSubdivisionId, isOKRBProfession, CertificationOrderDate, CertificationOrderNum, ParentCancelDate) VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)", BaseDB.GetConnection()))
            foreach (var item in vellabexReportRowData)
            {
                cmd.Parameters.Clear();
                cmd.Parameters.Add(CreateParam(DbType.Int32, item.VELLABEXReportRowId));
                cmd.Parameters.Add(CreateParam(DbType.Int32, item.OrderNum));
                cmd.Parameters.Add(CreateParam(DbType.String, item.Reason));
                cmd.Parameters.Add(CreateParam(DbType.Int32, item.OKRBCode));
                cmd.Parameters.Add(CreateParam(DbType.String, item.PayerSubDivision));
                cmd.Parameters.Add(CreateParam(DbType.String, item.SpecialMark));
                cmd.Parameters.Add(CreateParam(DbType.String, item.ActivityTypeCode));
                cmd.Parameters.Add(CreateParam(DbType.Decimal, item.Tariff));
                cmd.Parameters.Add(CreateParam(DbType.Int32, item.VELLABEXProfessionId));
                cmd.Parameters.Add(CreateParam(DbType.Int32, item.ProfessionId));
                cmd.Parameters.Add(CreateParam(DbType.Int32, item.ProfessionDetailId));
                cmd.Parameters.Add(CreateParam(DbType.Int32, item.VELLABEXReportId));
                cmd.Parameters.Add(CreateParam(DbType.String, item.VELLABEXProfessionName));
                cmd.Parameters.Add(CreateParam(DbType.String, item.VELLABEXReportNum));
                cmd.Parameters.Add(CreateParam(DbType.String, item.VELLABEXReportRowNum));
                cmd.Parameters.Add(CreateParam(DbType.Int32, item.PayerId));
                cmd.Parameters.Add(CreateParam(DbType.Int32, item.ReasonId));
                cmd.Parameters.Add(CreateParam(DbType.String, item.SubDivisionCode));
                cmd.Parameters.Add(CreateParam(DbType.Int32, item.SubCode));
                cmd.Parameters.Add(CreateParam(DbType.String, item.SpecialMark2));
                cmd.Parameters.Add(CreateParam(DbType.Int32, item.WorkPlacesAmount));
                cmd.Parameters.Add(CreateParam(DbType.Date, item.BeginDate));
                cmd.Parameters.Add(CreateParam(DbType.Date, item.EndDate));
                cmd.Parameters.Add(CreateParam(DbType.String, item.RowType));
                cmd.Parameters.Add(CreateParam(DbType.Date, item.CancelDate));
                cmd.Parameters.Add(CreateParam(DbType.Int32, item.ParentId));
                cmd.Parameters.Add(CreateParam(DbType.Int32, item.DeletedByRow));
                cmd.Parameters.Add(CreateParam(DbType.String, item.ComplexDoctorCode));
                cmd.Parameters.Add(CreateParam(DbType.Byte, item.IsProfessionByUse));
                cmd.Parameters.Add(CreateParam(DbType.Int32, item.DeletedByReportNum));
                cmd.Parameters.Add(CreateParam(DbType.Int32, item.PayerSubDivisionId));
                cmd.Parameters.Add(CreateParam(DbType.Boolean, item.IsOKRBProfession));
                cmd.Parameters.Add(CreateParam(DbType.Date, item.CertificationOrderDate));
                cmd.Parameters.Add(CreateParam(DbType.String, item.CertificationOrderNum));
                cmd.Parameters.Add(CreateParam(DbType.Date, item.ParentCancelDate));
                cmd.ExecuteNonQuery();
            }
        }

        private void WriteTblVELLABEXReport(List<TBLPPSREPORT> vellabexReportData)
        {
            // 14 values per report, bound in column order.
            using (SQLiteCommand cmd = new SQLiteCommand("insert into tblVELLABEXReport (VELLABEXREPORTID, PAYERID, VELLABEXREPORTFORMDATE, FILENUM, VELLABEXPAYERREPORTFILEID, REPORTTYPE, XMLVERSION, PAYERDOCNUM, STARTDATE, VELLABEXREPORTNUM, ISCLOSED, PAYERDOCTYPEID, PAYERDOCDATE, VELLABEXREPORTUNLOADDATE) VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?)", BaseDB.GetConnection()))
            foreach (var item in vellabexReportData)
            {
                cmd.Parameters.Clear();
                cmd.Parameters.Add(CreateParam(DbType.Int32, item.VELLABEXReportId));
                cmd.Parameters.Add(CreateParam(DbType.Int32, item.PayerId));
                cmd.Parameters.Add(CreateParam(DbType.Date, item.VELLABEXReportFormDate));
                cmd.Parameters.Add(CreateParam(DbType.String, item.FileNum));
                cmd.Parameters.Add(CreateParam(DbType.Int32, item.VELLABEXPayerReportFileId));
                cmd.Parameters.Add(CreateParam(DbType.String, item.ReportType));
                cmd.Parameters.Add(CreateParam(DbType.String, item.XmlVersion));
                cmd.Parameters.Add(CreateParam(DbType.String, item.PayerDocNum));
                cmd.Parameters.Add(CreateParam(DbType.Date, item.StartDate));
                cmd.Parameters.Add(CreateParam(DbType.Int32, item.VELLABEXReportNum));
                cmd.Parameters.Add(CreateParam(DbType.Byte, item.IsClosed));
                cmd.Parameters.Add(CreateParam(DbType.Int32, item.PayerDocTypeId));
                cmd.Parameters.Add(CreateParam(DbType.Date, item.PayerDocDate));
                cmd.Parameters.Add(CreateParam(DbType.DateTime, item.VELLABEXReportUnloadDate));
                cmd.ExecuteNonQuery();
            }
        }

        private void WriteTblVELLABEXReply(List<TblVELLABEXReply> vellabexReplyData)
        {
            // Five values per reply, bound in column order.
            using (SQLiteCommand cmd = new SQLiteCommand("insert into tblVELLABEXReply (VELLABEXREPLYID, VELLABEXREPORTID, VELLABEXSTATUS, PAYERID, FORMDATE) VALUES (?,?,?,?,?)", BaseDB.GetConnection()))
            foreach (var item in vellabexReplyData)
            {
                cmd.Parameters.Clear();
                cmd.Parameters.Add(CreateParam(DbType.Int32, item.VELLABEXReplyId));
                cmd.Parameters.Add(CreateParam(DbType.Int32, item.VELLABEXReportId));
                cmd.Parameters.Add(CreateParam(DbType.Int32, item.VELLABEXStatus));
                cmd.Parameters.Add(CreateParam(DbType.Int32, item.PayerId));
                cmd.Parameters.Add(CreateParam(DbType.DateTime, item.FormDate));
                cmd.ExecuteNonQuery();
            }
        }

        private void WriteTblVELLABEXReplyMessage(List<TBLPPSREPLYMESSAGE> vellabexReplyMessageData)
        {
            // Three values per message, linking a reply id and a row id to its text.
            using (SQLiteCommand cmd = new SQLiteCommand("insert into tblVELLABEXReplyMessage (VELLABEXREPLYID, VELLABEXROWID, MESSAGE) VALUES (?,?,?)", BaseDB.GetConnection()))
            foreach (var item in vellabexReplyMessageData)
            {
                cmd.Parameters.Clear();
                cmd.Parameters.Add(CreateParam(DbType.Int32, item.VELLABEXReplyId));
                cmd.Parameters.Add(CreateParam(DbType.Int32, item.VELLABEXRowId));
                cmd.Parameters.Add(CreateParam(DbType.String, item.Message));
                cmd.ExecuteNonQuery();
            }
            
        }

        /// <summary>
        /// Rounds to one decimal place with SQLite's round(). For example, 12.34 becomes 12.3 and
        /// 12.36 becomes 12.4, while NULL tariffs stay NULL. A table name cannot be bound as a
        /// parameter, so it is formatted into the SQL text, and the only caller passes a literal.
        /// </summary>
        private void RoundTariffs(string destTable)
        {
            using (SQLiteCommand cmd = BaseDB.GetConnection().CreateCommand())
            {
                cmd.CommandText = String.Format("update {0} set tariff = round(tariff, 1);",destTable);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Deletes every row but keeps the table. The name is formatted into the text as in
        /// RoundTariffs, and only literal names from the two loaders reach it.
        /// </summary>
        private void ClearTable(string tblName)
        {
            using (SQLiteCommand cmd = BaseDB.GetConnection().CreateCommand())
            {
                cmd.CommandText = String.Format("delete from {0};", tblName);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The DbType is set when the parameter is built, and the value is assigned unchanged.
        /// </summary>
        private SQLiteParameter CreateParam(DbType inputType, object inValue)
        {
            SQLiteParameter param = new SQLiteParameter(inputType);
            param.Value = inValue;
            return param;
        }
        
        /// <summary>
        /// Builds the display name stored on each report row. It uses the subdivision's name when
        /// the row has a positive PayerSubdivisionId, otherwise the payer's short name, and appends
        /// a department name in parentheses when one is found. Every read and write goes through
        /// the passed transaction, so it sees the rows inserted earlier in WriteDataToSqlite.
        /// </summary>
        public void SetDepartmentNameForReportRows(SQLiteTransaction transaction)
        {
            IPPSRowNabivalkaDb vellabexRowNabivalkaDB = new VELLABEXRowDB();
            // All rows are loaded once up front and then updated one at a time in the loop.
            List<VELLABEXRow> rows = vellabexRowNabivalkaDB.LoadAllRowsForNabivalka(transaction);
            PayerSubdivisionDB payerSubdivisionService = new PayerSubdivisionDB();
            foreach (var row in rows)
            {
                string payerSubdivisionName = null;
                if (row.PayerSubdivisionId > 0)
                {
                    payerSubdivisionName = payerSubdivisionService.GetPayerSubdivisionByIdViaTransaction(row.PayerSubdivisionId, transaction).PayerSubdivisionName;
                }
                else
                {
                    // Rows whose PayerSubdivisionId is zero or less fall back to the payer's short
                    // name. A new VELLABEXPayerDB and a fresh lookup are made for each such row.
                    VELLABEXPayerDB payerDB = new VELLABEXPayerDB();
                    payerSubdivisionName = payerDB.GetPayer(transaction).ShortName;
                }
                // A negative id skips the department step and keeps the base name.
                int departmentId = Factories.SpecialMark().GetDepartmentId(row.DepartmentCode);
                if (departmentId >= 0)
                {
                    string payerDepartment = payerSubdivisionService.GetDepartmentNameById(departmentId, transaction);
                    // Example: subdivision "Branch 2" with department "Workshop 3" becomes "Branch
                    // 2 (Workshop 3)". A null or empty department name leaves "Branch 2".
                    if (!string.IsNullOrEmpty(payerDepartment))
                        payerSubdivisionName = string.Format("{0} ({1})", payerSubdivisionName, payerDepartment);
                }
                // A row whose base name came back null keeps its stored name unchanged.
                if (payerSubdivisionName != null)
                {
                    // Each row is updated by its ReportRowId, one statement per row.
                    vellabexRowNabivalkaDB.SetPayerSubdivisionName(row.ReportRowId, payerSubdivisionName, transaction);
                }
            }
        }
    }
}

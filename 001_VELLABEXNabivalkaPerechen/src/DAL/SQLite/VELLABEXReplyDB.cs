/*
 * Stores and reads back the reply file for a submitted report list in SQLite. SaveToDB assigns the
 * next reply id when none is set and checks the reply against the last report from
 * VELLABEXReportDB. That report must be closed and have the same payer and report id; the method
 * then writes one tblVELLABEXReply row and one tblVELLABEXReplyMessage row per message.
 * LoadLastReply and LoadFromDB read the reply for a report id and fill its messages through
 * LoadMessagesFromDB, which keys them by the report row's order number. Statuses are stored as the
 * integer value of ReplyStatusEnum.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using VELLABEX.Domain.Base;
using VELLABEX.Domain.Perechen.BLL;
using VELLABEX.Domain.Perechen.DAL;
using VELLABEX.Domain.Perechen.DTO;
using VELLABEX.Nabivalka.Perechen.BLL;

namespace VELLABEX.Nabivalka.Perechen.DAL.SQLite 
{
	/// <summary>
    /// Класс загрузчика файла ответа
	/// </summary>
	public class VELLABEXReplyDB : BaseDB
	{
		#region Методы сохранения в БД
        /// <summary>
        /// Метод сохранения в БД данных ответа
        /// </summary>
        /// <param name="reply"></param>
        public void SaveToDB(VELLABEXReply reply)
        {
            // Both Int_NullValue and 0 count as no id. The new id is taken before the checks
            // below, so a rejected reply keeps the ReplyId it was given.
            if (reply.ReplyId == BaseDTO.Int_NullValue || reply.ReplyId == 0)
                reply.ReplyId = GetNextReplyID();

            VELLABEXReport report = VELLABEXReportDB.GetLastReport();

            // InvalidReplyException is thrown unless the last report is closed, belongs to the
            // same payer and has the same id as the reply; nothing is written until all three
            // checks pass.
            if (!report.IsClosed)
            {
                throw new InvalidReplyException("Последний перечень не выгружен!");
            }
            
            if(reply.PayerId != report.PayerId)
            {
                throw new InvalidReplyException(String.Format("Попытка загрузить файл ответа для страхователя c УНПФ {0}.\r\nВаш УНПФ {1}.", reply.PayerId, report.PayerId));
            }

            if (report.ReportId != reply.ReportId)
            {
                throw new InvalidReplyException(String.Format("Попытка загрузить файл ответа для перечня №{0}.\r\nПоследним выгруженным является перечень №{1}.", reply.ReportId, report.ReportId));
            }

            using(SQLiteCommand comm = new SQLiteCommand())
            {
                // The same command is reused for both inserts, so all parameters are attached up
                // front; the first insert simply ignores @vellabexRowId and @vellabexMessage.
                var prmReportId = new SQLiteParameter{DbType = DbType.Int32, ParameterName = "@vellabexReportId", Value = reply.ReportId};
                var prmReplyId = new SQLiteParameter{DbType = DbType.Int32, ParameterName = "@vellabexReplyID", Value = reply.ReplyId};
                var prmStatus = new SQLiteParameter{DbType = DbType.String, ParameterName = "@vellabexStatus", Value = ReplyStatusToDB(reply.Status)};
                var prmRowId = new SQLiteParameter {DbType = DbType.Int32, ParameterName = "@vellabexRowId"};
                var prmMessage = new SQLiteParameter {DbType = DbType.String, ParameterName = "@vellabexMessage"};
                // @formDate stays unset for DateTime.MinValue and becomes DBNull in the loop
                // below, so an unknown date is stored as NULL.
                var prmDate = new SQLiteParameter {DbType = DbType.DateTime, ParameterName = "@formDate"};
                if (reply.Date != DateTime.MinValue)
                    prmDate.Value = reply.Date;

                comm.Parameters.AddRange(new object[] {prmReportId, prmStatus, prmRowId, prmMessage, prmReplyId, prmDate});

                // Replaces each unset value with DBNull.Value; here that covers @vellabexRowId,
                // @vellabexMessage and, when the date is MinValue, @formDate.
                foreach (SQLiteParameter p in comm.Parameters)
                    if (p.Value == null) p.Value = DBNull.Value;

                comm.CommandText = "insert into tblVELLABEXReply(vellabexReplyID, vellabexReportId, vellabexStatus, formDate) values(@vellabexReplyID, @vellabexReportId, @vellabexStatus, @formDate)";

                comm.Connection = GetConnection();
                comm.ExecuteNonQuery();

                // With no message collection the method ends after the header row; an empty
                // collection ends the same way through the loop.
                if (reply.Messages == null) return;

                // Each key is written as the row id and each value as the text; parameter values
                // are overwritten on each pass, so one command serves every row.
                foreach (var message in reply.Messages)
                {
                    comm.CommandText = "insert into tblVELLABEXReplyMessage(vellabexReplyID, vellabexRowId, message) values(@vellabexReplyID, @vellabexRowId, @vellabexMessage)";
                    prmReplyId.Value = reply.ReplyId;
                    prmRowId.Value = message.Key;
                    prmMessage.Value = message.Value;
                    comm.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Returns the largest stored reply id plus one, or 1 on an empty table where MAX yields
        /// NULL; for example, ids 3 and 7 give 8.
        /// </summary>
        private int GetNextReplyID()
        {
            string selectMaxReplyId = "select max(ifnull(vellabexReplyID,0)) from tblVELLABEXReply";
            int replyId;
            using (var selectCommand = new SQLiteCommand(selectMaxReplyId, GetConnection())) {
                object replyIdObj = selectCommand.ExecuteScalar();
                if (replyIdObj == DBNull.Value)
                    replyId = 0;
                else
                    replyId = Convert.ToInt32(selectCommand.ExecuteScalar());
                replyId++;
            }
            return replyId;
        }

        /// <summary>
        /// Метод загрузки последнего ответа из БД
        /// </summary>
        /// <returns></returns>
        public VELLABEXReply LoadLastReply()
        {
            // The lookup uses the largest report id, so the result is null when that report has no
            // reply yet.
            int maxReportID = VELLABEXReportDB.GetMaxReportId();

            return LoadFromDB(maxReportID);
        }

        /// <summary>
        /// Метод загрузки из БД ответа с заданым ID
        /// </summary>
        /// <param name="reportID">ID перечня</param>
        /// <returns></returns>
        public VELLABEXReply LoadFromDB(int reportID)
        {
            // Returns null when no reply row exists for reportID; if several rows match, only the
            // first one read is used.
            VELLABEXReply reply = null;

            string sql = @"select vellabexReplyID, vellabexReportID, vellabexStatus, payerID,formDate from tblVELLABEXReply where vellabexReportID = @ReportId";

            using (var selectCommand = new SQLiteCommand(sql, GetConnection())) 
            {
                selectCommand.Parameters.Add(CreateInputParameter("@ReportId", DbType.Int32, reportID));
                SQLiteDataReader dr = selectCommand.ExecuteReader();

                if (dr.Read())
                {
                    reply = new VELLABEXReply();
                    reply.ReplyId = Convert.ToInt32(dr.GetDecimal(0));
                    reply.ReportId = Convert.ToInt32(dr.GetDecimal(1));
                    // Any stored status other than OK is treated as ERROR.
                    reply.Status = Convert.ToInt32(dr.GetInt16(2)) == Convert.ToInt32(ReplyStatusEnum.OK) ? ReplyStatusEnum.OK : ReplyStatusEnum.ERROR;
                    reply.Date = dr.IsDBNull(4) ? DateTime.MinValue : Convert.ToDateTime(dr.GetValue(4));
                    LoadMessagesFromDB(reply);
                }
                dr.Close();
            }

            return reply;
        }

        /// <summary>
        /// Метод загрузки из БД данных сообщений ошибки верификации
        /// </summary>
        /// <param name="reply">Ответ с данными</param>
        private void LoadMessagesFromDB(VELLABEXReply reply)
        {
            // Through the LEFT JOIN, a message whose row id has no report row comes back with a
            // NULL ORDERNUM. SQLite sorts NULLs first in ascending order, so these messages arrive
            // before all others.
            string sql = @"SELECT row.ORDERNUM, rm.MESSAGE " +
                          " FROM tblVELLABEXReply AS reply INNER JOIN " +
                          " tblVELLABEXReplyMessage AS rm ON reply.vellabexReplyID = rm.vellabexReplyID LEFT OUTER JOIN " +
                          " tblVELLABEXReportRow AS row ON row.vellabexReportRowID = rm.vellabexRowId " +
                          " WHERE (reply.vellabexReplyID = @ReplyId) ORDER BY row.orderNum";

            using (var selectCommand = new SQLiteCommand(sql, GetConnection())) 
            {
                selectCommand.Parameters.Add(CreateInputParameter("@ReplyId", DbType.Int32, reply.ReplyId));

                using (SQLiteDataReader dr = selectCommand.ExecuteReader()) 
                {
                    int orderNum = 0;
                    string message = "";
                    while (dr.Read())
                    {
                        // A NULL ORDERNUM keeps the previous value of orderNum, which starts at 0,
                        // so the general messages sorted first fall under key 0.
                        if (!dr.IsDBNull(0))
                            orderNum = dr.GetInt32(0); // для ошибок верификации ключом служит ORDERNUM строки, чтобы ошибки стояли по порядку

                        message = dr.GetString(1);

                        // Key 0 collects every general message by appending texts with no
                        // separator, so 'A' then 'B' give Messages[0] = 'AB'. For any other key,
                        // only the first message is kept and later ones for the same order number
                        // are dropped.
                        if (orderNum == 0 && reply.Messages.ContainsKey(0))
                        {
                            reply.Messages[0] += message;
                        }
                        else
                        {
                            if (!reply.Messages.ContainsKey(orderNum))
                                reply.Messages.Add(orderNum, message);
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Метод перекодировки статуса ответа в формат БД
        /// </summary>
        /// <param name="status">Статус ответа</param>
        /// <returns></returns>
        private int ReplyStatusToDB(ReplyStatusEnum status)
        {
            // Only OK and ERROR are accepted, each stored as its enum integer. Any other value
            // throws a plain Exception, and SaveToDB reaches this before writing anything.
            switch (status)
            {
            case ReplyStatusEnum.ERROR: 
            case  ReplyStatusEnum.OK: 
                return Convert.ToInt32(status);
            default: 
                throw new Exception();
            }
       }
	}
}

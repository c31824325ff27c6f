/*
 * Reads activity type codes with their tariff and period from the SQLite database. Both public
 * queries add conditions to the shared selectCmd, bind their values through CreateInputParameter
 * and pass the command to the private reader, which turns each row into a DTO and any NULL column
 * into the matching BaseDTO null value. Rows come back ordered by beginDate.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using VELLABEX.Domain.Base;
using VELLABEX.Domain.Perechen.DAL;
using VELLABEX.Domain.Perechen.DTO;

namespace VELLABEX.Nabivalka.Perechen.DAL.SQLite
{
    /// <summary>
    /// Activity type codes with their tariffs and periods (tblVELLABEXActivityTypeCode); one code
    /// has a row for each period of a tariff.
    /// </summary>
    public class ActivityTypeCodeDB : BaseDB, IActivityTypeCodeDB
    {
        /// <summary>
        /// The trailing "WHERE 1 = 1 " lets each query add its filters starting with AND. The
        /// column order here is what the reader's indexes 0 to 4 depend on.
        /// </summary>
        const string selectCmd = @"SELECT a.activityTypeCodeId, a.vellabexActivityTypeCodeShortName, a.tariff, a.beginDate, a.recExpireDate FROM tblVELLABEXActivityTypeCode AS a WHERE 1 = 1 ";

        List<ActivityTypeCodeDTO> GetActivityTypeCodes(SQLiteCommand command)
        {
            var list = new List<ActivityTypeCodeDTO>();
            using (SQLiteDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    // recExpireDate becomes EndDate, so a NULL expiry is read as an open period.
                    list.Add(new ActivityTypeCodeDTO
                    {
                        ActivityTypeCodeId = Convert.ToInt32(reader.GetValue(0)),
                        ActivityTypeCodeShortName = reader.IsDBNull(1) ? BaseDTO.String_NullValue : reader.GetString(1),
                        Tariff = reader.IsDBNull(2) ? BaseDTO.Decimal_NullValue : reader.GetDecimal(2),
                        BeginDate = reader.IsDBNull(3) ? BaseDTO.DateTime_NullValue : reader.GetDateTime(3),
                        EndDate = reader.IsDBNull(4) ? BaseDTO.DateTime_NullValue : reader.GetDateTime(4)
                    });
                }
            }
            return list;
        }

        /// <summary>
        /// Every period of the code with this tariff; an open period has the null end date.
        /// </summary>
        public List<ActivityTypeCodeDTO> GetActivityTypeCodes(string activityTypeCode, decimal tariff)
        {
            const string cmdText = selectCmd + "AND a.vellabexActivityTypeCodeShortName = @ActivityTypeCode AND a.tariff = @Tariff ORDER BY a.beginDate";
            // Only the command is disposed; the connection from GetConnection stays open for the
            // next query.
            using (SQLiteCommand command = new SQLiteCommand(cmdText, GetConnection()))
            {
                command.Parameters.Add(CreateInputParameter("@ActivityTypeCode", DbType.String, activityTypeCode));
                command.Parameters.Add(CreateInputParameter("@Tariff", DbType.Decimal, tariff));
                return GetActivityTypeCodes(command);
            }
        }

        /// <summary>
        /// The code that the reason gives the special mark (tblVELLABEXProfession_SpecialMark), with
        /// the tariff in force on actualDate. With none, the DTO keeps its null values.
        /// </summary>
        public ActivityTypeCodeDTO GetActivityTypeCode(int specialMarkId, int reasonId, DateTime actualDate)
        {
            // A period matches when it began on or before actualDate and its expiry is NULL or on
            // or after it. For example, with periods 2019-01-01..2019-12-31 and 2020-01-01..NULL,
            // an actualDate of 2020-05-01 matches only the second.
            const string cmdText = selectCmd + "AND a.vellabexActivityTypeCodeShortName IN (SELECT activityTypeCode FROM tblVELLABEXProfession_SpecialMark WHERE specialMarkId = @SpecialMarkId AND reasonId = @ReasonId) AND datetime(a.beginDate) <= @ActualDate AND (datetime(a.recExpireDate) is null OR datetime(a.recExpireDate) >= @ActualDate) ORDER BY a.beginDate";
            using (SQLiteCommand command = new SQLiteCommand(cmdText, GetConnection()))
            {
                command.Parameters.Add(CreateInputParameter("@SpecialMarkId", DbType.Int32, specialMarkId));
                command.Parameters.Add(CreateInputParameter("@ReasonId", DbType.Int32, reasonId));
                command.Parameters.Add(CreateInputParameter("@ActualDate", DbType.DateTime, actualDate));
                List<ActivityTypeCodeDTO> list = GetActivityTypeCodes(command);
                // With several matches, the earliest beginDate wins through the ORDER BY. With
                // none, a new DTO is returned rather than null, so callers test its fields against
                // the null values.
                return list.Count > 0 ? list[0] : new ActivityTypeCodeDTO();
            }
        }
    }
}

/*
 * Loads payer subdivisions from the vgpayersubdivision view into PayerSubdivisionDTO objects,
 * together with the org status, department and date lookups that go with them. Queries are built
 * by appending " AND ..." filters or the sort to base SELECTs that end in "WHERE 1 = 1 ". They are
 * then handed to one of two private readers: GetPayerSubdivisions maps every row of the short
 * column set, and GetDatailPayerSubdivisions maps only the first row of the detail set. NULL cells
 * become the BaseDTO null sentinels rather than nulls. Most methods open their command on
 * GetConnection, while the overloads taking a SQLiteTransaction run on that transaction's
 * connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using VELLABEX.Domain.Base;
using VELLABEX.Domain.Perechen.DAL;
using VELLABEX.Domain.Perechen.DTO;

namespace VELLABEX.Nabivalka.Perechen.DAL.SQLite
{
    /// <summary>
    /// Serves both IPayerSunDivisionDbNabivalka and IPayerSubDivisionDbServer from one set of
    /// queries.
    /// </summary>
    public class PayerSubdivisionDB : BaseDB, IPayerSunDivisionDbNabivalka, IPayerSubDivisionDbServer 
    {
        /// <summary>
        /// "WHERE 1 = 1 " is always true, so callers can append " AND ..." filters or Sort
        /// directly, and the trailing space keeps the appended clause apart. The column order here
        /// must match the ordinals read in GetPayerSubdivisions.
        /// </summary>
        private const string SelectCmd = @"SELECT payerSubdivisionId, payerId, payerSubdivisionName, shortpayerSubdivisionName, VELLABEXOrgStatusId, regDate, liquidationDate  FROM vgpayersubdivision WHERE 1 = 1 ";

        private const string Sort = "ORDER BY payerSubdivisionId";

        /// <summary>
        /// GetDatailPayerSubdivisions reads these columns by ordinal 0 to 12, so reordering them
        /// here means reordering the reader too.
        /// </summary>
        private const string SelectDetailCmd = @"SELECT payerSubdivisionName, shortPayerSubdivisionName, payerSubdivisionDictName, address, subdivisionCode,  regDate, regReasonTypeName, regReasonNum, regDocDate, liquidationDate, liquidationReasonTypeName, liquidationReasonNum, liquidationDocDate FROM vgpayersubdivision  WHERE 1 = 1 ";

        /// <summary>
        /// Maps each row of a SelectCmd query in order and returns an empty list when nothing
        /// matches.
        /// </summary>
        private static List<PayerSubdivisionDTO> GetPayerSubdivisions(SQLiteCommand command)
        {
            var result = new List<PayerSubdivisionDTO>();
            // SequentialAccess reads columns left to right, and the initializer below keeps that
            // order from ordinal 0 to 6.
            using (SQLiteDataReader reader = command.ExecuteReader(CommandBehavior.SequentialAccess))
            {
                while (reader.Read())
                {
                    var row = new PayerSubdivisionDTO
                    {
                        PayerSubdivisionId = reader.IsDBNull(0) ? BaseDTO.Int_NullValue : Convert.ToInt32(reader.GetDecimal(0)),
                        PayerId = reader.IsDBNull(1) ? BaseDTO.Int_NullValue : reader.GetInt32(1),
                        PayerSubdivisionName = reader.IsDBNull(2) ? BaseDTO.String_NullValue : reader.GetString(2),
                        PayerSubdivisionShortName = reader.IsDBNull(3) ? BaseDTO.String_NullValue : reader.GetString(3),
                        VELLABEXOrgStatusId = reader.IsDBNull(4) ? 0 : reader.GetInt32(4),
                        RegDate = reader.IsDBNull(5) ? BaseDTO.DateTime_NullValue : reader.GetDateTime(5),
                        LiquidationDate = reader.IsDBNull(6) ? BaseDTO.DateTime_NullValue : reader.GetDateTime(6)
                    };

                    result.Add(row);
                }
            }

            return result;
        }


        /// <summary>
        /// Maps only the first row of a SelectDetailCmd query. With no row, the caller gets the
        /// freshly constructed DTO rather than null.
        /// </summary>
        private static PayerSubdivisionDTO GetDatailPayerSubdivisions(SQLiteCommand command)
        {
            var result = new PayerSubdivisionDTO();
            using (SQLiteDataReader reader = command.ExecuteReader(CommandBehavior.SequentialAccess))
            {

                if (reader.Read())
                {
                    var row = new PayerSubdivisionDTO
                    {
                        PayerSubdivisionName = reader.IsDBNull(0) ? BaseDTO.String_NullValue : reader.GetString(0),
                        PayerSubdivisionShortName = reader.IsDBNull(1) ? BaseDTO.String_NullValue : reader.GetString(1),
                        PayerSubDivisionDictName = reader.IsDBNull(2) ? BaseDTO.String_NullValue : reader.GetString(2),
                        Address = reader.IsDBNull(3) ? BaseDTO.String_NullValue : reader.GetString(3),
                        Code = reader.IsDBNull(4) ? BaseDTO.String_NullValue : reader.GetString(4),
                        RegDate = reader.IsDBNull(5) ? BaseDTO.DateTime_NullValue : reader.GetDateTime(5),
                        RegReasonType = reader.IsDBNull(6) ? BaseDTO.String_NullValue : reader.GetString(6),
                        RegReasonNum = reader.IsDBNull(7) ? BaseDTO.String_NullValue : reader.GetString(7),
                        RegReasonDate = reader.IsDBNull(8) ? BaseDTO.DateTime_NullValue : reader.GetDateTime(8),
                        LiquidationDate = reader.IsDBNull(9) ? BaseDTO.DateTime_NullValue : reader.GetDateTime(9),
                        LiquidationReasonType = reader.IsDBNull(10) ? BaseDTO.String_NullValue : reader.GetString(10),
                        LiquidationReasonNum = reader.IsDBNull(11) ? BaseDTO.String_NullValue : reader.GetString(11),
                        LiquidationReasonDate = reader.IsDBNull(12) ? BaseDTO.DateTime_NullValue : reader.GetDateTime(12),
                    };

                    result = row;
                }
            }

            return result;
        }

        public PayerSubdivisionDTO GetDatailPayerSubDivisionsByID(int subdivisionId)
        {
            PayerSubdivisionDTO result;
            // The id is formatted with the invariant culture, so the number text does not depend
            // on the current locale.
            string cmd = SelectDetailCmd + " and payerSubdivisionId = " + subdivisionId.ToString(CultureInfo.InvariantCulture);
            using (SQLiteCommand command = new SQLiteCommand(cmd, GetConnection()))
            {
                result = GetDatailPayerSubdivisions(command);
            }

            return result;

        }

        public List<PayerSubdivisionDTO> GetPayerSubdivisions()
        {
            List<PayerSubdivisionDTO> result;
            // Gives "... WHERE 1 = 1 ORDER BY payerSubdivisionId", so rows come back in id order.
            const string cmd = SelectCmd + Sort;
            using (SQLiteCommand command = new SQLiteCommand(cmd, GetConnection()))
            {
                result = GetPayerSubdivisions(command);
            }

            return result;
        }

        /// <summary>
        /// Loads every subdivision and filters them in memory, keeping those active on actualDate.
        /// </summary>
        public List<PayerSubdivisionDTO> GetPayerSubdivisions(DateTime actualDate)
        {
            var result = this.GetPayerSubdivisions();
            var resultFiltered = new List<PayerSubdivisionDTO>();
            foreach (PayerSubdivisionDTO element in result)
            {
                DateTime beginDate = element.RegDate == BaseDTO.DateTime_NullValue ? BaseDTO.DateTime_NullValue : element.RegDate;
                // A missing liquidation date is treated as open-ended by using DateTime.MaxValue.
                DateTime endDate = element.LiquidationDate == BaseDTO.DateTime_NullValue ? DateTime.MaxValue : element.LiquidationDate; 
                // The start is compared with the date part of actualDate, but the end with its
                // full value. With RegDate at midnight of day D and actualDate at 15:30 on D, the
                // start test passes. With LiquidationDate also at midnight of D, the end test
                // fails, so the row is dropped on its liquidation day.
                if (beginDate <= actualDate.Date && actualDate <= endDate) resultFiltered.Add(element);
            }
            return resultFiltered;
        }

        /// <summary>
        /// Requires exactly one row for the id. Zero or several rows throw an ApplicationException
        /// whose message carries the row count.
        /// </summary>
        public PayerSubdivisionDTO GetPayerSubdivisionById(Int32 subdivisionId)
        {
            PayerSubdivisionDTO result;
            const string cmd = SelectCmd + @" AND payerSubdivisionId = @PayerSubdivisionId";
            using (SQLiteCommand command = new SQLiteCommand(cmd, GetConnection()))
            {
                command.Parameters.Add(CreateInputParameter("@PayerSubdivisionId", DbType.Int32, subdivisionId));
                List<PayerSubdivisionDTO> list = GetPayerSubdivisions(command);
                if (list.Count == 1) result = list[0];
                else
                    throw new ApplicationException(string.Format("GetPayerSubdivisionById returns {0} rows", list.Count));
            }

            return result;
        }

        /// <summary>
        /// Same lookup as GetPayerSubdivisionById, but the command is bound to tr and its
        /// connection. It therefore runs inside that transaction and sees the transaction's pending
        /// changes.
        /// </summary>
        public PayerSubdivisionDTO GetPayerSubdivisionByIdViaTransaction(Int32 subdivisionId, SQLiteTransaction tr)
        {
            PayerSubdivisionDTO result;
            const string cmd = SelectCmd + @" AND payerSubdivisionId = @PayerSubdivisionId";
            using (SQLiteCommand command = new SQLiteCommand(cmd, tr.Connection, tr))
            {
                command.Parameters.Add(CreateInputParameter("@PayerSubdivisionId", DbType.Int32, subdivisionId));
                List<PayerSubdivisionDTO> list = GetPayerSubdivisions(command);
                if (list.Count == 1) result = list[0];
                else
                    throw new ApplicationException(string.Format("GetPayerSubdivisionById returns {0} rows", list.Count));
            }

            return result;
        }

        
        /// <summary>
        /// Looks up the org code for a status id. ExecuteScalar gives null when no row matches, so
        /// null is returned in that case.
        /// </summary>
        public String GetSubdivisionCode(Int32 orgStatusId)
        {
            String result;
            const string cmd = @"SELECT vellabexOrgCode FROM tblVELLABEXOrgStatus WHERE vellabexOrgStatusId = @vellabexOrgStatusId";
            using (SQLiteCommand command = new SQLiteCommand(cmd, GetConnection()))
            {
                command.Parameters.Add(CreateInputParameter("@vellabexOrgStatusId", DbType.Int32, orgStatusId));
                result = (String)command.ExecuteScalar();
            }

            return result;
        }

        
        public String GetOrgFullStatusName(Int32 orgStatusId)
        {
            // In SQLite '. ' || NULL is NULL, so ifnull drops a missing sub-kind or type together
            // with its separator. For example, kind "A", sub-kind NULL and type "C" give "A. C".
            string cmd = @"SELECT vellabexOrgKindName || ifnull('. ' || vellabexOrgSubKindName, '') || ifnull('. ' || vellabexOrgTypeName, '') FROM tblVELLABEXOrgStatus WHERE vellabexOrgStatusId = " + orgStatusId;
            return BaseDB.ExecuteScalar(cmd).ToString();
        }

        /// <summary>
        /// Returns the org subtypes linked to the profession and special mark pair through
        /// TBLPROFESSION_DEPARTMENT. If there is no link, the list is empty.
        /// </summary>
        public List<OrganizationDepartmentDTO> GetProfDepartmentsID(Int32 professionId, Int32 specialMarkId)
        {
            List<OrganizationDepartmentDTO> profDepartsList = new List<OrganizationDepartmentDTO>();
                        const string cmd = @"SELECT orgSubTypeID, orgSubTypeName FROM  tblOrgSubType WHERE orgSubTypeID IN (SELECT departmentId FROM TBLPROFESSION_DEPARTMENT WHERE professionId = @ProfessionID AND specialMarkId = @specialMarkId)";
            using (SQLiteCommand command = new SQLiteCommand(cmd, GetConnection()))
            {
                command.Parameters.Add(CreateInputParameter("@ProfessionID", DbType.Int32, professionId));
                command.Parameters.Add(CreateInputParameter("@specialMarkId", DbType.Int32, specialMarkId));
                using (SQLiteDataReader reader = command.ExecuteReader())
                while (reader.Read())
                {
                    var depart = new OrganizationDepartmentDTO();
                    // Convert.ToInt32 on GetValue accepts the id whatever numeric type SQLite
                    // returns for it.
                    depart.DepartmentId = reader.IsDBNull(0) ? BaseDTO.Int_NullValue : Convert.ToInt32(reader.GetValue(0));
                    depart.DepartmentName = reader.IsDBNull(1) ? BaseDTO.String_NullValue : reader.GetString(1);

                    profDepartsList.Add(depart);
                }
            }
            return profDepartsList;
        }

        /// <summary>
        /// Returns the first matching name, since the loop returns on its first pass. It returns
        /// String_NullValue when no row matches or the name is NULL.
        /// </summary>
        public String GetDepartmentNameById(Int32 departmentId)
        {
            const string cmd = @"SELECT orgSubTypeName FROM  tblOrgSubType WHERE orgSubTypeID = @DepartmentId";
            using (SQLiteCommand command = new SQLiteCommand(cmd, GetConnection()))
            {
                command.Parameters.Add(CreateInputParameter("@DepartmentId", DbType.Int32, departmentId));
                using (SQLiteDataReader reader = command.ExecuteReader())
                while (reader.Read())
                {
                    return reader.IsDBNull(0) ? BaseDTO.String_NullValue : reader.GetString(0);
                }
            }
            return BaseDTO.String_NullValue;
        }

        /// <summary>
        /// Transaction-bound copy of GetDepartmentNameById that runs on tr's connection, so it
        /// reads inside that transaction.
        /// </summary>
        public String GetDepartmentNameById(Int32 departmentId, SQLiteTransaction tr)
        {            
            const string cmd = @"SELECT orgSubTypeName FROM  tblOrgSubType WHERE orgSubTypeID = @DepartmentId";
            using (SQLiteCommand command = new SQLiteCommand(cmd, tr.Connection, tr))
            {
                command.Parameters.Add(CreateInputParameter("@DepartmentId", DbType.Int32, departmentId));
                using (SQLiteDataReader reader = command.ExecuteReader())
                while (reader.Read())
                {
                    return reader.IsDBNull(0) ? BaseDTO.String_NullValue : reader.GetString(0);
                }
            }
            return BaseDTO.String_NullValue;
        }

        public DateTime GetOrgStatusBeginDate(Int32 subdivisionId)
        {
            string cmd = @"SELECT beginDate FROM tblVELLABEXOrgStatus AS s, vgPayerSubdivision AS v WHERE v.vellabexOrgStatusId = s.vellabexOrgStatusId AND v.payerSubdivisionId = @SubdivisionId";
            return BaseDB.GetDate(cmd, "@SubdivisionId", DbType.Int32, subdivisionId);
        }

        
        /// <summary>
        /// Same join as GetOrgStatusBeginDate, but reads expireDate instead.
        /// </summary>
        public DateTime GetOrgStatusEndDate(Int32 subdivisionId)
        {
            string cmd = @"SELECT expireDate FROM tblVELLABEXOrgStatus AS s, vgPayerSubdivision AS v WHERE v.vellabexOrgStatusId = s.vellabexOrgStatusId AND v.payerSubdivisionId = @SubdivisionId";
            return BaseDB.GetDate(cmd, "@SubdivisionId", DbType.Int32, subdivisionId);
        }
    }
}

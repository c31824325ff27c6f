/*
 * Reads the reason dictionary from SQLite into maps from id to text, each text being the code and
 * description joined by one space. One overload keeps only reasons linked to a given profession
 * through tblVELLABEXProfession_SpecialMark; the other returns all reasons ordered by id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using VELLABEX.Domain.Base;

namespace VELLABEX.Nabivalka.Perechen.DAL.SQLite
{
	internal class VELLABEXReasonDAL : BaseDB
	{
        /// <summary>
        /// SELECT * is read by position, so the table's columns must run id, code, description. A
        /// NULL id becomes Int_NullValue and a NULL code or description becomes String_NullValue.
        /// The IN subquery lists a reason once even when it is linked to the profession several
        /// times.
        /// </summary>
        public Dictionary<int, string> GetReasons(int professionId){
            var reasons = new Dictionary<int, string>();
            string commandText = "SELECT * FROM tblVELLABEXReason WHERE vellabexReasonId IN " +
                                        "(SELECT REASONID FROM tblVELLABEXProfession_SpecialMark WHERE PROFESSIONID=@PROFID)";
            using (var reasonCommand = new SQLiteCommand(commandText, GetConnection())) {
                reasonCommand.Parameters.Add(CreateInputParameter("@PROFID", DbType.Int32, professionId));
                using (var reasonsDataReader = reasonCommand.ExecuteReader()) {
                    while (reasonsDataReader.Read()) {
                        int id = reasonsDataReader.IsDBNull(0) ? BaseDTO.Int_NullValue : Convert.ToInt32(reasonsDataReader.GetValue(0));
                        string reasonTypeCode = reasonsDataReader.IsDBNull(1) ? BaseDTO.String_NullValue : reasonsDataReader.GetValue(1).ToString();
                        string reasonTypeDescr = reasonsDataReader.IsDBNull(2) ? BaseDTO.String_NullValue : reasonsDataReader.GetValue(2).ToString();
                        // For example, code '07' with description 'X' is stored as '07 X'.
                        reasons.Add(id, string.Format("{0} {1}", reasonTypeCode, reasonTypeDescr));
                    }
                }
            }
            return reasons;
        }

        /// <summary>
        /// Every reason, ordered by id, as "code description" under its id.
        /// </summary>
        public Dictionary<int, string> GetReasons()
        {
            var reasons = new Dictionary<int, string>();
            // Columns are named here and NULLs are not checked. A NULL id makes Convert.ToInt32
            // throw InvalidCastException, while a NULL code or name formats as an empty string.
            const string commandText = "SELECT vellabexReasonId, reasonCode, reasonName FROM tblVELLABEXReason ORDER BY vellabexReasonId";
            using (var reasonCommand = new SQLiteCommand(commandText, GetConnection()))
            using (var reasonsDataReader = reasonCommand.ExecuteReader())
                while (reasonsDataReader.Read())
                    reasons.Add(Convert.ToInt32(reasonsDataReader.GetValue(0)),
                        string.Format("{0} {1}", reasonsDataReader.GetValue(1), reasonsDataReader.GetValue(2)));
            return reasons;
        }
	}
}

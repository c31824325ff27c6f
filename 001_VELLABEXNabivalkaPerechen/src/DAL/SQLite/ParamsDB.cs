/*
 * Reads and writes single settings kept in tblReportParam, plus the schema version from the
 * migration history table. Each getter runs one scalar query and falls back to a default when the
 * query yields no row or NULL. The default is 1 for the scenario and String.Empty for the two
 * version texts, which share GetVersionFromDb.
 */
using System;
using System.Data.SQLite;

namespace VELLABEX.Nabivalka.Perechen.DAL.SQLite
{
    public class ParamsDB : BaseDB
    {
        private const string DbVersionSql = "select max(version) from flyway_schema_history";
        private const string DictionariesVersionSql = "SELECT DictionariesVersion FROM tblReportParam";

        public Int32 GetScenario()
        {
            const string cmd = @"select professionScenario from tblReportParam";
            var result = 1;
            using (SQLiteCommand command = new SQLiteCommand(cmd, GetConnection()))
            {
                object val = command.ExecuteScalar();
                if (val == null || val == DBNull.Value) return result;
                result = Convert.ToInt32(val);
            }


            return result;
        }

        public void SaveScenario(Int32 scenario)
        {
            // The update has no WHERE clause, so it sets the scenario on every row of
            // tblReportParam.
            string cmd = @"update tblReportParam set professionScenario = " + scenario;
            using (SQLiteCommand command = new SQLiteCommand(cmd, GetConnection()))
            {
                command.ExecuteNonQuery();
            }
        }

        public string GetDbVersion()
        {
            return GetVersionFromDb(DbVersionSql);
        }

        public string GetDictionariesVersion()
        {
            return GetVersionFromDb(DictionariesVersionSql);
        }

        /// <summary>
        /// Returns the scalar in its ToString form, so a numeric max version of 7 comes back as
        /// "7".
        /// </summary>
        private string GetVersionFromDb(string sql)
        {
            string result = String.Empty;            
            using (SQLiteCommand command = new SQLiteCommand(sql, GetConnection()))
            {
                object val = command.ExecuteScalar();
                if (val == null || val == DBNull.Value) return result;
                result = val.ToString();
            }

            return result;
        }
    }
}

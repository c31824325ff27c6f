/*
 * Reads the TBLCOMPLEXDOCTOR table, where each row pairs a doctor post with a department under a
 * numeric code. The two list methods pass their DISTINCT queries through the shared GetStringList
 * reader. A code can be looked up from a chosen post and department pair, or the full row can be
 * rebuilt from a code. Every command is built on the connection from GetConnection in BaseDB and
 * is disposed once its query has run.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Data;
using System.Data.SQLite;
using VELLABEX.Domain.Perechen;
using VELLABEX.Domain.Perechen.DTO;
using VELLABEX.Domain.Perechen.DAL;

namespace VELLABEX.Nabivalka.Perechen.DAL.SQLite
{
    internal class ComplexDoctorDB : BaseDB
    {
     
        /// <summary>
        /// Collects column 0 of every row as text, in reader order. A NULL cell comes back as
        /// DBNull, whose ToString gives an empty string, and a query with no rows gives an empty
        /// list.
        /// </summary>
        private List<string> GetStringList(SQLiteCommand command)
        {
            List<string> list = new List<string>();
                using (SQLiteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        list.Add(reader.GetValue(0).ToString());
                    }
                }                
                return list;
        }

        
        public List<string> GetDoctorPosts()
        {
            List<string> list = new List<string>();
            // DISTINCT keeps each post once, even though many department rows can share it.
            const string cmd = @" SELECT DISTINCT(DOCTORPOST) FROM TBLCOMPLEXDOCTOR";

                using (SQLiteCommand command = new SQLiteCommand(cmd, GetConnection()))
                {
                    list = GetStringList(command);
                }
          
            return list;
        }
        
        public List<string> GetDoctorDepartments()
        {
            List<string> list = new List<string>();
            // Same shape as GetDoctorPosts, but over department names.
            const string cmd = @" SELECT DISTINCT(DEPARTMENTNAME) FROM TBLCOMPLEXDOCTOR";           
            using (SQLiteCommand command = new SQLiteCommand(cmd, GetConnection()))
            {
                    list = GetStringList(command);
            }
            
            return list;
        }

        /// <summary>
        /// Returns 0 when no row matches the pair or the stored code is not a whole number, because
        /// TryParse leaves the out value at 0 on failure.
        /// </summary>
        public int GetComplexDoctorCode(string post, string department)
        {
            int code;
            const string cmd = @" SELECT COMPLEXDOCTORCODE FROM TBLCOMPLEXDOCTOR WHERE DEPARTMENTNAME=@departmentName AND DOCTORPOST=@doctorPost";
            using (SQLiteCommand command = new SQLiteCommand(cmd, GetConnection()))
            {
                command.Parameters.Add(CreateInputParameter("@doctorPost",DbType.String,post));
                command.Parameters.Add(CreateInputParameter("@departmentName", DbType.String, department));
                // ExecuteScalar returns null when no row matches the pair, which Convert.ToString
                // turns into ""; if several rows match, only the first is used.
                int.TryParse(Convert.ToString(command.ExecuteScalar(), CultureInfo.InvariantCulture),NumberStyles.Number, CultureInfo.InvariantCulture, out code);
            }

            return code;
        }

        /// <summary>
        /// Despite its name, this overload goes the other way: from a code to its post and
        /// department. It returns null when no row has that code.
        /// </summary>
        public ComplexDoctorDTO GetComplexDoctorCode(int complexDoctorCode)
        {
            ComplexDoctorDTO doctorDTO = null;
            const string cmd =
                @"SELECT complexDoctorCode, departmentName, doctorPost FROM tblComplexDoctor WHERE complexDoctorCode = @complexDoctorCode";
            using (SQLiteCommand command = new SQLiteCommand(cmd, GetConnection()))
            {
                command.Parameters.Add(CreateInputParameter("@complexDoctorCode", DbType.Int32, complexDoctorCode));
                using (SQLiteDataReader reader = command.ExecuteReader())
                if (reader.Read())
                {
                    doctorDTO = new ComplexDoctorDTO();
                    // The code column is read as a decimal and then narrowed to int.
                    doctorDTO.ComplexDoctorCode = Convert.ToInt32(reader.GetDecimal(0));
                    doctorDTO.DoctorDepartment = reader.GetString(1);
                    doctorDTO.DoctorPost = reader.GetString(2);
                }
            }

            return doctorDTO;
        }
    }
}

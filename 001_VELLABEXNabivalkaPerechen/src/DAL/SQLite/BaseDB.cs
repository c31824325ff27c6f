using System;
using System.Data;
using System.Data.SQLite;
using VELLABEX.Domain.Base;

namespace VELLABEX.Nabivalka.Perechen.DAL.SQLite
{
    /// <summary>
    /// Base of the data classes. The program keeps one connection to perechen.sqlite3 in the
    /// working directory, opened on first use and left open, so that commands run inside a
    /// transaction begun on it without naming the transaction.
    /// </summary>
    public class BaseDB
    {
        public static string ConnectionString = "Data Source=perechen.sqlite3";

        private static SQLiteConnection _connection;

        public static SQLiteConnection GetConnection()
        {
            if (_connection == null)
            {
                _connection = new SQLiteConnection(ConnectionString);
                _connection.Open();
            }
            return _connection;
        }

        /// <summary>
        /// A null value of the DTOs (BaseDTO.IsNullValue) is stored as NULL.
        /// </summary>
        public static SQLiteParameter CreateInputParameter(string name, DbType type, object value)
        {
            return new SQLiteParameter(name, type)
            {
                Direction = ParameterDirection.Input,
                Value = BaseDTO.IsNullValue(value) ? DBNull.Value : value
            };
        }

        public static object ExecuteScalar(string sql)
        {
            using (var command = new SQLiteCommand(sql, GetConnection()))
                return command.ExecuteScalar();
        }

        public static int ExecuteNonQuery(string sql)
        {
            using (var command = new SQLiteCommand(sql, GetConnection()))
                return command.ExecuteNonQuery();
        }

        /// <summary>
        /// The date in the first column of the first row, or the null date for no row or NULL.
        /// </summary>
        public static DateTime GetDate(string sql, string paramName, DbType paramType, object paramValue)
        {
            using (var command = new SQLiteCommand(sql, GetConnection()))
            {
                command.Parameters.Add(CreateInputParameter(paramName, paramType, paramValue));
                object value = command.ExecuteScalar();
                if (value == null || value is DBNull)
                    return BaseDTO.DateTime_NullValue;
                return Convert.ToDateTime(value);
            }
        }
    }
}

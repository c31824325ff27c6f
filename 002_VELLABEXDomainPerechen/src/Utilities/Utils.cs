/*
 * Static helpers. They format dates as XML-style text, convert to and from Unix seconds and read
 * loosely typed values as int, double, decimal, DateTime or bool, falling back to defaults. The
 * formatters rely on AddFirstZero for zero padding. The number and date readers catch conversion
 * failures and return the fallback value instead.
 */
using System;
using System.Globalization;
using VELLABEX.Domain.Base;

namespace VELLABEX.Domain.Perechen.Utilities
{
    public class Utils
    {
        /// <summary>
        /// For example, 5 March 2021 gives "2021-03-05". The year is not padded.
        /// </summary>
        public static string GetDateXMLFormat(DateTime date)
        {
            return date.Year 
                + "-" + AddFirstZero(date.Month, 2) 
                + "-" + AddFirstZero(date.Day, 2);
        }

        /// <summary>
        /// For example, 5 March 2021 07:08:09 gives "2021-03-05T07:08:09", with no fractional
        /// seconds and no time zone.
        /// </summary>
        public static string GetDateTimeXMLFormat(DateTime dateTime)
        {
            return string.Format(
                "{0}-{1}-{2}T{3}:{4}:{5}", 
                dateTime.Year,
                AddFirstZero(dateTime.Month, 2),
                AddFirstZero(dateTime.Day, 2),
                AddFirstZero(dateTime.Hour, 2),
                AddFirstZero(dateTime.Minute, 2),
                AddFirstZero(dateTime.Second, 2));
        }

        /// <summary>
        /// DateTime.Kind is ignored, and fractional seconds are dropped by the cast to int. Only
        /// dates whose offset from 1970 fits in an int give a meaningful number.
        /// </summary>
        public static int GetUnixTime(DateTime dateTime)
        {
            return (int)(dateTime - new DateTime(1970, 1, 1, 0, 0, 0)).TotalSeconds;
        }

        public static DateTime GetDateTimeFromUnixTime(int unixTime)
        {
            return new DateTime(1970, 1, 1, 0, 0, 0, 0).AddSeconds(unixTime);
        }

        /// <summary>
        /// Dates are compared down to the second. Milliseconds and Kind are ignored.
        /// </summary>
        public static bool EqualsDateTime(DateTime first, DateTime second)
        {
            if (first.Year == second.Year
                && first.Month == second.Month
                && first.Day == second.Day
                && first.Hour == second.Hour
                && first.Minute == second.Minute
                && first.Second == second.Second)
                return true;

            return false;
        }
        
		/// <summary>
		/// The fallback is BaseDTO.Int_NullValue.
		/// </summary>
		public static int GetIntValue(object Value)
        {
            return GetIntValue(Value, BaseDTO.Int_NullValue);
        }

        /// <summary>
        /// Parses the text form of Value with the current culture and returns DefaultValue when
        /// that fails. A null Value throws at ToString instead of falling back.
        /// </summary>
        public static int GetIntValue(object Value, int DefaultValue)
        {
            int result = DefaultValue;
            if (!Int32.TryParse(Value.ToString(), out result))
                result = DefaultValue;

            return result;
        }

        public static double GetDoubleValue(object Value)
        {
            return GetDoubleValue(Value, 0);
        }

        public static double GetDoubleValue(object Value, double DefaultValue)
        {
            double result = DefaultValue;
            try
            {
                result = Convert.ToDouble(
                    Value, new NumberFormatInfo {NumberDecimalSeparator = "."});
            }
            catch
            {
                result = DefaultValue;
            }

            return result;
        }

        /// <summary>
        /// Works like GetDoubleValue, but the fallback is always 0.
        /// </summary>
        public static decimal GetDecimalValue(object value)
        {
            decimal result = 0;
            try
            {
                result = Convert.ToDecimal(
                    value, new NumberFormatInfo { NumberDecimalSeparator = "." });
            }
            catch
            {
                result = 0;
            }

            return result;
        }

        /// <summary>
        /// Convert.ToDateTime uses the current culture. A null Value gives DateTime.MinValue rather
        /// than DefaultValue, because Convert returns MinValue for null.
        /// </summary>
        public static DateTime GetDateValue(object Value, DateTime DefaultValue)
        {
            DateTime result = DefaultValue;

            try
            {
                result = Convert.ToDateTime(Value);
            }
            catch
            {
                result = DefaultValue;
            }
            return result;
        }

        /// <summary>
        /// The fallback is the current local time at the moment of the call.
        /// </summary>
        public static DateTime GetDateValue(object Value)
        {
            return GetDateValue(Value, DateTime.Now);
        }

        /// <summary>
        /// Left-pads with zeros up to Length. For example, "7" with Length 2 gives "07", while
        /// "123" with Length 2 stays "123". A null Value throws.
        /// </summary>
        public static string AddFirstZero(string Value, int Length)
        {
            string resultValue = Value;
            if (resultValue.Length < Length)
            {
                int valueLength = resultValue.Length;
                for (int i = valueLength; i < Length; i++)
                {
                    resultValue = "0" + resultValue;
                }
            }
            return resultValue;
        }

        public static string AddFirstZero(int Value, int Length)
        {
            return AddFirstZero(Value.ToString(), Length);
        }

        /// <summary>
        /// True only for "1" or "true" in any letter case. A null value throws at ToLower.
        /// </summary>
        public static bool GetBoolValue(string value)
        {
            if (value == "1" || value.ToLower()=="true")
                return true;

            return false;
        }

    }
}

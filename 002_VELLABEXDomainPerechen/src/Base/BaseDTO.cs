using System;

namespace VELLABEX.Domain.Base
{
    /// <summary>
    /// Base of the DTOs. A field that holds no value carries the null value of its type, which the
    /// data layer stores as NULL. Dates have their own marker, 01.01.1900 (the open end that the
    /// fund's data uses), because DateTime.MinValue is the separate "not entered" value of the
    /// forms.
    /// </summary>
    [Serializable]
    public class BaseDTO
    {
        public static readonly int Int_NullValue = int.MinValue;
        public static readonly long Long_NullValue = long.MinValue;
        public static readonly decimal Decimal_NullValue = decimal.MinValue;
        public static readonly string String_NullValue = String.Empty;
        public static readonly DateTime DateTime_NullValue = new DateTime(1900, 1, 1);

        public static bool IsNullValue(object value)
        {
            if (value == null || value is DBNull) return true;
            if (value is int) return (int)value == Int_NullValue;
            if (value is long) return (long)value == Long_NullValue;
            if (value is decimal) return (decimal)value == Decimal_NullValue;
            if (value is string) return (string)value == String_NullValue;
            if (value is DateTime) return (DateTime)value == DateTime_NullValue;
            return false;
        }

        public static T GetNullValue<T>(T value)
        {
            object nullValue = null;
            if (typeof(T) == typeof(int)) nullValue = Int_NullValue;
            else if (typeof(T) == typeof(long)) nullValue = Long_NullValue;
            else if (typeof(T) == typeof(decimal)) nullValue = Decimal_NullValue;
            else if (typeof(T) == typeof(string)) nullValue = String_NullValue;
            else if (typeof(T) == typeof(DateTime)) nullValue = DateTime_NullValue;
            return nullValue == null ? default(T) : (T)nullValue;
        }
    }

    public static class NullValueExtensions
    {
        public static bool IsNullValue(this int value)
        {
            return value == BaseDTO.Int_NullValue;
        }
    }
}

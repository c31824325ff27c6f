/*
 * Supplies SQL lower and upper functions for System.Data.SQLite that change letter case with .NET
 * string methods; the attributes register each class under that SQL name with one argument.
 */
namespace VELLABEX.Nabivalka.Perechen.DAL.SQLite
{
    using System.Data.SQLite;

    [SQLiteFunction(Name = "lower", Arguments = 1, FuncType = FunctionType.Scalar)]
    public class LCase : SQLiteFunction
    {
        public override object Invoke(object[] args)
        {
            // Values that are not text, such as the number 5 or a blob, are returned unchanged.
            if (args.Length == 0 || !(args[0] is string))
                return args[0];
            // ToLower follows the current culture, so results can differ between machines with
            // different culture settings.
            return ((string)args[0]).ToLower();
        }
    }

    [SQLiteFunction(Name = "upper", Arguments = 1, FuncType = FunctionType.Scalar)]
    public class UCase : SQLiteFunction
    {
        public override object Invoke(object[] args)
        {
            if (args.Length == 0 || !(args[0] is string))
                return args[0];
            // ToUpper also follows the current culture.
            return ((string)args[0]).ToUpper();
        }
    }
}

/*
 * Static, process-wide storage for a maximum report id and an isActual flag, starting at 0 and
 * false.
 */
namespace VELLABEX.Domain.Perechen.Utilities
{
    public class CachedMaxReportID
    {
        public static int maxId = default(int);
        public static bool isActual =default(bool);
    }
}

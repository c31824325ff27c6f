/*
 * Internal numeric codes for monitoring activity types, with explicit, non-consecutive values.
 */
namespace VELLABEX.Domain.Perechen.Monitoring
{
    internal enum MonitoringActivityTypeCodes
    {
        СП1 = 1,
        ВОДОЛАЗ = 2,
        СП2 = 3,
        ТЕКСТИЛЬ = 22,
        МЕДРАБ = 33
    }
}

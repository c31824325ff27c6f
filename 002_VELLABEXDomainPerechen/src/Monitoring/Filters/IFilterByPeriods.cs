/*
 * Tells whether a monitoring result row matches the range from dateFrom to dateTo.
 */
using System;

namespace VELLABEX.Domain.Perechen.Monitoring.Filters
{
    public interface IFilterByPeriods
    {
        bool Match(DateTime dateFrom, DateTime dateTo, MonitoringResultRow monRow);
    }
}

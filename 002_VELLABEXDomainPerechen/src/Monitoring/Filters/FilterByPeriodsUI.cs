/*
 * Decides whether a monitoring row's period, parsed from its dd.MM.yyyy start and end strings,
 * overlaps the requested period at all. A dateFrom of DateTime.MinValue matches every row without
 * parsing anything.
 */
using System;
using System.Globalization;
using VELLABEX.Domain.Base;

namespace VELLABEX.Domain.Perechen.Monitoring.Filters
{
    public class FilterByPeriodsUI: IFilterByPeriods
    {
        VELLABEX.Domain.Base.Tuple<DateTime, DateTime> ParseMonPeriod(MonitoringResultRow monRow)
        {
            var monFrom = DateTime.ParseExact(monRow.mon_start, "dd.MM.yyyy", CultureInfo.InvariantCulture);
            var monTo = DateTime.ParseExact(monRow.mon_end, "dd.MM.yyyy", CultureInfo.InvariantCulture);
            return new VELLABEX.Domain.Base.Tuple<DateTime, DateTime>(monFrom, monTo);
        }
        public bool Match(DateTime dateFrom, DateTime dateTo, MonitoringResultRow monRow)
        {
            if (dateFrom == DateTime.MinValue) return true;

            var monPeriod = ParseMonPeriod(monRow);
            var monDateFrom = monPeriod.Item1;
            var monDateTo = monPeriod.Item2;
            // A row is rejected only when it lies wholly before or wholly after the request, and
            // the boundary days count. A row for 01.01.2020–31.01.2020 against a request for
            // 31.01.2020–28.02.2020 shares one day, so it matches.
            if (monDateTo < dateFrom) return false;
            if (monDateFrom > dateTo) return false;
            return true;

        }
    }
}

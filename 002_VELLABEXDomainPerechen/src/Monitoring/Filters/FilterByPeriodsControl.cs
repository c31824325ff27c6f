/*
 * Decides whether a monitoring row's period, parsed from its dd.MM.yyyy start and end strings,
 * fully covers the requested period. A dateFrom of DateTime.MinValue means no period was asked for
 * and matches every row.
 */
using System;
using System.Globalization;
using VELLABEX.Domain.Base;

namespace VELLABEX.Domain.Perechen.Monitoring.Filters
{
    public class FilterByPeriodsControl: IFilterByPeriods
    {
        public bool Match(DateTime dateFrom, DateTime dateTo, MonitoringResultRow monRow)
        {
            if (dateFrom == DateTime.MinValue) return true;

            var monPeriod = ParseMonPeriod(monRow);
            var monDateFrom = monPeriod.Item1;
            var monDateTo = monPeriod.Item2;
            // This is a containment test, not an overlap test. A row for 01.01.2020–31.12.2020
            // matches a request for 01.03.2020–30.06.2020, but not one for 01.03.2020–31.03.2021.
            return monDateFrom <= dateFrom && monDateTo >= dateTo;
        }

        VELLABEX.Domain.Base.Tuple<DateTime, DateTime> ParseMonPeriod(MonitoringResultRow monRow)
        {
            // ParseExact throws a FormatException when the text is not in exactly this form, so
            // one malformed row stops the whole filtering pass.
            var monFrom = DateTime.ParseExact(monRow.mon_start, "dd.MM.yyyy", CultureInfo.InvariantCulture);
            var monTo = DateTime.ParseExact(monRow.mon_end, "dd.MM.yyyy", CultureInfo.InvariantCulture);
            return new VELLABEX.Domain.Base.Tuple<DateTime, DateTime>(monFrom, monTo);
        }
    }
}

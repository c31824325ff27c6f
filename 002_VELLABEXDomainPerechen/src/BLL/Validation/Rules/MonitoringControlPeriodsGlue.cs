/*
 * Merges monitoring periods that overlap or touch into continuous spans before recontrol. Rows are
 * sorted by start and then end, and each row either extends the current span or closes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VELLABEX.Domain.Perechen.Monitoring;

namespace VELLABEX.Domain.Perechen.BLL.Validation.Rules
{
    public class MonitoringControlPeriodsGlue
    {
        public List<MonitoringResultRow> GlueForRecontrol(List<MonitoringResultRow> remoteData)
        {
            var result = new List<MonitoringResultRow>();
            // An empty input returns an empty list and never reaches the indexing below.
            if (remoteData.Count == 0) return result;
            var remoteDataSorted =
                remoteData.OrderBy(e => e.DateFrom())
                    .ThenBy(e => e.DateTo())
                    .ToList();
            var cur = remoteDataSorted[0];
            var i = 1;
            while (i < remoteDataSorted.Count)
            {
                var next = remoteDataSorted[i];
                // A new span starts only when at least one full day lies between them. A span
                // ending on day 10 merges with a row starting on day 11 but not with one starting
                // on day 12.
                if (cur.DateTo().AddDays(1) < next.DateFrom())
                {
                    result.Add(cur);
                    cur = next;
                }
                else
                {
                    // Only the end moves, keeping whichever mon_end is later.
                    cur.mon_end = cur.DateTo() > next.DateTo() ? cur.mon_end : next.mon_end;
                }
                i++;
            }
            result.Add(cur);
            return result;
        }
    }
}

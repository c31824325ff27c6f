/*
 * Removes duplicate monitoring result rows. A row is kept only if no row already kept matches it
 * on every field that SameRow compares, and rows keep the order in which they first appear.
 */
using System.Collections.Generic;
using System.Linq;

namespace VELLABEX.Domain.Perechen.Monitoring.Filters
{
    public class FilterMonByUnique
    {
        public List<MonitoringResultRow> Filter(List<MonitoringResultRow> combinedRows)
        {
            var filteredRows = new List<MonitoringResultRow>();

            foreach (MonitoringResultRow row in combinedRows)
            {
                // Each row is checked against every kept row, so the work grows with the square of
                // the row count.
                if (filteredRows.Any(r => SameRow(r, row)))
                    continue;

                filteredRows.Add(row);
            }
            
            return filteredRows;
        }

        /// <summary>
        /// Two rows are the same only when all nine compared fields, from mon_jobcode_2009 through
        /// vellabexReportRowId, are equal under their types' own equality. Any other fields are
        /// ignored.
        /// </summary>
        public bool SameRow(MonitoringResultRow row1, MonitoringResultRow row2)
        {
            if (row1.mon_jobcode_2009 != row2.mon_jobcode_2009)
                return false;
            if (row1.mon_jobcode_2017 != row2.mon_jobcode_2017)
                return false;
            if (row1.mon_jobtitle != row2.mon_jobtitle)
                return false;
            if (row1.mon_dept != row2.mon_dept)
                return false;
            if (row1.mon_spisok != row2.mon_spisok)
                return false;

            if (row1.mon_start != row2.mon_start)
                return false;
            if (row1.mon_end != row2.mon_end)
                return false;

            if (row1.mon_ordernumdate != row2.mon_ordernumdate)
                return false;
            
            if (row1.vellabexReportRowId != row2.vellabexReportRowId)
                return false;

            return true;
        }
    }
}

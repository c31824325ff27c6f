/*
 * Picks the monitoring rows whose department text matches a report row's subdivision, falling back
 * step by step. First every word of the short name must occur in the department, then every word
 * of the full name, then a Levenshtein similarity above 78 percent. MatchRows stores the current
 * word list in _subDivisionNameParts before Match reads it, so Match only works after that call
 * and one instance can't serve two calls at once. Rows are cloned first, and if no step matches
 * anything, the original list is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VELLABEX.Domain.Base;

namespace VELLABEX.Domain.Perechen.Monitoring.Matchers
{
    public class MatcherBySubDivision
    {
        /// <summary>
        /// This is the word list that Match checks. MatchRows replaces it before each matching
        /// pass.
        /// </summary>
        private List<string> _subDivisionNameParts;

        public List<string> SplitToParts(string source)
        {
            if (string.IsNullOrEmpty(source)) return new List<string>();
            // Lowercases and splits on spaces and hyphens, dropping empty pieces, so "Цех-3
            // литейный" gives цех, 3, литейный.
            var parts = source.ToLower()
                .Split(new char[]{' ','-'},StringSplitOptions.RemoveEmptyEntries)
                .ToList();
            parts.ForEach(a => a.Trim());
            return parts;
        }

        public List<MonitoringResultRow> MatchRows(VELLABEXReportRowForMonitoring vellabexRow, List<MonitoringResultRow> monitoringRows)
        {
            // When both names are blank there is nothing to match on, and all rows are returned
            // uncloned.
            if(IsNullOrWhiteSpace(vellabexRow.SubDivisionName) && IsNullOrWhiteSpace(vellabexRow.SubDivisionNameFull))
                return monitoringRows;

            var tableCopy = monitoringRows.Select(r=>(MonitoringResultRow)r.Clone()).ToList();

            // An empty short name yields no words, so at this step every row matches.
            _subDivisionNameParts = SplitToParts(vellabexRow.SubDivisionName);
            var selectedRows = tableCopy.Where(Match).ToList();

            // The full name is tried only when the short name selected no rows.
            if (selectedRows.Count==0 && !string.IsNullOrEmpty(vellabexRow.SubDivisionNameFull))
            {
                _subDivisionNameParts = SplitToParts(vellabexRow.SubDivisionNameFull);
                selectedRows = tableCopy.Where(Match).ToList();
            }

            if (selectedRows.Count == 0)
            {
                selectedRows = tableCopy.Where(elt => SimilarByLevenstein(elt, vellabexRow)).ToList();
            }

            tableCopy = selectedRows;
            if (tableCopy.Count==0) return monitoringRows;
            return tableCopy;
        }

        public bool SimilarByLevenstein(MonitoringResultRow monRow, VELLABEXReportRowForMonitoring vellabexRow)
        {
            var dist = LevenshteinDistance.Calculate(vellabexRow.SubDivisionName, monRow.mon_dept);
            // Integer arithmetic: a distance of 2 on a 10-character name gives 100 - 20 = 80,
            // which passes, while a distance of 3 gives 70.
            var percent = 100 - 100 * dist / vellabexRow.SubDivisionName.Length;

            // The full name is tried whenever the short name does not pass, 78 included.
            if (percent <= 78 && !string.IsNullOrEmpty(vellabexRow.SubDivisionNameFull)) 
            {
                dist = LevenshteinDistance.Calculate(vellabexRow.SubDivisionNameFull, monRow.mon_dept);
                percent = 100 - 100 * dist / vellabexRow.SubDivisionNameFull.Length;
            }

            return percent > 78;
        }

        private bool IsNullOrWhiteSpace(string value)
        {
            return string.IsNullOrEmpty(value) || value.Trim().Length == 0;
        }

        /// <summary>
        /// True only when every stored word occurs in the lowercased department text; with no words
        /// it is true for every row.
        /// </summary>
        public bool Match(MonitoringResultRow monRow)
        {
            bool result = true;
            foreach (var subDivPart in _subDivisionNameParts)
            {
                if (!monRow.mon_dept.ToLower().Contains(subDivPart)) result = false;
            }
            return result;
        }
    }
}

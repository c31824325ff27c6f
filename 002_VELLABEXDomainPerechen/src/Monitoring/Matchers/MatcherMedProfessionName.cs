/*
 * Tests whether a monitoring row's job title contains, ignoring case, every word of a profession
 * name and, if one is given, the whole complex doctor post. The word list is built once in the
 * constructor and reused for every row.
 */
using System.Collections.Generic;
using System.Linq;

namespace VELLABEX.Domain.Perechen.Monitoring.Matchers
{
    public class MatcherMedProfessionName
    {
        private readonly List<string> _vellabexProfNameParts;

        public MatcherMedProfessionName(string vellabexProfessionName, string complexDoctorPost)
        {
            _vellabexProfNameParts = SplitVELLABEXProfName(vellabexProfessionName);
            if (!string.IsNullOrEmpty(complexDoctorPost))
                _vellabexProfNameParts.Add(complexDoctorPost.Trim().ToLower());
        }

        public bool Match(MonitoringResultRow monRow)
        {
            bool result = true;
            foreach (var part in _vellabexProfNameParts)
            {
                // For example, the words врач and хирург both occur in "Врач-хирург отделения", so
                // that row matches. Word order and position don't matter.
                if (!monRow.mon_jobtitle.ToLower().Contains(part)) result = false;
            }
            return result;
        }

        public List<string> SplitVELLABEXProfName(string vellabexProfName)
        {
            if (string.IsNullOrEmpty(vellabexProfName)) return new List<string>();
            var parts = vellabexProfName.ToLower()
                .Split(new char[] { ' ', '-' }, System.StringSplitOptions.RemoveEmptyEntries)
                .ToList();
            parts.ForEach(a => a.Trim());
            return parts;
        }
    }
}

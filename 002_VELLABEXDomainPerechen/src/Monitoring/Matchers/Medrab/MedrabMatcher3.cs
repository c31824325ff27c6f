/*
 * For МЕДРАБ rows, builds a profession name from the OKRB code, the sub-code and the complex
 * doctor code. It then matches monitoring job titles by word containment and narrows them to exact
 * normalized matches, as the other Medrab matchers do. For example, OKRB 20425 with sub-code 98
 * and complex doctor code "215" gives "врач заведующий". A title must then contain both врач and
 * заведующий, and an exact match normalizes to "врачзаведующий". The result may be empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VELLABEX.Domain.Base;
using VELLABEX.Domain.Perechen.Monitoring.Filters;

namespace VELLABEX.Domain.Perechen.Monitoring.Matchers.Medrab
{
    /// <summary>
    /// Учитывается OKRB, SubCode, ComplexDoctorCode
    /// </summary>
    public class MedrabMatcher3 : IMedrabMatcher
    {
        public List<MonitoringResultRow> MatchMedrab(VELLABEXReportRowForMonitoring vellabexRow, List<MonitoringResultRow> monitoringRows)
        {
            if (vellabexRow.OrigActivityTypeCode != "МЕДРАБ") return monitoringRows;

            var tableCopy = monitoringRows.Select(r => (MonitoringResultRow)r.Clone()).ToList();

            var vellabexProfName = Convert20425Name(vellabexRow);
            // The appended word becomes one more word to match and also becomes part of the
            // exact-name comparison.
            vellabexProfName += AddComplexDoctorPart1(vellabexRow);

            var matcherMedProfName = new MatcherMedProfessionName(vellabexProfName, vellabexRow.ComplexDoctorPost);
            tableCopy = tableCopy.Where(r => matcherMedProfName.Match(r)).ToList();
            tableCopy = new FilterMedByEqualProfName(vellabexProfName).Filter(tableCopy);
            return tableCopy;
        }

        private string Convert20425Name(VELLABEXReportRowForMonitoring vellabexRow)
        {
            // Only code 20425 is rewritten, and only for sub-codes 1, 98, 99 and 104; every other
            // case keeps ProfessionName.
            if (vellabexRow.OKRBCode != "20425") return vellabexRow.ProfessionName;
            if(vellabexRow.SubCode == "1")
            {
                return "врач рентгенолог";
            }
            if (vellabexRow.SubCode == "98")
            {
                return "врач";
            }
            if (vellabexRow.SubCode == "99")
            {
                return "старший врач";
            }
            if (vellabexRow.SubCode == "104")
            {
                return "ведущий врач";
            }
            return vellabexRow.ProfessionName;
        }

        private string AddComplexDoctorPart1(VELLABEXReportRowForMonitoring vellabexRow)
        {
            if (string.IsNullOrEmpty(vellabexRow.ComplexDoctorCode))
            {
                return "";
            }
            // Convert.ToInt32 throws a FormatException for a code that is not numeric.
            var complexDoctorCode = Convert.ToInt32(vellabexRow.ComplexDoctorCode);
            // A zero code, or one that BaseDTO.IsNullValue reports, adds nothing to the name.
            if (complexDoctorCode == 0 || BaseDTO.IsNullValue(complexDoctorCode))
            {
                return "";
            }
            // The first character of the code decides the title word: "215" gives 2, which appends
            // " заведующий".
            var firstDigit = Convert.ToInt32(vellabexRow.ComplexDoctorCode.Substring(0, 1));
            if (firstDigit == 1)
            {
                return " начальник";
            }
            if (firstDigit == 2)
            {
                return " заведующий";
            }
            // Any nonzero code starting with a digit other than 1 or 2 throws here, which aborts
            // the whole match.
            throw new Exception("not supported complexDoctorCode " + vellabexRow.ComplexDoctorCode);
        }
    }
}

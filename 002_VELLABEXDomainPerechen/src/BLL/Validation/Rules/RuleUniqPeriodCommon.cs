/*
 * Detects a row whose actual period overlaps another row with the same reason, profession,
 * profession detail, special marks, department, subdivision and doctor code. It returns error
 * 201014 naming the order number of the first such row. Non-actual and DELETE rows are not
 * checked. In the combined list, DELETE rows and rows whose end date precedes their start date are
 * ignored. String fields compare through AreEqual, so null and empty count as equal.
 */
using System;
using System.Collections.Generic;
using VELLABEX.Domain.Perechen.BLL.Validation;
using VELLABEX.Domain.Perechen.DTO;

namespace VELLABEX.Domain.Perechen.BLL.Validation.Rules
{
    public class RuleUniqPeriodCommon
    {
        public ErrorMessage IsInvalidRow(VELLABEXRowDTO rowToCheck, List<VELLABEXRowDTO> combinedRows)
        {
            if (!rowToCheck.IsActual) return null;
            if (rowToCheck.RowType == RowTypeEnum.DELETE) return null;
            foreach (var vellabexRow in combinedRows)
            {
                bool hasPeriodIntersection = false;
                // Skips the checked row itself, found by ReportRowId.
                if (vellabexRow.ReportRowId == rowToCheck.ReportRowId) continue;
                if (vellabexRow.ReasonId != rowToCheck.ReasonId) continue;
                if (vellabexRow.ProfessionId != rowToCheck.ProfessionId) continue;
                if (vellabexRow.ProfessionDetailId != rowToCheck.ProfessionDetailId) continue;
                if (!AreEqual(vellabexRow.SpecialMark, rowToCheck.SpecialMark)) continue;
                if (!AreEqual(vellabexRow.SpecialMark2, rowToCheck.SpecialMark2)) continue;
                if (!AreEqual(vellabexRow.DepartmentCode, rowToCheck.DepartmentCode)) continue;
                if (vellabexRow.PayerSubdivisionId != rowToCheck.PayerSubdivisionId) continue;
                if (vellabexRow.ProfessionDetailCode != rowToCheck.ProfessionDetailCode) continue;
                if (vellabexRow.ComplexDoctorCode != rowToCheck.ComplexDoctorCode) continue;
                if (vellabexRow.ComplexDoctorCode != rowToCheck.ComplexDoctorCode) continue;
                if (vellabexRow.RowType == RowTypeEnum.DELETE) continue;
                // Compares dates only, ignoring time, when discarding reversed periods.
                if (vellabexRow.ActualDateTo.Date < vellabexRow.ActualDateFrom.Date) continue;
                // The three tests together detect any overlap of closed ranges: start inside, end
                // inside, or enclosing. A checked 5–15 against 10–20 matches through the end test,
                // 15 against 15–20 also matches, and 5–15 against 16–20 does not. These three
                // comparisons use full DateTime values.
                if (rowToCheck.ActualDateFrom >= vellabexRow.ActualDateFrom && rowToCheck.ActualDateFrom <= vellabexRow.ActualDateTo) hasPeriodIntersection = true;
                if (rowToCheck.ActualDateTo >= vellabexRow.ActualDateFrom && rowToCheck.ActualDateTo <= vellabexRow.ActualDateTo) hasPeriodIntersection = true;
                if (rowToCheck.ActualDateFrom <= vellabexRow.ActualDateFrom && rowToCheck.ActualDateTo >= vellabexRow.ActualDateTo) hasPeriodIntersection = true;
                if (hasPeriodIntersection) return new ErrorMessage(ValidationMessages.RuleUniquePeriod_201014.Code,
                    string.Format(ValidationMessages.RuleUniquePeriod_201014.Text, vellabexRow.OrderNum), PerechenErrorMessageType.Normal);
            }
            return null;
        }

        /// <summary>
        /// Null and empty are equal to each other; otherwise comparison is ordinal and
        /// case-sensitive, so A and a differ.
        /// </summary>
        public bool AreEqual(string a, string b)
        {
            if (String.IsNullOrEmpty(a))
            {
                return String.IsNullOrEmpty(b);
            }
            return String.Equals(a, b);
        }
    }
}

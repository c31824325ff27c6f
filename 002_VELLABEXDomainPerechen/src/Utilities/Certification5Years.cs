/*
 * Checks whether a row's end date falls within five years of a certification order date and
 * returns the verdict with the limit date used.
 */
using System;

namespace VELLABEX.Domain.Perechen.Utilities
{
    public class Certification5YearsChecker
    {
        public static ControlCertification5YearResult Control5Years(DateTime certificationOrderDate, DateTime rowEndDate)
        {
            // The limit is the day before the fifth anniversary. For example, an order on
            // 10.03.2020 gives 09.03.2025, so an end date of 09.03.2025 is valid and 10.03.2025 is
            // not. For 29.02.2020, AddYears(5) already lands on 28.02.2025, so no day is
            // subtracted.
            DateTime targetCertificationDate;
            if (IsLeapDay(certificationOrderDate))
                targetCertificationDate = certificationOrderDate.AddYears(5);
            else
                targetCertificationDate = certificationOrderDate.AddYears(5).AddDays(-1);

            // The comparison includes the time of day. An end date of 09.03.2025 at 10:00 is later
            // than a limit of 09.03.2025 at 00:00.
            if (rowEndDate > targetCertificationDate)
                return new ControlCertification5YearResult(false, targetCertificationDate);

            return new ControlCertification5YearResult(true, targetCertificationDate);
        }

        public static bool IsLeapDay(DateTime dateToCheck)
        {
            return DateTime.IsLeapYear(dateToCheck.Year) && dateToCheck.Month == 2 && dateToCheck.Day == 29;
        }
    }

    public class ControlCertification5YearResult
    {
        public bool IsValid;
        public DateTime TargetDate;

        public ControlCertification5YearResult(bool isValid, DateTime targetDate)
        {
            IsValid = isValid;
            TargetDate = targetDate;
        }
    }
}

/*
 * Date-range helpers. Period is an inclusive range that can absorb an overlapping or day-adjacent
 * range, test containment and overlap, and count days or months. PeriodsCombiner merges a list of
 * periods until no pair can be joined. Merging compares dates by day and ignores the time of day.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace VELLABEX.Domain.Perechen.BLL {
    public class Period {
        public DateTime DateFrom { get; private set; }
        public DateTime DateTo { get; private set; }

        public Period(DateTime dateFrom, DateTime dateTo) {
            DateFrom = dateFrom;
            DateTo = dateTo;
        }

        public bool Combine(Period other) {
            // Shifting MaxValue forward or MinValue back by a day would throw
            // ArgumentOutOfRangeException, so those bounds are kept as they are. Example: this is
            // 1–10 Jan and other is 11–20 Jan; nextDay is 11 Jan, other starts within 1–11 Jan, so
            // this becomes 1–20 Jan.
            DateTime nextDay = DateTo.Equals(DateTime.MaxValue) ? DateTime.MaxValue : DateTo.Date.AddDays(1);
            DateTime prevDay = DateFrom.Equals(DateTime.MinValue) ? DateTime.MinValue : DateFrom.Date.AddDays(-1);

            // Only the other period's ends are tested against this range widened by a day, so a
            // period that strictly surrounds this one returns false here. PeriodsCombiner still
            // merges the pair when it tries them in the opposite order.
            if ((DateFrom.Date <= other.DateFrom.Date && other.DateFrom.Date <= nextDay.Date) ||
                (prevDay.Date <= other.DateTo.Date && other.DateTo.Date <= DateTo.Date)) {
                
                DateFrom = Min(DateFrom, other.DateFrom);
                DateTo = Max(DateTo, other.DateTo);

                return true;
            } else {
                return false;
            }
        }

        public static DateTime Max(DateTime dt1, DateTime dt2) {
            return (dt1 > dt2 ? dt1 : dt2);
        }

        public static DateTime Min(DateTime dt1, DateTime dt2) {
            return (dt1 < dt2 ? dt1 : dt2);
        }

        public bool Contains(Period period) {
            bool ret = true;

            if (period.DateFrom < DateFrom || period.DateFrom > DateTo) {
                ret = false;
            }

            if (period.DateTo < DateFrom || period.DateTo > DateTo) {
                ret = false;
            }
            
            return ret;
        }

        public bool IsCross(Period period) {
            return IsCross(period, this);
        }

        public static bool IsCross(Period period1, Period period2) {
            return (period2.DateTo >= period1.DateFrom && period2.DateFrom <= period1.DateTo);
        }

        public override string ToString() {
            return String.Format("({0:dd.MM.yyyy} - {1:dd.MM.yyyy})", DateFrom, DateTo);
        }

        /// <summary>
        /// Returns an empty list when the dates fall in different years. Otherwise it returns the
        /// month numbers from the start month to the end month: 15 Mar–2 May gives 3, 4, 5.
        /// </summary>
        public static List<int> MonthsListInPeriod(DateTime dateFrom, DateTime dateTo) {
            List<int> monthList = new List<int>();
            if (dateFrom.Year != dateTo.Year)
                return monthList;

            for (int i = 1; i <= 12; i++) {
                if (i >= dateFrom.Month && i <= dateTo.Month)
                    monthList.Add(i);
            }

            return monthList;
        }

        public static List<int> MonthsListInPeriod(Period period) {
            return MonthsListInPeriod(period.DateFrom, period.DateTo);
        }

        public List<int> MonthsListInPeriod() {
            return MonthsListInPeriod(DateFrom, DateTo);
        }

        public static int DaysInPeriod(DateTime dateFrom, DateTime dateTo) {
            // Counts both end days: 1 Jan to 3 Jan is 2 days apart, plus 1, giving 3.
            return Convert.ToInt32((dateTo - dateFrom).TotalDays + 1);
        }

        public static int DaysInPeriod(Period period) {
            return DaysInPeriod(period.DateFrom, period.DateTo);
        }

        public int DaysInPeriod() {
            return DaysInPeriod(DateFrom, DateTo);
        }
    }

    public class PeriodsCombiner {
        public static List<Period> Combine(IEnumerable<Period> periods) {
            if (periods == null)
                return new List<Period>();
            
            // The new list copies references only, so the caller's Period objects that absorb
            // others are changed in place.
            List<Period> combinedPeriods = new List<Period>(periods);

            for (int i = 0; i < combinedPeriods.Count; i++) {
                for (int j = 0; j < combinedPeriods.Count;) {
                    if (i == j) {
                        j++;
                        continue;
                    }

                    if (combinedPeriods[i].Combine(combinedPeriods[j])) {
                        combinedPeriods.Remove(combinedPeriods[j]);

                        // After j is removed, an i above it shifts down one slot, so i is
                        // decremented. Otherwise j restarts at 0, because the grown period may now
                        // touch periods already passed.
                        if (i > j)
                            i--;
                        else
                            j = 0;
                    } else {
                        j++;
                    }
                }
            }
            return combinedPeriods;
        }
    }
}

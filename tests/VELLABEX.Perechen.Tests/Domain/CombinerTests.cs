/*
 * Checks three combiners from the domain layer: PeriodsCombiner joining date periods,
 * OrgStatusCombiner joining payer statuses, and PerechenRowsCombiner passing on a failure of its
 * row source. The first two tests sort the output before asserting, so the order in which the
 * combiners return their results does not matter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VELLABEX.Domain.Base;
using VELLABEX.Domain.Perechen.BLL;
using VELLABEX.Domain.Perechen.DAL;
using VELLABEX.Domain.Perechen.DTO;
using Xunit;

namespace VELLABEX.Perechen.Tests.Domain
{
    public class CombinerTests
    {
        [Fact]
        public void PeriodsCombiner_merges_overlapping_adjacent_and_contained_periods_and_keeps_one_after_a_gap()
        {
            // Given unsorted: January holds 10–15 January, February starts the day after January
            // ends and March the day after February, so the four collapse into 01.01–31.03; June
            // follows a gap of April and May and stays apart.
            var periods = new[]
            {
                new Period(new DateTime(2016, 3, 1), new DateTime(2016, 3, 31)),
                new Period(new DateTime(2016, 1, 1), new DateTime(2016, 1, 31)),
                new Period(new DateTime(2016, 2, 1), new DateTime(2016, 2, 29)),
                new Period(new DateTime(2016, 1, 10), new DateTime(2016, 1, 15)),
                new Period(new DateTime(2016, 6, 1), new DateTime(2016, 6, 30)),
            };

            List<Period> combined = PeriodsCombiner.Combine(periods);

            Assert.Equal(new[] { "(01.01.2016 - 31.03.2016)", "(01.06.2016 - 30.06.2016)" },
                combined.OrderBy(p => p.DateFrom).Select(p => p.ToString()));
        }

        [Fact]
        public void OrgStatusCombiner_joins_a_status_with_the_open_ended_one_after_it_and_keeps_an_earlier_one_apart()
        {
            // Status 1 ends 31.12.2012 and status 2 opens the next day with no end, so they join;
            // status 3 ends in mid 2006, well before status 1 starts, and stays separate.
            var statuses = new List<PayerStatus>
            {
                new PayerStatus(1, new DateTime(2009, 1, 1), new DateTime(2012, 12, 31), "1"),
                new PayerStatus(2, new DateTime(2013, 1, 1), BaseDTO.DateTime_NullValue, "2"),
                new PayerStatus(3, new DateTime(2005, 1, 1), new DateTime(2006, 6, 30), "1"),
            };

            List<PayerStatus> merged = new OrgStatusCombiner().Combine(statuses).OrderBy(s => s.BeginDate).ToList();

            Assert.Equal(2, merged.Count);
            Assert.Equal(new DateTime(2006, 6, 30), merged[0].ExpireDate);
            Assert.Equal(new DateTime(2009, 1, 1), merged[1].BeginDate);
            // The open end of the joined status comes back as DateTime.MaxValue.
            Assert.Equal(DateTime.MaxValue, merged[1].ExpireDate);
            // Every combined status, joined or not, has its id replaced by -1.
            Assert.All(merged, s => Assert.Equal(-1, s.VELLABEXOrgStatusID));
        }

        [Fact]
        public void CombineRows_passes_on_the_failure_to_load_the_stored_rows()
        {
            var error = Assert.Throws<InvalidOperationException>(() =>
                PerechenRowsCombiner.CombineRows(new VELLABEXReportDTO { PayerId = 100 }, new FailingRowDb()));

            Assert.Equal("нет связи с БД", error.Message);
        }

        /// <summary>
        /// A row source that throws on load, so the test sees whether CombineRows lets the
        /// exception through with its message intact.
        /// </summary>
        private class FailingRowDb : IPPSRowDB
        {
            public List<VELLABEXRowDTO> LoadAllRows(int payerId, bool ascSort = true) =>
                throw new InvalidOperationException("нет связи с БД");
        }
    }
}

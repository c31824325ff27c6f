/*
 * Tests how report rows are matched to monitoring records through Combiner.UICall,
 * ControlVELLABEXRow and CombineVer1, MonitoringControl.IsRowValid, the list-type filter and the
 * special-mark matcher. Rows come from FakeDbRepo and records from FakeRemoteService, both held in
 * memory. The remote fake selects by list type only, so every other condition a test exercises is
 * decided by the code under test. Each test builds records through Remote and edits the template
 * row _row before calling in; xUnit creates a new instance per test, so those edits do not carry
 * over.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VELLABEX.Domain.Perechen.BLL;
using VELLABEX.Domain.Perechen.BLL.Validation.Rules.Monitoring;
using VELLABEX.Domain.Perechen.DAL;
using VELLABEX.Domain.Perechen.DTO;
using VELLABEX.Domain.Perechen.Monitoring;
using VELLABEX.Domain.Perechen.Monitoring.Filters;
using VELLABEX.Domain.Perechen.Monitoring.Matchers;
using VELLABEX.Domain.Perechen.Monitoring.MonitoringDataFilters;
using Xunit;

namespace VELLABEX.Perechen.Tests.Domain
{
    public class MonitoringCombinerTests
    {
        /// <summary>
        /// List text of the fitting records; swapping Список 2 for Список 1 is one of the ways a
        /// record is made not to fit.
        /// </summary>
        private const string Mark = "Список 2, раздел 3, п. 12";

        private readonly FakeDbRepo _db = new FakeDbRepo();
        private readonly FakeRemoteService _remote = new FakeRemoteService();

        /// <summary>
        /// Row of payer 100 covering the calendar year 2016, in subdivision Цех 3 with code 12345;
        /// tests change it before use.
        /// </summary>
        private readonly VELLABEXReportRowForMonitoring _row = new VELLABEXReportRowForMonitoring
        {
            PayerId = 100, VELLABEXReportRowId = 7, UNP = "100200300", OKRBCode = "12345", ProfessionCode = "12345",
            SpecialMark = "1/2/3/12/-/-/-", OrigActivityTypeCode = "СП1", SubDivisionName = "Цех 3",
            BeginDate = new DateTime(2016, 1, 1), EndDate = new DateTime(2016, 12, 31),
            ActualDateFrom = new DateTime(2016, 1, 1), ActualDateTo = new DateTime(2016, 12, 31),
            ReportStartDate = new DateTime(2016, 1, 1)
        };

        /// <summary>
        /// Adds a record with the shared UNP, the job title and list type 1 to the remote fake, and
        /// returns it so the test can compare its monRowGUID or alter its fields.
        /// </summary>
        private MonitoringResultRow Remote(string okrb, string mark, string dept, string start, string end)
        {
            var record = new MonitoringResultRow
            {
                unp = "100200300", mon_jobcode_2009 = okrb, mon_jobtitle = "Токарь", mon_spisok = mark,
                mon_dept = dept, mon_start = start, mon_end = end, listType = 1
            };
            _remote.Records.Add(record);
            return record;
        }

        [Fact]
        public void UICall_matches_the_row_to_the_fitting_record_and_still_adds_the_others()
        {
            // FakeDbRepo hands this row back for the query's payer 100.
            _db.Rows.Add(_row);
            // Fits on every count: code 12345, list text Mark, Цех 3, and a 2015–2019 span that
            // covers the row's 2016.
            var fit = Remote("12345", Mark, "Цех 3", "01.01.2015", "31.12.2019");
            // Each differs from the fit in one thing: the code, the list text, the department, or
            // a period from 2018 that misses 2016.
            var others = new[]
            {
                Remote("54321", Mark, "Цех 3", "01.01.2015", "31.12.2019"),
                Remote("12345", "Список 1, раздел 3, п. 12", "Цех 3", "01.01.2015", "31.12.2019"),
                Remote("12345", Mark, "Цех 5", "01.01.2015", "31.12.2019"),
                Remote("12345", Mark, "Цех 3", "01.01.2018", "31.12.2020"),
            };
            // The guid is expected on every result row; the 2010–2025 range encloses all the
            // record periods.
            var query = new MonitoringVELLABEXParams
            {
                payerId = 100, activityTypeCode = "СП1", guid = "g1",
                periodFrom = new DateTime(2010, 1, 1), periodTo = new DateTime(2025, 12, 31)
            };

            List<MonitoringResultRow> result = new Combiner(_db, _remote).UICall(query);

            // Exactly one result is bound to row 7, and it is the fitting record, carrying the
            // row's special mark.
            var matched = Assert.Single(result, r => r.vellabexReportRowId == 7);
            Assert.Equal(fit.monRowGUID, matched.monRowGUID);
            Assert.Equal("1/2/3/12/-/-/-", matched.specialmark1);
            // The four other records are still returned, unbound with row id 0; comparing sorted
            // GUID lists makes their order irrelevant.
            Assert.Equal(others.Select(r => r.monRowGUID).OrderBy(g => g),
                result.Where(r => r.vellabexReportRowId == 0).Select(r => r.monRowGUID).OrderBy(g => g));
            Assert.All(result, r => Assert.Equal("g1", r.guid));
        }

        [Fact]
        public void ControlVELLABEXRow_glues_adjacent_records_to_cover_the_row_period()
        {
            // No subdivision name on the row for this test.
            _row.SubDivisionName = null;
            // The row runs from 1 June 2016 to 30 June 2017, across the end of the first record
            // below and the start of the second, so neither record alone covers it.
            _row.ActualDateFrom = new DateTime(2016, 6, 1);
            _row.ActualDateTo = new DateTime(2017, 6, 30);
            Remote("12345", Mark, "Цех 3", "01.01.2015", "31.12.2016");
            Remote("12345", Mark, "Цех 3", "01.01.2017", "31.12.2020");

            List<MonitoringResultRow> result = new Combiner(_db, _remote)
                .ControlVELLABEXRow(MonitoringVELLABEXParams.FromReportRow(_row, "100200300"), _row);

            // The single match spans both records, 01.01.2015 to 31.12.2020, which shows they were
            // joined.
            var matched = Assert.Single(result, r => r.vellabexReportRowId == 7);
            Assert.Equal("01.01.2015", matched.mon_start);
            Assert.Equal("31.12.2020", matched.mon_end);
        }

        [Fact]
        public void IsRowValid_names_a_medical_20425_row_by_its_sub_code_and_matches_the_fitting_record()
        {
            // Medical record: code 20425, no list text, class 3.1, list type 4, and a job title
            // that differs from the row's profession name.
            var record = Remote("20425", null, "Рентгеновский кабинет", "01.01.2015", "31.12.2030");
            record.mon_jobtitle = "Врач-рентгенолог";
            record.mon_class = "3.1";
            record.listType = 4;
            // Code 20425 with sub code 1 and the profession name Врач-специалист, which is not the
            // record's job title; the test expects a match anyway, through the sub code.
            var row = new VELLABEXRowDTO
            {
                ReportRowId = 7, ProfessionCode = 20425, ProfessionSubCode = 1, VELLABEXProfessionName = "Врач-специалист",
                ActivityTypeCode = "МЕДРАБ", ReportStartDate = new DateTime(2024, 1, 1),
                BeginDate = new DateTime(2024, 1, 1), EndDate = new DateTime(2026, 12, 31)
            };

            // FakePayerDb gives the payer the UNP 100200300 that the records carry; the last
            // dependency is null.
            MonitoringControlResult result = new MonitoringControl(_remote, _db, new FakePayerDb(), null).IsRowValid(row, 100);

            Assert.False(result.HasErrors());
            // No errors are reported, and the one matched record is the one built above.
            Assert.Equal(record.monRowGUID, Assert.Single(result.MatchedMonRows).monRowGUID);
        }

        [Fact]
        public void CombineVer1_stops_at_the_first_list_type_where_a_row_matched_though_the_last_row_did_not()
        {
            // The template becomes a medical 20425/1 row without special mark or subdivision, like
            // the row in the previous test.
            _row.OrigActivityTypeCode = "МЕДРАБ";
            _row.OKRBCode = "20425";
            _row.SubCode = "1";
            _row.SpecialMark = _row.SubDivisionName = null;
            // Row 8 has code 54321, which no record carries, and stands last in the list.
            var unmatched = new VELLABEXReportRowForMonitoring
            {
                VELLABEXReportRowId = 8, OKRBCode = "54321", OrigActivityTypeCode = "МЕДРАБ",
                ActualDateFrom = _row.ActualDateFrom, ActualDateTo = _row.ActualDateTo
            };
            // Two fitting records that differ only in department and list type, 4 then 6;
            // Records[0] is the list type 4 one.
            foreach (int listType in new[] { 4, 6 })
            {
                var record = Remote("20425", null, "Кабинет " + listType, "01.01.2015", "31.12.2030");
                record.mon_jobtitle = "Врач-рентгенолог";
                record.mon_class = "3.1";
                record.listType = listType;
            }

            List<MonitoringResultRow> result = new Combiner(_db, _remote).CombineVer1(
                new MonitoringVELLABEXParams { payerId = 100, activityTypeCode = "МЕДРАБ" },
                new List<VELLABEXReportRowForMonitoring> { _row, unmatched }, new FilterByPeriodsUI(), new CommonMonitoringDataFilter(), "");

            // Row 7 appears once, bound to the list type 4 record: list type 6 adds no second
            // match once row 7 has matched, even though row 8 is still unmatched.
            Assert.Equal(_remote.Records[0].monRowGUID, Assert.Single(result, r => r.vellabexReportRowId == 7).monRowGUID);
        }

        [Fact]
        public void FilterVELLABEXByListType_checks_every_requested_list_type()
        {
            _row.OrigActivityTypeCode = "МЕДРАБ";

            // A medical row passes the filter when list types 1, 3 and 4 are requested.
            Assert.True(new FilterVELLABEXByListType(new List<int> { 1, 3, 4 }).Filter(_row));
        }

        [Fact]
        public void MatcherMonBySpecialMark_keeps_a_two_digit_section_and_passes_a_blank_list_text()
        {
            var matcher = new MatcherMonBySpecialMark("1/1/12/-/-/-/-");

            // Section 12 stays 12 rather than being cut to one digit.
            Assert.Equal("1/1/12/", matcher.ConvertMonSpecMarkToVELLABEX("Список 1, раздел 12"));
            // A list text made only of separators counts as blank and matches.
            Assert.True(matcher.Match(new MonitoringResultRow { mon_spisok = " , № " }));
        }

        /// <summary>
        /// Only GetPayer(int) is called by IsRowValid in this test; the other members throw
        /// NotSupportedException, so an unexpected call shows up as an exception.
        /// </summary>
        private class FakePayerDb : IPPSPayerDB
        {
            public VELLABEXPayerDTO GetPayer(int payerId) => new VELLABEXPayerDTO { UNP = 100200300 };
            public VELLABEXPayerDTO GetPayer() => throw new NotSupportedException();
            public DateTime GetOrgStatusBeginDate(DateTime actualDate) => throw new NotSupportedException();
            public DateTime GetOrgStatusEndDate(DateTime actualDate) => throw new NotSupportedException();
            public DateTime GetPayerStatusBeginDate(DateTime actualDate) => throw new NotSupportedException();
            public DateTime GetPayerStatusEndDate(DateTime actualDate, OrgStatusPeriodType pCombineStatus) => throw new NotSupportedException();
            public DateTime GetOrgStatusBeginDate(DateTime actualDate, int payerId) => throw new NotSupportedException();
            public DateTime GetOrgStatusEndDate(DateTime actualDate, int payerId) => throw new NotSupportedException();
            public DateTime GetPayerStatusBeginDate(DateTime actualDate, int payerId) => throw new NotSupportedException();
            public DateTime GetPayerStatusEndDate(DateTime actualDate, int payerId, OrgStatusPeriodType pCombineStatus) =>
                throw new NotSupportedException();
        }

        /// <summary>
        /// Returns the stored rows filtered by payer, or by payer and row id, maps OKRB codes
        /// without related codes, and treats a UNP as its own head; the other members throw
        /// NotSupportedException.
        /// </summary>
        private class FakeDbRepo : IMonitoringDbRepo
        {
            public readonly List<VELLABEXReportRowForMonitoring> Rows = new List<VELLABEXReportRowForMonitoring>();

            public OKRBCode OKRBCodesFrom2009(string okrb2009) =>
                string.IsNullOrEmpty(okrb2009) ? new OKRBCode() : new OKRBCode(okrb2009, new List<string>());
            public OKRBCode OKRBCodesFrom2017(string okrb2017) => new OKRBCode(new List<string>(), okrb2017);
            public List<VELLABEXReportRowForMonitoring> GetVELLABEXDataFromOracle(MonitoringVELLABEXParams p) =>
                Rows.Where(r => r.PayerId == p.payerId).ToList();
            public List<VELLABEXReportRowForMonitoring> GetVELLABEXDataFromOracle(int payerId, int rowId) =>
                Rows.Where(r => r.PayerId == payerId && r.VELLABEXReportRowId == rowId).ToList();
            public string GetHeadUNP(string unp) => unp;
            public void SaveDataToDb(List<MonitoringResultRow> resultRows) => throw new NotSupportedException();
            public List<string> GetActivityTypeCodesFromOkrb2009(int okrb2009) => throw new NotSupportedException();
            public List<string> GetActivityTypeCodesFromOkrb2017(string okrb2017) => throw new NotSupportedException();
            public int CountPU2ForMonitoringRow(int payerid, DateTime startDate, DateTime endDate, List<string> codes) =>
                throw new NotSupportedException();
        }

        /// <summary>
        /// Returns the stored records of the requested list type and ignores the other query
        /// parameters.
        /// </summary>
        private class FakeRemoteService : IMonitoringRemoteService
        {
            public readonly List<MonitoringResultRow> Records = new List<MonitoringResultRow>();

            public List<MonitoringResultRow> GetRemoteJsonData(MonitoringVELLABEXParams p, int listType) =>
                Records.Where(r => r.listType == listType).ToList();
        }
    }
}

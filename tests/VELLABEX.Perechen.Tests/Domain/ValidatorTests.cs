/*
 * Exercises Validator on the client path with in-memory dictionaries, then its row-lock check on
 * the server path, then the five-year date of Certification5YearsChecker. Row builds a row that
 * passes when its end date is after ReportStart. Each test changes one thing, such as the end
 * date, the state registration date or the department code, and looks for the matching message
 * code. FakeDb serves the profession, payer, row and activity-code lookups from one object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VELLABEX.Domain.Base;
using VELLABEX.Domain.Perechen.BLL;
using VELLABEX.Domain.Perechen.BLL.Validation;
using VELLABEX.Domain.Perechen.DAL;
using VELLABEX.Domain.Perechen.DTO;
using VELLABEX.Domain.Perechen.Utilities;
using Xunit;

namespace VELLABEX.Perechen.Tests.Domain
{
    public class ValidatorTests
    {
        private static readonly DateTime ReportStart = new DateTime(2016, 1, 1);

        /// <summary>
        /// Only the end date varies between callers; every other field is fixed.
        /// </summary>
        private static VELLABEXRowDTO Row(DateTime endDate)
        {
            return new VELLABEXRowDTO
            {
                ReportRowId = 1, Reason = "Работа с тяжёлыми условиями", ReasonId = 1, ProfessionId = 5,
                ProfessionCode = 12345, VELLABEXProfessionName = "Токарь", ActivityTypeCode = "СП1", Tariff = 12m,
                WorkplacesAmount = 2, BeginDate = ReportStart, EndDate = endDate, ReportStartDate = ReportStart
            };
        }

        [Fact]
        public void Client_validation_passes_a_good_row_and_refuses_one_ending_before_it_begins()
        {
            var db = new FakeDb();
            // FakeDb fills four of the constructor's slots and the rest are null, which this
            // client path runs without.
            var validator = new Validator(db, null, db, null, db, db, null, ValidationLocation.CLIENT);

            // The joined error text is the failure message, so a broken rule shows why the row
            // failed.
            Assert.True(validator.IsRowValidFromNabivalka(Row(new DateTime(2016, 12, 31)), ReportStart, "1", -1),
                validator.GetErrorMessage());

            // The row ends on 31.12.2015, a day before it begins, which gives rule 201002.
            Assert.False(validator.IsRowValidFromNabivalka(Row(new DateTime(2015, 12, 31)), ReportStart, "1", -1));
            Assert.Contains(ValidationMessages.Rule_201002.Code, validator.GetErrorMessageList().Select(m => m.Code));
        }

        [Fact]
        public void Client_validation_refuses_a_payer_whose_first_status_is_not_at_its_state_registration()
        {
            // The status opens on 01.01.2009 but registration is on 01.05.2010, so the first
            // status is not at registration and 203031 is reported.
            var db = new FakeDb { GosRegDate = new DateTime(2010, 5, 1) };
            var validator = new Validator(db, null, db, null, db, db, null, ValidationLocation.CLIENT);

            Assert.False(validator.IsRowValidFromNabivalka(Row(new DateTime(2016, 12, 31)), ReportStart, "1", -1));
            Assert.Contains(ValidationMessages.Message_203031.Code, validator.GetErrorMessageList().Select(m => m.Code));
        }

        [Fact]
        public void CheckReportRowLocks_applies_a_lock_given_by_subdivision_id_alone_to_that_subdivision_row()
        {
            var row = Row(new DateTime(2016, 12, 31));
            // Subdivision 9 is the lock's SubDivisionId.
            row.PayerSubdivisionId = 9;
            var locks = new FakeLocks();

            // The lock must apply both with a full department code and with none, so it is matched
            // by subdivision id alone.
            foreach (string departmentCode in new[] { "1/2/3/4/5/17", null })
            {
                row.DepartmentCode = departmentCode;
                // Server location, with FakeLocks serving both the locks and the subdivisions.
                ErrorMessageList result = new Validator().CheckReportRowLocks(row, ReportStart, new DateTime(2016, 12, 31),
                    100, ValidationLocation.SERVER, locks, locks);

                // In each case there is exactly one error, the lock rule 205001.
                Assert.Equal(ValidationMessages.RuleReportRowLocks_205001.Code, Assert.Single(result.ErrorList).Code);
            }
        }

        [Fact]
        public void Control5Years_shifts_a_29th_back_a_day_unless_it_is_29_february()
        {
            // 29 March 2016 plus five years is 29 March 2021, moved back a day to 28 March.
            Assert.Equal(new DateTime(2021, 3, 28), Certification5YearsChecker.Control5Years(new DateTime(2016, 3, 29), ReportStart).TargetDate);
            // 29 February 2016 lands on 28 February 2021 and is not moved back a further day.
            Assert.Equal(new DateTime(2021, 2, 28), Certification5YearsChecker.Control5Years(new DateTime(2016, 2, 29), ReportStart).TargetDate);
        }

        private class FakeLocks : IReportRowLockDB, IPayerSubDivisionDbServer
        {
            /// <summary>
            /// One lock for profession 12345 in subdivision 9 over 2016, which the test row's code
            /// and period fall into.
            /// </summary>
            public List<ReportRowLock> GetReportRowLocks(int payerId) => new List<ReportRowLock>
            {
                new ReportRowLock { FullProfessionCode = "12345", SubDivisionId = 9, DateFrom = ReportStart, DateTo = new DateTime(2016, 12, 31) }
            };

            /// <summary>
            /// Gives a subdivision name; the other members throw NotSupportedException.
            /// </summary>
            public PayerSubdivisionDTO GetPayerSubdivisionById(int subdivisionId) =>
                new PayerSubdivisionDTO { PayerSubdivisionShortName = "Филиал" };
            public string GetDepartmentNameById(int departmentId) => throw new NotSupportedException();
            public DateTime GetOrgStatusBeginDate(int subdivisionId) => throw new NotSupportedException();
            public DateTime GetOrgStatusEndDate(int subdivisionId) => throw new NotSupportedException();
        }

        /// <summary>
        /// Dictionaries and payer as open since 2009; the payer-id (server) lookups are not for the client path.
        /// </summary>
        private class FakeDb : IProfessionDB, IPPSPayerDB, IPPSRowDB, IActivityTypeCodeDB
        {
            private static readonly DateTime Since = new DateTime(2009, 1, 1);
            /// <summary>
            /// The value used as the end date of open periods.
            /// </summary>
            private static readonly DateTime Open = BaseDTO.DateTime_NullValue;
            /// <summary>
            /// Public so a test can move registration away from the status start; by default the
            /// two dates coincide.
            /// </summary>
            public DateTime GosRegDate = Since;

            public DateTime GetProfessionBeginDate(int professionId, bool isOKRB) => Since;
            public DateTime GetProfessionEndDate(int professionId, bool isOKRB) => Open;
            /// <summary>
            /// Every profession code fits every activity type.
            /// </summary>
            public bool IsProfessionCode_ActivityTypeCode(bool isOKRB, int code, int subCode, string activity) => true;

            public DateTime GetOrgStatusBeginDate(DateTime actualDate) => Since;
            public DateTime GetOrgStatusEndDate(DateTime actualDate) => Open;
            public DateTime GetPayerStatusBeginDate(DateTime actualDate) => Since;
            public DateTime GetPayerStatusEndDate(DateTime actualDate, OrgStatusPeriodType type) => Open;
            /// <summary>
            /// Payer 100 with one status, open since 2009.
            /// </summary>
            public VELLABEXPayerDTO GetPayer() => new VELLABEXPayerDTO
            {
                PayerId = 100, GosRegDate = GosRegDate, Statuses = new List<PayerStatus> { new PayerStatus(1, Since, Open, "1") }
            };
            public DateTime GetOrgStatusBeginDate(DateTime actualDate, int payerId) => throw new NotSupportedException();
            public DateTime GetOrgStatusEndDate(DateTime actualDate, int payerId) => throw new NotSupportedException();
            public DateTime GetPayerStatusBeginDate(DateTime actualDate, int payerId) => throw new NotSupportedException();
            public DateTime GetPayerStatusEndDate(DateTime actualDate, int payerId, OrgStatusPeriodType type) =>
                throw new NotSupportedException();
            public VELLABEXPayerDTO GetPayer(int payerId) => throw new NotSupportedException();

            /// <summary>
            /// No stored rows for any payer.
            /// </summary>
            public List<VELLABEXRowDTO> LoadAllRows(int payerId, bool ascSort = true) => new List<VELLABEXRowDTO>();

            /// <summary>
            /// Echoes the requested tariff with a start in 2009, so the tariff asked for is always
            /// on record from then.
            /// </summary>
            public List<ActivityTypeCodeDTO> GetActivityTypeCodes(string activityTypeCode, decimal tariff) =>
                new List<ActivityTypeCodeDTO> { new ActivityTypeCodeDTO { Tariff = tariff, BeginDate = Since } };
        }
    }
}

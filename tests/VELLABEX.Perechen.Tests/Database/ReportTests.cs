/*
 * Tests the list's row lifecycle against the shared database. The helpers build a report as the
 * Create dialog does and a welder row as Добавить строку fills it. The tests drive the edit,
 * delete, restore, renew, close and reply paths and read the stored rows back through
 * VELLABEXReportDB and VELLABEXRowDB. Exported rows come from closing a first report starting
 * FirstStart and opening a second starting SecondStart. Changes then appear as UPDATE or DELETE
 * rows that point to their parent through ParentRowID, and the parent points back through
 * DeletedByRow.
 */
using System;
using System.Linq;
using VELLABEX.Domain.Perechen.BLL;
using VELLABEX.Domain.Perechen.DTO;
using VELLABEX.Nabivalka.Perechen.BLL;
using VELLABEX.Nabivalka.Perechen.DAL.SQLite;
using Xunit;

namespace VELLABEX.Perechen.Tests.Database
{
    /// <summary>
    /// The list's rows through VELLABEXReport and the DB classes, called as the main window's
    /// handlers call them.
    /// </summary>
    [Collection("Database")]
    public class ReportTests
    {
        static readonly DateTime FirstStart = new DateTime(2024, 1, 1);
        static readonly DateTime SecondStart = new DateTime(2025, 1, 1);

        /// <summary>
        /// xUnit creates a new instance for each test, so every test starts with the fixture payer
        /// and no reports.
        /// </summary>
        public ReportTests()
        {
            TestDatabase.AddPayer();
            TestDatabase.ClearReports();
        }

        /// <summary>
        /// Перечень → Создать новый перечень: the report with the data of fReportData, saved.
        /// </summary>
        internal static VELLABEXReport NewReport(DateTime startDate)
        {
            VELLABEXReport report = VELLABEXReportDB.GetNewReport();
            report.StartDate = startDate;
            report.FormDate = startDate;
            report.PayerDocDate = startDate;
            report.PayerDocType = PayerDocTypeEnum.ORDER;
            report.PayerDocNum = "15-к";
            // Any message from saving fails the test through the callback. A result of zero or
            // less fails it too.
            Assert.True(report.SaveToDB(message => Assert.Fail(message)) > 0);
            // The saved report is read back as the current one, so callers work with the stored
            // ids rather than the unsaved object.
            return VELLABEXReportDB.GetCurrentReport();
        }

        /// <summary>
        /// Добавить строку: the row as VELLABEXRowCreator fills it for the chosen reason,
        /// profession and special mark.
        /// </summary>
        static VELLABEXRow FillRow(VELLABEXReport report, int reasonId, int professionId, int specialMarkId)
        {
            var row = new VELLABEXRow { ReasonId = reasonId };
            // The payer's status at the report's start picks the subdivision code, the same way a
            // row created in the program gets it.
            int orgStatusId = new VELLABEXPayerDB().GetPayer().GetStatus(report.StartDate).VELLABEXOrgStatusID;
            row.DepartmentCode = new PayerSubdivisionDB().GetSubdivisionCode(orgStatusId);
            row.DepartmentName = new VELLABEXPayerDB().GetPayer().ShortName;
            row.ReportId = report.ReportId;
            row.Reason = VELLABEXRowDB.GetReason(reasonId);
            row.ProfessionId = professionId;
            ProfessionDTO profession = new ProfessionDB().GetProfessionById(professionId, false);
            row.ProfessionCode = profession.OKRBCode;
            row.ProfessionSubCode = profession.Subcode;
            row.IsOKRBProfession = profession.IsOKRBProfession;
            row.VELLABEXProfessionName = profession.VELLABEXName;
            row.SpecialMark = new SpecialMarkDB().GetSpecialMarkById(specialMarkId).SpecialMarkCode;
            // Tariff and activity type code come from the activity type code for the chosen
            // special mark and reason at the report's start. That is why the client validation
            // test can make the tariff disagree with it.
            ActivityTypeCodeDTO activityType = new ActivityTypeCodeDB().GetActivityTypeCode(specialMarkId, reasonId, report.StartDate);
            row.Tariff = activityType.Tariff;
            row.ActivityTypeCode = activityType.ActivityTypeCodeShortName;
            row.BeginDate = report.StartDate;
            // The row covers three years from the report's start, so for FirstStart it runs from
            // 2024-01-01 to 2027-01-01.
            row.EndDate = report.StartDate.AddYears(3);
            row.WorkplacesAmount = 2;
            return row;
        }

        /// <summary>
        /// A welder (Список № 2), validated and added to the report.
        /// </summary>
        internal static int AddWelderRow(VELLABEXReport report)
        {
            VELLABEXRow row = FillRow(report, 2, 3, 3);
            Validator validator = ValidatorFactory.ForPerechen();
            // The validator's error text is the assertion message, so a row the validator refuses
            // shows why.
            Assert.True(validator.IsRowValidFromNabivalka(row, report.StartDate, report.PayerDocNum, -1), validator.GetErrorMessage());
            return report.AddNewRow(row, true);
        }

        [Fact]
        public void A_row_added_to_a_new_report_is_stored_in_the_current_report()
        {
            VELLABEXReport report = NewReport(FirstStart);

            int rowId = AddWelderRow(report);

            VELLABEXRow row = VELLABEXReportDB.GetCurrentReport().Rows.Single();
            Assert.Equal(rowId, row.ReportRowId);
            // The first row of a new report gets order number 1.
            Assert.Equal(1, row.OrderNum);
            Assert.Equal(RowTypeEnum.NEW, row.RowType);
            Assert.Equal("19756.1", row.DisplayProfessionCode);
            Assert.Equal("1/2/01/-/01/-/-", row.SpecialMark);
            Assert.Equal("СП2", row.ActivityTypeCode);
            Assert.Equal(6m, row.Tariff);
            Assert.Equal("Список № 2", row.Reason);
            Assert.Equal("02/-/01/01/-/xx", row.DepartmentCode);
        }

        [Fact]
        public void Changing_the_workplaces_of_an_exported_row_adds_an_update_row_that_cancels_it()
        {
            int rowId = AddWelderRow(NewReport(FirstStart));
            VELLABEXReportDB.GetCurrentReport().Close();
            VELLABEXReport current = NewReport(SecondStart);

            // GetRow, Validate and SaveRow are called in this order, as the workplaces dialog
            // does. SaveRow takes the id of the exported row that the new row replaces.
            VELLABEXRow newRow = current.WorkPlacesAmount_GetRow(rowId, 5);
            Assert.True(current.WorkPlacesAmount_Validate(newRow, rowId, 5, message => Assert.Fail(message)));
            int newRowId = current.WorkPlacesAmount_SaveRow(newRow, rowId);

            VELLABEXRow update = VELLABEXReportDB.GetCurrentReport().Rows.Single();
            Assert.Equal(newRowId, update.ReportRowId);
            Assert.Equal(RowTypeEnum.UPDATE, update.RowType);
            Assert.Equal(rowId, update.ParentRowID);
            Assert.Equal(5, update.WorkplacesAmount);
            VELLABEXRow old = new VELLABEXRowDB().LoadRow(rowId);
            Assert.Equal(newRowId, old.DeletedByRow);
            // The old row is cancelled from the start of the report that changed it, 2025-01-01.
            Assert.Equal(SecondStart, old.CancelDate);
        }

        [Fact]
        public void Deleting_the_old_link_of_a_chain_cancels_it_from_its_own_start_by_a_delete_row()
        {
            int rowId = AddWelderRow(NewReport(FirstStart));
            VELLABEXReportDB.GetCurrentReport().Close();
            VELLABEXReport current = NewReport(SecondStart);
            VELLABEXRow newRow = current.WorkPlacesAmount_GetRow(rowId, 5);
            current.WorkPlacesAmount_SaveRow(newRow, rowId);

            // Удалить строку в цепочке, on the old row
            VELLABEXReportDB.GetCurrentReport().DeleteChainLink(new VELLABEXRowDB().LoadRow(rowId));

            VELLABEXRow delete = VELLABEXReportDB.GetCurrentReport().Rows.Single(r => r.RowType == RowTypeEnum.DELETE);
            Assert.Equal(rowId, delete.ParentRowID);
            VELLABEXRow old = new VELLABEXRowDB().LoadRow(rowId);
            Assert.Equal(delete.ReportRowId, old.DeletedByRow);
            Assert.Equal(FirstStart, old.CancelDate);
            Assert.Equal(FirstStart, delete.ParentCancelDate);
        }

        [Fact]
        public void Deleting_a_new_row_ahead_of_a_delete_row_keeps_the_row_ids_apart_and_the_delete_link()
        {
            int sentId = AddWelderRow(NewReport(FirstStart));
            VELLABEXReportDB.GetCurrentReport().Close();
            VELLABEXReport current = NewReport(SecondStart);
            VELLABEXRow sent = new VELLABEXRowDB().LoadRow(sentId);
            // The sequence is a copy of the sent row added as new, the sent row deleted (which
            // adds a DELETE row), and a second copy added. Deleting the first copy must then leave
            // the DELETE row and the second copy with different ids.
            int newId = current.AddNewRow(sent.DublicateRow());
            current.DeleteRow(sentId);
            current.AddNewRow(sent.DublicateRow());

            VELLABEXReportDB.GetCurrentReport().DeleteRow(newId);

            var rows = VELLABEXReportDB.GetCurrentReport().Rows;
            Assert.Equal(2, rows.Select(r => r.ReportRowId).Distinct().Count());
            // The sent row must still point to the DELETE row after the unrelated new row is
            // removed.
            Assert.Equal(rows.Single(r => r.RowType == RowTypeEnum.DELETE).ReportRowId, new VELLABEXRowDB().LoadRow(sentId).DeletedByRow);
        }

        [Fact]
        public void A_row_cancelled_in_two_reports_loads_as_its_latest_version()
        {
            int rowId = AddWelderRow(NewReport(FirstStart));
            VELLABEXReportDB.GetCurrentReport().Close();
            int secondId = NewReport(SecondStart).ReportId;
            // The row's version of the first report is cancelled, and a copy of it in the second as well.
            BaseDB.ExecuteNonQuery("update tblVELLABEXReportRow set cancelDate = '2024-06-01'");
            BaseDB.ExecuteNonQuery("insert into tblVELLABEXReportRow select * from tblVELLABEXReportRow");
            // rowid is SQLite's implicit row key, so the highest one is the copy just inserted.
            // Only that copy moves to the second report with the later cancel date.
            BaseDB.ExecuteNonQuery("update tblVELLABEXReportRow set vellabexReportId = " + secondId + ", cancelDate = '2025-06-01' where rowid = (select max(rowid) from tblVELLABEXReportRow)");

            VELLABEXRow row = new VELLABEXRowDB().LoadRow(rowId);

            Assert.Equal(secondId, row.ReportId);
            Assert.Equal(new DateTime(2025, 6, 1), row.CancelDate);
        }

        [Fact]
        public void Extending_a_row_of_the_current_report_stores_its_new_end_date()
        {
            int rowId = AddWelderRow(NewReport(FirstStart));
            DateTime endDate = FirstStart.AddYears(4);

            // RenewPeriod returns the id of the row it stored, here the same row since it belongs
            // to the current report. The new end is 2028-01-01.
            Assert.Equal(rowId, VELLABEXReportDB.GetCurrentReport().RenewPeriod(rowId, endDate));

            Assert.Equal(endDate, new VELLABEXRowDB().LoadRow(rowId).EndDate);
        }

        [Fact]
        public void A_cancel_date_of_the_minimum_date_leaves_the_row_actual_to_its_end()
        {
            DateTime endDate = SecondStart.AddYears(3);

            // The row needs no database. A DateTime.MinValue cancel date counts as no cancel, so
            // ActualDateTo is the end date, 2028-01-01.
            Assert.Equal(endDate, new VELLABEXRow { EndDate = endDate, CancelDate = DateTime.MinValue }.ActualDateTo);
        }

        [Fact]
        public void A_deleted_exported_row_is_restored_by_cancelling_its_delete_row()
        {
            int rowId = AddWelderRow(NewReport(FirstStart));
            VELLABEXReportDB.GetCurrentReport().Close();
            VELLABEXReport current = NewReport(SecondStart);

            // An exported row cannot just be removed, so deleting it in the second report adds a
            // DELETE row that points to it.
            current.DeleteRow(rowId, false, true);

            VELLABEXRow delete = VELLABEXReportDB.GetCurrentReport().Rows.Single();
            Assert.Equal(RowTypeEnum.DELETE, delete.RowType);
            Assert.Equal(rowId, delete.ParentRowID);
            Assert.Equal(delete.ReportRowId, new VELLABEXRowDB().LoadRow(rowId).DeletedByRow);

            // Отменить, on the delete row
            VELLABEXReportDB.GetCurrentReport().RestoreRow(new VELLABEXRowDB().LoadRow(delete.ReportRowId));

            Assert.Empty(VELLABEXReportDB.GetCurrentReport().Rows);
            VELLABEXRow restored = new VELLABEXRowDB().LoadRow(rowId);
            Assert.False(restored.HasChild);
            // After the restore the original has no child, and its cancel date reads 1900-01-01
            // rather than the second report's start.
            Assert.Equal(new DateTime(1900, 1, 1), restored.CancelDate);
        }
   
        [Fact]
        public void Deleting_the_current_report_removes_it_with_its_rows()
        {
            AddWelderRow(NewReport(FirstStart));

            new VELLABEXReportDB().DeleteFromDB(VELLABEXReportDB.GetCurrentReport());

            Assert.Null(VELLABEXReportDB.GetCurrentReport());
            // The count is over the whole table. That only proves the rows were removed because
            // the constructor left no other reports.
            Assert.Equal(0L, BaseDB.ExecuteScalar("select count(*) from tblVELLABEXReportRow"));
        }

        [Fact]
        public void An_accepted_reply_makes_the_exported_rows_actual()
        {
            VELLABEXReport report = NewReport(FirstStart);
            int rowId = AddWelderRow(report);
            report.Close();

            // Reply 0 is accepted. The reply is stored on the closed report, which GetLastReport
            // returns.
            Assert.Equal(ReplyStatusEnum.OK, report.LoadXmlTestResponse(0));

            Assert.Equal(ReplyStatusEnum.OK, VELLABEXReportDB.GetLastReport().Reply.Status);
            // The accepted row is actual in the month after FirstStart.
            VELLABEXReport actual = VELLABEXReportDB.LoadActualFromDB(FirstStart, FirstStart.AddMonths(1));
            Assert.Equal(rowId, actual.Rows.Single().ReportRowId);
        }

        [Fact]
        public void A_rejected_reply_keeps_its_messages_and_reopens_the_rows_in_a_new_report()
        {
            VELLABEXReport report = NewReport(FirstStart);
            AddWelderRow(report);
            report.Close();

            // Reply 1 is rejected. Its message for row 1 is kept with the closed report, and a new
            // current report is opened with a copy of the rejected row.
            Assert.Equal(ReplyStatusEnum.ERROR, report.LoadXmlTestResponse(1));

            VELLABEXReport rejected = VELLABEXReportDB.LoadFromDB(report.ReportId);
            Assert.Equal(ReplyStatusEnum.ERROR, rejected.Reply.Status);
            Assert.Equal("Ошибка в строке №1", rejected.Reply.Messages[1]);
            VELLABEXReport reopened = VELLABEXReportDB.GetCurrentReport();
            Assert.NotEqual(report.ReportId, reopened.ReportId);
            Assert.Equal("1/2/01/-/01/-/-", reopened.Rows.Single().SpecialMark);
        }

        [Fact]
        public void The_client_validation_refuses_a_tariff_that_the_activity_type_code_has_not()
        {
            VELLABEXReport report = NewReport(FirstStart);
            VELLABEXRow row = FillRow(report, 2, 3, 3);
            // Tariff 9 does not match the activity type code chosen by FillRow, so the validator
            // must refuse the row with exactly that one error.
            row.Tariff = 9m;

            Validator validator = ValidatorFactory.ForPerechen();

            Assert.False(validator.IsRowValidFromNabivalka(row, report.StartDate, report.PayerDocNum, -1));
            Assert.Equal(ValidationMessages.ActivityTypeCode_Tariff_203029.Code, validator.GetErrorMessageList().Single().Code);
        }
    }
}

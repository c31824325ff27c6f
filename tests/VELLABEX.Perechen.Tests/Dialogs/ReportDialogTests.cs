/*
 * Drives the payer and report dialogs against the shared test database. Each test starts from the
 * payer added by TestDatabase and with no reports. The Database collection keeps these tests from
 * running in parallel with other tests that touch the same database. Controls are reached by their
 * designer names through Find, so a renamed control breaks the test rather than the dialog.
 */
using System;
using System.Windows.Forms;
using VELLABEX.Domain.Perechen.DTO;
using VELLABEX.Nabivalka.Perechen;
using VELLABEX.Nabivalka.Perechen.BLL;
using VELLABEX.Nabivalka.Perechen.DAL.SQLite;
using VELLABEX.Nabivalka.Perechen.OrganizationData;
using VELLABEX.Perechen.Tests.Database;
using Xunit;

namespace VELLABEX.Perechen.Tests.Dialogs
{
    /// <summary>
    /// The dialogs of the menus Страхователь and Перечень on the shipped database.
    /// </summary>
    [Collection("Database")]
    public class ReportDialogTests
    {
        public ReportDialogTests()
        {
            TestDatabase.AddPayer();
            TestDatabase.ClearReports();
        }

        /// <summary>
        /// Searches nested containers too (the true argument) and takes the first hit; a missing
        /// name throws IndexOutOfRangeException from the [0].
        /// </summary>
        static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void Payer_dialog_shows_the_payer_and_its_subdivision()
        {
            using (var form = new fOrganizationData())
            {
                Assert.Equal("123456789", Find<TextBox>(form, "txtPayerId").Text);
                Assert.Equal(1, Find<DataGridView>(form, "dgvSubdivisions").Rows.Count);
                Assert.Contains("Код страхователя: 02/-/01/01/-/xx", Find<TextBox>(form, "txtSubdivisionDetails").Text);
            }
        }

        [Fact]
        public void New_report_takes_the_document_entered_in_its_parameters()
        {
            // Перечень → Создать новый перечень: a report without rows bounds no start date.
            VELLABEXReport report = VELLABEXReportDB.GetNewReport();
            using (var form = new fReportData(report, DateTime.MinValue, DateTime.MaxValue))
            {
                form.Show();
                // Index 1 of cbLegalAct is read back at the end as PayerDocTypeEnum.DISPOSAL.
                Find<ComboBox>(form, "cbLegalAct").SelectedIndex = 1;
                Find<TextBox>(form, "txtPayerDocNum").Text = "17";
                Find<InputDateControl>(form, "dtStartDate").Value = new DateTime(2025, 1, 1);
                Find<InputDateControl>(form, "dtPayerDocDate").Value = new DateTime(2024, 12, 10);
                // PerformClick runs the Continue handler; DialogResult OK shows the entry was
                // accepted, and the later asserts show the values reached report.
                Find<Button>(form, "btnContinue").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            // SaveToDB reports problems through the callback, which here fails the test; a
            // positive return is taken as success.
            Assert.True(report.SaveToDB(message => Assert.Fail(message)) > 0);

            // Reading the current report back from the database checks what was stored, not the
            // object in memory.
            VELLABEXReport current = VELLABEXReportDB.GetCurrentReport();
            Assert.Equal(PayerDocTypeEnum.DISPOSAL, current.PayerDocType);
            Assert.Equal("17", current.PayerDocNum);
            Assert.Equal(new DateTime(2025, 1, 1), current.StartDate);
            Assert.False(current.IsClosed);
        }

        [Fact]
        public void Parameters_of_a_rejected_report_list_the_errors_of_its_reply()
        {
            // A report from 1 January 2024 with one row, closed, then given test reply number 1,
            // which the asserts below show as a rejection.
            VELLABEXReport report = ReportTests.NewReport(new DateTime(2024, 1, 1));
            ReportTests.AddWelderRow(report);
            report.Close();
            report.LoadXmlTestResponse(1);

            // Перечень → Параметры перечня on the rejected report, then Ошибки
            VELLABEXReport rejected = VELLABEXReportDB.LoadFromDB(report.ReportId);
            // The dialog is opened on the reloaded report, so its status and Errors button come
            // from the stored reply.
            using (var form = new fReportData(rejected, DateTime.MinValue, DateTime.MaxValue))
            {
                Assert.Equal("Не принято", Find<TextBox>(form, "tbReplyStatus").Text);
                Assert.True(Find<Button>(form, "btnShowErrors").Enabled);
            }
            using (var errors = new fReportErrors(rejected))
            {
                // The first error row pairs row number 1 with its message.
                DataGridViewRow row = Find<DataGridView>(errors, "dgvErrors").Rows[0];
                Assert.Equal(1, row.Cells[0].Value);
                Assert.Equal("Ошибка в строке №1", row.Cells[1].Value);
            }
        }
    }
}

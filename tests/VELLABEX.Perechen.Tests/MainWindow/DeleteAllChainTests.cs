/*
 * Drives the delete-chain command of the main form against the real database. A row is saved in a
 * 2024 report that is then closed, and a 2025 report records a change to that row. The private
 * click handler is then invoked on the selected row through reflection while a timer answers the
 * message boxes it opens. The assertions read the rows back: only a DELETE row pointing at the old
 * row remains in the current report, and the old row is cancelled on its own start date.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using VELLABEX.Domain.Perechen.DTO;
using VELLABEX.Nabivalka.Perechen;
using VELLABEX.Nabivalka.Perechen.BLL;
using VELLABEX.Nabivalka.Perechen.DAL.SQLite;
using VELLABEX.Perechen.Tests.Database;
using Xunit;

namespace VELLABEX.Perechen.Tests.MainWindow
{
    /// <summary>
    /// Формирование → Удалить цепочку, on the sent row that the current report changed.
    /// </summary>
    [Collection("Database")]
    public class DeleteAllChainTests
    {
        [Fact]
        public void Deleting_the_chain_of_an_old_row_undoes_the_current_change_and_deletes_the_old_row()
        {
            TestDatabase.AddPayer();
            TestDatabase.ClearReports();
            int rowId = ReportTests.AddWelderRow(ReportTests.NewReport(new DateTime(2024, 1, 1)));
            // The 2024 report is closed before the 2025 one is made, so the old row sits in a
            // closed report when its chain is deleted.
            VELLABEXReportDB.GetCurrentReport().Close();
            VELLABEXReport current = ReportTests.NewReport(new DateTime(2025, 1, 1));
            current.WorkPlacesAmount_SaveRow(current.WorkPlacesAmount_GetRow(rowId, 5), rowId);

            using (var form = new VELLABEXForm())
            using (var answer = new Timer { Interval = 200 })
            {
                // The program asks and then reports in message boxes; the timer presses their first
                // button, Yes and then OK.
                answer.Tick += (s, e) =>
                {
                    // A WinForms timer tick is dispatched by the modal loop of a message box, so
                    // this runs while the handler invoked below is still blocked; every open form
                    // except the main one is answered.
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                        open.Controls.OfType<Button>().First().PerformClick();
                };
                form.Show();
                Application.DoEvents();
                EditFilterTests.Field<TabControl>(form, "tabMain").SelectedTab = EditFilterTests.Field<TabPage>(form, "tabEditPage");
                Application.DoEvents();
                DataGridView grid = EditFilterTests.Field<DataGridView>(form, "dgvReport");
                grid.ClearSelection();
                // Single fails the test if the grid shows the old row more than once or not at
                // all.
                grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToInt32(r.Cells["RowId"].Value) == rowId).Selected = true;

                answer.Start();
                typeof(VELLABEXForm).GetMethod("btnDeleteAllChain_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(form, new object[] { form, EventArgs.Empty });
                answer.Stop();
                form.Close();
            }

            VELLABEXRow delete = VELLABEXReportDB.GetCurrentReport().Rows.Single();
            Assert.Equal(RowTypeEnum.DELETE, delete.RowType);
            Assert.Equal(rowId, delete.ParentRowID);
            VELLABEXRow old = new VELLABEXRowDB().LoadRow(rowId);
            Assert.Equal(delete.ReportRowId, old.DeletedByRow);
            Assert.Equal(old.BeginDate, old.CancelDate);
        }
    }
}

/*
 * Builds the print copy of the report grid from a shown main form and then draws the on-screen
 * grid to a bitmap. The test fails if making the copy leaves the original grid in a state where
 * painting throws.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VELLABEX.Nabivalka.Perechen;
using VELLABEX.Nabivalka.Perechen.DAL.SQLite;
using VELLABEX.Nabivalka.Perechen.Printing;
using VELLABEX.Perechen.Tests.Database;
using Xunit;

namespace VELLABEX.Perechen.Tests.Printing
{
    [Collection("Database")]
    public class PerechenPrintingTests
    {
        [Fact]
        public void The_copy_for_printing_leaves_the_report_grid_on_screen_paintable()
        {
            TestDatabase.AddPayer();
            TestDatabase.ClearReports();
            ReportTests.AddWelderRow(ReportTests.NewReport(new DateTime(2024, 1, 1)));
            using (var form = new VELLABEXForm())
            {
                form.Show();
                Application.DoEvents();
                var grid = (DataGridView)form.Controls.Find("dgvReport", true).Single();

                DataGridView copy = new PerechenPrinting().GetDataGridViewForPrinting(grid, VELLABEXReportDB.GetCurrentReport(), false);

                // With one saved row, the copy holds two rows and both carry order number 1.
                Assert.Equal(new object[] { 1, 1 }, copy.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["OrderNum"].Value).ToArray());
                using (var bitmap = new Bitmap(grid.Width, grid.Height))
                    grid.DrawToBitmap(bitmap, new Rectangle(Point.Empty, grid.Size));
                form.Close();
            }
        }
    }
}

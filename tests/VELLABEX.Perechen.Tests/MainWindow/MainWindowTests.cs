/*
 * Opens the main form against the shared test database and inspects its title, menu and grid, once
 * with the payer row present and once after it is deleted. Message boxes the form raises while
 * loading are closed by a timer. The payerless test puts the payer back in a finally block so that
 * later tests in the collection still find it. A third test calls the private load handler a
 * second time on a shown form and checks that the grid still has its RowType column.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using VELLABEX.Nabivalka.Perechen;
using VELLABEX.Nabivalka.Perechen.DAL.SQLite;
using VELLABEX.Perechen.Tests.Database;
using Xunit;

namespace VELLABEX.Perechen.Tests.MainWindow
{
    [Collection("Database")]
    public class MainWindowTests
    {
        [Fact]
        public void With_a_payer_loaded_the_title_carries_its_id_and_the_report_menu_is_enabled()
        {
            TestDatabase.AddPayer();

            using (var form = new VELLABEXForm())
            {
                form.Show();
                Application.DoEvents();

                // The payer id 123456789 comes from TestDatabase.AddPayer and follows the version
                // after two spaces.
                Assert.Equal("Формирование Перечня ППС 1.1  (123456789)", form.Text);
                Assert.True(MenuItem(form, "reportToolStripMenuItem").Enabled);
                form.Close();
            }
        }

        [Fact]
        public void Without_a_payer_the_title_carries_only_the_version_and_the_report_menu_is_disabled()
        {
            BaseDB.ExecuteNonQuery("delete from tblPayer");
            try
            {
                using (var form = new VELLABEXForm())
                using (var closer = new Timer { Interval = 200 })
                {
                    // The program asks for a data file in a message box; the timer answers it.
                    closer.Tick += (s, e) =>
                    {
                        // Closing every other open form dismisses the modal prompt, which would
                        // otherwise keep Show from returning.
                        foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                            open.Close();
                    };
                    closer.Start();
                    form.Show();
                    Application.DoEvents();
                    closer.Stop();

                    Assert.Equal("Формирование Перечня ППС 1.1", form.Text);
                    Assert.False(MenuItem(form, "reportToolStripMenuItem").Enabled);
                    Assert.True(MenuItem(form, "файлToolStripMenuItem").Enabled);
                    form.Close();
                }
            }
            finally
            {
                TestDatabase.AddPayer();
            }
        }

        [Fact]
        public void Initialising_the_form_again_with_a_row_selected_on_the_edit_tab_rebuilds_the_grid()
        {
            TestDatabase.AddPayer();
            TestDatabase.ClearReports();
            ReportTests.AddWelderRow(ReportTests.NewReport(new DateTime(2024, 1, 1)));

            using (var form = new VELLABEXForm())
            {
                form.Show();
                Application.DoEvents();
                EditFilterTests.Field<TabControl>(form, "tabMain").SelectedTab = EditFilterTests.Field<TabPage>(form, "tabEditPage");
                Application.DoEvents();
                DataGridView grid = EditFilterTests.Field<DataGridView>(form, "dgvReport");
                // Having a row selected on the edit tab is the state in which the second load must
                // still rebuild the grid.
                grid.Rows[0].Selected = true;

                // Файл → Загрузить архив данных initialises the form this way before it restarts.
                typeof(VELLABEXForm).GetMethod("Form1_Load", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(form, new object[] { form, null });

                Assert.True(grid.Columns.Contains("RowType"));
                form.Close();
            }
        }

        /// <summary>
        /// Looks the item up among the items of the form's only MenuStrip; Single throws if the
        /// form holds none or several directly.
        /// </summary>
        private static ToolStripItem MenuItem(Form form, string name)
        {
            return form.Controls.OfType<MenuStrip>().Single().Items[name];
        }
    }
}

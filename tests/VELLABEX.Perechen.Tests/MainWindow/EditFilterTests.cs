/*
 * Checks that the edit filter, given only an actual-period start date, keeps just the rows whose
 * actual period starts on that date: the date is set on the form's private date control and the
 * private filter handler is invoked through reflection.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using VELLABEX.Nabivalka.Perechen;
using VELLABEX.Perechen.Tests.Database;
using Xunit;

namespace VELLABEX.Perechen.Tests.MainWindow
{
    /// <summary>
    /// Формирование → Фильтр: the actual period with only its start date entered.
    /// </summary>
    [Collection("Database")]
    public class EditFilterTests
    {
        static readonly DateTime Start = new DateTime(2024, 1, 1);

        /// <summary>
        /// With the row starting on 1 January 2024, a start of 1 January leaves one row and a start
        /// of 2 January leaves none.
        /// </summary>
        [Theory]
        [InlineData(0, 1)]
        [InlineData(1, 0)]
        public void An_actual_period_start_alone_keeps_the_rows_whose_actual_period_starts_then(int daysAfterStart, int rowsShown)
        {
            TestDatabase.AddPayer();
            TestDatabase.ClearReports();
            ReportTests.AddWelderRow(ReportTests.NewReport(Start));

            using (var form = new VELLABEXForm())
            {
                form.Show();
                Application.DoEvents();
                Field<InputDateControl>(form, "dtFilterActualPeriodStart").Value = Start.AddDays(daysAfterStart);

                typeof(VELLABEXForm).GetMethod("btnEditFilter_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(form, new object[] { form, EventArgs.Empty });

                Assert.Equal(rowsShown, Field<DataGridView>(form, "dgvReport").Rows.Count);
                form.Close();
            }
        }

        /// <summary>
        /// Reads a private instance field of VELLABEXForm by name; a wrong name makes GetField
        /// return null and the call throw.
        /// </summary>
        internal static T Field<T>(Form form, string name)
        {
            return (T)typeof(VELLABEXForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }
    }
}

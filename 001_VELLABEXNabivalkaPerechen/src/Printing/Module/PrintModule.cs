using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace VELLABEX.Nabivalka.Common.CustomPrintModule
{
    /// <summary>
    /// Base of a program's print module: the font of its text blocks, the set-up of the print
    /// dialogs and the copy of a grid that is printed instead of the grid on screen.
    /// </summary>
    public class PrintModule
    {
        protected readonly Font Font = new Font("Times New Roman", 10);

        public void InstallPrintProperties(PrintPreviewDialog printPreviewDialog, PrintDialog printDialog, PrintDocument printDocument)
        {
            printPreviewDialog.Document = printDocument;
            printPreviewDialog.WindowState = FormWindowState.Maximized;
            printDialog.Document = printDocument;
            printDialog.UseEXDialog = true;
            if (Type.GetType("Mono.Runtime") == null)
                return;
            // Mono's print dialog leaves the document a print controller that its preview keeps, so the
            // preview would print instead of showing the pages: the preview is given back its own.
            printPreviewDialog.Load += (sender, e) => printDocument.PrintController = new StandardPrintController();
            // The print button of Mono's preview dialog does nothing: there it prints the document.
            foreach (ToolBar toolBar in printPreviewDialog.Controls.OfType<ToolBar>())
                toolBar.ButtonClick += (sender, e) =>
                {
                    if (e.Button != toolBar.Buttons[0])
                        return;
                    PrintController previewController = printDocument.PrintController;
                    printDocument.PrintController = new StandardPrintController();
                    printDocument.Print();
                    printDocument.PrintController = previewController;
                };
        }

        /// <summary>
        /// Mono workaround: Mono's DataGridViewColumn.Clone is a MemberwiseClone, so the copy shares the
        /// header cell of the column on screen (whose grid then fails to repaint with Invalid
        /// "ColumnIndex.") and stays marked data-bound (Sort of the copy then looks for a data source).
        /// As .NET's Clone does, the copy is given a header cell of its own and is not data-bound.
        /// </summary>
        protected static DataGridViewColumn CloneColumn(DataGridViewColumn column)
        {
            var copy = (DataGridViewColumn)column.Clone();
            copy.HeaderCell = (DataGridViewColumnHeaderCell)column.HeaderCell.Clone();
            typeof(DataGridViewColumn).GetField("isDataBound", BindingFlags.NonPublic | BindingFlags.Instance)?.SetValue(copy, false);
            return copy;
        }

        /// <summary>
        /// A new grid with the named columns of dgvSource, in the order given: first a row of the
        /// column numbers 1..N, then the rows of dgvSource (only the selected ones when
        /// isPrintSelected).
        /// </summary>
        public DataGridView InitNewCopyDataGridViewForDictionary(DataGridView dgvSource, string[] columns, bool isPrintSelected)
        {
            DataGridView dgvPrint = new DataGridView { AllowUserToAddRows = false };
            foreach (string name in columns)
                dgvPrint.Columns.Add(CloneColumn(dgvSource.Columns[name]));

            dgvPrint.Rows.Add(columns.Select((name, i) => (object)(i + 1).ToString()).ToArray());

            foreach (DataGridViewRow row in dgvSource.Rows)
            {
                if (row.IsNewRow || (isPrintSelected && !row.Selected))
                    continue;
                dgvPrint.Rows.Add(columns.Select(name => row.Cells[name].Value).ToArray());
            }
            return dgvPrint;
        }
    }
}

/*
 * Prints hand-made grids to a print preview with the shared print module and records which title,
 * end, header and footer blocks are drawn, in drawing order. Each block subclass appends an entry
 * to the drawn list before drawing as usual. Preview sets up the document, prints it through a
 * preview controller and returns the page count. The tests compare the recorded sequence with the
 * expected page layout, for a long grid and for a copy that keeps only the selected rows.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using VELLABEX.Nabivalka.Common.CustomPrintModule;
using VELLABEX.Nabivalka.Common.CustomPrintModule.PrintBlocks;
using VELLABEX.Nabivalka.Common.Printing.DataGridViewPrint.DotNet2;
using VELLABEX.Nabivalka.Common.Printing.DataGridViewPrint.DotNet2.Tools;
using Xunit;

namespace VELLABEX.Perechen.Tests.Printing
{
    // Needs a printer (the cups-pdf queue that .ci/run sets up): a preview is drawn for a printer.
    public class PrintModuleTests
    {
        private static readonly string[] Columns = { "OrderNum", "ProfessionName" };

        /// <summary>
        /// xUnit makes a new instance for each test, so each test starts with an empty log.
        /// </summary>
        private readonly List<string> drawn = new List<string>();

        private class TitleEnd : TitleEndPrintBlock
        {
            private readonly string name;
            private readonly List<string> drawn;

            public TitleEnd(string name, List<string> drawn)
                : base(new List<StringBlock> { new StringBlock { Title = name, Font = SystemFonts.DefaultFont } })
            {
                this.name = name;
                this.drawn = drawn;
            }

            public override void Draw(Graphics graphics, float left, float top, float width)
            {
                drawn.Add(name);
                base.Draw(graphics, left, top, width);
            }
        }

        private class Header : HeaderPrintBlock
        {
            public List<string> Drawn;

            public override void Draw(Graphics graphics, Rectangle marginBounds)
            {
                Drawn.Add(Text);
                base.Draw(graphics, marginBounds);
            }
        }

        private class Footer : FooterPrintBlock
        {
            public List<string> Drawn;

            public override void Draw(Graphics graphics, Rectangle marginBounds, int pageNumber, int pageCount)
            {
                Drawn.Add(pageNumber + " из " + pageCount);
                base.Draw(graphics, marginBounds, pageNumber, pageCount);
            }
        }

        /// <summary>
        /// Row i holds order number i, a name ending in i and a hidden RowId of 100 + i, so row 5
        /// has RowId 105.
        /// </summary>
        private static DataGridView ReportGrid(int rows)
        {
            var grid = new DataGridView { SelectionMode = DataGridViewSelectionMode.FullRowSelect, AllowUserToAddRows = false };
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "OrderNum", HeaderText = "№ п/п", Width = 40 });
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "ProfessionName", HeaderText = "Наименование профессии", Width = 300 });
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "RowId", Visible = false });
            for (int i = 1; i <= rows; i++)
                grid.Rows.Add(i, "Электрогазосварщик " + i, 100 + i);
            return grid;
        }

        // as PrintReport sets up the document
        private int Preview(DataGridView grid, TitleEndPrintBlock title, TitleEndPrintBlock end)
        {
            var document = new PrintDocument();
            // PaperSize and Margins take hundredths of an inch, so the page is 8.4 by 11.8 inches,
            // with margins of 30 left, 50 right, 100 top and 50 bottom, turned to landscape.
            document.DefaultPageSettings.PaperSize = new PaperSize("PaperA4", 840, 1180);
            document.DefaultPageSettings.Margins = new Margins(30, 50, 100, 50);
            document.DefaultPageSettings.Landscape = true;
            // The preview controller keeps the drawn pages in memory instead of sending them to
            // the printer, and GetPreviewPageInfo below returns one entry per page.
            var controller = new PreviewPrintController();
            document.PrintController = controller;
            PrintingDataGridViewProvider.Create(document, grid, true, true, false, title, end,
                new Header { Text = "Продолжение", Drawn = drawn }, new Footer { Drawn = drawn }, 100, 210);
            document.Print();
            return controller.GetPreviewPageInfo().Length;
        }

        [Fact]
        public void Rows_run_over_pages_with_title_first_header_after_and_end_last()
        {
            DataGridView grid = new PrintModule().InitNewCopyDataGridViewForDictionary(ReportGrid(60), Columns, false);

            int pages = Preview(grid, new TitleEnd("title", drawn), new TitleEnd("end", drawn));

            Assert.True(pages > 1);
            // Page 1 shows the title and its footer; each later page opens with the continuation
            // header, the last one adds the end block, and every page ends with its footer. For
            // three pages that is title, 1 из 3, Продолжение, 2 из 3, Продолжение, end, 3 из 3.
            var expected = new List<string> { "title", "1 из " + pages };
            for (int page = 2; page <= pages; page++)
            {
                expected.Add("Продолжение");
                if (page == pages)
                    expected.Add("end");
                expected.Add(page + " из " + pages);
            }
            Assert.Equal(expected, drawn);
        }

        [Fact]
        public void Selected_rows_mode_prints_only_the_selected_rows()
        {
            DataGridView source = ReportGrid(60);
            // Indexes 4 and 39 are the rows with order numbers 5 and 40.
            source.Rows[4].Selected = true;
            source.Rows[39].Selected = true;

            DataGridView grid = new PrintModule().InitNewCopyDataGridViewForDictionary(source, Columns, true);

            // Cells are read row by row: the copy renumbers the two rows 1 and 2 and keeps only
            // the two listed columns, so no RowId value appears.
            Assert.Equal(new[] { "1", "2", "5", "Электрогазосварщик 5", "40", "Электрогазосварщик 40" },
                grid.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>())
                    .Select(c => c.Value.ToString()));
            Assert.Equal(1, Preview(grid, null, null));
            Assert.Equal(new[] { "1 из 1" }, drawn);
        }
    }
}

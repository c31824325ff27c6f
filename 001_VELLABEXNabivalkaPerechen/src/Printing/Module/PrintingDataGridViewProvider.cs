using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using VELLABEX.Nabivalka.Common.CustomPrintModule.PrintBlocks;

namespace VELLABEX.Nabivalka.Common.Printing.DataGridViewPrint.DotNet2.Tools
{
    /// <summary>
    /// Prints a DataGridView through a PrintDocument: the title block on the first page, the table
    /// with its column header on every page (with the header block on the pages after the first),
    /// the end block after the last row (on a new page when it does not fit) and the page footer.
    /// Sizes are in hundredths of an inch; a column's Width is taken as such.
    /// </summary>
    public class PrintingDataGridViewProvider
    {
        private const float CellPadding = 3;
        private static readonly bool OnMono = Type.GetType("Mono.Runtime") != null;

        private class Page
        {
            public int FirstRow;
            public int RowCount;
            public float EndBlockTop = -1;
        }

        private DataGridView grid;
        private bool printVisibleColumnsOnly;
        private bool printColumnHeaders;
        private bool fitColumnsToPageWidth;
        private TitleEndPrintBlock titleBlock;
        private TitleEndPrintBlock endBlock;
        private HeaderPrintBlock headerBlock;
        private FooterPrintBlock footerBlock;
        private int titleHeight;
        private int endHeight;

        private List<DataGridViewColumn> columns;
        private float[] columnWidths;
        private List<DataGridViewRow> rows;
        private float[] rowHeights;
        private float columnHeaderHeight;
        private float titleSpace;
        private List<Page> pages;
        private int pageIndex;

        /// <summary>
        /// Hooks the grid's printing onto document.
        /// </summary>
        /// <param name="printVisibleColumnsOnly">hidden columns are left out</param>
        /// <param name="printColumnHeaders">the column header is printed at the top of the table on every page</param>
        /// <param name="fitColumnsToPageWidth">the column widths are scaled so the table fills the page width</param>
        /// <param name="titleBlock">printed on the first page above the table, or null</param>
        /// <param name="endBlock">printed after the last row, or null</param>
        /// <param name="headerBlock">printed above the table on the pages after the first, or null</param>
        /// <param name="footerBlock">the page footer, or null</param>
        /// <param name="titleHeight">the space the title block takes above the table, at least</param>
        /// <param name="endHeight">the space the end block needs below the last row, at least</param>
        public static PrintingDataGridViewProvider Create(PrintDocument document, DataGridView grid,
                                                          bool printVisibleColumnsOnly, bool printColumnHeaders,
                                                          bool fitColumnsToPageWidth,
                                                          TitleEndPrintBlock titleBlock, TitleEndPrintBlock endBlock,
                                                          HeaderPrintBlock headerBlock, FooterPrintBlock footerBlock,
                                                          int titleHeight, int endHeight)
        {
            var provider = new PrintingDataGridViewProvider
            {
                grid = grid,
                printVisibleColumnsOnly = printVisibleColumnsOnly,
                printColumnHeaders = printColumnHeaders,
                fitColumnsToPageWidth = fitColumnsToPageWidth,
                titleBlock = titleBlock,
                endBlock = endBlock,
                headerBlock = headerBlock,
                footerBlock = footerBlock,
                titleHeight = titleHeight,
                endHeight = endHeight
            };
            document.BeginPrint += provider.OnBeginPrint;
            document.PrintPage += provider.OnPrintPage;
            return provider;
        }

        private void OnBeginPrint(object sender, PrintEventArgs e)
        {
            pages = null;
            pageIndex = 0;
            // Mono previews a landscape page on a bitmap of the paper's portrait size and prints the
            // pages after the first turned, so there a landscape document becomes a portrait one on
            // the paper turned (for good: the print job reads the settings after the last event).
            PageSettings settings = ((PrintDocument)sender).DefaultPageSettings;
            if (OnMono && settings.Landscape)
            {
                PaperSize paper = settings.PaperSize;
                settings.PaperSize = new PaperSize(paper.PaperName, paper.Height, paper.Width);
                settings.Landscape = false;
            }
        }

        private void OnPrintPage(object sender, PrintPageEventArgs e)
        {
            if (!OnMono || ((PrintDocument)sender).PrintController.IsPreview)
            {
                e.HasMorePages = PrintPage(e.Graphics, e.MarginBounds);
                return;
            }
            // Mono places the texts on a printer's page elsewhere than the lines, so there the page
            // is drawn on a bitmap of 300 dpi, as a preview page is drawn, and the bitmap is printed.
            int width = e.MarginBounds.Right + e.PageSettings.Margins.Right;
            int height = e.MarginBounds.Bottom + e.PageSettings.Margins.Bottom;
            using (var page = new Bitmap(width * 3, height * 3))
            {
                using (Graphics g = Graphics.FromImage(page))
                {
                    g.Clear(Color.White);
                    g.ScaleTransform(3, 3);
                    e.HasMorePages = PrintPage(g, e.MarginBounds);
                }
                e.Graphics.DrawImage(page, 0, 0, width, height);
            }
        }

        /// <summary>
        /// Draws the next page; false after the last one.
        /// </summary>
        private bool PrintPage(Graphics g, Rectangle bounds)
        {
            if (pages == null)
                Layout(g, bounds);

            Page page = pages[pageIndex];
            float y = bounds.Top;
            if (pageIndex == 0 && titleBlock != null)
            {
                titleBlock.Draw(g, bounds.Left, bounds.Top, bounds.Width);
                y += titleSpace;
            }
            if (pageIndex > 0 && headerBlock != null)
                headerBlock.Draw(g, bounds);

            if (page.RowCount > 0)
            {
                if (printColumnHeaders)
                {
                    DrawRow(g, bounds.Left, y, columnHeaderHeight, columns.Select(c => c.HeaderText).ToArray(),
                        grid.ColumnHeadersDefaultCellStyle.Font ?? grid.Font, StringAlignment.Center);
                    y += columnHeaderHeight;
                }
                for (int i = page.FirstRow; i < page.FirstRow + page.RowCount; i++)
                {
                    DrawRow(g, bounds.Left, y, rowHeights[i], CellTexts(rows[i]), CellFont(), StringAlignment.Near);
                    y += rowHeights[i];
                }
            }
            if (page.EndBlockTop >= 0)
                endBlock.Draw(g, bounds.Left, page.EndBlockTop, bounds.Width);
            if (footerBlock != null)
                footerBlock.Draw(g, bounds, pageIndex + 1, pages.Count);

            pageIndex++;
            return pageIndex < pages.Count;
        }

        /// <summary>
        /// Measures the columns and rows and splits the rows into pages.
        /// </summary>
        private void Layout(Graphics g, Rectangle bounds)
        {
            columns = grid.Columns.Cast<DataGridViewColumn>()
                .Where(c => c.Visible || !printVisibleColumnsOnly).ToList();
            rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
            // a column sized to its cells is as wide as its widest text
            columnWidths = columns.Select(c => c.AutoSizeMode != DataGridViewAutoSizeColumnMode.AllCells ? c.Width
                : rows.Select(r => Convert.ToString(r.Cells[c.Index].FormattedValue)).Concat(new[] { c.HeaderText })
                      .Max(text => g.MeasureString(text, CellFont()).Width) + 2 * CellPadding).ToArray();
            if (fitColumnsToPageWidth)
            {
                float scale = bounds.Width / columnWidths.Sum();
                columnWidths = columnWidths.Select(w => w * scale).ToArray();
            }

            columnHeaderHeight = printColumnHeaders
                ? RowHeight(g, columns.Select(c => c.HeaderText).ToArray(), grid.ColumnHeadersDefaultCellStyle.Font ?? grid.Font)
                : 0;
            rowHeights = rows.Select(r => RowHeight(g, CellTexts(r), CellFont())).ToArray();

            // a block takes the height the caller gives it, or more when its texts need more
            titleSpace = titleBlock != null ? Math.Max(titleHeight, titleBlock.GetHeight(g, bounds.Width)) : 0;
            float endSpace = endBlock != null ? Math.Max(endHeight, endBlock.GetHeight(g, bounds.Width)) : 0;

            pages = new List<Page>();
            var page = new Page();
            pages.Add(page);
            float y = bounds.Top + titleSpace + columnHeaderHeight;
            for (int i = 0; i < rows.Count; i++)
            {
                // a row taller than a whole page is still printed, alone on its page
                if (y + rowHeights[i] > bounds.Bottom && page.RowCount > 0)
                {
                    page = new Page { FirstRow = i };
                    pages.Add(page);
                    y = bounds.Top + columnHeaderHeight;
                }
                page.RowCount++;
                y += rowHeights[i];
            }
            if (endBlock != null)
            {
                if (y + endSpace > bounds.Bottom)
                {
                    page = new Page { FirstRow = rows.Count };
                    pages.Add(page);
                    y = bounds.Top;
                }
                page.EndBlockTop = y;
            }
        }

        private Font CellFont()
        {
            return grid.DefaultCellStyle.Font ?? grid.Font;
        }

        private string[] CellTexts(DataGridViewRow row)
        {
            return columns.Select(c => Convert.ToString(row.Cells[c.Index].FormattedValue)).ToArray();
        }

        private float RowHeight(Graphics g, string[] texts, Font font)
        {
            float height = 0;
            for (int i = 0; i < texts.Length; i++)
                height = Math.Max(height, g.MeasureString(texts[i], font, (int)(columnWidths[i] - 2 * CellPadding)).Height);
            return height + 2 * CellPadding;
        }

        private void DrawRow(Graphics g, float left, float top, float height, string[] texts, Font font, StringAlignment alignment)
        {
            var format = new StringFormat { Alignment = alignment, LineAlignment = StringAlignment.Near };
            float x = left;
            for (int i = 0; i < texts.Length; i++)
            {
                g.DrawRectangle(Pens.Black, x, top, columnWidths[i], height);
                g.DrawString(texts[i], font, Brushes.Black,
                    new RectangleF(x + CellPadding, top + CellPadding, columnWidths[i] - 2 * CellPadding, height - 2 * CellPadding), format);
                x += columnWidths[i];
            }
        }
    }
}

/*
 * Builds print-ready copies of a report grid, plus text blocks for report headers and footers.
 * GetDataGridViewForPrinting and GetDGVForActualReport each copy the source grid into a new
 * DataGridView with a leading row of column numbers. They rename the headers and replace special
 * mark and subdivision values. They then drop internal columns and hand the copy to
 * FormatDGVForPrinting for numbering, widths and sorting. ReplaceValuesInDGV must run while the
 * RowId column still exists, and FormatDGVForPrinting treats row 0 as the number row. The header
 * and footer methods return TitleEndPrintBlock objects made of StringBlocks positioned by DeltaX
 * and DeltaY offsets.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using VELLABEX.Nabivalka.Common.CustomPrintModule;
using VELLABEX.Nabivalka.Common.Printing.DataGridViewPrint.DotNet2;
using VELLABEX.Nabivalka.Common.Printing.DataGridViewPrint.DotNet2.Tools;
using VELLABEX.Nabivalka.Perechen.BLL;
using VELLABEX.Nabivalka.Perechen.DAL.SQLite;

namespace VELLABEX.Nabivalka.Perechen.Printing
{
    public class PerechenPrinting : PrintModule
    {
        /// <summary>
        /// Bold underlined font used only for the organization's full name, in both GetHeader and
        /// GetActualReportHeader; every other block uses the inherited Font.
        /// </summary>
        private readonly Font fontOrganizationName = new Font("Times New Roman", 12, FontStyle.Bold | FontStyle.Underline);
        /// <summary>
        /// Заголовок для печати перечня
        /// </summary>
        public TitleEndPrintBlock GetHeader(VELLABEXReport report, string fullName, string shortName)
        {
            List<StringBlock> headerBlocks = new List<StringBlock>();

            // A null document number becomes an empty string, so the title prints just "№ " with
            // nothing after it.
            var docNum = report.PayerDocNum ?? "";
            var docType = "";
            var docTypes = VELLABEXReportDB.GetPayerDocTypes();
            // The document type name is looked up by the integer form of PayerDocType; when the
            // key is missing, docType stays empty and the title keeps an empty line in its place.
            if (docTypes.ContainsKey(Convert.ToInt32(report.PayerDocType)))
            {
                docType = docTypes[Convert.ToInt32(report.PayerDocType)];
            }

            // Each match is 30 characters followed by whitespace, and the whitespace is replaced
            // by a line break. For a name with spaces at positions 10, 25 and 33, the first match
            // ends at the space at 33, so the break goes there. Each line before the last
            // therefore has at least 30 characters.
            Regex rgx = new Regex(@"(.{30})\s");
            var wrappedShortName = rgx.Replace(shortName, "$1\r\n");

            // Approval block: document type, wrapped short name, then the document date with the
            // month written out ("dd MMMM yyyy") followed by the document number.
            headerBlocks.Add(new StringBlock
            {
                Format = new StringFormat() { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Near },
                Title = "УТВЕРЖДЕНО\n" + docType + "\n" + wrappedShortName + "\n" +
                report.PayerDocDate.ToString("dd MMMM yyyy") + " № " + docNum,
                DeltaX = 760,
                DeltaY = -50,
                Font = Font
            });

            // UnloadDate equal to the BaseDTO null-date marker is shown as an empty date instead
            // of that marker value.
            var unloadDate = report.UnloadDate == VELLABEX.Domain.Base.BaseDTO.DateTime_NullValue ? "" : report.UnloadDate.ToShortDateString();
            headerBlocks.Add(new StringBlock()
            {
                Title = string.Format("ПЕРЕЧЕНЬ № {0} от {1} \n рабочих мест с особыми условиями труда организации \n для целей профессионального пенсионного страхования",
                                        report.ReportId, unloadDate),
                DeltaY = -10,
                DeltaX = 0,
                Font = Font
            });

            //destination
            headerBlocks.Add(new StringBlock()
            {
                DeltaY = 35,
                Title = fullName,
                Font = fontOrganizationName
            });

            //destination
            headerBlocks.Add(new StringBlock()
            {
                Title = "(полное наименование организации)",
                DeltaY = 60,
                Font = Font
            });
            
            return new TitleEndPrintBlock(headerBlocks);
        }

        /// <summary>
        /// Подготавливает DataGridView для отправки на печать
        /// скрывая ненужные столбцы и переименовывая видимые
        /// </summary>
        /// <param name="dgvReport">Основа для подготовки</param>
        /// <param name="report">Объект VELLABEXReport</param>
        /// <param name="isPrintSelected">Печатать только выбранные строки</param>
        /// <returns>Новый DataGridView</returns>
        public DataGridView GetDataGridViewForPrinting(DataGridView dgvReport, VELLABEXReport report, bool isPrintSelected)
        {
            // Row 0 of the copy holds column numbers, followed by all source rows or only the
            // selected ones.
            var dgvPrint = InitNewCopyDataGridView(dgvReport, isPrintSelected);
            
            RenameColumns(dgvPrint);

            // Runs before the column removals below, because it finds each report row through the
            // RowId cell.
            ReplaceValuesInDGV(report, dgvPrint);

            //Показали нужные
            dgvPrint.Columns["SubDivName"].Visible = true;
            //Скрыли ненужные
            dgvPrint.Columns.Remove("RowType");
            // RowId is removed only now, after ReplaceValuesInDGV has used it for matching.
            dgvPrint.Columns.Remove("RowId");
            dgvPrint.Columns.Remove("CancelDate");
            dgvPrint.Columns.Remove("RowTypeIcon");
            dgvPrint.Columns.Remove("SubDivCode");
            dgvPrint.Columns.Remove("BeginDate");
            dgvPrint.Columns.Remove("EndDate");
            dgvPrint.Columns.Remove("ParentID");
            dgvPrint.Columns.Remove("DeletedByReportNum");
            dgvPrint.Columns.Remove("DeletedByRowNum");
            dgvPrint.Columns.Remove("ReportStartDate");
            dgvPrint.Columns.Remove("ReportID");

            dgvPrint.Columns.Remove("IsUnloaded");
            dgvPrint.Columns.Remove("CertificationOrder");

            // Called after the removals, so the number row is renumbered over the remaining
            // columns only.
            FormatDGVForPrinting(dgvPrint);

            return dgvPrint;
        }

        /// <summary>
        /// Изменить вид и имя колонок
        /// </summary>
        /// <param name="dgv">dgv</param>
        public static void RenameColumns(DataGridView dgv)
        {
            dgv.Columns["ProfessionCode"].HeaderText = "Код профессии рабочего (должности служащего)";
            dgv.Columns["ProfessionName"].HeaderText = "Наименование профессии рабочего (должности служащего)";

            dgv.Columns["Tariff"].HeaderText = "Размер взносов";
            dgv.Columns["ActualDateFrom"].HeaderText = "Дата начала периода действия результатов аттестации (оценки) рабочих мест по условиям труда";
            dgv.Columns["ActualDateTo"].HeaderText = "Дата окончания периода действия результатов аттестации (оценки) рабочих мест по условиям труда";
        }

        /// <summary>
        /// Форматирует DataGridView для печати:
        /// нумерует столбцы, задает ширину столбцов и сортирует строки
        /// </summary>
        /// <param name="dgvPrint">Ссылка на исходный DataGridView</param>
        private static void FormatDGVForPrinting(DataGridView dgvPrint)
        {
            // Overwrites row 0 with 1, 2, 3… across the current columns. For example, if 14 of 26
            // copied columns were removed, the remaining 12 are numbered 1 to 12 with no gaps.
            int i = 1;
            foreach (DataGridViewCell cell in dgvPrint.Rows[0].Cells)
                cell.Value = i++;

            // Every row, including the number row, gets a white background, replacing any colors
            // copied from the source rows.
            foreach (DataGridViewRow row in dgvPrint.Rows)
                row.DefaultCellStyle.BackColor = Color.White;

            dgvPrint.Columns["OrderNum"].Width = 8;
            dgvPrint.Columns["Reason"].Width = 100;
            dgvPrint.Columns["ProfessionCode"].Width = 65;
            dgvPrint.Columns["ProfessionName"].Width = 140;
            dgvPrint.Columns["SubDivName"].Width = 130;
            dgvPrint.Columns["SpecialMark"].Width = 210;

            dgvPrint.Columns["ActivityTypeCodeName"].Width = 107;
            dgvPrint.Columns["Tariff"].Width = 43;
            dgvPrint.Columns["WorkplacesAmount"].Width = 60;
            dgvPrint.Columns["ActualDateFrom"].Width = 100;
            dgvPrint.Columns["ActualDateTo"].Width = 100;
            // ReportID exists only in the actual-report grid, because GetDataGridViewForPrinting
            // removes it before formatting; hence the null check.
            if (dgvPrint.Columns["ReportID"] != null) dgvPrint.Columns["ReportID"].Width = 55;

            // The number row is taken out while the data rows are sorted by OrderNum, since its
            // OrderNum cell holds the column's position number, so it stays first.
            DataGridViewRow numberRow = dgvPrint.Rows[0];
            dgvPrint.Rows.RemoveAt(0);
            dgvPrint.Sort(dgvPrint.Columns["OrderNum"], ListSortDirection.Ascending);
            dgvPrint.Rows.Insert(0, numberRow);
        }

        
        /// <summary>
        /// Заменяет некоторые значения для печати
        /// </summary>
        /// <param name="report">Объект VELLABEXReport</param>
        /// <param name="dgvPrint">DataGridView</param>
        private static void ReplaceValuesInDGV(VELLABEXReport report, DataGridView dgvPrint)
        {
            // specMark parses special mark codes and maps department codes to ids; subdivisionDB
            // turns those ids into names.
            var specMark = VELLABEX.Nabivalka.Perechen.BLL.Factories.SpecialMark();
            var subdivisionDB = new PayerSubdivisionDB();
            // The loop covers every row of the copy, the number row included.
            foreach (DataGridViewRow row in dgvPrint.Rows)
            {
                // Ставим специнбок
                try
                {
                    string specMarkCode = specMark.ParseSpecialMarkCode(row.Cells["specialMark"].Value.ToString());

                    row.Cells["specialMark"].Value = specMarkCode;
                }
                catch { }
            
                // Подразделения
                int rowID = Convert.ToInt32(row.Cells["RowId"].Value);
                // Grid rows are matched to report rows by ReportRowId; a row with no match keeps
                // its values and is skipped.
                VELLABEXRow reportRow = report.Rows.Find(it => it.ReportRowId == rowID);
                if (reportRow == null)
                    continue;
                // Subdivision rows keep their own SubDivName. Other rows get the name of their
                // department, resolved from DepartmentCode through its id.
                if (!reportRow.IsSubdivisionRow)
                {
                    int departmentId = specMark.GetDepartmentId(reportRow.DepartmentCode);

                    // A negative department id leaves the subdivision cell blank instead of
                    // querying the database.
                    if (departmentId < 0)
                    {
                        row.Cells["SubDivName"].Value = "";
                    }
                    else
                    {
                        row.Cells["SubDivName"].Value = subdivisionDB.GetDepartmentNameById(departmentId);
                    }
                }
            }
            
        }

        /// <summary>
        /// Builds the printable grid for the actual-period report from a fixed column list. RowId
        /// is included only so ReplaceValuesInDGV can match rows, and it is removed before
        /// formatting. ReportID stays and gets its width in FormatDGVForPrinting.
        /// </summary>
        public DataGridView GetDGVForActualReport(DataGridView dgvReport, VELLABEXReport report)
        {
            string[] columns = 
            {
                "RowId",
                "OrderNum",
                "Reason",
                "ProfessionCode",
                "ProfessionName",
                "SubDivName",
                "SpecialMark",
                "ActivityTypeCodeName",
                "Tariff",
                "WorkplacesAmount",
                "ActualDateFrom",
                "ActualDateTo", 
                "ReportID"
            };

            DataGridView dgvPrint = InitNewCopyDataGridViewForDictionary(dgvReport, columns, false);

            RenameColumns(dgvPrint);

            ReplaceValuesInDGV(report, dgvPrint);
            
            dgvPrint.Columns["SubDivName"].Visible = true;

            dgvPrint.Columns.Remove("RowId");

            FormatDGVForPrinting(dgvPrint);

            return dgvPrint;
        }

        /// <summary>
        /// Centered title for the actual-period report. The lines sit at vertical offsets 0, 20,
        /// 40, 70 and 90 from deltaY, with a larger gap before the organization name.
        /// </summary>
        public TitleEndPrintBlock GetActualReportHeader(VELLABEXReport report, string fullName, DateTime actualStartDate, DateTime actualEndDate)
        {
            List<StringBlock> headerBlocks = new List<StringBlock>();

            int deltaY = 0;
            
            headerBlocks.Add(new StringBlock
            {
                Format = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Near },
                Title = "ПЕРЕЧЕНЬ за период с " + actualStartDate.ToShortDateString() + " по " + actualEndDate.ToShortDateString(),
                DeltaX = 0,
                DeltaY = deltaY,
                Font = Font
            });

            headerBlocks.Add(new StringBlock
            {
                Format = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Near },
                Title = "рабочих мест с особыми условиями труда организации",
                DeltaX = 0,
                DeltaY = deltaY + 20,
                Font = Font
            });

            headerBlocks.Add(new StringBlock
            {
                Format = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Near },
                Title = "для целей профессионального пенсионного страхования",
                DeltaX = 0,
                DeltaY = deltaY + 40,
                Font = Font
            });

            headerBlocks.Add(new StringBlock()
            {
                Format = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Near },
                Title = fullName,
                DeltaX = 0,
                DeltaY = deltaY + 70,
                Font = fontOrganizationName
            });

            headerBlocks.Add(new StringBlock()
            {
                Format = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Near },
                Title = "(полное наименование организации)",
                DeltaX = 0,
                DeltaY = deltaY + 90,
                Font = Font
            });
            
            return new TitleEndPrintBlock(headerBlocks);
        }

        /// <summary>
        /// Footer with two signature-style blank lines and their captions, at offsets 30, 50, 90
        /// and 110; the executor line and caption come first, then the date line and caption.
        /// </summary>
        public TitleEndPrintBlock GetActualReportFooter()
        {
            List<StringBlock> footerBlocks = new List<StringBlock>();

            int deltaY = 30;

            footerBlocks.Add(new StringBlock
            {
                Format = new StringFormat() { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Near },
                Title = "____________________________________________________",
                DeltaX = 0,
                DeltaY = deltaY,
                Font = Font
            });

            footerBlocks.Add(new StringBlock
            {
                Format = new StringFormat() { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Near },
                Title = "(фамилия исполнителя, номер служебного телефона)",
                DeltaX = 0,
                DeltaY = deltaY + 20,
                Font = Font
            });

            footerBlocks.Add(new StringBlock
            {
                Format = new StringFormat() { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Near },
                Title = "_________________",
                DeltaX = 0,
                DeltaY = deltaY + 60,
                Font = Font
            });

            footerBlocks.Add(new StringBlock
            {
                Format = new StringFormat() { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Near },
                Title = "    (дата)",
                DeltaX = 0,
                DeltaY = deltaY + 80,
                Font = Font
            });

            return new TitleEndPrintBlock(footerBlocks);
        }

        /// <summary>
        /// Создает пустой DataGridView и копирует в него выбранные строки
        /// </summary>
        /// <param name="dgvSource">Основа DataGridView</param>
        /// <param name="isPrintSelected">Выполнять только для выбранных строк</param>
        /// <returns>Новый DataGridView</returns>
        private DataGridView InitNewCopyDataGridView(DataGridView dgvSource, bool isPrintSelected)
        {
            // The new grid is not attached to any form. It is built column by column from clones
            // of the source columns, so positions match the source.
            DataGridView dgvPrint = new DataGridView();
            DataGridViewRow row = new DataGridViewRow();
            foreach (DataGridViewColumn column in dgvSource.Columns)
            {
                dgvPrint.Columns.Add(CloneColumn(column));
            }

            for (int i = 0; i < dgvSource.Columns.Count; i++)
            {
                // The number row holds strings "1" to the column count, one per source column.
                DataGridViewCell cell = new DataGridViewTextBoxCell { Value = (i + 1).ToString() };
                row.Cells.Add(cell);
            }

            dgvPrint.Rows.Add(row);

            //Копируем выбраные строки из основного dgv во внутренний
            for (int i = 0; i < dgvSource.Rows.Count; i++)
            {
                // When isPrintSelected is false every source row is copied; otherwise only rows
                // marked Selected are.
                if ((isPrintSelected && dgvSource.Rows[i].Selected) || !isPrintSelected)
                {
                    // The cloned row gets its values assigned cell by cell by position, which
                    // relies on the copy having the same column order as the source.
                    DataGridViewRow newRow = (DataGridViewRow)dgvSource.Rows[i].Clone();
                    int j = 0;
                    foreach (DataGridViewCell cell in dgvSource.Rows[i].Cells)
                    {
                        newRow.Cells[j].Value = cell.Value;
                        j++;
                    }
                    dgvPrint.Rows.Add(newRow);
                }
            }
            // With adding disabled, the grid holds no trailing blank entry row alongside the
            // copied rows.
            dgvPrint.AllowUserToAddRows = false;
            dgvPrint.Refresh();

            return dgvPrint;
        }
    }
}

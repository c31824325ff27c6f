/*
 * Refreshes, colours, filters and prints the report grid, with behaviour chosen by the selected
 * tab. Tab index 0 browses stored reports picked in cbReports, and any other tab shows the
 * editable rows of the current report. RefreshForm picks the row source from the tab and
 * formState.ReportSelectorState, then builds DgvDisplayItem lists through GetDisplayList and hands
 * them to RefreshReportGridView. That method binds them through SetDGVReportDataSource, restores
 * the selection and feeds dgvReport_SelectionChanged, which derives formState.SelectedRowState.
 * The report field is shared state: RefreshReport and the tab handler write it, and display,
 * dialog and print code read it.
 */
namespace VELLABEX.Nabivalka.Perechen {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Data;
	
	using VELLABEX.Domain.Base;
	using VELLABEX.Domain.Protobuf;
	
	using VELLABEX.Nabivalka.Common.Printing.DataGridViewPrint.DotNet2.Tools;
	using VELLABEX.Nabivalka.Perechen.Printing;
	
	using VELLABEX.Nabivalka.Perechen.DAL.SQLite;
	using VELLABEX.Nabivalka.Perechen.OrganizationData;
	using VELLABEX.Nabivalka.Perechen.Utilities;
	
	using VELLABEX.Domain.Perechen.BLL;
	using VELLABEX.Domain.Perechen.DTO;
	
	using VELLABEX.Nabivalka.Perechen.BLL;
	
	
	//Partial class for methods
	public partial class VELLABEXForm {
		/// <summary>
		/// Applies the grid-wide colours for the current tab, then sets each row's type icon and,
		/// on tab index 1, its background. Icons are loaded once and cached in fields, so later
		/// calls reuse the same Bitmap objects. The reference comparison before each assignment
		/// then skips cells that already hold the cached icon.
		/// </summary>
		private void RefreshRowColor() {
			
			if (tabMain.SelectedIndex == 0) {
				dgvReport.DefaultCellStyle.BackColor = dgvReport.DefaultCellStyle.SelectionBackColor = Color.White;
				dgvReport.DefaultCellStyle.ForeColor = dgvReport.DefaultCellStyle.SelectionForeColor = Color.Black;
			} else {
				dgvReport.DefaultCellStyle.BackColor = dgvReport.DefaultCellStyle.SelectionBackColor = Color.LightGray;
				dgvReport.DefaultCellStyle.ForeColor = dgvReport.DefaultCellStyle.SelectionForeColor = Color.Black;
			}
			// Image.FromFile throws when a file is missing, so a missing icon stops the whole
			// refresh here.
			if(addRowIcon==null)
				addRowIcon = (Bitmap)Image.FromFile("Images/bot_add.png");
			if (updateRowIcon == null)
				updateRowIcon = (Bitmap)Image.FromFile("Images/bot_white_numb2.png");
			if (renewRowIcon == null)
				renewRowIcon = (Bitmap)Image.FromFile("Images/bot_white_men2.png");
			if (delRowIcon == null)
				delRowIcon = (Bitmap)Image.FromFile("Images/page_del.png");
			foreach (DataGridViewRow row in dgvReport.Rows) {
				// Convert.ToBoolean turns a null cell value into false, so a row with no
				// IsUnloaded value counts as not unloaded.
				bool isUnloaded = Convert.ToBoolean(row.Cells["IsUnloaded"].Value);				
				
				// A null RowType cell makes this cast throw. A row type outside the four handled
				// values keeps whatever icon it already had.
				if ((RowTypeEnum)(row.Cells["RowType"].Value) == RowTypeEnum.NEW) {
					if (row.Cells["RowTypeIcon"].Value != addRowIcon)
						row.Cells["RowTypeIcon"].Value = addRowIcon;
				} else if ((RowTypeEnum)(row.Cells["RowType"].Value) == RowTypeEnum.UPDATE) {
					if (row.Cells["RowTypeIcon"].Value != updateRowIcon)
						row.Cells["RowTypeIcon"].Value = updateRowIcon;
				} else if ((RowTypeEnum)(row.Cells["RowType"].Value) == RowTypeEnum.RENEW) {
					if (row.Cells["RowTypeIcon"].Value != renewRowIcon)
						row.Cells["RowTypeIcon"].Value = renewRowIcon;
				} else if ((RowTypeEnum)(row.Cells["RowType"].Value) == RowTypeEnum.DELETE) {
					if (row.Cells["RowTypeIcon"].Value != delRowIcon)
						row.Cells["RowTypeIcon"].Value = delRowIcon;
				}
				
				// Row backgrounds are only set on tab index 1. A row with a cancel date turns pink
				// when ActualDateTo is earlier than ActualDateFrom, for example an end one day
				// before the start; otherwise it keeps its colour. Without a cancel date, only
				// rows that are not unloaded are reset to white.
				if (tabMain.SelectedIndex == 1) {
					if (DataGridViewRowHasCancelDate(row) == true) {
						// DateTime.Parse uses the current culture, so both cells must hold text
						// that parses in it; a null cell throws on ToString.
						DateTime actualFromDate = DateTime.Parse(row.Cells["ActualDateFrom"].Value.ToString());
						DateTime actualEndDate = DateTime.Parse(row.Cells["ActualDateTo"].Value.ToString());
						if (actualEndDate < actualFromDate) {
							row.DefaultCellStyle.BackColor = row.DefaultCellStyle.SelectionBackColor = Color.Pink;
						}
					} else {
						if (isUnloaded == false) {
							row.DefaultCellStyle.BackColor = row.DefaultCellStyle.SelectionBackColor = Color.White;
						}
					}
				}				
			}
		}
		/// <summary>
		/// Reports whether the CancelDate cell holds a real date. Null, empty text and
		/// BaseDTO.DateTime_NullValue all count as no date. The short-circuit || means Parse is
		/// reached only for non-empty text, and text that does not parse throws.
		/// </summary>
		public bool DataGridViewRowHasCancelDate(DataGridViewRow row) {
			if (row.Cells["CancelDate"].Value == null ||
			    (row.Cells["CancelDate"].Value.ToString() == "") ||
			    (DateTime.Parse(row.Cells["CancelDate"].Value.ToString()) == BaseDTO.DateTime_NullValue))
				return false;
			else return true;
		}
		
		/// <summary>
		/// Rebuilds the report list and restores the previous index when it still exists, or else
		/// falls back to the first item. The handler is detached while the index is set, so this
		/// restore does not trigger a reload through cbReports_SelectedIndexChanged. Example: old
		/// index 3 with only 3 items after the refill selects index 0.
		/// </summary>
		private void RefreshReportsCombo() {			
			int idx = cbReports.SelectedIndex;
			FillCbReports();
			cbReports.SelectedIndexChanged -= cbReports_SelectedIndexChanged;
			// idx is -1 when nothing was selected, and the idx >= 0 test sends that case to the
			// fallback.
			if (cbReports.Items.Count > idx && idx >= 0)
				cbReports.SelectedIndex = idx;
			else if (cbReports.Items.Count > 0)
				cbReports.SelectedIndex = 0;
			cbReports.SelectedIndexChanged += cbReports_SelectedIndexChanged;
		}
		
		/// <summary>
		/// Only on tab index 0 does this reload the report field from the selected combo item. Ids
		/// from 1 to Int32.MaxValue - 1 load one stored report, and Int32.MaxValue loads the
		/// all-rows report. The id -1 item leaves report unchanged.
		/// </summary>
		private void RefreshReport() {
			if (tabMain.SelectedIndex == 0) {
				CbDisplayItem selCbItem = GetCbSelectedItem();
				if (selCbItem == null) return;
				if (selCbItem.Id > 0 && selCbItem.Id < Int32.MaxValue)
					report = VELLABEXReportDB.LoadFromDB(selCbItem.Id);
				if (selCbItem.Id == Int32.MaxValue)
					report = VELLABEXReportDB.LoadAllRowsReport();
			}
		}
		
		/// <summary>
		/// The as cast yields null instead of throwing when nothing is selected or the item is
		/// another type.
		/// </summary>
		private CbDisplayItem GetCbSelectedItem() {
			
			return cbReports.SelectedItem as CbDisplayItem;
		}
		
		/// <summary>
		/// With no report loaded, only four filter combos are refilled from displayList and the
		/// grid is left untouched. Otherwise a null displayList is rebuilt from report.Rows, the
		/// grid is rebound, and the previous selection and scroll position are restored where
		/// possible.
		/// </summary>
		private void RefreshReportGridView(SortableBindingList<DgvDisplayItem> displayList) {
			if (report == null) {
				FillCbReasonFilter(displayList);
				FillCbTariffFilter(displayList);
				FillCbSubTypeFilter(displayList);
				FillCbActivityTypeCodeFilter(displayList);
				return;
			}
			
			if (displayList == null)
				displayList = GetDisplayList(report.Rows);
			
			int selectedRowPos = -1;
			int firstDisplayedIndex = -1;
			int rowsCount = -1;
			// Selection is captured only on tab index 1. The -1 defaults make the restore below
			// fall back to the first row.
			if (tabMain.SelectedIndex == 1 && dgvReport.SelectedRows.Count > 0) {
				selectedRowPos = dgvReport.SelectedRows[0].Index;
				firstDisplayedIndex = dgvReport.FirstDisplayedScrollingRowIndex;
				rowsCount = dgvReport.Rows.Count;
			}
			
			// Keeps the grid's existing columns instead of generating new ones from DgvDisplayItem
			// properties.
			dgvReport.AutoGenerateColumns = false;
			
			// Ставим источник дата грида после заполнения справочников !!! 
			SetDGVReportDataSource(displayList);			
			
			dgvReport.AutoResizeRows(DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders);			
			
			if (dgvReport.Rows.Count > 0) {
				// selectedRowPos > 0 leaves out row 0, which the else branch selects anyway.
				// Example: row 5 of 40 is selected and rebinding gives 40 rows, so row 5 is
				// reselected and the scroll offset restored. If rebinding gives 39 rows, row 0 is
				// selected instead.
				if (selectedRowPos > 0 && rowsCount == dgvReport.Rows.Count) {
					dgvReport.Rows[selectedRowPos].Selected = true;
					dgvReport.FirstDisplayedScrollingRowIndex = firstDisplayedIndex;
				} else
					dgvReport.Rows[0].Selected = true;
				// Called directly so that formState.SelectedRowState is recomputed for the row
				// just selected.
				dgvReport_SelectionChanged(new object(), new EventArgs());
			}
		}
		/// <summary>
		/// Wraps each non-null row in a DgvDisplayItem that carries the report's IsClosed flag and
		/// StartDate. When report is null the result is empty whatever rows holds, so the all-rows
		/// and editable-rows paths also depend on a loaded report.
		/// </summary>
		private SortableBindingList<DgvDisplayItem> GetDisplayList(List<VELLABEXRow> rows) {
			SortableBindingList<DgvDisplayItem> displayList = new SortableBindingList<DgvDisplayItem>();
			
			if (report == null) return displayList;
			
			foreach (VELLABEXRow r in rows) {
				if (r == null) continue;
				displayList.Add(new DgvDisplayItem(r, report.IsClosed,report.StartDate));
			}
			return displayList;
		}
		
		/// <summary>
		/// Chooses the row source. On tab index 0, the All selector loads every row through
		/// VELLABEXRowDB, the Actual selector keeps the current report field, and the other
		/// selectors reload it through RefreshReport. Other tabs show the editable rows and need a
		/// current report. With no report available, it only updates the report state and returns,
		/// leaving the grid as it was.
		/// </summary>
		private void RefreshForm() {
			SortableBindingList<DgvDisplayItem> displayList;
			if (tabMain.SelectedIndex == 0) {
				RefreshReportsCombo();
				if (formState.ReportSelectorState == ReportSelectorState.All) {					
					var rowDb = new VELLABEXRowDB();
					displayList = GetDisplayList(rowDb.LoadAllRowsForNabivalka(true));
					RefreshForm(displayList);
				} else {
					if (formState.ReportSelectorState != ReportSelectorState.Actual)
						RefreshReport();
					if (report == null) {
						updateReportState();
						return;
					} else {
						displayList = GetDisplayList(report.Rows);
						RefreshForm(displayList);
					}
				}
				
			} else {
				
				// The current report is used here only as a presence check and for the start date
				// label. The rows come from GetEditableRows.
				VELLABEXReport currentReport = VELLABEXReportDB.GetCurrentReport();
				if (currentReport == null) {
					updateReportState();
					return;
				} else {
					lbReportStartDate.Text = currentReport.StartDate.ToShortDateString();
				}
				displayList = GetEditableRows();
				RefreshForm(displayList);
			}
		}
		/// <summary>
		/// Applies a built list in a fixed order: report state, then binding, then colours, and on
		/// tab index 0 an ascending sort by the first column. A null list updates only the report
		/// state, and an empty list skips colouring and sorting.
		/// </summary>
		private void RefreshForm(SortableBindingList<DgvDisplayItem> displayList) {
			updateReportState();
			if (displayList != null) {
				RefreshReportGridView(displayList);
				if (displayList.Count > 0) {
					RefreshRowColor();
					if (tabMain.SelectedIndex == 0)
						dgvReport.Sort(dgvReport.Columns[0], ListSortDirection.Ascending);
				}
			}
		}
		private void PrintDictionary() {
			
		}
		/// <summary>
		/// Returns the overlap of all row periods: the latest BeginDate and the earliest EndDate.
		/// Example: rows spanning days 1 to 20 and 5 to 30 give start day 5 and end day 20. With a
		/// null report or no rows, the result stays DateTime.MinValue to DateTime.MaxValue.
		/// </summary>
		public VELLABEX.Domain.Base.Tuple<DateTime, DateTime> ProfDatePeriods(VELLABEXReport report) {
			var endDate = DateTime.MaxValue;
			var startDate = DateTime.MinValue;
			if (report != null)
				foreach (var r in report.Rows) {
					if (r.BeginDate > startDate)
						startDate = r.BeginDate;
					if (r.EndDate < endDate)
						endDate = r.EndDate;
				}
			return new VELLABEX.Domain.Base.Tuple<DateTime, DateTime>(startDate, endDate);
		}
		/// <summary>
		/// Opens fReportData with the row overlap from ProfDatePeriods. It copies the five edited
		/// fields back to the report only on OK; any other result leaves the report untouched.
		/// vellabexReport must not be null, because IsClosed is read below even though
		/// ProfDatePeriods accepts null. The dialog is disposed on both paths.
		/// </summary>
		public DialogResult ShowOrgDataDialog(VELLABEXReport vellabexReport,bool enableStartDate = true,bool enableCancel = true) {
			var dates = ProfDatePeriods(vellabexReport);
			var dateStart = dates.Item1;
			var dateEnd = dates.Item2;
			var dialog = new fReportData(vellabexReport,dateStart,dateEnd);
			dialog.isEnabledCancelButton(enableCancel);
			// The start date stays editable when the caller allows it or when IsNewRowsTypes
			// returns true.
			dialog.IsEnabledStartDate(enableStartDate || IsNewRowsTypes() );
			
			if (vellabexReport.IsClosed)
				dialog.DisableEditing();
			DialogResult dr = dialog.ShowDialog();
			
			if (dr == DialogResult.OK) {
				vellabexReport.StartDate = dialog.ReportData.StartDate;
				vellabexReport.PayerDocDate = dialog.ReportData.PayerDocDate;
				vellabexReport.FormDate = dialog.ReportData.FormDate;
				vellabexReport.PayerDocType = dialog.ReportData.PayerDocType;
				vellabexReport.PayerDocNum = dialog.ReportData.PayerDocNum;
			} else {
				dialog.Dispose();
				return dr;
			}
			dialog.Dispose();
			return dr;
		}
		
		/// <summary>
		/// printType is read again in PrintReport, where the Selected value drops the title and
		/// footer blocks.
		/// </summary>
		private void mnItmPrint_Click(object sender, EventArgs e) {
			printType = PrintType.All;
			PrintReport(false);
		}
		
		/// <summary>
		/// isPrintSelected is passed on to GetDataGridViewForPrinting; the id -1 path of
		/// PrintReport does not use it.
		/// </summary>
		private void mnItmPrintSelected_Click(object sender, EventArgs e) {
			printType = PrintType.Selected;
			PrintReport(true);
		}
		/// <summary>
		/// Replaces the preview dialog with a new one bound to the current printDocument and
		/// disposes the old instance first, so printPreviewDialog must be non-null on entry.
		/// </summary>
		private void CreatePrintPreviewDialog() {
			printPreviewDialog.Dispose();
			printPreviewDialog = new PrintPreviewDialog();
			
			printPreviewDialog.AutoScrollMargin = new Size(0, 0);
			printPreviewDialog.AutoScrollMinSize = new Size(0, 0);
			printPreviewDialog.ClientSize = new Size(400, 300);
			printPreviewDialog.Document = printDocument;
			printPreviewDialog.Enabled = true;
			
			// The Bitmap is only needed to get an icon handle, so it is disposed once the icon is
			// created.
			using (Bitmap icoPrint = (Bitmap)Image.FromFile("Images/printPreviewDialog.Ico"))
				printPreviewDialog.Icon = System.Drawing.Icon.FromHandle(icoPrint.GetHicon());
			printPreviewDialog.Name = "printPreviewDialog";
			printPreviewDialog.Visible = false;
		}
		
		/// <summary>
		/// The first item added by FillCbReports carries id -1. A null SelectedItem throws on the
		/// Id access.
		/// </summary>
		private bool IsActualReportSelected() {
			if (((CbDisplayItem)cbReports.SelectedItem).Id == -1)
				return true;
			else return false;
		}
		/// <summary>
		/// Int32.MaxValue marks the last item that FillCbReports adds.
		/// </summary>
		private bool IsAllRowsReportSelected() {
			if (((CbDisplayItem)cbReports.SelectedItem).Id == Int32.MaxValue)
				return true;
			else return false;
		}
		private DateTime GetActualReportDateFrom() {
			return dtStartFormPeriod.Value;
		}
		private DateTime GetActualEndDate() {
			return dtEndFormPeriod.Value;
		}
		/// <summary>
		/// Picks the printer's A4 entry. If the printer lists none, First throws and the catch
		/// returns a custom size of 840 by 1180 hundredths of an inch; any error while reading the
		/// printer settings falls back the same way.
		/// </summary>
		private System.Drawing.Printing.PaperSize GetA4PaperSize(System.Drawing.Printing.PrintDocument doc) {		
			try {			
				System.Drawing.Printing.PrinterSettings settings = doc.PrinterSettings;
				List<System.Drawing.Printing.PaperSize> sizes =
					settings.PaperSizes.Cast<System.Drawing.Printing.PaperSize>().ToList();
				return sizes.First(p => p.Kind == System.Drawing.Printing.PaperKind.A4);
			} catch (Exception) {
				return new System.Drawing.Printing.PaperSize("PaperA4", 840, 1180);
			}
		}
		
		/// <summary>
		/// Builds a landscape A4 print job for the grid, then shows the print dialog and, on OK,
		/// the preview. The id -1 item prints the shown report with a period header, a footer and
		/// the row filter. The all-rows item prints with no header or footer. A numbered report is
		/// reloaded from the database to build its header. An empty grid prints nothing.
		/// </summary>
		private void PrintReport(bool isPrintSelected) {
			if (dgvReport.Rows.Count == 0) return;
			DataGridView printDataGrid = null;
			TitleEndPrintBlock titleBlock = null;
			TitleEndPrintBlock footer = null;
			VELLABEX.Nabivalka.Common.CustomPrintModule.PrintBlocks.FooterPrintBlock footerTemp = null;
			
			PerechenPrinting printData = new PerechenPrinting();
			printDocument = new System.Drawing.Printing.PrintDocument();
			CreatePrintPreviewDialog();
			printDocument.DefaultPageSettings.PaperSize = GetA4PaperSize(printDocument);
			// Margins are in hundredths of an inch.
			printDocument.DefaultPageSettings.Margins.Bottom = 50;
			printDocument.DefaultPageSettings.Margins.Top = 100;
			printDocument.DefaultPageSettings.Margins.Left = 30;
			printDocument.DefaultPageSettings.Margins.Right = 50;
			printDocument.DefaultPageSettings.Landscape = true;
			printPreviewDialog.Document = printDocument;
			printDialog.Document = printDocument;
			printData.InstallPrintProperties(printPreviewDialog, printDialog, printDocument);
			
			
			// GetPayer must return a payer, since its names are read without a null check.
			VELLABEXPayerDTO payerDto = new Nabivalka.Perechen.DAL.SQLite.VELLABEXPayerDB().GetPayer();
			var payerOrgName = payerDto.FullName;
			var payerOrgShortName = payerDto.ShortName;
			
			bool showRowsFilter = false;
			
			VELLABEX.Nabivalka.Common.CustomPrintModule.PrintBlocks.HeaderPrintBlock headerPrintBlock; 
			if (IsActualReportSelected()) {
				var actualReportDateFrom = GetActualReportDateFrom();
				var actualReportDateEnd = GetActualEndDate();
				// This path prints the current report field, with the period taken from the two
				// date pickers; showRowsFilter is set only here.
				printDataGrid = printData.GetDGVForActualReport(dgvReport, report);
				titleBlock = printData.GetActualReportHeader(report, payerOrgName, actualReportDateFrom, actualReportDateEnd);
				footer = printData.GetActualReportFooter();
				footerTemp = new VELLABEX.Nabivalka.Common.CustomPrintModule.PrintBlocks.FooterPrintBlock();
				showRowsFilter = true;
			} else if (IsAllRowsReportSelected()) {
				printDataGrid = printData.GetDataGridViewForPrinting(dgvReport, report, isPrintSelected);
				titleBlock = null;
				footer = null;
			} else {
				int reportId = GetSelectedReportId();
				// A null-value id means there is no usable selection, so the method returns before
				// any dialog is shown.
				if (reportId == BaseDTO.Int_NullValue) return;
				VELLABEXReport printReport = VELLABEXReportDB.LoadFromDB(reportId);
				printDataGrid = printData.GetDataGridViewForPrinting(dgvReport, printReport, isPrintSelected);
				titleBlock = printData.GetHeader(printReport, payerOrgName,payerOrgShortName);
				footer = printData.GetActualReportFooter();
				footerTemp = new VELLABEX.Nabivalka.Common.CustomPrintModule.PrintBlocks.FooterPrintBlock();
			}
			// Printing a selection drops the title and footer on every path, but footerTemp is
			// kept.
			if (printType == PrintType.Selected) {
				titleBlock = null;
				footer = null;
			}
			
			// This header block carries the same fixed text whatever report is printed.
			headerPrintBlock = new VELLABEX.Nabivalka.Common.CustomPrintModule.PrintBlocks.HeaderPrintBlock{Text="Продолжение"};
			printProvider = PrintingDataGridViewProvider.Create(printDocument, printDataGrid, true, true,
			                                                                                 showRowsFilter,
			                                                                                 titleBlock, footer,
                                                                                headerPrintBlock,footerTemp,
			                                                                                 100,
			                                                                                 210);
			
			// Both dialogs end up on the same document that the print provider was created for.
			printDialog.Document = printPreviewDialog.Document;
			
			// The preview opens only after the print dialog is confirmed. Any exception while
			// showing it is reported as an unavailable printer.
			if (printDialog.ShowDialog(this) == DialogResult.OK) {
				try {
					printPreviewDialog.ShowDialog(this);
				} catch {
					MessageBox.Show("Данный принтер недоступен.");
				}
			}
		}
		/// <summary>
		/// Fills the combo in this order: an id -1 entry, the stored reports in reverse
		/// GetAllReports order, then an Int32.MaxValue entry. Open reports get the "текущий" suffix
		/// that cbReports_SelectedIndexChanged searches for. Example: reports 1, 2, 3 with 3 open
		/// give -1, №3 (текущий), №2, №1, MaxValue. With no reports the combo stays empty.
		/// </summary>
		private void FillCbReports() {
			
			cbReports.Items.Clear();
			var reportList = VELLABEXReportDB.GetAllReports();
			if (reportList.Count > 0) {
				cbReports.Items.Add(new CbDisplayItem { Id = -1, DisplayText = "актуальный" });
				for (int i = reportList.Count - 1; i >= 0; i--) {
					
					string itemText = "№" + reportList[i].ReportId.ToString();
					if (!reportList[i].IsClosed)
						itemText = "№" + reportList[i].ReportId.ToString() + " (текущий)";
					cbReports.Items.Add(new CbDisplayItem { Id = reportList[i].ReportId, DisplayText = itemText });					
				}
				cbReports.Items.Add
					(
					new CbDisplayItem { Id = Int32.MaxValue, DisplayText = "показать все" });
			}
		}
		/// <summary>
		/// Sets the index without firing cbReports_SelectedIndexChanged. An index at or past the
		/// item count is ignored.
		/// </summary>
		private void ChangeCbSelection(int selectedIndex) {
			if (cbReports.Items.Count <= selectedIndex) return;
			cbReports.SelectedIndexChanged -= cbReports_SelectedIndexChanged;
			cbReports.SelectedIndex = selectedIndex;
			cbReports.SelectedIndexChanged += cbReports_SelectedIndexChanged;
		}
		
		/// <summary>
		/// Maps the selected position to formState.ReportSelectorState. Index 0 gives Actual, the
		/// last item gives All, an item whose text holds the open marker gives Current, and any
		/// other gives N. Actual only clears the grid. The other states reset both period pickers
		/// and reload through RefreshReport and RefreshForm.
		/// </summary>
		void cbReports_SelectedIndexChanged(object sender, EventArgs e) {
			
			if (cbReports.SelectedItem == null) return;
			
			if (cbReports.SelectedIndex == 0) {
				ClearGrid();
				this.formState.ReportSelectorState = ReportSelectorState.Actual;
			} else {
				dtStartFormPeriod.Value = DateTime.MinValue;
				dtEndFormPeriod.Value = DateTime.MinValue;
				if (cbReports.SelectedIndex == cbReports.Items.Count - 1) {
					ClearGrid();
					this.formState.ReportSelectorState =  ReportSelectorState.All;
				} else if (((CbDisplayItem)cbReports.SelectedItem).DisplayText.IndexOf("текущий") > 0) {
					this.formState.ReportSelectorState = ReportSelectorState.Current;
				} else {
					var cbi = ((CbDisplayItem)cbReports.SelectedItem).Id;
					var r = VELLABEXReportDB.LoadFromDB(cbi);
					this.formState.ReportSelectorState = ReportSelectorState.N;
				}
				RefreshReport();
				RefreshForm();
			}
		}
		
		/// <summary>
		/// Goes through SetDGVReportDataSource, so the filter combos are refilled from the empty
		/// list as well.
		/// </summary>
		private void ClearGrid() {
			SetDGVReportDataSource(new SortableBindingList<DgvDisplayItem>());
		}
		
		/// <summary>
		/// Derives formState.SelectedRowState from the first selected row, but only on the edit tab
		/// with a current report; otherwise the state is Nothing. Neither argument is read, so the
		/// method can be called with nulls.
		/// </summary>
		private void dgvReport_SelectionChanged(object sender, EventArgs e) {
			if (this.formState.TabState == TabState.Edit &&
			    this.formState.HasCurrentReport == HasCurrentReport.True &&
			    dgvReport.SelectedRows.Count > 0) {
				
				DataGridViewRow selRow = dgvReport.SelectedRows[0];
				RowTypeEnum selRowType = GetSelectedRowType();
				
				// isEditable is true when ActualDateFrom is later than ActualDateTo, and it is
				// false for every DELETE row. It selects the Cancelled variants below.
				bool isEditable = selRowType!=RowTypeEnum.DELETE && DateTime.Parse(selRow.Cells["ActualDateFrom"].Value.ToString())
					> DateTime.Parse(selRow.Cells["ActualDateTo"].Value.ToString());
				
				bool isUnloaded = Convert.ToBoolean(selRow.Cells["IsUnloaded"].Value);
				// A row counts as marked deleted when DeletedByRowNum holds non-empty text.
				bool isMarkedAsDeleted = (selRow.Cells["DeletedByRowNum"].Value != null
				                   && selRow.Cells["DeletedByRowNum"].Value.ToString() != "");
				// Example: an unloaded NEW row with DeletedByRowNum set and ActualDateFrom after
				// ActualDateTo gives OldNChainCancelled.
				switch (selRowType) {					
					case RowTypeEnum.NEW:{
							// This nested choice reads as: not unloaded gives NewN;
							// unloaded and marked as deleted gives one of the Chain
							// states; otherwise it gives the unloaded state, editable or not.
							this.formState.SelectedRowState = isUnloaded ? (isMarkedAsDeleted ? (isEditable ? SelectedRowState.OldNChainCancelled : SelectedRowState.OldNChain) : (isEditable ? SelectedRowState.OldNCancelled : SelectedRowState.OldN)) : SelectedRowState.NewN;
							break;
						}
					// RENEW follows the same pattern as NEW, using the OldR states and NewR for
					// rows not yet unloaded.
					case RowTypeEnum.RENEW:{
							this.formState.SelectedRowState = isUnloaded ? (isMarkedAsDeleted ? (isEditable ? SelectedRowState.OldRChainCancelled : SelectedRowState.OldRChain) : (isEditable ? SelectedRowState.OldRCancelled : SelectedRowState.OldR)) : SelectedRowState.NewR;
							break;
						}
					case RowTypeEnum.UPDATE:{
							// Update rows share the Renew unloaded states. Only the not-unloaded
							// case has its own value, NewU.
							this.formState.SelectedRowState = isUnloaded ? (isMarkedAsDeleted ? (isEditable ? SelectedRowState.OldRChainCancelled : SelectedRowState.OldRChain) : (isEditable ? SelectedRowState.OldRCancelled : SelectedRowState.OldR)) : SelectedRowState.NewU;
							break;
						}
					// DELETE ignores isEditable, so it has no Cancelled variants.
					case RowTypeEnum.DELETE:{
							this.formState.SelectedRowState = isUnloaded ? (isMarkedAsDeleted ? SelectedRowState.OldDChain : SelectedRowState.OldD) : SelectedRowState.NewD;
							break;
						}
				}
			} else {
				this.formState.SelectedRowState = SelectedRowState.Nothing;
			}
		}
		/// <summary>
		/// Draws a 2-pixel black line above and below each selected row, extending 10 pixels past
		/// the inner width. Where a neighbour is also selected, that edge's line moves one pixel
		/// outward. Example: RowBounds top 40 and height 22 give lines at y 41 and 61 when neither
		/// neighbour is selected.
		/// </summary>
		private void dgvReport_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e) {
			if (!dgvReport.Rows[e.RowIndex].Selected)
				return;
			
			int previousRow = (e.RowIndex - 1 < 0) ? -1 : e.RowIndex - 1;
			int nextRow = (e.RowIndex + 1 >= dgvReport.Rows.Count) ? -1 : e.RowIndex + 1;
			bool prevWasSelected = (previousRow == -1) ? false : dgvReport.Rows[previousRow].Selected;
			bool nextWasSelected = (nextRow == -1) ? false : dgvReport.Rows[nextRow].Selected;
			
			using (Pen p = new Pen(Color.Black)) {
				int width = 2;
				p.Width = width;
				int topLeftX = e.RowBounds.Left + width/2;
				int topLeftY = e.RowBounds.Top + width/2;
				int innerWidth = e.RowBounds.Width - width;
				int height = e.RowBounds.Height - width;
				if (!prevWasSelected) {
					e.Graphics.DrawLine(p, topLeftX, topLeftY, topLeftX + innerWidth+10, topLeftY);
				} else {
					e.Graphics.DrawLine(p, topLeftX, topLeftY -1, topLeftX + innerWidth+10, topLeftY-1);
				}
				if (!nextWasSelected) {
					e.Graphics.DrawLine(p, topLeftX, topLeftY + height, topLeftX + innerWidth+10, topLeftY + height);
				} else {
					e.Graphics.DrawLine(p, topLeftX, topLeftY + height+1, topLeftX + innerWidth+10, topLeftY + height+1);
				}
			}
		}
		
		/// <summary>
		/// Supplies tooltips for three columns, matched by name case-insensitively against
		/// VELLABEXMap constants. The row type icon gets a label per RowTypeEnum, the special mark
		/// gets its parsed text, and SubDivCode shows the SubDivName cell. Any exception is
		/// swallowed, leaving no custom tooltip.
		/// </summary>
		private void dgvReport_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e) {
			
			if (e.RowIndex < 0 || e.ColumnIndex < 0)
				return;
			
			
			try {
				DataGridViewRow r = ((DataGridView)sender).Rows[e.RowIndex];
				if (r.DataGridView.Columns[e.ColumnIndex].Name.ToUpperInvariant() == VELLABEXMap.PPSBLTable_RowTypeIcon.ToUpperInvariant()
				    && r.Cells[VELLABEXMap.PPSBLTable_RowType].Value != null) {
					RowTypeEnum rowTypeEn = (RowTypeEnum)(r.Cells[VELLABEXMap.PPSBLTable_RowType].Value);
					string tipText = "";
					switch (rowTypeEn) {
						case RowTypeEnum.DELETE:
							tipText = "Удалить (DELETE)";
							break;
						case RowTypeEnum.NEW:
							tipText = "Добавить (NEW)";
							break;
						case RowTypeEnum.RENEW:
							tipText = "Продлить (RENEW)";
							break;
						case RowTypeEnum.UPDATE:
							tipText = "Изменить (UPDATE)";
							break;
					}
					e.ToolTipText = tipText;
				} else if (r.DataGridView.Columns[e.ColumnIndex].Name.ToUpperInvariant() == VELLABEXMap.PPSBLTable_SpecialMark.ToUpperInvariant()
				           && r.Cells[VELLABEXMap.PPSBLTable_SpecialMark].Value != null) {
					string specialMarkCode = r.Cells[VELLABEXMap.PPSBLTable_SpecialMark].Value.ToString();
					SpecialMark smFc = Factories.SpecialMark();
					string specialMark = smFc.ParseSpecialMarkCode(specialMarkCode);
					// Puts each pair of whitespace-separated words on its own line, dropping the
					// leading whitespace of each pair. Example: "a b c d" becomes "a b", a line
					// break, then "c d" after Trim.
					e.ToolTipText = System.Text.RegularExpressions.Regex.Replace(
						specialMark, @"(\s+)?([^\s]+\s+[^\s]+)", "$2\r\n").Trim();
				} else if (r.DataGridView.Columns[e.ColumnIndex].Name.ToUpperInvariant() == VELLABEXMap.PPSBLTable_SubDivCode.ToUpperInvariant()
				           && r.Cells[VELLABEXMap.PPSBLTable_SubDivCode].Value != null) {
					string sbName = (r.Cells[VELLABEXMap.PPSBLTable_SubDivName].Value??"").ToString();
					// Inserts a line break after each 21-character stretch that ends in
					// whitespace, scanning left to right. A name with no such stretch stays on one
					// line, and a null name gives an empty tooltip.
					e.ToolTipText = System.Text.RegularExpressions.Regex.Replace(sbName, @"(.{20}\s)", "$1\r\n");
				}
			} catch {}
		}
		
		/// <summary>
		/// Icons and colours are reapplied after each sort.
		/// </summary>
		private void dgvReport_Sorted(object sender, EventArgs e) {
			RefreshRowColor();
		}
		/// <summary>
		/// On the report tab, the second combo item is selected, which fires
		/// cbReports_SelectedIndexChanged when the index changes; filters are then reset and the
		/// form refreshed again. A filled combo holds at least three items, so index 1 exists. On
		/// the edit tab, an open current report becomes report and the editable rows are bound.
		/// Both tabs end by recolouring and recomputing the selected-row state.
		/// </summary>
		private void tabMain_SelectedIndexChanged(object sender, EventArgs e) {
			if (tabMain.SelectedTab.Name == "tabReportPage") {
				formState.TabState = TabState.View;
				
				if (cbReports.Items.Count > 0) {
					cbReports.SelectedIndex = 1;
					reportResetFilter();
					RefreshForm();
				}
				dgvReport.MultiSelect = true;
			}
			if (tabMain.SelectedTab.Name == "tabEditPage") { 
				resetFilterInFormationTab();
				formState.TabState = TabState.Edit;
				var currRep = VELLABEXReportDB.GetCurrentReport();
				// A closed or missing current report leaves the report field as it was.
				if (currRep != null && !currRep.IsClosed) {
					report = currRep;
					lbReportStartDate.Text = currRep.StartDate.ToShortDateString();
				}
				var eRowsList = GetEditableRows();
				RefreshReportGridView(eRowsList);
				
				rdbAllRec.Checked = true;
				dgvReport.MultiSelect = false;
			}
			RefreshRowColor();
			dgvReport_SelectionChanged(null,null);
		}
		/// <summary>
		/// Loads the editable rows from the database; GetDisplayList returns none of them while
		/// report is null.
		/// </summary>
		private SortableBindingList<DgvDisplayItem> GetEditableRows() {
			var rowDb = new VELLABEXRowDB();
			var activeRowsList = rowDb.LoadAllEditableRows();
			return GetDisplayList(activeRowsList);
		}
		/// <summary>
		/// The filter combos are filled before the grid is bound, as the comment in
		/// RefreshReportGridView requires. Colours are reapplied after binding because rebinding
		/// recreates the rows.
		/// </summary>
		private void SetDGVReportDataSource(SortableBindingList<DgvDisplayItem> dataSource ) {
			FillCbTariffFilter(dataSource);
			FillCbReasonFilter(dataSource);
			FillCbSubTypeFilter(dataSource);
			FillCbActivityTypeCodeFilter(dataSource);
			// The two InFormation fillers run only here, not in the no-report path of
			// RefreshReportGridView.
			FillCbActivityTypeCodeFilterInFormation(dataSource);
			FillCbReasonFilterInFormation(dataSource);
			dgvReport.DataSource = dataSource;
			RefreshRowColor();
		}
	}
}

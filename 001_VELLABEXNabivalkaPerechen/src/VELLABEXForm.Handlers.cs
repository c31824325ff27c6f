/*
 * Event handlers for the main form of a report made of rows that have actual periods, cancel dates
 * and chains linking them. They load the actual report for a date range, cut a row's period, undo
 * a whole chain, import a data archive, fill and reset the grid's filter combo boxes, and open
 * dictionaries, help and settings windows. The handlers share the form's `report` field,
 * `_bindingSource`, `formState` and the `dictCb...` dictionaries that remember which values each
 * combo box already holds. Handlers that change rows finish by calling `btnEditFilter_Click` so
 * the grid is rebuilt from the database state. `Params` changes made here are written out by
 * `Params.Save` when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VELLABEX.Nabivalka.Perechen;
using VELLABEX.Nabivalka.Perechen.Utilities;
using VELLABEX.Nabivalka.Perechen.DAL.SQLite;
using VELLABEX.Nabivalka.Common.VELLABEXDictionary;
using VELLABEX.Nabivalka.Perechen.OrganizationData;
using VELLABEX.Domain.Perechen.BLL;
using VELLABEX.Domain.Perechen.DTO;
using VELLABEX.Domain.Perechen.Utilities;
using VELLABEX.Nabivalka.Perechen.BLL;
using System.Diagnostics;
using VELLABEX.Domain.Base;

namespace VELLABEX.Nabivalka.Perechen
{
    public partial class VELLABEXForm : Form, IFormStateHandler
    {
        #region Handlers
        /// <summary>
        /// Loads the actual report for the period chosen in the two date pickers, or shows an error
        /// when the range is reversed.
        /// </summary>
        void btnGetActualReport_Click(object sender, EventArgs e)
        {
            DateTime fromDate = dtStartFormPeriod.Value;
			DateTime toDate = dtEndFormPeriod.Value;
			// A start value equal to DateTime.MinValue is treated as no date entered, and the
			// click does nothing.
			if (fromDate == DateTime.MinValue)
            {
                return;
            }
			
			// Only the date parts are compared, so a start and end on the same day always pass,
			// whatever their times.
			if (fromDate.Date <= toDate.Date)
			{
				// load the report
				report = VELLABEXReportDB.LoadActualFromDB(fromDate,toDate);
				// Filters are reset before RefreshForm because reportResetFilter rebinds the grid
				// to every row of the newly loaded report.
				reportResetFilter();
				RefreshForm();
			}
			else
			{
				MessageBox.Show("Дата начала формирования актуального перечня должна быть меньше или равна дате окончания формирования.",
                                String.Empty,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
        }

        private void btnExtendPeriod_Click(object sender, EventArgs e)
        {
            // The period is edited first, and the grid is then rebuilt so it shows the edited row.
            EditPeriodInUnloadedRow();
            btnEditFilter_Click(sender, e);
        }

		/// <summary>
		/// Cuts the selected row's period by setting its cancel date to the current report's start
		/// date, then passes the row to report.DeleteRow. The checks run in a fixed order:
		/// selection, the МЕДРАБ certification rule, user confirmation, a non-empty actual period,
		/// a start date inside that period, validation, and chain breaking. Any failed check
		/// returns before the row is deleted.
		/// </summary>
		private void btnCutPeriod_Click(object sender, EventArgs e)
		{
		    int selectedRowId = GetSelectedRowId();
		    
			// A negative id from GetSelectedRowId means no row is selected.
			if (selectedRowId<0)
			{
				MessageBox.Show("Необходимо выбрать строку перечня.");
				return;
			}
			
			VELLABEXRowDB rowDb = new VELLABEXRowDB();
			VELLABEXRow selectedRow = rowDb.LoadRow(selectedRowId);

            if (selectedRow.ActivityTypeCode == "МЕДРАБ")
            {
                // A МЕДРАБ row whose certification order date still holds
                // BaseDTO.DateTime_NullValue cannot be cut once the current report starts after
                // Validator.CertificateOrderDateForMEDRAB.
                if (report.StartDate.Date > Validator.CertificateOrderDateForMEDRAB && selectedRow.CertificationOrderDate == BaseDTO.DateTime_NullValue)
                {
                    MessageBox.Show(ValidationMessages.WarningPeriodCutAfter10thJuly2016_202013.Text,
                                String.Empty,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            DialogResult result = MessageBox.Show("Дата отмены выбранной строки будет установлена равной дате введения текущего перечня в действие(" +
									report.StartDate.ToShortDateString() + ").\r\nПродолжить?",
									"", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (result == DialogResult.No)
				return;
			
			// ActualDateFrom later than ActualDateTo marks a row that has no actual period at all.
			if (selectedRow.ActualDateFrom > selectedRow.ActualDateTo)
			{
				MessageBox.Show("У строки, выбранной для сокращения периода, отсутствует актуальный период.");
				return;
			}
			
			// Both bounds are inclusive. With an actual period from the 1st to the 31st, a report
			// start on the 31st is accepted and one on the 1st of the next month is refused.
			if (report.StartDate.Date < selectedRow.ActualDateFrom || report.StartDate.Date > selectedRow.ActualDateTo)
			{
				MessageBox.Show("Дата введения текущего перечня в действие не может выходить за границы актуального периода действия строки у которой сокращается период.");
				return;
			}

		    Validator validator = ValidatorFactory.ForPerechen();
            // The row is validated against its own report's start date and payer document number,
            // not against the current report's.
            VELLABEXReport reportForValidate = VELLABEXReportDB.LoadFromDB(selectedRow.ReportId);

			// The cancel date is set on the loaded row before the МЕДРАБ checks and validation
			// below, because those checks read the row with its new cancel date.
			selectedRow.CancelDate = report.StartDate.Date;

            if (selectedRow.ActivityTypeCode == "МЕДРАБ" && IsCrossingCertOrderDateForMEDRAB(selectedRow))
            {
                MessageBox.Show(ValidationMessages.TempRule_202015.Text, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

	        // The certification order check applies only to МЕДРАБ rows whose actual period starts
	        // on or after Validator.CertificateOrderDateForMEDRAB and that have no certification
	        // order date.
	        if (selectedRow.ActivityTypeCode == "МЕДРАБ" && 
                selectedRow.ActualDateFrom >= Validator.CertificateOrderDateForMEDRAB && selectedRow.CertificationOrderDate == BaseDTO.DateTime_NullValue)
	        {
                CertificationChecker.CheckCertificationOrder(selectedRow, report.StartDate);
	        }

		    // When validation fails, the validator's message is shown and the grid is rebuilt
		    // before returning.
		    if (!validator.IsRowValidFromNabivalka(selectedRow, reportForValidate.StartDate, reportForValidate.PayerDocNum, -1))
			{
				MessageBox.Show(validator.GetErrorMessage());
				btnEditFilter_Click(sender, e);
				return;
			}
			
			List<VELLABEXRow> chain = rowDb.LoadChain(selectedRow.ReportRowId);
			// A chain of more than one row means the row is linked to others. The user must agree
			// to break the links, and BreakAllChain runs before the row is deleted.
			if (chain != null && chain.Count > 1)
			{
			    DialogResult dialogResult = MessageBox.Show("Цепочка будет разорвана.\r\nПродолжить?",
			                                                "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			    if (dialogResult == DialogResult.No)
			        return;

			    report.BreakAllChain(selectedRow);
			}

		    report.DeleteRow(selectedRowId, false, false);

			btnEditFilter_Click(sender, e);
		}

		private void Dictionary_Click(object sender, EventArgs e)
		{
            // The clicked menu item's Name is passed as the dictionary identifier, so each item's
            // Name must be a value fDictionary accepts. The item's Text becomes the window
            // caption, and the window is opened without blocking the form.
            string dict = ((ToolStripItem)sender).Name;
            fDictionary frm = new fDictionary(dict, BaseDB.ConnectionString);
			frm.Text = ((ToolStripItem)sender).Text;
			frm.Show();
		}

        /// <summary>
        /// Adds each distinct non-empty Reason to the combo box. On the first call, the box is
        /// seeded with a blank, selected entry and set to sort. dictCbReasonFilter remembers values
        /// across calls, so refreshing the grid does not add duplicates. For example, rows with
        /// reasons "A", "B", "A" give the items "", "A" and "B".
        /// </summary>
        private void FillCbReasonFilter(SortableBindingList<DgvDisplayItem> dataSource)
        {
            if (cbReasonFilter.Items.Count == 0)
            {
                cbReasonFilter.Items.Clear();
                cbReasonFilter.Items.Add("");
                cbReasonFilter.SelectedIndex = 0;
                cbReasonFilter.Sorted = true;
            }

            foreach (DgvDisplayItem item in dataSource)
            {
                if (!string.IsNullOrEmpty(item.Reason) && !dictCbReasonFilter.ContainsKey(item.Reason))
                {
                    dictCbReasonFilter.Add(item.Reason, 0);
                    if (!cbReasonFilter.Items.Contains(item.Reason))
                        cbReasonFilter.Items.Add(item.Reason);
                }
            }
        }

        private void FillCbSubTypeFilter(SortableBindingList<DgvDisplayItem> dataSource)
        {
            // The list is filled only once: it is skipped when no report rows are loaded or when
            // the box already has items.
            if (report == null || report.Rows == null || report.Rows.Count == 0 || cbOrgSubTypeFilter.Items.Count > 0)
                return;

            string currentPayerShortName = new VELLABEXPayerDB().GetPayer().ShortName;

            cbOrgSubTypeFilter.Items.Clear();
            // Id -1 is the blank, no-filter entry, and Id 0 stands for the payer itself.
            // Subdivisions follow, each with its own PayerSubdivisionId, so the filter can tell
            // the payer apart from its subdivisions.
            cbOrgSubTypeFilter.Items.Add(new CbDisplayItem() { Id = -1, DisplayText = "" });
            cbOrgSubTypeFilter.SelectedIndex = 0;

            PayerSubdivisionDB payerSubDb = new PayerSubdivisionDB();
            List<PayerSubdivisionDTO> payersSubDto = payerSubDb.GetPayerSubdivisions();

            cbOrgSubTypeFilter.Items.Add(new CbDisplayItem() { Id = 0, DisplayText = currentPayerShortName });

            foreach (PayerSubdivisionDTO payerSubDto in payersSubDto)
            {
                cbOrgSubTypeFilter.Items.Add(new CbDisplayItem() { Id = payerSubDto.PayerSubdivisionId, DisplayText = payerSubDto.PayerSubdivisionShortName });
            }
            cbOrgSubTypeFilter.Sorted = true;
        }//FillCbSubTypeFilter

        /// <summary>
        /// Follows the same pattern as FillCbReasonFilter, using item.Tariff and
        /// dictCbTariffFilter.
        /// </summary>
        private void FillCbTariffFilter(SortableBindingList<DgvDisplayItem> dataSource)
        {
            if (cbTariffFilter.Items.Count == 0)
            {
                cbTariffFilter.Items.Clear();
                cbTariffFilter.Items.Add("");
                cbTariffFilter.SelectedIndex = 0;
                cbTariffFilter.Sorted = true;
            }

            foreach (DgvDisplayItem item in dataSource)
            {
                if (!string.IsNullOrEmpty(item.Tariff) && !dictCbTariffFilter.ContainsKey(item.Tariff))
                {
                    dictCbTariffFilter.Add(item.Tariff, 0);
                    if (!cbTariffFilter.Items.Contains(item.Tariff))
                        cbTariffFilter.Items.Add(item.Tariff);
                }
            }
        }

        /// <summary>
        /// Follows the same pattern for activity type names, using dictCbActivityTypeCodeFilter.
        /// </summary>
        private void FillCbActivityTypeCodeFilter(SortableBindingList<DgvDisplayItem> dataSource)
        {
            if (cbActivityTypeCodeFilter.Items.Count == 0)
            {
                cbActivityTypeCodeFilter.Items.Clear();
                cbActivityTypeCodeFilter.Items.Add("");
                cbActivityTypeCodeFilter.SelectedIndex = 0;
                cbActivityTypeCodeFilter.Sorted = true;
            }

            foreach (DgvDisplayItem item in dataSource)
            {
                if (!string.IsNullOrEmpty(item.ActivityTypeCodeName) && !dictCbActivityTypeCodeFilter.ContainsKey(item.ActivityTypeCodeName))
                {
                    dictCbActivityTypeCodeFilter.Add(item.ActivityTypeCodeName, 0);
                    if (!cbActivityTypeCodeFilter.Items.Contains(item.ActivityTypeCodeName))
                        cbActivityTypeCodeFilter.Items.Add(item.ActivityTypeCodeName);
                }
            }
        }

        /// <summary>
        /// Follows the same pattern for the activity type combo box on the formation tab, which has
        /// its own dictionary, so the two tabs collect values separately.
        /// </summary>
        private void FillCbActivityTypeCodeFilterInFormation(SortableBindingList<DgvDisplayItem> displayList)
        {
            if (cbActivityTypeCodeFilterInFormation.Items.Count == 0)
            {
                cbActivityTypeCodeFilterInFormation.Items.Clear();
                cbActivityTypeCodeFilterInFormation.Items.Add("");
                cbActivityTypeCodeFilterInFormation.SelectedIndex = 0;
                cbActivityTypeCodeFilterInFormation.Sorted = true;
            }

            foreach (DgvDisplayItem item in displayList)
            {
                if (!string.IsNullOrEmpty(item.ActivityTypeCodeName) && !dictCbActivityTypeCodeFilterInFormation.ContainsKey(item.ActivityTypeCodeName))
                {
                    dictCbActivityTypeCodeFilterInFormation.Add(item.ActivityTypeCodeName, 0);
                    if (!cbActivityTypeCodeFilterInFormation.Items.Contains(item.ActivityTypeCodeName))
                        cbActivityTypeCodeFilterInFormation.Items.Add(item.ActivityTypeCodeName);
                }
            }
        }

        /// <summary>
        /// Follows the same pattern for reasons on the formation tab, using
        /// dictCbReasonFilterInFormation.
        /// </summary>
        private void FillCbReasonFilterInFormation(SortableBindingList<DgvDisplayItem> displayList)
        {
            if (cbReasonFilterInFormation.Items.Count == 0)
            {
                cbReasonFilterInFormation.Items.Clear();
                cbReasonFilterInFormation.Items.Add("");
                cbReasonFilterInFormation.SelectedIndex = 0;
                cbReasonFilterInFormation.Sorted = true;
            }

            foreach (DgvDisplayItem item in displayList)
            {
                if (!string.IsNullOrEmpty(item.Reason) && !dictCbReasonFilterInFormation.ContainsKey(item.Reason))
                {
                    dictCbReasonFilterInFormation.Add(item.Reason, 0);
                    if (!cbReasonFilterInFormation.Items.Contains(item.Reason))
                        cbReasonFilterInFormation.Items.Add(item.Reason);
                }
            }
        }

		private void btnFilterReset_Click(object sender, EventArgs e)
		{
			reportResetFilter();
		}
		
		/// <summary>
		/// Clears the report tab's filter controls even when no report is loaded. When a report is
		/// loaded, the grid is also rebound to all of its rows and the row colours are applied
		/// again.
		/// </summary>
		private void reportResetFilter()
		{
			cbReasonFilter.Text = "";
			cbTariffFilter.Text = "";
            cbOrgSubTypeFilter.Text = "";
			txtProfCodeFillter.Text = "";
			cbActivityTypeCodeFilter.Text = "";
            dtStartDateFilter.Value = DateTime.MinValue;

            if (report == null) return;

			_bindingSource.DataSource = GetDisplayList(report.Rows);
            dgvReport.DataSource = _bindingSource;

			// The explicit Refresh comes before RefreshRowColor, so colours are applied to the
			// rebound rows.
			dgvReport.Refresh();
			RefreshRowColor();
		}
		
		/// <summary>
		/// Clears every formation tab filter, including both actual period date pickers, which are
		/// set to DateTime.MinValue.
		/// </summary>
		private void resetFilterInFormationTab()
		{
			txtReportFilter.Text = "";
			txtRowNum.Text = "";
            checkBoxActualRowFilter.Checked = false;
			cbRowTypeFilter.Text = "";
            txtProfCodeFilterInFormation.Text = "";
            cbActivityTypeCodeFilterInFormation.Text = "";
            cbReasonFilterInFormation.Text = "";
            dtFilterActualPeriodStart.Value = DateTime.MinValue;
            dtFilterActualPeriodEnd.Value = DateTime.MinValue;
		}//resetFilterInFormationTab
		
		/// <summary>
		/// Differs from resetFilterInFormationTab only in leaving the actual period date pickers
		/// unchanged.
		/// </summary>
		private void resetFilterInFormationTabWithoutActivePeriod()
		{
			txtReportFilter.Text = "";
			txtRowNum.Text = "";
            checkBoxActualRowFilter.Checked = false;
			cbRowTypeFilter.Text = "";
            txtProfCodeFilterInFormation.Text = "";
            cbActivityTypeCodeFilterInFormation.Text = "";
            cbReasonFilterInFormation.Text = "";
		}//resetFilterInFormationTabWithoutActivePeriod

        void payerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog is modal and is disposed by the using block when it closes.
            using (fOrganizationData frm = new fOrganizationData())
            {
                frm.ShowDialog();
            }
        }
        
        /// <summary>
        /// Switches the grid between the selected row's chain and all editable rows. The handler
        /// runs on every change of rdbChainRec, so unchecking it also takes the plain branch.
        /// </summary>
        void rdbChainRec_CheckedChanged(object sender, EventArgs e)
        {
            // Chain mode needs a selected row. Without one, the user is told and the other radio
            // button is checked instead.
            if (rdbChainRec.Checked && dgvReport.SelectedRows.Count == 0)
            {
                MessageBox.Show("Ни одна строка не выбрана!",
                                "Ошибка",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                rdbAllRec.Checked = true;
            }
            else
            {
                SortableBindingList<DgvDisplayItem> displayList = new SortableBindingList<DgvDisplayItem>();
                
                VELLABEXRowDB rowDb = new VELLABEXRowDB();

                if (rdbChainRec.Checked)
                {
                    formState.EditChainMode = EditChainMode.Chain;
                    int selectedRowId = GetSelectedRowId();
                    // In chain mode, the grid shows only the chain loaded from the database for
                    // the selected row.
                    displayList = GetDisplayList(rowDb.LoadChain(selectedRowId));
                }
                else
                {
                    formState.EditChainMode = EditChainMode.Plain;
                    // Plain mode clears the formation tab filters first, so GetEditableRows is
                    // shown unfiltered.
                    resetFilterInFormationTab();
                    displayList = GetEditableRows();
                }

                SetDGVReportDataSource(displayList);
            }
        }
		
		private void dtStartFormPeriod_ValueChanged(object sender, EventArgs e)
		{
			// A valid new start date is copied to the end date, so the period defaults to a single
			// day. The end date must be set after the start date.
			if (((InputDateControl)sender).IsValidDate)
				dtEndFormPeriod.Value = dtStartFormPeriod.Value;
		}//dtStartFormPeriod_ValueChanged

        /// <summary>
        /// Обработчик клика по пункту меню "О программе".
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fAbout aboutForm = new fAbout();
            aboutForm.ShowDialog();

            aboutForm.Dispose();
        }

        /// <summary>
        /// Обработчик клика по пункту меню "Справка о формировании перечня профессий".
        /// </summary>
        private void HelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The relative path "help.doc" is opened through the shell with the program
                // associated with .doc files, and resolves against the process's current
                // directory.
                System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo("help.doc");
                startInfo.UseShellExecute = true;
                System.Diagnostics.Process.Start(startInfo);
            }
            catch (Exception)
            {
                MessageBox.Show("Не удалось открыть файл помощи. Возможно, в системе не удалось найти сообтветсвующего приложения для его отображения.",
                                "Ошибка",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

		private void mnItmMode1_Click(object sender, EventArgs e)
		{
			SetScenario(1);
		}

		private void mnItmMode2_Click(object sender, EventArgs e)
		{
			SetScenario(2);
		}
        
		/// <summary>
		/// Marks the chosen menu item and stores the scenario in Params. Values other than 1 or 2
		/// change nothing. The value is written out by Params.Save when the form closes.
		/// </summary>
		private void SetScenario(int scenario)
		{
			if (scenario == 1)
			{
				mnItmMode1.Checked = true;
				mnItmMode2.Checked = false;
				Params.ProfessionSelectionScenario = 1;
			}
			if (scenario == 2)
			{
				mnItmMode1.Checked = false;
				mnItmMode2.Checked = true;
				Params.ProfessionSelectionScenario = 2;
			}
		}
        
		void VELLABEXForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Settings changed during the session, such as ProfessionSelectionScenario, are saved
			// here.
			Params.Save();
		}

		private void mnItmSetPeriodProfession_Click(object sender, EventArgs e)
		{
			// Opens TestExpiredDictEnriesForm modally. The form stays blocked until it is closed.
			TestExpiredDictEnriesForm form=new TestExpiredDictEnriesForm();
			form.ShowDialog();
		}

		/// <summary>
		/// Удаляем всю цепочку изменений:
		/// - взвращаем данные к версии перед разрывом;
		/// - инвертируем назначение строк(строки INSERT становятся DELETE, DELETE - INSERT)
		/// </summary>
		private void btnDeleteAllChain_Click(object sender, EventArgs e)
		{
		    // Starts as true so that, when the chain has no row in the current report, its sent
		    // rows are still processed.
		    bool isStatusChangesCorrect = true;
			
		    int selectedRowId = GetSelectedRowId();
		    if (selectedRowId < 0)
		    {
		        MessageBox.Show("Необходимо выбрать строку перечня.");
		        return;
		    }

		    DialogResult answer = MessageBox.Show("Вы действительно хотите удалить всю цепочку?", "",
		                                          MessageBoxButtons.YesNo, MessageBoxIcon.Question);
		    if (answer != DialogResult.Yes)
		    {
		        return;
		    }

		    VELLABEXRowDB rowDb = new VELLABEXRowDB();
		    // Rows are restored and deleted through the current report taken from the database,
		    // not through the form's `report` field.
		    VELLABEXReport currentReport = VELLABEXReportDB.GetCurrentReport();

		    List<VELLABEXRow> chain = rowDb.LoadChain(selectedRowId);

			// The button is enabled on sent rows only, so the row undone first is the chain's row
			// of the current report, which is not sent yet; without one only the sent rows are
			// processed.
			VELLABEXRow selectedINS_MOD = chain.Find(delegate(VELLABEXRow row) { return row.ReportId == currentReport.ReportId; });
			if (selectedINS_MOD != null)
			{
				// This row is handled on its own and taken out of the list, so the loop
				// below never processes it a second time.
				chain.Remove(selectedINS_MOD);
				
				// A non-DELETE row is restored through RestoreRow, which reports invalid rows
				// through ShowMessageOnInvalidRow. A false result stops the rest of the chain from
				// being processed.
				if (selectedINS_MOD.RowType != RowTypeEnum.DELETE)
				{
					isStatusChangesCorrect = currentReport
					.RestoreRow(selectedINS_MOD, ShowMessageOnInvalidRow);
				}
				else
				{
					// A DELETE row that belongs to the current report is removed instead of
					// restored.
					currentReport.DeleteRow(selectedINS_MOD.ReportRowId, false, false);
				}
			}
		    // When the chain held only this row, nothing is left in it, and the "not
		    // deleted" message is shown even if the restore succeeded.
		    if (chain.Count > 0 && isStatusChangesCorrect)
			{
				// The chain is loaded again from the database using a remaining member, because
				// the restore or delete above may have changed its rows. Each row of this fresh
				// chain that is not a DELETE row gets a DELETE row of its own.
				chain = rowDb.LoadChain(chain[0].ReportRowId);
				
				// Only rows that are not already DELETE rows receive a new DELETE row, so the
				// count in the message equals the number of such rows.
				List<VELLABEXRow> chainDELETE = chain.FindAll(delegate(VELLABEXRow row) { return row.RowType != RowTypeEnum.DELETE; });
				
				foreach (VELLABEXRow row in chainDELETE)
				{
					currentReport.DeleteRowFromChain(row.ReportRowId,currentReport);
				}
			 
			 	MessageBox.Show(string.Format("Цепочка удалена. Количество созданных строк DELETE равно {0}.", chainDELETE.Count));
			}
			else
			{
				MessageBox.Show("Вся цепочка не была удалена.");				
			}
		    // The grid is rebuilt whatever the outcome, so it shows any rows changed before a
		    // failure.
		    btnEditFilter_Click(sender, e);
		}//btnDeleteAllChain_Click

        /// <summary>
        /// Replaces all current data with the contents of a chosen zip archive, after a warning
        /// that existing data will be lost. Choosing No, or cancelling the file dialog, leaves
        /// everything unchanged.
        /// </summary>
        private void LoadDataFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            const string Caption = "Обновление данных";

            DialogResult result = 
                MessageBox.Show(
                " Внимание!\r\n\r\n При загрузке архива данных все текущие данные будут утеряны!\r\n\r\n Желаете продолжить?",
                Caption,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning);

            if (result == DialogResult.No) return;

			using (OpenFileDialog openFileDialog = new OpenFileDialog())
			{
				openFileDialog.CheckFileExists = true;
	       		openFileDialog.Multiselect = false;
               	openFileDialog.RestoreDirectory = true;
               	openFileDialog.Filter = "Файлы данных ПО Перечень|*.zip";
	
				if (openFileDialog.ShowDialog() == DialogResult.OK)
				{
                    // Extraction runs outside the try block, so its exceptions are not caught by
                    // the import error message.
                    ZipBuddy.ExtractZipToTempFolder(openFileDialog.FileName);

					try
					{
					    // The cached maximum report id is marked as not current, and `report` is
					    // cleared, before new data is written, so no stale values outlive the
					    // import.
					    VELLABEX.Domain.Perechen.Utilities.CachedMaxReportID.isActual = false;
						report = null;
                        new SqLiteDataWriter().WriteDataToSqlite();
                        // Runs after the data is written to SQLite, because it works on the
                        // imported data.
                        DBUpgrate.DuplicateReportIfNecessary();

                        // DefaultDesktopOnly shows the result box on the default desktop, separate
                        // from the form.
                        MessageBox.Show("Импорт данных успешно завершен",
                            "Импорт",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information,
                            MessageBoxDefaultButton.Button1,
                            MessageBoxOptions.DefaultDesktopOnly);
                    }
					catch(Exception ex)
					{
                        MessageBox.Show("В ходе импорта данных произошла ошибка! " + ex.Message,
                            "Импорт",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error,
                            MessageBoxDefaultButton.Button1,
                            MessageBoxOptions.DefaultDesktopOnly);                        
                    }

                    // инициализировать форму.
                    Form1_Load(this, null);
                    // The form is initialised again and the application is restarted whether the
                    // import succeeded or failed.
                    Application.Restart();
                }
			}
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Releases the designer's components container when disposing, then lets the base Form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}

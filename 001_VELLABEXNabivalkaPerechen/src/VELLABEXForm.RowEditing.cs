/*
 * Row-editing handlers for the main form of the list editor: adding a row, changing workplace
 * counts or periods, deleting, cancelling, deleting chain links, and filtering the report grid.
 * Each editing handler takes the row selected in dgvReport, reloads it through VELLABEXRowDB, and
 * gets the current report from VELLABEXReportDB. It asks for input in a modal dialog, lets the
 * report or Validator build and check the changed row, and then saves it. Validation failures come
 * back through ShowMessageOnInvalidRow, which is passed to the report as a delegate. After a
 * successful edit, most handlers call btnEditFilter_Click, so the grid is reloaded from the
 * database with the formation-tab filters applied.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Data;
using System.Transactions;
using System.Globalization;

using VELLABEX.Nabivalka.Perechen.ChooseProfession;
using VELLABEX.Nabivalka.Perechen.BLL;
using VELLABEX.Nabivalka.Perechen.Utilities;
using VELLABEX.Nabivalka.Perechen.DAL.SQLite;
using VELLABEX.Domain.Perechen.BLL;
using VELLABEX.Domain.Perechen.DTO;
using VELLABEX.Nabivalka.Perechen.DAL;
using VELLABEX.Domain.Base;
using VELLABEX.Domain.Perechen.Utilities;

namespace VELLABEX.Nabivalka.Perechen
{
    public partial class VELLABEXForm : Form, IFormStateHandler
    {

        #region Обработчики событий

        /// <summary>
        /// Adds a row for the reason chosen in fChooseReason. The report field is replaced with the
        /// current report before VELLABEXRowCreator builds the row, so the row is created against,
        /// and added to, that instance.
        /// </summary>
        private void btnAddRow_Click(object sender, EventArgs e)
        {
            using (fChooseReason frmChooseReason = new fChooseReason())
            {
                if (frmChooseReason.ShowDialog() == DialogResult.OK)
                {
                    report = VELLABEXReportDB.GetCurrentReport();
                    VELLABEXRowCreator rowCreator = new VELLABEXRowCreator(frmChooseReason.ReasonId, report, Params.ProfessionSelectionScenario);
                    VELLABEXRow newRow = rowCreator.CreateVELLABEXRow();
                    // CreateVELLABEXRow can return null, for example when its own selection is
                    // abandoned; in that case nothing is added to the report.
                    if (newRow != null)
                        report.AddNewRow(newRow, true);
                }
            }
            // Runs whether the dialog was confirmed or cancelled: the grid is rebuilt from the
            // editable rows, the formation-tab filter controls are cleared, and the "all records"
            // radio button is selected.
            RefreshForm(GetEditableRows());
            resetFilterInFormationTab();
            rdbAllRec.Select();
        }

        /// <summary>
        /// Changes the workplace count of the selected row. Unloaded rows go through the report's
        /// WorkPlacesAmount_GetRow, _Validate and _SaveRow steps. Other rows are edited in the
        /// details dialog and saved directly. Every early return skips the grid refresh at the end.
        /// </summary>
        private void btnEditWorkPlaces_Click(object sender, EventArgs e)
        {
            int selectedRowId = GetSelectedRowId();
            int workplacesAmount = GetSelectedWorkplacesAmount();
            VELLABEXRowDB dbVellabexRow = new VELLABEXRowDB();

            VELLABEXRowDTO selectedRow = dbVellabexRow.LoadRow(selectedRowId);
            // Rows whose pair of special marks is rejected by RowHasSpecialMarkIssue stop here;
            // that method has already shown the message.
            if (RowHasSpecialMarkIssue(selectedRow))
                return;
            
                VELLABEXReport currentReportInstance = VELLABEXReportDB.GetCurrentReport();
                // Unloaded branch: the change is only allowed if the current report's start date
                // falls inside the row's period. For example, a row from 01.01 to 31.12 accepts a
                // report starting 15.03 and rejects one starting the next January.
                if (selectedRow.IsUnloaded)
                {
                    if (report.StartDate.Date < selectedRow.BeginDate || report.StartDate.Date > selectedRow.EndDate)
                    {
                        MessageBox.Show("Дата введения текущего перечня в действие не может выходить за границы актуального периода действия строки у которой сокращается период.");
                        return;
                    }
                    
                    // For МЕДРАБ rows, two cases are refused. The first is an actual period that
                    // straddles Validator.CertificateOrderDateForMEDRAB. The second is a row lying
                    // wholly on or after that date that has no certification order date yet.
                    if (selectedRow.ActivityTypeCode == "МЕДРАБ")
                    {
                        if (IsCrossingCertOrderDateForMEDRAB((VELLABEXRow)selectedRow))
                        {
                            MessageBox.Show(ValidationMessages.TempRule_202015.Text, "Ошибка",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        
                        if (selectedRow.EndDate >= Validator.CertificateOrderDateForMEDRAB 
                            && selectedRow.BeginDate >= Validator.CertificateOrderDateForMEDRAB  
                            && selectedRow.CertificationOrderDate == BaseDTO.DateTime_NullValue )
                        {
                            MessageBox.Show(ValidationMessages.WarningWorkPlacesAmountCertification_202011.Text, "Ошибка",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }

                    // The dialog is seeded with the count read from the grid. Cancelling it leaves
                    // the row untouched.
                    using (fChangeWorkplacesAmount frm = new fChangeWorkplacesAmount(workplacesAmount))
                    {
                        if (frm.ShowDialog() != DialogResult.OK)
                            return;

                        DateTime newDate = BaseDTO.DateTime_NullValue;
                        string newNum = null;
                        // МЕДРАБ rows that lie wholly on or after the certification boundary also
                        // need an order date and number from fUnlockReason. Cancelling that dialog
                        // abandons the whole change.
                        if (selectedRow.ActivityTypeCode == "МЕДРАБ"
                           && selectedRow.EndDate >= Validator.CertificateOrderDateForMEDRAB
                           && selectedRow.BeginDate >= Validator.CertificateOrderDateForMEDRAB)
                        {
                            using (fUnlockReason fUnlockReason = new fUnlockReason(
                                (VELLABEXRow)selectedRow, currentReportInstance.StartDate, null))
                            {
                                if (fUnlockReason.ShowDialog() == DialogResult.OK)
                                {
                                    newDate = fUnlockReason.CertificationOrderDate;
                                    newNum = fUnlockReason.CertificationOrderNum;
                                }
                                else
                                    return;
                            }
                        }

                        // The order is fixed: the report first builds the replacement row for the
                        // new count, the certification order data is then copied onto it, and only
                        // then is it validated. Validating first would check a row without those
                        // fields.
                        VELLABEXRow newRow = currentReportInstance.WorkPlacesAmount_GetRow(selectedRowId, frm.NewWorkplacesAmount,
                                                      new VELLABEXReport.OnInvalidRowDelegate(ShowMessageOnInvalidRow));
                        if (newDate != BaseDTO.DateTime_NullValue)
                        {
                            newRow.CertificationOrderDate = newDate;
                            newRow.CertificationOrderNum = newNum;
                        }
                        // WorkPlacesAmount_SaveRow is reached only when validation passes.
                        // Validation messages have already been shown through the delegate.
                        bool isRowValid = currentReportInstance.WorkPlacesAmount_Validate(newRow, selectedRowId, frm.NewWorkplacesAmount,
                                                      new VELLABEXReport.OnInvalidRowDelegate(ShowMessageOnInvalidRow));
                        if(isRowValid)
                        {
                            currentReportInstance.WorkPlacesAmount_SaveRow(newRow, selectedRowId,
                                                      new VELLABEXReport.OnInvalidRowDelegate(ShowMessageOnInvalidRow));
                        }
                    }
                }
                else
                {
                    // Not-unloaded branch: the details dialog opens with its date fields disabled,
                    // so only the workplace count can change, and the new value is read from its
                    // numeric field.
                    using (fVELLABEXRowDetails frm = new fVELLABEXRowDetails(selectedRow, report.StartDate))
                    {
                        frm.DisabledDateFields();
                        frm.WorkplacesAmount = selectedRow.WorkplacesAmount;
                        if (frm.ShowDialog() != DialogResult.OK)
                            return;
                        int newWorkplacesAmount = Convert.ToInt32(frm.nudWorkPlacesAmount.Value);

                        DateTime newDate = BaseDTO.DateTime_NullValue;
                        string newNum = null;
                        VELLABEXRow newRow = currentReportInstance.WorkPlacesAmount_GetRow(selectedRowId, newWorkplacesAmount,
                                                      new VELLABEXReport.OnInvalidRowDelegate(ShowMessageOnInvalidRow));
                        if (newDate != BaseDTO.DateTime_NullValue)
                        {
                            newRow.CertificationOrderDate = newDate;
                            newRow.CertificationOrderNum = newNum;
                        }
                        bool isRowValid = currentReportInstance.WorkPlacesAmount_Validate(newRow, selectedRowId, newWorkplacesAmount,
                                                      new VELLABEXReport.OnInvalidRowDelegate(ShowMessageOnInvalidRow));
                        if (isRowValid)
                        {
                            // Here the row saves itself instead of going through
                            // WorkPlacesAmount_SaveRow as in the unloaded branch.
                            newRow.Save();
                        }
                    }
                }
            // Reloads the grid with the formation filters; reached only when no earlier return was
            // taken.
            btnEditFilter_Click(sender, e);
        }

        /// <summary>
        /// Returns true, after telling the user to create a new row instead, when both special
        /// marks are present and form one of two blocked prefix pairs. If either mark is null or
        /// empty, the check does not apply and false is returned.
        /// </summary>
        private bool RowHasSpecialMarkIssue(VELLABEXRowDTO selectedRow)
        {
            if (!String.IsNullOrEmpty(selectedRow.SpecialMark) && !String.IsNullOrEmpty(selectedRow.SpecialMark2))
            {
                // First blocked pair: both marks start with "2/9/".
                if ((selectedRow.SpecialMark.StartsWith("2/9/")) &&
                    (selectedRow.SpecialMark2.StartsWith("2/9/")))
                {
                    MessageBox.Show(String.Format("Применение выбранной функции для указанной строки (№{0}) недоступно. Воспользуйтесь функцией создания новой строки", selectedRow.ReportRowId));
                    return true;
                }
                // Second blocked pair: the first mark starts with "2/1/-/-/2/" and the second with
                // "2/1/-/-/1/". The reversed order is not blocked.
                if ((selectedRow.SpecialMark.StartsWith("2/1/-/-/2/")) &&
                    (selectedRow.SpecialMark2.StartsWith("2/1/-/-/1/")))
                {
                    MessageBox.Show(String.Format("Применение выбранной функции для указанной строки (№{0}) недоступно. Воспользуйтесь функцией создания новой строки", selectedRow.ReportRowId));
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Callback handed to VELLABEXReport as OnInvalidRowDelegate, so validation text from the
        /// report is shown in a plain message box.
        /// </summary>
        private void ShowMessageOnInvalidRow(string message)
        {
            MessageBox.Show(message);
        }

        /// <summary>
        /// Period edits are always routed through the not-unloaded path; EditPeriodInUnloadedRow is
        /// not called from here.
        /// </summary>
        private void btnEditPeriods_Click(object sender, EventArgs e)
        {
            EditPeriodInNotUnloadedRow();
            btnEditFilter_Click(sender, e);
        }

        private void btnDeleteRow_Click(object sender, EventArgs e)
        {
            int selectedRowId = GetSelectedRowId();
            // GetSelectedRowId returns -1 when no grid cell is selected, so this guard catches an
            // empty selection.
            if(selectedRowId< 0)
            {
                MessageBox.Show("Необходимо выбрать строку перечня.");
                return;
            }

            VELLABEXReport currentReportInstance = VELLABEXReportDB.GetCurrentReport();
            
            DialogResult dr = MessageBox.Show("Вы действительно хотите удалить строку?" +
                                              " После удаления в указанной строке" +
                                              " будет отсутствовать актуальный период." , "",
                                              MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (dr != DialogResult.Yes) return;
            // Deletion is confirmed first because, as the prompt says, the row is left without an
            // actual period afterwards.
            currentReportInstance.DeleteRow(selectedRowId, false, true);
            MessageBox.Show("Строка удалена.");
            btnEditFilter_Click(sender, e);
        }

        /// <summary>
        /// Cancels ("Отмена") a DELETE, RENEW or UPDATE row, or a row that has DeletedByRow set.
        /// Deleted rows that belong to one chain are restored together.
        /// </summary>
        private void btnRestoreRow_Click(object sender, EventArgs e)
        {
            int selectedRowId = GetSelectedRowId();
            if (selectedRowId < 0)
            {
                MessageBox.Show("Необходимо выбрать строку перечня.");
                return;
            }

            DialogResult dr = MessageBox.Show("Вы действительно хотите выполнить операцию \"Отмена\"?", "",
                                              MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (dr != DialogResult.Yes) return;

            VELLABEXRowDB rowDB = new VELLABEXRowDB();
            VELLABEXRow row = rowDB.LoadRow(selectedRowId);
            // Any row that is not one of those three types and has no DeletedByRow value is
            // rejected before the report rows are loaded.
            if (row.RowType != RowTypeEnum.DELETE && row.RowType != RowTypeEnum.RENEW && row.RowType != RowTypeEnum.UPDATE && row.DeletedByRow == BaseDTO.Int_NullValue)
            {
                MessageBox.Show("К выбранной строке не может быть применена операция \"Отмена\".");
                return;
            }

            // Collects rows of the same report that match the selected row on reason, every
            // profession field, payer subdivision, activity type, doctor code, department and both
            // special marks.
            List<VELLABEXRow> allRows = rowDB.LoadReportRows(row.ReportId);
            List<VELLABEXRow> relatedRows = new List<VELLABEXRow>();
            foreach (VELLABEXRow r in allRows)
            {
                if (r.ReportId == row.ReportId
                    && r.ReasonId == row.ReasonId
                    && r.ProfessionSubCode == row.ProfessionSubCode
                    && r.ProfessionId == row.ProfessionId
                    && r.ProfessionDetailId == row.ProfessionDetailId
                    && r.ProfessionDetailCode == row.ProfessionDetailCode
                    && r.ProfessionCode == row.ProfessionCode
                    && r.PayerSubdivisionId == row.PayerSubdivisionId
                    && r.ActivityTypeCode == row.ActivityTypeCode
                    && r.ComplexDoctorCode == row.ComplexDoctorCode
                    && r.DepartmentCode == row.DepartmentCode
                    && r.SpecialMark == row.SpecialMark
                    && r.SpecialMark2 == row.SpecialMark2)
                {
                    // A matching row is only counted when it is a DELETE row with the same report
                    // start date, and only when the selected row is itself DELETE. For any other
                    // selected type, the list stays empty.
                    if(r.RowType == RowTypeEnum.DELETE && r.ReportStartDate == row.ReportStartDate && r.RowType == row.RowType)
                    {
                        relatedRows.Add(r);
                    }
                }
            }

            VELLABEXReport report = VELLABEXReportDB.GetCurrentReport();
            // With at most one match, the selected row alone is restored. For example, three
            // matching DELETE rows with the same start date are restored as a chain through
            // RestoreRowsInChain.
            if (relatedRows.Count <= 1)
            {
                report.RestoreRow(row, new VELLABEXReport.OnInvalidRowDelegate(ShowMessageOnInvalidRow));
            }
            else
            {
                report.RestoreRowsInChain(relatedRows, new VELLABEXReport.OnInvalidRowDelegate(ShowMessageOnInvalidRow));
            }

            btnEditFilter_Click(sender, e);
        }


        /// <summary>
        /// Filters the rows held in memory by the report field, not a fresh database load. Each
        /// non-empty control narrows the list further, and the result replaces the grid's data
        /// source.
        /// </summary>
        private void btnFilter_Click(object sender, EventArgs e)
        {
            var list = report.Rows;

            if (!String.IsNullOrEmpty(txtProfCodeFillter.Text))
            {
                list = list.FindAll(delegate(VELLABEXRow rowItem)
                {
                    // The profession code is compared as text with the box contents, so a typed
                    // value must match the code's ToString output exactly.
                    return rowItem.ProfessionCode.ToString() == txtProfCodeFillter.Text;
                });
            }
            if ((cbActivityTypeCodeFilter.SelectedItem != null) && (!String.IsNullOrEmpty(cbActivityTypeCodeFilter.SelectedItem.ToString())))
            {
                list = list.FindAll(delegate(VELLABEXRow rowItem)
                {
                    return rowItem.ActivityTypeCode == cbActivityTypeCodeFilter.SelectedItem.ToString();
                });
            }

            if ((cbReasonFilter.SelectedItem != null) && (!String.IsNullOrEmpty(cbReasonFilter.SelectedItem.ToString())))
            {
                list = list.FindAll(delegate(VELLABEXRow rowItem)
                {
                    return rowItem.Reason == cbReasonFilter.SelectedItem.ToString();
                });
            }

            if (cbTariffFilter.SelectedItem != null && !String.IsNullOrEmpty(cbTariffFilter.SelectedItem.ToString()))
            {
                list = list.Where<VELLABEXRow>(delegate(VELLABEXRow rowItem)
                {
                    // The selected tariff text is parsed for each row, with its separator adjusted
                    // by GetFilterTariff, and compared with the row's decimal tariff for equality.
                    return rowItem.Tariff == GetFilterTariff(cbTariffFilter.SelectedItem.ToString());
                }).ToList();
            }

            if ((cbOrgSubTypeFilter.SelectedItem != null) && (!String.IsNullOrEmpty(cbOrgSubTypeFilter.SelectedItem.ToString())))
            {
                list = list.FindAll(delegate(VELLABEXRow rowItem)
                {
                    // Rows that are not subdivision rows count as subdivision 0, so a combo item
                    // whose Id is 0 selects them.
                    return (rowItem.IsSubdivisionRow ? rowItem.PayerSubdivisionId : 0) == ((CbDisplayItem)cbOrgSubTypeFilter.SelectedItem).Id;
                });
            }
            // Only an exact day match on BeginDate is kept; the time part is dropped on both
            // sides.
            if (dtStartDateFilter.IsValidDate)
            {
                list = list.FindAll(delegate(VELLABEXRow rowItem)
                {
                    return dtStartDateFilter.Value.Date == rowItem.BeginDate.Date;
                });
            }

            dgvReport.DataSource = GetDisplayList(list);
            dgvReport.Refresh();
            RefreshRowColor();
        }

        /// <summary>
        /// Converts tariff text to a decimal under the current culture. Both ',' and '.' are mapped
        /// to the culture's decimal separator, so "12.5" and "12,5" both give 12.5.
        /// </summary>
        private decimal GetFilterTariff(string inputString)
        {
            if (string.IsNullOrEmpty(inputString))
            {
                return decimal.Zero;
            }

            string formattedString = null;

            // For any other separator, formattedString stays null. TryParse then fails and leaves
            // value at zero.
            switch (CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
            {
                case ".":
                    formattedString = inputString.Replace(',', '.');
                    break;

                case ",":
                    formattedString = inputString.Replace('.', ',');
                    break;
            }
            decimal value;
            // On a parse failure, value holds the zero that TryParse assigns, so zero is returned
            // in both branches.
            if (decimal.TryParse(formattedString, out value)) return value;
            else return value;
        }

        private void InitFormationRowFilter()
        {
            checkBoxActualRowFilter.Checked = false;
            // The first item has empty text, so picking it makes btnEditFilter_Click skip the
            // row-type filter instead of casting its null Value.
            cbRowTypeFilter.Items.Add(new ComboBoxItem() {Value = null, Text = ""});
            cbRowTypeFilter.Items.Add(new ComboBoxItem() { Value = RowTypeEnum.NEW, Text = "Добавить (NEW)" });
            cbRowTypeFilter.Items.Add(new ComboBoxItem() { Value = RowTypeEnum.UPDATE, Text = "Изменить (UPDATE)" });
            cbRowTypeFilter.Items.Add(new ComboBoxItem() { Value = RowTypeEnum.DELETE, Text = "Удалить (DELETE)" });
            cbRowTypeFilter.Items.Add(new ComboBoxItem() { Value = RowTypeEnum.RENEW, Text = "Продлить (RENEW)" });
        }

        /// <summary>
        /// Reloads every editable row from the database and narrows them with the formation-tab
        /// filters. Editing handlers call it after a change so the grid shows stored data.
        /// </summary>
        private void btnEditFilter_Click(object sender, EventArgs e)
        {
            VELLABEXRowDB rowDB = new VELLABEXRowDB();
            var allRows = rowDB.LoadAllEditableRows();
            
            int reportId=0;
            int rowNum=0;
            // A non-numeric report or row number only produces a message. TryParse leaves the
            // number at 0, so that filter is skipped and the rest still apply.
            if (!String.IsNullOrEmpty(txtReportFilter.Text))
                if (!int.TryParse(txtReportFilter.Text, out reportId))
                    MessageBox.Show("№ перечня должен быть числовым.");
            
            if (!String.IsNullOrEmpty(txtRowNum.Text))
                if (!int.TryParse(txtRowNum.Text, out rowNum))
                    MessageBox.Show("№ строки должен быть числовым.");

            if (reportId > 0)
            {
                allRows = allRows.FindAll(delegate(VELLABEXRow rowItem)
                {
                    return rowItem.ReportId == reportId;
                });
            }
            if (rowNum > 0)
            {
                allRows = allRows.FindAll(delegate(VELLABEXRow rowItem)
                {
                    return rowItem.ReportRowId == rowNum;
                });
            }


            if (!String.IsNullOrEmpty(cbRowTypeFilter.Text))
            {
                // Reached only when the combo shows non-empty text; the selected item's Value is
                // then cast to RowTypeEnum.
                RowTypeEnum filterRowType = (RowTypeEnum)((ComboBoxItem) cbRowTypeFilter.SelectedItem).Value;
                allRows = allRows.FindAll(delegate(VELLABEXRow rowItem)
                {
                    return filterRowType == rowItem.RowType;
                });
            }

            // "Actual rows only" keeps NEW, UPDATE and RENEW rows, which drops DELETE rows.
            if(checkBoxActualRowFilter.Checked )
            {
                allRows = allRows.FindAll(delegate(VELLABEXRow rowItem)
                {
                    return rowItem.RowType == RowTypeEnum.NEW 
                        || rowItem.RowType == RowTypeEnum.UPDATE 
                        || rowItem.RowType == RowTypeEnum.RENEW;
                });
            }

            if (!String.IsNullOrEmpty(cbReasonFilterInFormation.Text))
            {
                allRows = allRows.FindAll(delegate(VELLABEXRow rowItem)
                {
                    return rowItem.Reason == cbReasonFilterInFormation.Text;
                });
            }


            if (!String.IsNullOrEmpty(cbActivityTypeCodeFilterInFormation.Text))
            {
                allRows = allRows.FindAll(delegate(VELLABEXRow rowItem)
                {
                    return rowItem.ActivityTypeCode == cbActivityTypeCodeFilterInFormation.Text;
                });
            }
            if (!String.IsNullOrEmpty(txtProfCodeFilterInFormation.Text))
            {
                allRows = allRows.FindAll(delegate(VELLABEXRow rowItem)
                {
                    return rowItem.ProfessionCode.ToString() == txtProfCodeFilterInFormation.Text;
                });
            }

            // With both dates set, a row is kept only if its whole actual period lies inside the
            // range. For example, a range of 01.01 to 31.12 keeps a row from 01.02 to 30.06 but
            // drops one ending the next January.
            if (dtFilterActualPeriodStart.IsValidDate && dtFilterActualPeriodEnd.IsValidDate)
            {
                if (dtFilterActualPeriodStart.Value <= dtFilterActualPeriodEnd.Value)
                { 
                    allRows = allRows.FindAll(delegate(VELLABEXRow rowItem)
                {
                    return rowItem.ActualDateFrom >= dtFilterActualPeriodStart.Value && rowItem.ActualDateTo <= dtFilterActualPeriodEnd.Value;
                });
                } else
                {
                    // A reversed range only shows this error. No date filter is applied, and the
                    // grid is still refreshed with the other filters.
                    MessageBox.Show("Дата начала актуального перечня должна быть меньше или равна дате окончания.", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }


            // With just one end of the range set, matching is exact equality on that actual date,
            // not a bound.
            if (dtFilterActualPeriodStart.IsValidDate && !dtFilterActualPeriodEnd.IsValidDate)
            {
                allRows = allRows.FindAll(delegate(VELLABEXRow rowItem)
                {
                        return rowItem.ActualDateFrom == dtFilterActualPeriodStart.Value;
                });
            }

            if (dtFilterActualPeriodEnd.IsValidDate && !dtFilterActualPeriodStart.IsValidDate)
            {
                allRows = allRows.FindAll(delegate(VELLABEXRow rowItem)
                {
                        return rowItem.ActualDateTo == dtFilterActualPeriodEnd.Value;
                });
            }


            // GetDisplayList converts the rows for display, and RefreshRowColor recolours the
            // rebuilt grid.
            dgvReport.DataSource = GetDisplayList(allRows);
            dgvReport.Refresh();
            RefreshRowColor();

        }

        /// <summary>
        /// Clears the formation-tab filter controls and the binding source filter, then rebuilds
        /// the grid from the editable rows.
        /// </summary>
        private void btnResetEditFilter_Click(object sender, EventArgs e)
        {
            resetFilterInFormationTab();

            _bindingSource.RemoveFilter();

            SortableBindingList<DgvDisplayItem> editableRows = GetEditableRows();
            RefreshReportGridView(editableRows);
            dgvReport.Refresh();
            RefreshRowColor();
        }

        /// <summary>
        /// Removes the chain link of the selected row through the report after confirmation, then
        /// reloads the filtered grid.
        /// </summary>
        private void btnDeleteChainLink_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Удалить звено цепочки?", "", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            VELLABEXRowDB rowDB = new VELLABEXRowDB();
            VELLABEXRow selectedRow = GetSelectedRow();
            VELLABEXReport currentReportInstance = VELLABEXReportDB.GetCurrentReport();
            currentReportInstance.DeleteChainLink(selectedRow);

            btnEditFilter_Click(sender, e);
        }

        #endregion

        /// <summary>
        /// Loads the selected row from the database by the id in the grid's RowId column, so later
        /// edits work on stored values and not on the display item.
        /// </summary>
        private VELLABEXRow GetSelectedRow()
        {
            int selectedRowId = GetSelectedRowId();
            VELLABEXRowDB rowDB = new VELLABEXRowDB();
            return rowDB.LoadRow(selectedRowId);
        }

        /// <summary>
        /// Changes the end date of an unloaded row through the report's RenewPeriod_GetRow,
        /// _Validate and _SaveRow steps. Check failures reopen the same dialog so the entered date
        /// can be corrected.
        /// </summary>
        private void EditPeriodInUnloadedRow()
        {
            VELLABEXRow selectedRow = GetSelectedRow();
            if (RowHasSpecialMarkIssue(selectedRow))
                return;
            VELLABEXReport currentReportInstance = VELLABEXReportDB.GetCurrentReport();
            using (fChangeDateTo frm = new fChangeDateTo(selectedRow, currentReportInstance.StartDate))
            {
                while(true)
                {
                    // Cancel is the only way out of the loop without reaching the save step.
                    if (frm.ShowDialog() == DialogResult.Cancel) return;

                    DateTime newDate = BaseDTO.DateTime_NullValue;
                    string newNum = null;
                    // Получить строку с заменёнными полями from, to 
                    VELLABEXRow newRow = currentReportInstance.RenewPeriod_GetRow(selectedRow.ReportRowId,
                                                    frm.NewDateTo,
                                                    new VELLABEXReport.OnInvalidRowDelegate(ShowMessageOnInvalidRow));
                    // The new row's actual end is compared with the selected row's actual start,
                    // so moving the end of a pre-boundary МЕДРАБ row onto or past the boundary is
                    // refused as rule 202015.
                    if (newRow.ActivityTypeCode == "МЕДРАБ"
                        && newRow.ActualDateTo >= Validator.CertificateOrderDateForMEDRAB
                        && selectedRow.ActualDateFrom < Validator.CertificateOrderDateForMEDRAB)
                    {
                        MessageBox.Show(ValidationMessages.TempRule_202015.Text, "Ошибка",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        continue;
                    }

                    // Special rule 101 is checked on the rebuilt row before any certification
                    // order is asked for.
                    Validator validator = ValidatorFactory.ForPerechen();
                    if (!validator.SpecialRule101Checker(newRow))
                    {
                        MessageBox.Show(validator.GetErrorMessage());
                        continue;
                    }
                    // Extending a МЕДРАБ row to or past the boundary requires an order date and
                    // number. Cancelling fUnlockReason returns without saving.
                    if (frm.NewDateTo >= Validator.CertificateOrderDateForMEDRAB
                        && selectedRow.ActivityTypeCode == "МЕДРАБ")
                    {
                        using (fUnlockReason fUnlockReason = new fUnlockReason(
                            selectedRow, currentReportInstance.StartDate, null))
                        {
                            if (fUnlockReason.ShowDialog() == DialogResult.OK)
                            {
                                newDate = fUnlockReason.CertificationOrderDate;
                                newNum = fUnlockReason.CertificationOrderNum;
                            }
                            else
                                return;
                        }
                    }

                    if (newDate != BaseDTO.DateTime_NullValue)
                    {
                        newRow.CertificationOrderDate = newDate;
                        newRow.CertificationOrderNum = newNum;
                    }
                    // Saving follows only a successful RenewPeriod_Validate. The loop ends either
                    // way, so a failed validation does not reopen the dialog.
                    bool isRowValid = currentReportInstance.RenewPeriod_Validate(
                                                    newRow,
                                                    selectedRow.ReportRowId,
                                                    frm.NewDateTo,
                                                    new VELLABEXReport.OnInvalidRowDelegate(ShowMessageOnInvalidRow));
                    if (isRowValid)
                    {
                        currentReportInstance.RenewPeriod_SaveRow(newRow, 
                            selectedRow.ReportRowId, frm.NewDateTo,
                            new VELLABEXReport.OnInvalidRowDelegate(ShowMessageOnInvalidRow));
                    }

                    break;
                }
            }
        }

        /// <summary>
        /// True when the actual period starts before the MEDRAB certification boundary and ends on
        /// or after it. For a boundary D, a row from D minus one day to D is crossing, while a row
        /// starting on D is not.
        /// </summary>
        private bool IsCrossingCertOrderDateForMEDRAB(VELLABEXRow rowToCheck)
        {
            return (rowToCheck.ActualDateTo >= Validator.CertificateOrderDateForMEDRAB &&
                    rowToCheck.ActualDateFrom < Validator.CertificateOrderDateForMEDRAB);
        }

        /// <summary>
        /// Edits the period of a row in the details dialog, with the workplace field locked. The
        /// row is changed in place and saved only after all checks pass. Each failed check reopens
        /// the dialog with the user's values kept.
        /// </summary>
        private void EditPeriodInNotUnloadedRow()
        {
            VELLABEXRow selectedRow = GetSelectedRow();
            if (RowHasSpecialMarkIssue(selectedRow))
                return;
            // The original dates are captured before the loop, so the МЕДРАБ checks below run only
            // when the user actually changed the period.
            var oldDateEnd = selectedRow.EndDate;
            var oldDateStart = selectedRow.BeginDate;
            VELLABEXReport currentReportInstance = VELLABEXReportDB.GetCurrentReport();
            using (fVELLABEXRowDetails frm = new fVELLABEXRowDetails(selectedRow, currentReportInstance.StartDate))
            {
                frm.DisableWorkplacesField();
                frm.nudWorkPlacesAmount.Value = selectedRow.WorkplacesAmount;
                while (true)
                {
                    if (frm.ShowDialog() == DialogResult.Cancel)
                        return;
                    // The entered dates are written onto the loaded row before validation, since
                    // the validators below read them from the row.
                    selectedRow.BeginDate = frm.DateFrom;
                    selectedRow.EndDate = frm.DateTo;
                    // Сверка с датой постр.аттестации на 202015 при измении периода действия строки
                    if ((selectedRow.EndDate != oldDateEnd || selectedRow.StartDate != oldDateStart)
                        && selectedRow.ActivityTypeCode.ToUpper().Trim() == "МЕДРАБ"
                        && IsCrossingCertOrderDateForMEDRAB(selectedRow))
                    {
                        // Shown when a changed МЕДРАБ period straddles the certification boundary
                        // (rule 202015); the dialog is then reopened.
                        MessageBox.Show(ValidationMessages.TempRule_202015.Text, "Ошибка",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        continue;
                    }

                    // Контроль длительности периода аттестации
                    if (selectedRow.CertificationOrderDate != BaseDTO.DateTime_NullValue)
                    {
                        // With an order date set, the end of the period may not exceed that date
                        // plus five years. The checker's TargetDate is shown as the latest allowed
                        // date.
                        ControlCertification5YearResult result = Certification5YearsChecker.Control5Years(selectedRow.CertificationOrderDate, selectedRow.EndDate);
                        if (!result.IsValid)
                        {
                            DateTime maxDate = result.TargetDate;
                            string errorMessageTemplate = "Дата окончания периода аттестации ({0}) не может быть" +
                                                          " позднее, чем дата приказа по аттестации (для медицинских" +
                                                          " работников) плюс 5 лет ({1})"; 
                            MessageBox.Show(string.Format(errorMessageTemplate, selectedRow.EndDate.ToShortDateString(), maxDate), "",
                                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                            continue;
                        }
                    }

                    // The row is checked against the report's start date and payer document number
                    // before any certification prompt is shown.
                    Validator validator = ValidatorFactory.ForPerechen();
                    if (!validator.IsRowValidFromNabivalka(selectedRow,
                        currentReportInstance.StartDate, currentReportInstance.PayerDocNum, -1))
                    {
                        MessageBox.Show(validator.GetErrorMessage());
                        continue;
                    }

                    // Повторная сверка #Проверка последовательности указания периода действия строки;
                    if ((selectedRow.EndDate != oldDateEnd || selectedRow.StartDate != oldDateStart)
                        && (selectedRow.ActualDateTo >= Validator.CertificateOrderDateForMEDRAB 
                        && selectedRow.ActivityTypeCode == "МЕДРАБ") 
                        && selectedRow.CertificationOrderDate == BaseDTO.DateTime_NullValue)
                    {
                        // A changed МЕДРАБ row whose actual end reaches the boundary and has no
                        // order date must get one from fUnlockReason.
                        using (fUnlockReason fUnlockReason = new fUnlockReason(
                            selectedRow, currentReportInstance.StartDate, null))
                        {
                            if (fUnlockReason.ShowDialog() == DialogResult.OK)
                            {
                                selectedRow.CertificationOrderDate = fUnlockReason.CertificationOrderDate;
                                selectedRow.CertificationOrderNum = fUnlockReason.CertificationOrderNum;
                            }
                            else
                            {
                                // Cancelling the order prompt leaves the loop without saving. The
                                // dates written onto the row stay only in this loaded copy.
                                break;
                            }
                        }
                    }
                    // The row is checked again because the certification order data may have just
                    // been filled in.
                    if (!validator.IsRowValidFromNabivalka(selectedRow,
                    currentReportInstance.StartDate, currentReportInstance.PayerDocNum, -1))
                    {
                        MessageBox.Show(validator.GetErrorMessage());
                        continue;
                    }
                    
                    // Saved only after every check has passed.
                    selectedRow.Save();
                    break;

                }
            }
        }

        /// <summary>
        /// Returns the value of the RowId column in the row of the first selected cell, or -1 when
        /// no cell is selected.
        /// </summary>
        private int GetSelectedRowId()
        {
            if (dgvReport.SelectedCells.Count == 0) return -1;
            int rowIndex = dgvReport.SelectedCells[0].RowIndex;            
            return Convert.ToInt32(dgvReport.Rows[rowIndex].Cells["RowId"].Value);
        }

        /// <summary>
        /// Reads the workplace count from the first selected row. The -1 result covers only the
        /// case of no selected cells.
        /// </summary>
        private int GetSelectedWorkplacesAmount()
        {
            if (dgvReport.SelectedCells.Count == 0) return -1;
            return Convert.ToInt32(dgvReport.SelectedRows[0].Cells["WorkplacesAmount"].Value);
        }

        /// <summary>
        /// Expects a selected grid row and casts its RowType cell to RowTypeEnum.
        /// </summary>
        private RowTypeEnum GetSelectedRowType()
        {            
            return (RowTypeEnum)dgvReport.SelectedRows[0].Cells["RowType"].Value;
        }

        /// <summary>
        /// Returns Int_NullValue when the reports combo has no CbDisplayItem selected; otherwise it
        /// returns that item's Id.
        /// </summary>
        private int GetSelectedReportId()
        {
            CbDisplayItem selectedReportItem = cbReports.SelectedItem as CbDisplayItem;
            if (selectedReportItem == null) return BaseDTO.Int_NullValue;
            return selectedReportItem.Id;
        }

    }


}

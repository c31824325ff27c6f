/*
 * Builds the report-row grid and runs the form's File-menu commands against the SQLite-backed
 * report store: create, delete, export to file, import a reply, edit payer data and wipe the
 * tables. When the form is shown, the title is rebuilt, the scenario is set and InitReport loads
 * the last report. InitReport then derives the formState flags, fills the report selector and
 * calls RefreshForm. Most handlers change the database through VELLABEXReportDB and then call
 * InitReport or RefreshForm, so the UI is redrawn from the updated formState. The `report` field
 * holds the report the form works with, and the create, change-data and clear handlers replace it.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using VELLABEX.Domain.Perechen.BLL;
using VELLABEX.Domain.Perechen.DTO;
using VELLABEX.Nabivalka.Perechen.BLL;
using VELLABEX.Nabivalka.Perechen.DAL.SQLite;
using VELLABEX.Nabivalka.Perechen.Utilities;
using log4net;
using System.Text.RegularExpressions;
using System.Xml.Serialization;


using VELLABEX.Nabivalka.Common;
using VELLABEX.Domain.Perechen.Utilities;

namespace VELLABEX.Nabivalka.Perechen
{
    public partial class VELLABEXForm : Form, IFormStateHandler
    {
        
        /// <summary>
        /// Инициализация грида с перечнем
        /// </summary>
        public void InitReportGridView()
        {
            // With AutoGenerateColumns off, only the columns declared below appear, even if the
            // bound item has more properties. Clearing first means a repeated call starts from an
            // empty column set instead of adding duplicates.
            dgvReport.AutoGenerateColumns = false;
            dgvReport.Columns.Clear();

            // OrderNum and ReportID are frozen and get display indexes 0 and 1 below, so they stay
            // at the left edge while the other columns scroll horizontally.
            OrderNum.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            OrderNum.DataPropertyName = "OrderNum";
            OrderNum.HeaderText = "№ п/п";
            OrderNum.Name = "OrderNum";
            OrderNum.ReadOnly = true;
            OrderNum.Frozen = true;
            OrderNum.Width = 64;

            ReportID.DataPropertyName = "ReportID";
            ReportID.HeaderText = "№ перечня";
            ReportID.Name = "ReportID";
            ReportID.ReadOnly = true;
            ReportID.Frozen = true;

            ReportStartDate.DataPropertyName = "ReportStartDate";
            ReportStartDate.HeaderText = "Дата введения перечня в действие";
            ReportStartDate.Name = "ReportStartDate";
            ReportStartDate.ReadOnly = true;

            // Hidden columns such as RowId, SubDivName, RowType, IsUnloaded and ParentID are still
            // bound, so code can read their cell values; IsNewRowsTypes reads the row-type cell
            // this way.
            RowId.DataPropertyName = "RowId";
            RowId.HeaderText = "RowId";
            RowId.Name = "RowId";
            RowId.ReadOnly = true;
            RowId.Visible = false;

            SubDivName.DataPropertyName = "SubDivName";
            SubDivName.HeaderText = "Наименование структурного подразделения";
            SubDivName.Name = "SubDivName";
            SubDivName.ReadOnly = true;
            SubDivName.Visible = false;

            Reason.DataPropertyName = "Reason";
            Reason.HeaderText = "Основание для включения рабочего места с особыми условиями труда в перечень";
            Reason.Name = "Reason";
            Reason.ReadOnly = true;

            ProfessionCode.DataPropertyName = "ProfessionCode";
            ProfessionCode.HeaderText = "Код профессии рабочего (должности служащего)";
            ProfessionCode.Name = "ProfessionCode";
            ProfessionCode.ReadOnly = true;

            ProfessionName.DataPropertyName = "ProfessionName";
            ProfessionName.HeaderText = "Наименование профессии рабочего (должности служащего)";
            ProfessionName.Name = "ProfessionName";
            ProfessionName.ReadOnly = true;


            // SubDivCode carries the same header text as the hidden SubDivName, so the visible
            // column under that header shows the SubDivCode property.
            SubDivCode.DataPropertyName = "SubDivCode";
            SubDivCode.HeaderText = "Наименование структурного подразделения";
            SubDivCode.Name = "SubDivCode";
            SubDivCode.ReadOnly = true;

            SpecialMark.DataPropertyName = "SpecialMark";
            SpecialMark.HeaderText = "Особые показатели";
            SpecialMark.Name = "SpecialMark";
            // Wrapping lets long special-mark text use several lines inside the cell instead of
            // being cut off.
            SpecialMark.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            SpecialMark.ReadOnly = true;

            ActivityTypeCodeName.DataPropertyName = "ActivityTypeCodeName";
            ActivityTypeCodeName.HeaderText = "Код вида деятельности";
            ActivityTypeCodeName.Name = "ActivityTypeCodeName";
            ActivityTypeCodeName.ReadOnly = true;

            Tariff.DataPropertyName = "Tariff";
            Tariff.HeaderText = "Размер взносов";
            Tariff.Name = "Tariff";
            Tariff.ReadOnly = true;
            Tariff.Width = 70;

            WorkplacesAmount.DataPropertyName = "WorkplacesAmount";
            WorkplacesAmount.HeaderText = "Количество рабочих мест";
            WorkplacesAmount.Name = "WorkplacesAmount";
            WorkplacesAmount.ReadOnly = true;

            BeginDate.DataPropertyName = "BeginDate";
            BeginDate.HeaderText = "Дата начала периода действия результатов аттестации (оценки) рабочих мест по условиям труда";
            BeginDate.Name = "BeginDate";
            BeginDate.ReadOnly = true;

            CancelDate.DataPropertyName = "CancelDate";
            CancelDate.HeaderText = "Дата отмены строки";
            CancelDate.Name = "CancelDate";
            CancelDate.ReadOnly = true;

            EndDate.DataPropertyName = "EndDate";
            EndDate.HeaderText = "Дата окончания периода действия результатов аттестации (оценки) рабочих мест по условиям труда";
            EndDate.Name = "EndDate";
            EndDate.ReadOnly = true;

            RowType.DataPropertyName = "RowType";
            RowType.HeaderText = "RowType";
            RowType.Name = "RowType";
            RowType.ReadOnly = true;
            RowType.Visible = false;

            RowTypeIcon.DataPropertyName = "RowTypeIcon";
            RowTypeIcon.HeaderText = "Статус строки";
            RowTypeIcon.Name = "RowTypeIcon";
            RowTypeIcon.ReadOnly = true;

            ActualDateFrom.DataPropertyName = "ActualDateFrom";
            ActualDateFrom.HeaderText = "Дата начала актуального периода";
            ActualDateFrom.Name = "ActualDateFrom";
            ActualDateFrom.ReadOnly = true;

            ActualDateTo.DataPropertyName = "ActualDateTo";
            ActualDateTo.HeaderText = "Дата окончания актуального периода";
            ActualDateTo.Name = "ActualDateTo";
            ActualDateTo.ReadOnly = true;

            DeletedByReportNum.DataPropertyName = "DeletedByReportNum";
            DeletedByReportNum.HeaderText = "Строка изменена перечнем №";
            DeletedByReportNum.Name = "DeletedByReportNum";
            DeletedByReportNum.ReadOnly = true;

            DeletedByRowNum.DataPropertyName = "DeletedByRowNum";
            DeletedByRowNum.HeaderText = "Строка изменена строкой №";
            DeletedByRowNum.Name = "DeletedByRowNum";
            DeletedByRowNum.ReadOnly = true;

            IsUnloaded.DataPropertyName = "IsUnloaded";
            IsUnloaded.HeaderText = "IsUnloaded";
            IsUnloaded.Name = "IsUnloaded";
            IsUnloaded.ReadOnly = true;
            IsUnloaded.Visible = false;

            ParentID.DataPropertyName = "ParentID";
            ParentID.HeaderText = "ParentID";
            ParentID.Name = "ParentID";
            ParentID.ReadOnly = true;
            ParentID.Visible = false;

            CertificationOrder.DataPropertyName = "CertificationOrder";
            CertificationOrder.HeaderText = "Номер и дата приказа по аттестации (для медицинских работников)";
            CertificationOrder.Name = "CertificationOrder";
            CertificationOrder.ReadOnly = true;
            CertificationOrder.Visible = true;


            // The order of Add calls fixes each column's index in the collection, while the
            // DisplayIndex assignments below decide the on-screen order; the name lookups there
            // use each column's Name.
            dgvReport.Columns.Add(OrderNum);
            dgvReport.Columns.Add(ReportID);
            dgvReport.Columns.Add(RowId);
            dgvReport.Columns.Add(Reason);
            dgvReport.Columns.Add(ProfessionCode);
            dgvReport.Columns.Add(ProfessionName);
            dgvReport.Columns.Add(SubDivName);
            dgvReport.Columns.Add(SubDivCode);
            dgvReport.Columns.Add(SpecialMark);
            dgvReport.Columns.Add(ActivityTypeCodeName);
            dgvReport.Columns.Add(Tariff);
            dgvReport.Columns.Add(WorkplacesAmount);
            dgvReport.Columns.Add(BeginDate);
            dgvReport.Columns.Add(EndDate);
            dgvReport.Columns.Add(ReportStartDate);
            dgvReport.Columns.Add(CancelDate);
            dgvReport.Columns.Add(ActualDateFrom);
            dgvReport.Columns.Add(ActualDateTo);
            dgvReport.Columns.Add(RowType);
            dgvReport.Columns.Add(RowTypeIcon);
            dgvReport.Columns.Add(DeletedByRowNum);
            dgvReport.Columns.Add(DeletedByReportNum);
            dgvReport.Columns.Add(IsUnloaded);
            dgvReport.Columns.Add(ParentID);
            dgvReport.Columns.Add(CertificationOrder);

            dgvReport.Columns["OrderNum"].DisplayIndex = 0;
            dgvReport.Columns["ReportID"].DisplayIndex = 1;
            dgvReport.Columns["RowId"].DisplayIndex = 2;
            dgvReport.Columns["Reason"].DisplayIndex = 3;
            dgvReport.Columns["ProfessionCode"].DisplayIndex = 4;
            dgvReport.Columns["ProfessionName"].DisplayIndex = 5;
            dgvReport.Columns["SubDivCode"].DisplayIndex = 6;
            dgvReport.Columns["SpecialMark"].DisplayIndex = 7;
            dgvReport.Columns["ActivityTypeCodeName"].DisplayIndex = 8;
            dgvReport.Columns["Tariff"].DisplayIndex = 9;
            dgvReport.Columns["WorkplacesAmount"].DisplayIndex = 10;
            dgvReport.Columns["BeginDate"].DisplayIndex = 11;
            dgvReport.Columns["EndDate"].DisplayIndex = 12;
            // CertificationOrder is added last but shown at position 13, right after EndDate. This
            // pushes ReportStartDate and the columns after it one place right compared with their
            // Add order.
            dgvReport.Columns["CertificationOrder"].DisplayIndex = 13;
            dgvReport.Columns["ReportStartDate"].DisplayIndex = 14;
            dgvReport.Columns["CancelDate"].DisplayIndex = 15; 
            dgvReport.Columns["ActualDateFrom"].DisplayIndex = 16;
            dgvReport.Columns["ActualDateTo"].DisplayIndex = 17; 
            dgvReport.Columns["RowType"].DisplayIndex = 18;
            dgvReport.Columns["RowTypeIcon"].DisplayIndex = 19;
            dgvReport.Columns["DeletedByRowNum"].DisplayIndex = 20;
            dgvReport.Columns["DeletedByReportNum"].DisplayIndex = 21;   
            dgvReport.Columns["IsUnloaded"].DisplayIndex = 22;  
            dgvReport.Columns["ParentID"].DisplayIndex = 23;

        }

        /// <summary>
        /// The order matters: the title is set first because GetFormName may disable menus when no
        /// payer is loaded, and InitReport must fill formState before the row filter is set up. The
        /// delete handler also calls this method to rebuild the whole form after a deletion.
        /// </summary>
        private void VELLABEXForm_Shown(object sender, EventArgs e)
        {
            Text = GetFormName(Text);
            SetScenario(Params.ProfessionSelectionScenario);
            InitReport();
            InitFormationRowFilter();
        }

        public string GetFormName(string formName)
        {
            // Matches a title that already carries a version and a payer id, so that
            // repeated calls replace those parts instead of appending them again.
            var formNumPattern = @"(?<PreText>Формирование Перечня ППС) (?<Version>\d{1}\.\d{1})  \((?<PayerId>\d+)\)";
            // A payer id of int.MinValue means no payer record is loaded. In that case most menus
            // are disabled and the title gets only the version, with no payer in parentheses.
            var payerId = new VELLABEXPayerDB().GetPayer().PayerId;
            var version = new PerechenVersion();
            var versionString = version.CodeVersion + "." + version.DictionariesVersion;
            // Example: with CodeVersion 3, DictionariesVersion 1 and payer 123, "Формирование
            // Перечня ППС" becomes "Формирование Перечня ППС 3.1  (123)". On a second call that
            // title matches the pattern, so only the version and payer are replaced. The pattern
            // allows one digit on each side of the dot, and two spaces before the parenthesis,
            // exactly as the format string writes them.
            if (payerId == int.MinValue)
            {
                LimitTheFunctionalityForTheEmptyVersion();
                return formName + " " + versionString;
            }
            else if (Regex.IsMatch(formName, formNumPattern))
                return Regex.Replace(formName, formNumPattern,
                    m => string.Format("{0} {1}  ({2})", m.Groups["PreText"].Value, versionString, payerId));
            else return string.Format("{0} {1}  ({2})", formName, versionString, payerId);
        }

        /// <summary>
        /// Every top-level item is disabled except the two kept by name, so only the file and help
        /// groups stay usable. The foreach cast requires each entry in menuStrip1.Items to be a
        /// ToolStripMenuItem.
        /// </summary>
        private void LimitTheFunctionalityForTheEmptyVersion()
        {
            foreach (ToolStripMenuItem item in this.menuStrip1.Items)
            {
                if (item.Name != "файлToolStripMenuItem" && item.Name != "HelpGroupToolStripMenuItem")
                {
                    item.Enabled = false; 
                }
            }
            MessageBox.Show("Для работы с \"ПО Перечень для целей ППС\" необходимо загрузить файл данных.");
        }
      

        /// <summary>
        /// Derives three flags from a fresh query of the last report rather than from the `report`
        /// field. HasReply is True when that report has a reply. HasCurrentReport is False when the
        /// report is closed, True when it is open, and NoReportsAtAll when no report exists.
        /// </summary>
        private void updateReportState()
        {
            var currentReport = VELLABEXReportDB.GetLastReport();

            if (currentReport != null && currentReport.Reply != null)
                formState.HasReply = HasReply.True;
            else
                formState.HasReply = HasReply.False;

            if (currentReport != null)
            {
                formState.HasCurrentReport = currentReport.IsClosed
                    ? HasCurrentReport.False
                    : HasCurrentReport.True;
                if (currentReport.Rows.Count > 0)
                {
                    formState.HasAnyRows = HasAnyRows.True;
                }
                else
                {
                    // When the latest report has no rows, the report from LoadAllRowsReport is
                    // checked instead. An empty latest report can therefore still give
                    // HasAnyRows.True.
                    var lastReportWithRows = VELLABEXReportDB.LoadAllRowsReport();
                    formState.HasAnyRows = lastReportWithRows.Rows.Count > 0
                                               ? HasAnyRows.True
                                               : HasAnyRows.False;
                }
            }
            else
            {
                formState.HasCurrentReport = HasCurrentReport.NoReportsAtAll;
                formState.HasAnyRows = HasAnyRows.False;
            }
        }

        /// <summary>
        /// Steps run in order: load the field, compute the state flags, fill the selector, then
        /// select item 1. RefreshForm runs last so it sees the final ReportSelectorState.
        /// </summary>
        private void InitReport()
        {
            report = VELLABEXReportDB.GetLastReport();
            updateReportState();
            FillCbReports();

            ChangeCbSelection(1);
            // IndexOf must be greater than zero, so the word "текущий" counts only when it is not
            // at the very start of the text. For example, "№5 текущий" gives 3, which means
            // Current, while text without the word gives -1, which means N. When nothing is
            // selected, the state is All.
            if (cbReports.SelectedItem != null)
                if (((CbDisplayItem)cbReports.SelectedItem).DisplayText.IndexOf("текущий") > 0)
                    formState.ReportSelectorState = ReportSelectorState.Current;
                else formState.ReportSelectorState = ReportSelectorState.N;
            else
                formState.ReportSelectorState = ReportSelectorState.All;
            RefreshForm();
        }

        /// <summary>
        /// Returns true only when the trimmed row-type cell of every grid row equals "NEW"; an
        /// empty grid also returns true. Each row must have a non-null row-type value, because
        /// ToString is called on it.
        /// </summary>
        private bool IsNewRowsTypes()
        {
            foreach (DataGridViewRow item in dgvReport.Rows)
            {
                if (item.Cells["Rowtype"].Value.ToString().Trim() != "NEW")
                    return false;
            }
            return true;
        }

        private void mnItmDeleteReport_Click(object sender, EventArgs e)
        {
            // The report deleted is the current one loaded afresh, whichever report the selector shows.
            var report = VELLABEXReportDB.GetCurrentReport();
            var res = MessageBox.Show(string.Format("Вы действительно хотите удалить перечень № {0}?",report.ReportId), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (res == DialogResult.Yes)
            {
                // After the database delete, the grid is bound to an empty list so no deleted rows
                // stay visible. The Shown handler then rebuilds the title, state and selector.
                new VELLABEXReportDB().DeleteFromDB(report);
                SetDGVReportDataSource(new SortableBindingList<DgvDisplayItem>());
                VELLABEXForm_Shown(sender, e);
            }
        }

        // Формирование нового перечня
        private void mnItmNewReport_Click(object sender, EventArgs e)
        {
            // GetNewReport receives a callback that sends its warnings to the log. The new report
            // goes into the field before the dialog, and the dialog is opened with both flags set
            // to true.
            report = VELLABEXReportDB.GetNewReport(message => _log.Warn(message));
            var res = ShowOrgDataDialog(report, true, true);
            if (res != DialogResult.OK)
                return;

            // SaveToDB reports invalid rows through ShowMessageOnInvalidRow and returns -1 on
            // failure. A failed save stops before InitReport, so the selector and state are not
            // rebuilt.
            var saveRes = report.SaveToDB(ShowMessageOnInvalidRow, true);
            if (saveRes == -1)
                return;
            InitReport();
            tabMain.SelectedIndex = 0; // Для того чтобы потом можно было увидеть количество введенных строк на вкладке 0 

        }
        // Выгрузка перечня в XML-файл
        private void mnItmSaveToXML_Click(object sender, EventArgs e)
        {
            int reportId = ((CbDisplayItem)cbReports.SelectedItem).Id;  // То что - текущий или загруженный - определяется выбором в поле cbReports
            // An id of zero or below does not select a single stored report, so nothing is
            // exported.
            if (reportId <= 0)
                return;

            // This local `report` hides the field, so exporting leaves the report held by the form
            // unchanged.
            var report = VELLABEXReportDB.LoadFromDB(reportId);
            if(report.Rows.Count==0)
            {
                MessageBox.Show("Перечень не содержит изменений. Выгрузка невозможна.");
                return;
            }
            // Int32.MinValue marks an id that was never filled in. The export fails with an
            // exception here rather than writing a file without an id.
            if (report.ReportId == Int32.MinValue)
            {
                throw new Exception("Не заполнен идентификатор перечня.");
            }

            // For an open report the user must confirm, because the prompt warns that it will be
            // closed for editing. A closed report is exported again without asking.
            if (!report.IsClosed)
            {
                var resDlg = MessageBox.Show(String.Format("Вы уверены, что хотите выгрузить перечень №{0}?\r\nВ этом случае он будет закрыт для редактирования.", report.ReportId), "Выгрузка перечня", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (resDlg != DialogResult.Yes)
                    return;
            }

            using (var folderBrowserDialog = new FolderBrowserDialog())
            {
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    var payerDB = new VELLABEXPayerDB();

                    // D9 pads the payer id to nine digits and D5 pads the report id to five. For
                    // example, payer 123 and report 7 in folder "C:\out\" give
                    // "C:\out\pp000000123" followed by the four-digit current year and
                    // "00007.txt". The trailing backslash is trimmed first, so the path never
                    // contains a doubled separator.
                    String path = folderBrowserDialog.SelectedPath.TrimEnd(new char[]{'\\'}) +
                        String.Format("\\pp{0:D9}{1}{2:D5}.txt", payerDB.GetPayer().PayerId, DateTime.Now.Year,
                                    report.ReportId);

                    // The unload date is stored only for a report that was still open, so
                    // exporting it again keeps the first date. The date is copied into the
                    // in-memory report so the file written below carries it.
                    if (!report.IsClosed)
                    {
                        var reportDB = new VELLABEXReportDB();
                        var unloadDate = DateTime.Now;
                        reportDB.UpdateUnloadDate(report.ReportId, unloadDate);
                        report.UnloadDate = unloadDate;
                    }


                    var rowDB = new VELLABEXRowDB();
                    // For each DELETE row, the parent row is loaded by ParentRowID and its
                    // CancelDate is copied into ParentCancelDate, so the export holds the
                    // cancelled row's date. When the parent is not found, the value stays as it
                    // was. These values are set only in memory and are not saved back here.
                    foreach (VELLABEXRow row in report.Rows)
                    {
                        if (row.RowType == RowTypeEnum.DELETE)
                        {
                            VELLABEXRow loadedRow = rowDB.LoadRow(row.ParentRowID) ;
                            if (loadedRow != null)
                            {
                                row.ParentCancelDate = loadedRow.CancelDate;
                            }
                        }
                    }

                    // SaveToXml writes to the .txt path built above and also receives the same
                    // report as its argument.
                    report.SaveToXml(path, report);
                    MessageBox.Show(String.Format("Перечень №{0} успешно выгружен в файл:\r\n{1}", report.ReportId, path),
                                    "Выгрузка перечня", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            // This refresh also runs when the folder dialog is cancelled, because it sits outside
            // the dialog branch.
            RefreshForm();
        }

        #region Загрузка отслеживает верссию файла ответа и импортирует ответ либо для XSD версии схемы < 2.0, либо для версии XSD=2.0 и боле
        /// <summary>
        /// In Debug mode the reply comes from a test dialog through LoadXmlTestResponse; otherwise
        /// the user picks an .xml file and LoadXmlResponse reads it. Each path that reaches the
        /// status messages assigns replyStatusEnum. An InvalidReplyException from either path shows
        /// its message and then falls through to RefreshForm; other exception types are not caught
        /// here.
        /// </summary>
        private void mnItmLoadXML_Click(object sender, EventArgs e)
        {
            try
            {
                var replyStatusEnum = ReplyStatusEnum.ERROR;

                if (mode == Mode.Debug)
                {
                    int testResponseType = 0;
                    using (var test_ResponseType = new Test_ResponseType())
                    {
                        var dlgResult = test_ResponseType.ShowDialog();
                        testResponseType = test_ResponseType.ResponseType;
                        // Cancelling the test dialog returns before RefreshForm, so the form is
                        // not redrawn.
                        if (dlgResult != DialogResult.OK)
                        {
                            test_ResponseType.Dispose();
                            return;
                        }
                        replyStatusEnum = Factories.VELLABEXReport().LoadXmlTestResponse(testResponseType);
                    }
                }

                else
                {
                    using (var openFileDialog = new OpenFileDialog()) // Диалог выбора фала ответа из фонда
                    {
                        openFileDialog.RestoreDirectory = true;
                        openFileDialog.Filter = "Reply files(*.xml)|*.xml";

                        if (openFileDialog.ShowDialog() != DialogResult.OK)  // Отмена выбора
                            return;

                        string path = openFileDialog.FileName;
                        try
                        {
                            replyStatusEnum = Factories.VELLABEXReport().LoadXmlResponse(path);
                        }
                        catch (XMLValidateException)
                        {
                            // Schema validation errors are caught only around the file load. The
                            // return here also skips RefreshForm.
                            MessageBox.Show("Файл ответа поврежден", "Загрузка файла ответа", MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);
                            return;
                        }
                    }
                }

                // OK shows an information box and ERROR a warning; EXCEPTION is handled separately
                // below.
                if (replyStatusEnum == ReplyStatusEnum.OK)
                    MessageBox.Show("Файл ответа загружен.\r\nВ выгруженном перечне ошибок не обнаружено.",
                                    "Загрузка файла ответа", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else if (replyStatusEnum == ReplyStatusEnum.ERROR)
                    MessageBox.Show("Файл ответа загружен.\r\nВ выгруженном перечне были обнаружены ошибки.",
                                    "Загрузка файла ответа", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                // EXCEPTION means the reply does not belong to the exported report.
                if (replyStatusEnum == ReplyStatusEnum.EXCEPTION)
                    MessageBox.Show("Файл ответа не соответствует выгруженному перечню.",
                                    "Загрузка файла ответа", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
            catch (InvalidReplyException ex)
            {
                // The exception's own text is shown as the error message, and execution then
                // continues to RefreshForm.
                MessageBox.Show(ex.Message, "Загрузка файла ответа", MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }

            RefreshForm();
        }
        #endregion

        // Изменить реквизиты плательщика
        private void mnItmChangeOrgData_Click(object sender, EventArgs e)
        {
            // The selector chooses which report is edited: a positive Id loads that stored report,
            // and any other Id falls back to the current report.
            CbDisplayItem selectedItem = GetCbSelectedItem();

            VELLABEXReport report;
            if (selectedItem.Id > 0)
                report = VELLABEXReportDB.LoadFromDB(selectedItem.Id); // Загрузка выбранного перечня
            else
                report = VELLABEXReportDB.GetCurrentReport(); // Загрузка текущего перечня, главное - в нем возможно, создать новый
            if (report == null)
                return;
            var foundRows = report.Rows.FindAll(r => r.RowType != RowTypeEnum.DELETE);
            // isNew is true when every row in the report is a DELETE row, or when it has no rows
            // at all. For example, a report with two DELETE rows and nothing else counts as new.
            bool isNew = foundRows.Count == 0;
            var dlgRes = ShowOrgDataDialog(report, isNew, true);
            // Unlike the new-report path, no invalid-row callback is passed, the second flag is
            // false, and the save result is not checked.
            if (dlgRes == DialogResult.OK)
                report.SaveToDB(null, false);

            // Whichever report was edited, and whether or not the dialog was confirmed, the field
            // is reset to the current report before refreshing.
            this.report = VELLABEXReportDB.GetCurrentReport();
            RefreshForm();
        }

        private void mnItmExit_Click(object sender, EventArgs e)
        {
            // The form closes only after the user answers Yes.
            var res = MessageBox.Show("Вы действительно хотите выйти из программы?", "Выход", MessageBoxButtons.YesNo);
            if (res == DialogResult.Yes)
                Close();
        }

        /// <summary>
        /// Deletes all rows from the four report and reply tables without asking for confirmation.
        /// The cached maximum report id is then marked stale, the field and grid are cleared, and
        /// the form is refreshed.
        /// </summary>
        private void mnItmClearDB_Click(object sender, EventArgs e)
        {
            BaseDB.ExecuteNonQuery("delete from tblVELLABEXReport");
            BaseDB.ExecuteNonQuery("delete from tblVELLABEXReportRow");
            BaseDB.ExecuteNonQuery("delete from tblVELLABEXReply");
            BaseDB.ExecuteNonQuery("delete from tblVELLABEXReplyMessage");
            CachedMaxReportID.isActual = false;
            report = null;
            ClearGrid();
            RefreshForm();
        }
    }

}

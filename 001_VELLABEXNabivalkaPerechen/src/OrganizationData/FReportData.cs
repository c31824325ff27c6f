/*
 * Edits the header of one report in a modal dialog. The constructor copies a VELLABEXReportDTO
 * into the controls, fills the legal-act list from VELLABEXReportDB.GetPayerDocTypes and shows the
 * processing reply. On save, btnContinue_Click checks the required fields and the payer's status
 * at the start date, then writes the inputs back into the same DTO. Only after the approval-date
 * range, the start date against the period given to the constructor and every row pass validation
 * does it set DialogResult.OK. legalActNames is shared by loading and saving to translate between
 * type codes and the combo's text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using VELLABEX.Nabivalka.Helpers;
using VELLABEX.Nabivalka.Perechen.DAL.SQLite;
using VELLABEX.Domain.Perechen.DTO;
using VELLABEX.Nabivalka.Perechen.BLL;
using VELLABEX.Domain.Perechen.BLL;
using VELLABEX.Domain.Base;

namespace VELLABEX.Nabivalka.Perechen.OrganizationData
{
    public partial class fReportData : Form
    {
        /// <summary>
        /// The caller's DTO object, not a copy; the constructor and btnContinue_Click write into it
        /// directly.
        /// </summary>
        private VELLABEXReportDTO _report;
        /// <summary>
        /// Maps legal-act type codes to their display names; the combo holds only the names, so
        /// saving matches by text to recover the code.
        /// </summary>
        private Dictionary<int, string> legalActNames;

        public VELLABEXReportDTO ReportData
        {
            get { return _report; }
            set { _report = value; }
        }
        
        /// <summary>
        /// Inclusive date bounds for the report's start date, checked in btnContinue_Click.
        /// </summary>
        DateTime _beginProfDate, _endProfDate;
        public DateTime SignDate{get;set;}

        public fReportData(VELLABEXReportDTO report, DateTime beginProfDate, DateTime endProfDate)
        {
            InitializeComponent();
            InitializeEnterAsTab();
            legalActNames = VELLABEXReportDB.GetPayerDocTypes();
            foreach (string legalActName in legalActNames.Values)
            {
                cbLegalAct.Items.Add(legalActName);
            }
            _report = report;
            txtPayerDocNum.Text = report.PayerDocNum ?? "";
            string actName;
            // The combo is a DropDownList, so setting Text to an item's text selects it. An
            // unknown code leaves SelectedIndex at -1, which RequiredFieldsFilled then rejects.
            if (legalActNames.TryGetValue(Convert.ToInt32(report.PayerDocType), out actName))
            {
                cbLegalAct.Text = actName;
            }
            else
            {
                cbLegalAct.Text = "";
            }
            if (report.StartDate != DateTime.MinValue)
                dtStartDate.Value = report.StartDate;
            if (report.FormDate != DateTime.MinValue)
                dtFormDate.Value = report.FormDate;
            if (report.PayerDocDate != BaseDTO.DateTime_NullValue)
                dtPayerDocDate.Value = report.PayerDocDate; 
            // Runs after the controls are filled, so a missing date stays unset on screen while
            // the DTO gets the current time.
            _report.FormDate = _report.FormDate != BaseDTO.DateTime_NullValue ? _report.FormDate : DateTime.Now;
            _report.StartDate = _report.StartDate != BaseDTO.DateTime_NullValue ? _report.StartDate : DateTime.Now;
            _report.PayerDocDate = _report.PayerDocDate != BaseDTO.DateTime_NullValue ? _report.PayerDocDate : DateTime.Now;
            // A report without a number (Int_NullValue) shows just the bare caption followed by
            // "№".
            grpBxSign.Text = "ПЕРЕЧЕНЬ №" + (report.ReportNum == BaseDTO.Int_NullValue ? "" : report.ReportNum.ToString());
            _beginProfDate = beginProfDate;
            _endProfDate = endProfDate;
            ShowReply(report);
        }

        /// <summary>
        /// Without a reply the reply date stays disabled and the status box stays empty; the errors
        /// button stays disabled unless the status is ERROR.
        /// </summary>
        private void ShowReply(VELLABEXReportDTO report)
        {
            if (report == null)
                return;
            if (report.Reply == null)
            {
                dtReplyDate.Enabled = false;
                return;
            }

            if (report.Reply.Date != BaseDTO.DateTime_NullValue && report.Reply.Date != DateTime.MinValue)
                dtReplyDate.Value = report.Reply.Date;
            else
                dtReplyDate.Value = DateTime.MinValue;

            // NoReply leaves the status text unchanged; only ERROR enables the errors button,
            // because fReportErrors lists Reply.Messages.
            switch (report.Reply.Status) { 
                case ReplyStatusEnum.OK :
                    tbReplyStatus.Text = "Принято";
                    btnShowErrors.Enabled = false;
                    break;
                case ReplyStatusEnum.ERROR:
                    tbReplyStatus.Text = "Не принято";
                    btnShowErrors.Enabled = true;
                    break;
                case ReplyStatusEnum.NoReply:
                    btnShowErrors.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Used for a report that can no longer change: it locks every input and shows the stored
        /// UnloadDate in its otherwise unfilled field.
        /// </summary>
        public void DisableEditing()
        {
            dtUnloadDate.Enabled = false;
            dtStartDate.Enabled = false;
            dtFormDate.Enabled = false;
            dtPayerDocDate.Enabled = false;
            cbLegalAct.Enabled = false;
            txtPayerDocNum.Enabled = false;
            dtUnloadDate.Value = _report.UnloadDate;
        }

        public void isEnabledCancelButton(bool enabled)
        {
            btnCancel.Enabled = enabled;
        }

        public void IsEnabledStartDate(bool enabled) 
        {
            dtStartDate.Enabled = enabled;
        }
        private void btnContinue_Click(object sender, EventArgs e)
        {
            if (!RequiredFieldsFilled()) return;
            // A null status means the payer has no status on the chosen start date, which is
            // reported in the else branch at the end.
            var payerStatus = new VELLABEXPayerDB().GetPayer().GetStatus(dtStartDate.Value);

            if (payerStatus != null)
            {
                // If two codes share a name, the last match wins; if none matches, PayerDocType
                // keeps its old value.
                foreach (KeyValuePair<int, string> legalAct in legalActNames)
                {
                    if (legalAct.Value == cbLegalAct.Text)
                    {
                        _report.PayerDocType = (PayerDocTypeEnum)legalAct.Key;
                    }
                }

                // The DTO is updated before the checks below, so it keeps these values even when a
                // check fails and the dialog stays open.
                _report.PayerDocNum = txtPayerDocNum.Text;
                _report.PayerDocDate = dtPayerDocDate.Value;
                _report.FormDate = dtFormDate.Value;
                _report.StartDate = dtStartDate.Value;

                if (_report.PayerDocDate > DateTime.Now)
                    MessageBox.Show(string.Format(ValidationMessages.RuleReportPayerDocDate_201015.Text, _report.PayerDocDate.ToShortDateString(), DateTime.Now.ToShortDateString()));
                else if (_report.PayerDocDate < new DateTime(2004, 1, 1))
                    MessageBox.Show(string.Format(ValidationMessages.RuleReportPayerDocDate_201018.Text, _report.PayerDocDate.ToShortDateString())); 
                else { 
                    try{
                        // Only the date parts are compared, so both bounds are inclusive. For
                        // example, with a period of 01.01 to 31.12, a start date of 31.12 at 15:00
                        // passes.
                        if(dtStartDate.Value.Date > _endProfDate.Date || dtStartDate.Value.Date < _beginProfDate.Date){
                            MessageBox.Show(String.Format("Дата введения перечня в действие выходит за границы периода аттестации (оценки) рабочих мест ({0}-{1}).", _beginProfDate.Date.ToShortDateString(), _endProfDate.Date.ToShortDateString()));
                            return;
                        }

                    }
                    catch{
                    MessageBox.Show("Номер акта имеет неверный формат.");
                    }
                    Validator validator = ValidatorFactory.ForPerechen();
                    bool isError = false;
                    StringBuilder errors = new StringBuilder();
                    // Every row is checked, and the errors are collected rather than stopping at
                    // the first. If rows 3 and 7 fail, one message lists "Строка №3", its error
                    // and a blank line, then the same for row 7.
                    foreach (VELLABEX.Nabivalka.Perechen.BLL.VELLABEXRow row in _report.Rows)
                    {
                        if (!validator.IsRowValidFromNabivalka(row, _report.StartDate, _report.PayerDocNum, -1))
                        {
                            errors.AppendLine(String.Format("Строка №{0}", row.OrderNum));
                            errors.AppendLine(validator.GetErrorMessage());
                            errors.AppendLine();

                            isError = true;
                        }
                    }
                    if (isError)
                    {
                        MessageBox.Show(errors.ToString(), "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        // Hide leaves the form undisposed, so the caller can still read ReportData
                        // afterwards.
                        DialogResult = DialogResult.OK;
                        Hide();
                    }
                }
                return;
            }
            else 
                MessageBox.Show("Дата введения перечня в действие выходит за границы действия кода страхователя.", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Runs all five checks and shows their messages together in one box, so the user sees
        /// every missing field at once.
        /// </summary>
        private bool RequiredFieldsFilled()
        {
            bool filled = true;
            string errorMessage = "";

            if (cbLegalAct.SelectedIndex < 0)
            {
                filled = false;
                errorMessage += "Не выбран локальный нормативный правовой акт.\n";
            }

            if (txtPayerDocNum.Text.Length == 0)
            {
                filled = false;
                errorMessage += "Не заполнен номер акта.\n";
            }

            if (!dtStartDate.IsValidDate) 
            {
                filled = false;
                errorMessage += "Не заполнена дата введения перечня в действие.\n";
            }

            if (!dtFormDate.IsValidDate)
            {
                filled = false;
                errorMessage += "Не заполнена дата формирования перечня.\n";
            }

            if (!dtPayerDocDate.IsValidDate)
            {
                filled = false;
                errorMessage += "Не верно введена дата утверждения локального нормативного акта.";
            }
            if(errorMessage.Length > 0)
                MessageBox.Show(errorMessage);

            return filled;
        }

        private void btnShowErrors_Click(object sender, EventArgs e)
        {
            using (fReportErrors form = new fReportErrors(_report))
            {
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Makes Enter move focus like Tab. It reaches controls nested inside the group boxes, but
        /// only those that exist when the constructor runs.
        /// </summary>
        private void InitializeEnterAsTab()
        {
            foreach (Control control in Controls)
            {
                AddKeyDownEvent(control);
            }
        }

        private void AddKeyDownEvent(Control control)
        {
            control.KeyDown += control_KeyDown;
            if (control.HasChildren)
            {
                foreach (Control child in control.Controls)
                {
                    AddKeyDownEvent(child);
                }
            }
        }

        void control_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
            }
        }
    }
}

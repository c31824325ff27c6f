using System;
using System.Windows.Forms;
using VELLABEX.Domain.Base;
using VELLABEX.Domain.Perechen.BLL;
using VELLABEX.Nabivalka.Perechen.BLL;

namespace VELLABEX.Nabivalka.Perechen.ChooseProfession
{
    /// <summary>
    /// Number and date of the certification order that a МЕДРАБ row needs from 10.07.2016 on. The
    /// caller reads CertificationOrderNum and CertificationOrderDate after DialogResult.OK.
    /// </summary>
    public partial class fUnlockReason : Form
    {
        public string CertificationOrderNum { get { return txtOrderNum.Text.Trim(); } }

        public DateTime CertificationOrderDate { get { return dtOrderDate.Value; } }

        /// <summary>
        /// message, when given, replaces the default request text. The row's own order data, when
        /// it has any, is shown to start with.
        /// </summary>
        public fUnlockReason(VELLABEXRow row, DateTime reportStartDate, string message)
        {
            InitializeComponent();

            lblMessage.Text = message ?? ValidationMessages.RuleCertificationOrderRequired_202010.Text;
            lblProfession.Text = row.VELLABEXProfessionName;
            lblReportStartDate.Text = reportStartDate.ToShortDateString();
            if (!String.IsNullOrEmpty(row.CertificationOrderNum))
                txtOrderNum.Text = row.CertificationOrderNum;
            if (row.CertificationOrderDate != BaseDTO.DateTime_NullValue)
                dtOrderDate.Value = row.CertificationOrderDate;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (CertificationOrderNum.Length == 0 || !dtOrderDate.IsValidDate)
            {
                MessageBox.Show("Укажите номер и дату приказа по аттестации.", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DialogResult = DialogResult.OK;
            Hide();
        }
    }
}

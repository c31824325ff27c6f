using System;
using System.Windows.Forms;
using VELLABEX.Domain.Base;
using VELLABEX.Domain.Perechen.DTO;

namespace VELLABEX.Nabivalka.Perechen.ChooseProfession
{
    /// <summary>
    /// Last step of a row: its period and number of workplaces, shown with what was chosen before.
    /// An empty date is returned as DateTime.MinValue, which the validator reports as missing.
    /// </summary>
    public partial class fVELLABEXRowDetails : Form
    {
        public DateTime DateFrom { get { return dtDateFrom.Value; } }

        public DateTime DateTo { get { return dtDateTo.Value; } }

        public int WorkplacesAmount
        {
            get { return Convert.ToInt32(nudWorkPlacesAmount.Value); }
            set { nudWorkPlacesAmount.Value = value; }
        }

        private readonly VELLABEXRowDTO row;

        public fVELLABEXRowDetails(VELLABEXRowDTO row, DateTime reportStartDate)
        {
            InitializeComponent();

            this.row = row;
            lblReportStartDate.Text = reportStartDate.ToShortDateString();
            if (row.BeginDate != BaseDTO.DateTime_NullValue)
                dtDateFrom.Value = row.BeginDate;
            if (row.EndDate != BaseDTO.DateTime_NullValue)
                dtDateTo.Value = row.EndDate;
            if (row.WorkplacesAmount != BaseDTO.Int_NullValue)
                WorkplacesAmount = row.WorkplacesAmount;
        }

        /// <summary>
        /// The choices are shown as the row holds them when the dialog opens: Добавить строку makes
        /// the dialog before it sets the reason, profession and mark on the row.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            lblReason.Text = row.Reason;
            lblProfession.Text = string.Format("{0} {1}", row.ProfessionCode == BaseDTO.Int_NullValue ? String.Empty : row.ProfessionCode.ToString(), row.VELLABEXProfessionName);
            lblSpecialMark.Text = row.SpecialMark;
            lblSubdivision.Text = row.DepartmentName;
        }

        /// <summary>
        /// Only the number of workplaces is edited.
        /// </summary>
        public void DisabledDateFields()
        {
            dtDateFrom.Enabled = false;
            dtDateTo.Enabled = false;
        }

        /// <summary>
        /// Only the period is edited.
        /// </summary>
        public void DisableWorkplacesField()
        {
            nudWorkPlacesAmount.Enabled = false;
        }
    }
}

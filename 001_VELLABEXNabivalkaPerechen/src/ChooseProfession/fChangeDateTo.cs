/*
 * Shows a row's current begin and end dates and lets the user pick a new end date. After a Yes/No
 * confirmation the chosen date is written back into the passed row object and the form closes with
 * OK.
 */
using System;
using System.Windows.Forms;
using VELLABEX.Domain.Perechen.DTO;

namespace VELLABEX.Nabivalka.Perechen.ChooseProfession
{
    public partial class fChangeDateTo : Form
    {
        private VELLABEXRowDTO rowData;
        private DateTime _startDate;

        public DateTime NewDateTo { get { return dtpDateTo.Value; } }

        public fChangeDateTo(VELLABEXRowDTO vellabexRowData, DateTime startDate)
        {
            InitializeComponent();
            
            rowData = vellabexRowData;
            _startDate = startDate;

            labelCurDateFrom.Text = vellabexRowData.BeginDate.ToShortDateString();
            labelCurDateTo.Text = vellabexRowData.EndDate.ToShortDateString();
            dtpDateTo.Value = vellabexRowData.EndDate;
       }

       private void btnChange_Click(object sender, EventArgs e)
       {
           if (MessageBox.Show("Вы уверены, что хотите сохранить внесённые изменения?", "Изменить?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
           {
               // The caller's row object is changed in place, so the new end date shows through
               // the caller's own reference as well as through NewDateTo.
               rowData.EndDate = dtpDateTo.Value;
               this.DialogResult = DialogResult.OK;
               this.Hide();
           }           
       }
    }
}

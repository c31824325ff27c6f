/*
 * Shows a report's reply messages in a grid, one row per message key and text; the report's Reply
 * must be non-null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VELLABEX.Nabivalka.Helpers;
using VELLABEX.Domain.Perechen.DTO;

namespace VELLABEX.Nabivalka.Perechen.OrganizationData
{
    public partial class fReportErrors : Form
    {
        public fReportErrors(VELLABEXReportDTO report)
        {
            InitializeComponent();

            // Rows appear in the dictionary's enumeration order.
            foreach (KeyValuePair<int, string> pair in report.Reply.Messages)
            {
                dgvErrors.Rows.Add(new Object[]{ pair.Key, pair.Value});
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

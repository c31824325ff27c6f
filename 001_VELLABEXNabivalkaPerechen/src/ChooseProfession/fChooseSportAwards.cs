/*
 * A tree of awards is filled from code "2.9" through TreeViewHelper and shown expanded. Selecting
 * a node keeps its tag as SpecialMark. OK and double-click accept only when a mark is held, and
 * the caller reads SpecialMark afterwards.
 */
using System;
using System.Windows.Forms;
using VELLABEX.Nabivalka.Helpers;
using VELLABEX.Nabivalka.Perechen.DAL.SQLite;
using VELLABEX.Domain.Perechen.DTO;

namespace VELLABEX.Nabivalka.Perechen.ChooseProfession
{
    public partial class fChooseSportAwards : Form
    {
        public SpecialMarkDTO SpecialMark { get; set; }

        public fChooseSportAwards()
        {
            InitializeComponent();
            string rootCode = "2.9";
            TreeViewHelper.FillTree(trvAwards, rootCode);
            trvAwards.ExpandAll();
        }

        private void btnSubmitAward_Click(object sender, EventArgs e)
        {
            if (SpecialMark == null)
                MessageBox.Show("Пожалуйста, выберите спортивные достижения!", "", MessageBoxButtons.OK,
                                                MessageBoxIcon.Information);
            else
            {
                DialogResult = DialogResult.OK;
                Hide();
            }
        }

        private void btnCancelAward_Click(object sender, EventArgs e)
        {
            // Cancel reports Ignore, not Cancel, so callers should test for OK rather than for
            // Cancel.
            DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.Hide();
        }

        private void trvAwards_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if(e.Node.Tag != null)
            {
                // The as cast yields null for a tag of another type, so such a node counts as no
                // selection.
                SpecialMark = e.Node.Tag as SpecialMarkDTO;
            } else
            {
                SpecialMark = null;
            }

        }

        private void fChooseSportAwards_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void trvAwards_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-click takes the same check as OK, so a selected node without a mark still
            // gets the prompt.
            if(trvAwards.SelectedNode != null)
                btnSubmitAward_Click(sender, e);
        }

    }
}

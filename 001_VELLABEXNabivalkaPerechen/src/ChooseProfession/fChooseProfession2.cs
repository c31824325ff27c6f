/*
 * Lets the user pick a profession for a given reason id and date, then a special mark for it, and
 * returns them to the caller. Showing the form loads the list for tab 0 into professionList, and a
 * search replaces it with a filtered, freshly fetched list. The grid runs in virtual mode and
 * reads each cell from professionList through CellValueNeeded. Selecting a grid row rebuilds the
 * special-mark tree through TreeViewHelper.FillTree, and selecting a tagged node enables Add,
 * which closes the dialog with OK. After that, ProfessionId, SpecialMarkId and IsOKRBProfession
 * read the current grid row and the selected node's Tag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using VELLABEX.Nabivalka.Helpers;
using VELLABEX.Domain.Perechen.DTO;
using VELLABEX.Domain.Perechen.Utilities;
using VELLABEX.Nabivalka.Perechen.BLL;
using VELLABEX.Nabivalka.Perechen.DAL.SQLite;

namespace VELLABEX.Nabivalka.Perechen.ChooseProfession
{
    public partial class fChooseProfession2 : Form
    {
        /// <summary>
        /// Passed to every ProfessionDB query and to FillTree.
        /// </summary>
        private int _reasonId;
        /// <summary>
        /// Date for the VELLABEX list and the tree; the other tab queries by the current report's
        /// start date instead.
        /// </summary>
        private DateTime actualDate;

        public fChooseProfession2(int reasonId, DateTime actualDate)
        {
            InitializeComponent();

            _reasonId = reasonId;
            this.actualDate = actualDate;
        }

        /// <summary>
        /// Reads the first selected grid row, so a row must be selected when the caller reads it.
        /// </summary>
        public int ProfessionId
        {
            get
            {
                return GetSelectedProfessionId();
            }
        }

        public int SpecialMarkId
        {
            get
            {
                return GetSelectedSpecialMarkId();
            }
        }

        /// <summary>
        /// Casts the Tag of the node stored by tvDoc_AfterSelect; Add is enabled only while that
        /// Tag is non-null.
        /// </summary>
        private int GetSelectedSpecialMarkId()
        {
            SpecialMarkDTO dto = selectedNode.Tag as SpecialMarkDTO;
            return dto.SpecialMarkId;
        }
        
        public bool IsOKRBProfession
        {
            get
            {
                return IsOKRBSpecialMark();
            }
        }
        
        private bool IsOKRBSpecialMark()
        {
            SpecialMarkDTO dto = selectedNode.Tag as SpecialMarkDTO;
            return dto.IsOKRBSpecialMark;
        }
       
        /// <summary>
        /// Takes the hidden id column of the first selected row and converts it with
        /// Utils.GetIntValue.
        /// </summary>
        private int GetSelectedProfessionId() => Utils.GetIntValue(dgvProfession.SelectedRows[0].Cells["columnProfessionId"].Value);

        /// <summary>
        /// Backing data for the virtual grid: null until the first load, then replaced whole by a
        /// search or a tab change.
        /// </summary>
        private List<ProfessionDTO> professionList = null;

        #region DataGridView

        /// <summary>
        /// Column indexes follow the order in which the designer adds the columns, from 0 (the id)
        /// to 6 (Prof2018); rows past the end of the list get no value.
        /// </summary>
        private void dgvProfession_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (professionList != null && e.RowIndex < professionList.Count)
            {
                ProfessionDTO dto = professionList[e.RowIndex];

                switch (e.ColumnIndex)
                {
                    // Also writes a 1-based row number into the header cell, e.g. row index 0
                    // shows "1".
                    case 0:
                        (sender as DataGridView).Rows[e.RowIndex].HeaderCell.Value = (e.RowIndex + 1).ToString();
                        e.Value = dto.ProfessionID;
                        break;
                    case 1:
                        e.Value = dto.OKRBCode;
                        break;
                    // The subcode stays blank when it equals Int_NullValue or when the entry is an
                    // OKRB profession.
                    case 2:
                        object val = null;
                        if (dto.Subcode != ProfessionDTO.Int_NullValue)
                            if (!dto.IsOKRBProfession) val = dto.Subcode;
                        e.Value = val;
                        break;
                    case 3:
                        e.Value = dto.OKRBName;
                        break;
                    case 4:
                        e.Value = dto.VELLABEXName;
                        break;
                    case 5:
                        e.Value = dto.Code2018;
                        break;
                    case 6:
                        e.Value = dto.Prof2018;
                        break;
                }
            }
        }
        #endregion DataGridView
        #region Events
        #region btnProfessionSearch_Click
        /// <summary>
        /// Always re-queries the VELLABEX list, whatever tab is selected, and keeps entries that
        /// match both boxes; an empty box matches every entry because Contains("") is true. Codes
        /// are compared as text and names case-insensitively.
        /// </summary>
        private void btnProfessionSearch_Click(object sender, EventArgs e)
        {
            // If a row was selected, clearing it fires SelectionChanged, which empties the tree
            // and disables Add before the list is swapped.
            dgvProfession.ClearSelection();
            dgvProfession.CurrentCell = null;

            string searchText2009 = tbProfessionSearch.Text.Trim();
            string searchText2018 = tbProf2018Search.Text.Trim();

            professionList = new ProfessionDB().GetVELLABEXProfessions(_reasonId, actualDate)
                .Where(elt => elt.OKRBCode.ToString().Contains(searchText2009) || elt.VELLABEXName.ToLower().Contains(searchText2009.ToLower()))
                .Where(elt => elt.Code2018.ToLower().Contains(searchText2018.ToLower()) || elt.Prof2018.ToLower().Contains(searchText2018.ToLower()))
                .ToList();
            dgvProfession.Columns["columnVELLABEXName"].Visible = (tbProfession.SelectedIndex == 0) ? true : false;

            // Setting RowCount makes the grid request cell values for the new rows through
            // CellValueNeeded.
            dgvProfession.RowCount = professionList.Count;

            dgvProfession.Refresh();
            dgvProfession.ClearSelection();
        }
        #endregion ProfessionSearch_Click
        #region tbProfessionSearch_KeyPress
        /// <summary>
        /// Both search boxes share this handler, so Enter in either one runs the search.
        /// </summary>
        private void tbProfessionSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                btnProfessionSearch_Click(sender, e);
            }
        }
        #endregion
        #region tbProfession_SelectedIndexChanged
        private void tbProfession_SelectedIndexChanged(object sender, EventArgs e)
        {
            ProfessionDB pdb = new ProfessionDB();
            VELLABEXReport report = VELLABEXReportDB.GetCurrentReport();

            // Tab 0 loads the VELLABEX list for the dialog's date; the other tab loads the classifier
            // list for the current report's start date.
            professionList =
                tbProfession.SelectedIndex == 0 ?
                    pdb.GetVELLABEXProfessions(_reasonId, actualDate) :
                    pdb.GetOKRBProfessions(_reasonId, report.StartDate);

            // Tab 0 shows the VELLABEX name and the two 2017 classifier columns; the other tab
            // shows only the OKRB name.
            dgvProfession.Columns["columnVELLABEXName"].Visible = (tbProfession.SelectedIndex == 0) ? true : false;

            dgvProfession.Columns["columnCode_2018"].Visible = (tbProfession.SelectedIndex == 0) ? true : false;
            dgvProfession.Columns["columnProf_2018"].Visible = (tbProfession.SelectedIndex == 0) ? true : false;

            dgvProfession.Columns["columnOKRBName"].Visible = (tbProfession.SelectedIndex == 0) ? false : true;

            dgvProfession.RowCount = professionList.Count;
            dgvProfession.Refresh();
        }
        #endregion tbProfession_SelectedIndexChanged
        #region btnAdd_Click
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Setting DialogResult to OK makes ShowDialog return OK to the caller.
            DialogResult = DialogResult.OK;
            Hide();
        }
        #endregion
        #region dgvProfession_SelectionChanged
        private void dgvProfession_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvProfession.SelectedRows.Count > 0)
            {
                // Создаем корневой элемент дерева
                tvDoc.Nodes.Add("Выбор особого показателя:");

                // The tree is built for ProfessionId, the first selected row.
                TreeViewHelper.FillTree(tvDoc, _reasonId, ProfessionId, actualDate);
            }
            else
            {
                tvDoc.Nodes.Clear();
            }

            // Add stays disabled until a tree node with a Tag is selected, because SpecialMarkId
            // and IsOKRBProfession read the selected node's Tag; the node of the tree before is
            // forgotten.
            btnAdd.Enabled = false;
            selectedNode = null;
        }
        #endregion
        #region fChooseProfession_Shown
        private void fChooseProfession2_Shown(object sender, EventArgs e)
        {
            // Setting the index to 0 when it is already 0 raises no SelectedIndexChanged, so the
            // handler is called directly to load the first list.
            tbProfession.SelectedIndex = 0;
            tbProfession_SelectedIndexChanged(sender, e);

            // Starts with no row selected, so the tree stays empty until the user picks a row.
            dgvProfession.ClearSelection();
        }
        #endregion
        #region tvDoc_AfterSelect
        /// <summary>
        /// Node last selected in tvDoc; reset to null whenever the grid selection changes.
        /// </summary>
        private TreeNode selectedNode;

        private void tvDoc_AfterSelect(object sender, TreeViewEventArgs e)
        {
            btnAdd.Enabled = (e.Node.Tag != null);
            selectedNode = e.Node;
        }
        #endregion
        #region tvDoc_MouseDoubleClick
        private void tvDoc_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click acts as Add only when a node that has a Tag is selected.
            if (selectedNode != null && selectedNode.Tag != null)
                btnAdd_Click(sender, e);
        }
        #endregion
        #endregion Events
    }
}

/*
 * Lets the user pick a profession within a category for a given reason and date. The tree of
 * special marks is filled once in the constructor; selecting a node queries ProfessionDB into
 * professionList, and the virtual-mode grid pulls each cell from that list through
 * CellValueNeeded. Searching re-queries the same mark and replaces professionList with a filtered
 * copy. Add or a double-click ends the dialog with OK, after which the caller reads ProfessionId,
 * SpecialMarkId and IsOKRBProfession, which come from the grid's selected row and selectedNode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VELLABEX.Nabivalka.Helpers;
using VELLABEX.Nabivalka.Perechen.DAL.SQLite;
using VELLABEX.Domain.Base;
using VELLABEX.Domain.Perechen.DTO;
using VELLABEX.Domain.Perechen.Utilities;
using System.Drawing;
using System.Text.RegularExpressions;

namespace VELLABEX.Nabivalka.Perechen.ChooseProfession
{
    public partial class fChooseProfession : Form
    {
        private int reasonId;
        private DateTime actualDate;
        /// <summary>
        /// Backing store for the virtual grid; null when the selected node has no tag, and the grid
        /// then shows no values.
        /// </summary>
        private List<ProfessionDTO> professionList = null;
        // Mono drops the tree's handle when the dialog closes, and with it SelectedNode.
        private TreeNode selectedNode;

        /// <summary>
        /// Reads the hidden id column of the first selected row, so it needs a selected row; btnAdd
        /// is enabled only when one exists.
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
        public bool IsOKRBProfession
        {
            get
            {
                return IsOKRBSpecialMark();
            }
        }

        public fChooseProfession(int reasonId, DateTime actualDate)
        {
            InitializeComponent();
            this.reasonId = reasonId;
            this.actualDate = actualDate;

            dgvProfession.TopLeftHeaderCell.Value = "№ п/п";
            // The row headers are hidden; Mono refuses to size hidden headers below its minimum width.
            if (dgvProfession.RowHeadersVisible)
                dgvProfession.AutoResizeRowHeadersWidth(DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders);
            // The tree is built once here; reasonId and actualDate stay fixed for the dialog's
            // life and are reused by every later query.
            TreeViewHelper.FillTree(tvDoc, reasonId, actualDate);
        }


        private void tvDoc_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Zeroing RowCount first drops the old virtual rows, so after the new count is set
            // every visible cell is requested again from the new list rather than kept from the
            // previous mark.
            dgvProfession.RowCount = 0;
            selectedNode = e.Node;
            if (e.Node.Tag != null)
            {
                // Any non-null tag is taken to be a SpecialMarkDTO; the same cast is repeated in
                // the search and the selection getters.
                SpecialMarkDTO specialMark = e.Node.Tag as SpecialMarkDTO;
                ProfessionDB professionDB = new ProfessionDB();
                professionList = professionDB.GetProfessions(specialMark.SpecialMarkId, reasonId, specialMark.IsLeader, actualDate);
                dgvProfession.RowCount = professionList.Count;
                
                // The OKRB-only layout is used only for OKRB marks dated before 1 January 2018;
                // from that date every category shows the VELLABEX name and the 2017 classifier
                // columns.
                if (specialMark.IsOKRBSpecialMark && actualDate<new DateTime(2018,1,1))
                    SetupOKRBView();
                else
                    SetupVELLABEXView();
               
            }
            else
            {
                professionList = null;
            }
        }

        private void SetupVELLABEXView()
        {
            dgvProfession.Columns["columnVELLABEXName"].Visible = true;
            dgvProfession.Columns["columnOKRBName"].Visible = false;

            dgvProfession.Columns["columnCode_2018"].Visible = true;
            dgvProfession.Columns["columnProf_2018"].Visible = true;
            tbProf2018Search.Enabled = true;
        }

        private void SetupOKRBView()
        {
            dgvProfession.Columns["columnVELLABEXName"].Visible = false;
            dgvProfession.Columns["columnCode_2018"].Visible = false;
            dgvProfession.Columns["columnProf_2018"].Visible = false;

            dgvProfession.Columns["columnOKRBName"].Visible = true;
            tbProf2018Search.Enabled = false;
            tbProf2018Search.Text = "";
        }

        private void dgvProfession_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvProfession.SelectedRows.Count > 0)
                btnAdd.Enabled = true;
            else
                btnAdd.Enabled = false;
        }

        private void btnProfessionSearch_Click(object sender, EventArgs e)
        {
            // Each search starts from a fresh query for the mark, not from the rows currently
            // shown, so narrowing and widening both work. An empty box matches everything, since
            // Contains("") is true.
            string searchText2009 = tbProfessionSearch.Text.Trim();
            string searchText2018 = tbProf2018Search.Text.Trim();

            if (tvDoc.SelectedNode == null || tvDoc.SelectedNode.Tag == null)
                return;

            ProfessionDB professionDB = new ProfessionDB();
            SpecialMarkDTO specialMark = tvDoc.SelectedNode.Tag as SpecialMarkDTO;
            
            // The 2017 search box is enabled only in the VELLABEX view, so its state picks which name
            // field the first search term is matched against.
            if (tbProf2018Search.Enabled)
            {
            // A row must pass both filters. OKRBCode is compared as text, so typing "241" matches
            // code 2411.
            professionList = professionDB.GetProfessions(specialMark.SpecialMarkId, reasonId, specialMark.IsLeader, actualDate)
                                .Where(elt => elt.OKRBCode.ToString().Contains(searchText2009) ||
                                              elt.VELLABEXName.ToLower().Contains(searchText2009.ToLower()))
                                .Where(elt => elt.Code2018.Contains(searchText2018.ToLower()) ||
                                              elt.Prof2018.ToLower().Contains(searchText2018.ToLower())).ToList();
            }
            else
            {
                professionList = professionDB.GetProfessions(specialMark.SpecialMarkId, reasonId, specialMark.IsLeader, actualDate)
                                .Where(elt => elt.OKRBCode.ToString().Contains(searchText2009) ||
                                              elt.OKRBName.ToLower().Contains(searchText2009.ToLower())).ToList();
            }

            // With an unchanged count the grid would not re-request values on its own; Refresh
            // forces the cells to be pulled from the new list.
            dgvProfession.RowCount = professionList.Count;
            dgvProfession.Refresh();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // On a modal dialog, setting DialogResult ends ShowDialog; the grid selection and
            // selectedNode are left in place for the caller's property reads.
            this.DialogResult = DialogResult.OK;
            this.Hide();
        }

        private void dgvProfession_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (professionList != null && e.RowIndex < professionList.Count)
            {
                // CellValueNeeded maps column indexes 0..6 to the designer's column order (Id,
                // OKRBCode, Subcode, OKRBName, VELLABEXName, Code_2018, Prof_2018); reordering the
                // designer columns silently shifts every value.
                ProfessionDTO profession = professionList[e.RowIndex];
                switch (e.ColumnIndex)
                {
                    // The row header gets a 1-based number, row 0 showing "1", though the designer
                    // keeps row headers hidden.
                    case 0:
                        (sender as DataGridView).Rows[e.RowIndex].HeaderCell.Value = (e.RowIndex + 1).ToString();
                        e.Value = profession.ProfessionID;
                        break;
                    case 1:
                        e.Value = profession.OKRBCode;
                        break;
                    case 2:
                        object subcode = null;
                        // The null sentinel is turned into a null value so the subcode cell shows
                        // empty instead of the sentinel number.
                        if (profession.Subcode != BaseDTO.Int_NullValue)
                        {
                            subcode = profession.Subcode;
                        }
                        e.Value = subcode;
                        break;
                    case 3:
                        e.Value = profession.OKRBName;
                        break;
                    case 4:
                        e.Value = profession.VELLABEXName;
                        break;
                    case 5:
                        e.Value = profession.Code2018;
                        break;
                    case 6:
                        e.Value = profession.Prof2018;
                        break;
                }
            }
        }

        private int GetSelectedProfessionId()
        {
            return Utils.GetIntValue(dgvProfession.SelectedRows[0].Cells["columnProfessionId"].Value);
        }

        private string GetSpecialMarkText()
        {
            // Uses the node captured in AfterSelect, so this works after the dialog is hidden; it
            // throws if no node was ever selected.
            SpecialMarkDTO specialMark = (SpecialMarkDTO)selectedNode.Tag;
            return specialMark.SpecialMarkCode;
        }

        private int GetSelectedSpecialMarkId()
        {
            return (selectedNode.Tag as SpecialMarkDTO).SpecialMarkId;
        }

        private bool IsOKRBSpecialMark()
        {
            return (selectedNode.Tag as SpecialMarkDTO).IsOKRBSpecialMark;
        }

        private void dgvProfession_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            // Tooltips are built only for column 3 and beyond, the name and 2017 classifier
            // columns, whose text can be long.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 3)
            {
                object value = ((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                string text = value == null ? "" : value.ToString();

                // A line break goes after the first whitespace at position 51 or later,
                // repeatedly: a 120-character name gets breaks after each run of at least 51
                // characters ending in a space, so each tooltip line holds at least 51 characters.
                e.ToolTipText = Regex.Replace(text,"(.{50}\\s)", "$1\r\n");
            }
        }

        private void tbProfessionSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is Enter; the designer attaches this handler to both search boxes, so
            // Enter in either one runs the same combined search.
            if (e.KeyChar == (Char)13)
            {
                btnProfessionSearch_Click(sender, e);
            }
        }

        private void fChooseProfession_Shown(object sender, EventArgs e)
        {
            // StartPosition is Manual, so size and position are set here. On a 1920x1080 screen
            // this gives 1728x972 at Left 77, Top 43; Convert.ToInt32 rounds 76.8 to 77 and 43.2
            // to 43.
            Size screenSize = Screen.PrimaryScreen.Bounds.Size;
            Width = Convert.ToInt32(screenSize.Width * 0.9);
            Height = Convert.ToInt32(screenSize.Height * 0.9);
            Top = Convert.ToInt32(screenSize.Height * 0.04);
            Left = Convert.ToInt32(screenSize.Width * 0.04);
        }

        private void dgvProfession_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click on empty grid space leaves no selected row, so it does not close the
            // dialog.
            if (dgvProfession.SelectedRows.Count > 0)
                btnAdd_Click(sender, e);
        }
    }
}

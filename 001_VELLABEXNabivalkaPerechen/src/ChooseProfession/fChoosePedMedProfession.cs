/*
 * Modal picker for one profession, filtered by an organisation status and a report start date.
 * RefreshProfessionList queries ProfessionDB, either unfiltered or by the two search boxes, stores
 * the result in professionList and sets the grid's row count. In virtual mode the grid then pulls
 * each cell through CellValueNeeded, which maps column indexes to DTO fields. Selecting a row
 * enables Add, and Add or a double-click closes with OK. The caller then reads ProfessionId from
 * the hidden id column of the selected row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VELLABEX.Domain.Base;
using VELLABEX.Domain.Perechen.DTO;
using VELLABEX.Domain.Perechen.Utilities;
using VELLABEX.Nabivalka.Perechen.DAL.SQLite;
using VELLABEX.Nabivalka.Helpers;

namespace VELLABEX.Nabivalka.Perechen.ChooseProfession
{
    public class fChoosePedMedProfession : Form
    {
        /// <summary>
        /// Current query result; the grid indexes it by row, so RowCount must match its length.
        /// </summary>
        private List<ProfessionDTO> professionList;
        /// <summary>
        /// Passed to both ProfessionDB query overloads.
        /// </summary>
        private int vellabexOrgStatusId;
        private System.Windows.Forms.DataGridView dgvProfession;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Label labelProfessionSearch;
        private System.Windows.Forms.TextBox tbProfessionSearch;
        private System.Windows.Forms.Button btnProfessionSearch;
        private DataGridViewTextBoxColumn columnOKRB2017Code;
        private DataGridViewTextBoxColumn columnOKRB2017Name;
        private TextBox tbProfessionOKRB2017Search;
        private Label labelProfessionOKRB2017Search;
        private DataGridViewTextBoxColumn columnProfessionId;
        private DataGridViewTextBoxColumn columnOKRBCode;
        private DataGridViewTextBoxColumn columnSubcode;
        private DataGridViewTextBoxColumn columnOKRBName;
        private DataGridViewTextBoxColumn columnVELLABEXName;
        private DataGridViewTextBoxColumn Code2018;
        private DataGridViewTextBoxColumn Prof2018;

        /// <summary>
        /// Reads SelectedRows[0], so a row must be selected; Add is enabled only when one is.
        /// </summary>
        public int ProfessionId { get { return GetSelectedProfessionId(); } }
        private DateTime ReportStartDate { get; set; }

        public fChoosePedMedProfession(int orgStatusID, DateTime reportStartDate)
        {
            // Both the date and the status id must be set, and InitializeComponent must run,
            // before RefreshProfessionList, which reads them and the search boxes.
            ReportStartDate = reportStartDate;
            this.InitializeComponent();
            vellabexOrgStatusId = orgStatusID;
            this.RefreshProfessionList();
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
            RefreshProfessionList();
       }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Hide();
        }

        /// <summary>
        /// In virtual mode the grid asks for each displayed cell here instead of storing values.
        /// </summary>
        private void dgvProfession_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // The list is null before the first refresh, and the index check skips rows beyond the
            // current list.
            if (professionList != null)
            if (e.RowIndex < professionList.Count)
            {
                ProfessionDTO curProfession = professionList[e.RowIndex];
                switch (e.ColumnIndex)
                {
                    // Column 0 is the hidden id column; it also writes a 1-based row number into
                    // the header, so row index 0 shows "1".
                    case 0:
                        ((sender as DataGridView).Rows[e.RowIndex].HeaderCell).Value = (e.RowIndex + 1).ToString();
                        e.Value = curProfession.ProfessionID;
                        break;
                    case 1:
                        e.Value = curProfession.OKRBCode;
                        break;
                    case 2:
                        // The subcode is shown only when it is not the null sentinel and the
                        // profession is not an OKRB one; otherwise the cell stays empty.
                        object val = null;
                        if (curProfession.Subcode != BaseDTO.Int_NullValue)
                        {
                            if (!curProfession.IsOKRBProfession)
                                val = curProfession.Subcode;
                        }
                        e.Value = val;
                        break;
                    case 3:
                        e.Value = curProfession.OKRBName;
                        break;
                    case 4:
                        e.Value = curProfession.VELLABEXName;
                        break;
                    case 5:
                        e.Value = curProfession.Code2018;
                        break;
                    case 6:
                        e.Value = curProfession.Prof2018;
                        break;

                }
            }
        }

        private void RefreshProfessionList()
        {
            var professionDB = new ProfessionDB();
            string searchPar = tbProfessionSearch.Text.Trim();
            string otherSearchPar = tbProfessionOKRB2017Search.Text.Trim();
            // Clearing the row count first drops rows that referred to the old list before it is
            // replaced.
            dgvProfession.RowCount = 0;
            // With both boxes empty the unfiltered overload is used; otherwise both texts are
            // passed, one possibly empty.
            if (String.IsNullOrEmpty(searchPar) && String.IsNullOrEmpty(otherSearchPar))
                professionList = professionDB.GetProfessionsByOrgStatusId(vellabexOrgStatusId, ReportStartDate);
            else
             professionList = professionDB.GetProfessionsByOrgStatusId(vellabexOrgStatusId, searchPar, otherSearchPar, ReportStartDate);
            // Setting the count makes the grid request the new rows through CellValueNeeded.
            dgvProfession.RowCount = professionList.Count;
        }

        private int GetSelectedProfessionId()
        {
            // Looks the cell up by the column Name set in the designer, so renaming that column
            // breaks this lookup.
            return Utils.GetIntValue(dgvProfession.SelectedRows[0].Cells["columnProfessionId"].Value);
        }

        private void tbProfessionSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter arrives as '\r'; only the first search box has this handler, so Enter in the
            // OKRB-2017 box does not search.
            if (e.KeyChar == '\r')
            {
                btnProfessionSearch_Click(sender, e);
            }
        }

        private void dgvProfession_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-click accepts only when a row is selected, matching the Add button's enabled
            // rule.
            if (dgvProfession.SelectedRows.Count > 0)
                btnAdd_Click(sender, e);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvProfession = new System.Windows.Forms.DataGridView();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.labelProfessionSearch = new System.Windows.Forms.Label();
            this.tbProfessionSearch = new System.Windows.Forms.TextBox();
            this.btnProfessionSearch = new System.Windows.Forms.Button();
            this.tbProfessionOKRB2017Search = new System.Windows.Forms.TextBox();
            this.labelProfessionOKRB2017Search = new System.Windows.Forms.Label();
            this.columnProfessionId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnOKRBCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnSubcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnOKRBName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnVELLABEXName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code2018 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Prof2018 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProfession)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvProfession
            // 
            this.dgvProfession.AllowUserToAddRows = false;
            this.dgvProfession.AllowUserToDeleteRows = false;
            this.dgvProfession.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvProfession.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvProfession.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnProfessionId,
            this.columnOKRBCode,
            this.columnSubcode,
            this.columnOKRBName,
            this.columnVELLABEXName,
            this.Code2018,
            this.Prof2018});
            this.dgvProfession.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvProfession.Location = new System.Drawing.Point(15, 114);
            this.dgvProfession.Name = "dgvProfession";
            this.dgvProfession.ReadOnly = true;
            this.dgvProfession.RowHeadersWidth = 61;
            this.dgvProfession.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProfession.Size = new System.Drawing.Size(930, 482);
            this.dgvProfession.TabIndex = 13;
            this.dgvProfession.VirtualMode = true;
            this.dgvProfession.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dgvProfession_CellValueNeeded);
            this.dgvProfession.SelectionChanged += new System.EventHandler(this.dgvProfession_SelectionChanged);
            this.dgvProfession.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dgvProfession_MouseDoubleClick);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(96, 602);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAdd.Enabled = false;
            this.btnAdd.Location = new System.Drawing.Point(15, 602);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 11;
            this.btnAdd.Text = "Добавить";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // labelProfessionSearch
            // 
            this.labelProfessionSearch.AutoSize = true;
            this.labelProfessionSearch.Location = new System.Drawing.Point(12, 9);
            this.labelProfessionSearch.Name = "labelProfessionSearch";
            this.labelProfessionSearch.Size = new System.Drawing.Size(377, 13);
            this.labelProfessionSearch.TabIndex = 10;
            this.labelProfessionSearch.Text = "Введите код либо наименование профессии (должности) для целей ППС";
            // 
            // tbProfessionSearch
            // 
            this.tbProfessionSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbProfessionSearch.Location = new System.Drawing.Point(15, 26);
            this.tbProfessionSearch.Name = "tbProfessionSearch";
            this.tbProfessionSearch.Size = new System.Drawing.Size(804, 20);
            this.tbProfessionSearch.TabIndex = 8;
            this.tbProfessionSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbProfessionSearch_KeyPress);
            // 
            // btnProfessionSearch
            // 
            this.btnProfessionSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnProfessionSearch.Location = new System.Drawing.Point(825, 26);
            this.btnProfessionSearch.Name = "btnProfessionSearch";
            this.btnProfessionSearch.Size = new System.Drawing.Size(120, 58);
            this.btnProfessionSearch.TabIndex = 9;
            this.btnProfessionSearch.Text = "Искать";
            this.btnProfessionSearch.UseVisualStyleBackColor = true;
            this.btnProfessionSearch.Click += new System.EventHandler(this.btnProfessionSearch_Click);
            // 
            // tbProfessionOKRB2017Search
            // 
            this.tbProfessionOKRB2017Search.Location = new System.Drawing.Point(15, 63);
            this.tbProfessionOKRB2017Search.Name = "tbProfessionOKRB2017Search";
            this.tbProfessionOKRB2017Search.Size = new System.Drawing.Size(638, 20);
            this.tbProfessionOKRB2017Search.TabIndex = 14;
            // 
            // labelProfessionOKRB2017Search
            // 
            this.labelProfessionOKRB2017Search.AutoSize = true;
            this.labelProfessionOKRB2017Search.Location = new System.Drawing.Point(13, 44);
            this.labelProfessionOKRB2017Search.Name = "labelProfessionOKRB2017Search";
            this.labelProfessionOKRB2017Search.Size = new System.Drawing.Size(374, 13);
            this.labelProfessionOKRB2017Search.TabIndex = 15;
            this.labelProfessionOKRB2017Search.Text = "Введите код либо наименование профессии (должности)  по ОКРБ-2017";
            // 
            // columnProfessionId
            // 
            this.columnProfessionId.HeaderText = "Идентификатор";
            this.columnProfessionId.Name = "columnProfessionId";
            this.columnProfessionId.ReadOnly = true;
            this.columnProfessionId.Visible = false;
            // 
            // columnOKRBCode
            // 
            this.columnOKRBCode.HeaderText = "Код профессии (должности)";
            this.columnOKRBCode.Name = "columnOKRBCode";
            this.columnOKRBCode.ReadOnly = true;
            // 
            // columnSubcode
            // 
            this.columnSubcode.HeaderText = "Подкод профессии (должности)";
            this.columnSubcode.Name = "columnSubcode";
            this.columnSubcode.ReadOnly = true;
            // 
            // columnOKRBName
            // 
            this.columnOKRBName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.columnOKRBName.HeaderText = "Наименование профессии (должности) ОКРБ";
            this.columnOKRBName.Name = "columnOKRBName";
            this.columnOKRBName.ReadOnly = true;
            // 
            // columnVELLABEXName
            // 
            this.columnVELLABEXName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.columnVELLABEXName.HeaderText = "Наименование профессии (должности)";
            this.columnVELLABEXName.Name = "columnVELLABEXName";
            this.columnVELLABEXName.ReadOnly = true;
            // 
            // Code2018
            // 
            this.Code2018.HeaderText = "Код профессии (должности) по ОКРБ-2017";
            this.Code2018.Name = "Code2018";
            this.Code2018.ReadOnly = true;
            // 
            // Prof2018
            // 
            this.Prof2018.HeaderText = "Наименование профессии (должности) по ОКРБ-2017";
            this.Prof2018.Name = "Prof2018";
            this.Prof2018.ReadOnly = true;
            this.Prof2018.Width = 200;
            // 
            // fChoosePedMedProfession
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(957, 637);
            this.Controls.Add(this.labelProfessionOKRB2017Search);
            this.Controls.Add(this.tbProfessionOKRB2017Search);
            this.Controls.Add(this.dgvProfession);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.labelProfessionSearch);
            this.Controls.Add(this.tbProfessionSearch);
            this.Controls.Add(this.btnProfessionSearch);
            this.Icon = BitmapUtils.LoadIcon(@"Images/this.icon.ico");
            this.Name = "fChoosePedMedProfession";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Выбор профессии/должности медицинских и педагогических работников";
            ((System.ComponentModel.ISupportInitialize)(this.dgvProfession)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}

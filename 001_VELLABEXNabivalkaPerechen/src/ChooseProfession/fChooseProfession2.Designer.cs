namespace VELLABEX.Nabivalka.Perechen.ChooseProfession
{
    partial class fChooseProfession2
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tbProfession = new System.Windows.Forms.TabControl();
            this.pgVELLABEX = new System.Windows.Forms.TabPage();
            this.pgOKRB = new System.Windows.Forms.TabPage();
            this.labelProfessionSearch = new System.Windows.Forms.Label();
            this.tbProfessionSearch = new System.Windows.Forms.TextBox();
            this.btnProfessionSearch = new System.Windows.Forms.Button();
            this.dgvProfession = new System.Windows.Forms.DataGridView();
            this.columnProfessionId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnOKRBCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnSubcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnOKRBName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnVELLABEXName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnCode_2018 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnProf_2018 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.tvDoc = new System.Windows.Forms.TreeView();
            this.tbProf2018Search = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tbProfession.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProfession)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tbProfession);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.labelProfessionSearch);
            this.splitContainer1.Panel1.Controls.Add(this.tbProf2018Search);
            this.splitContainer1.Panel1.Controls.Add(this.tbProfessionSearch);
            this.splitContainer1.Panel1.Controls.Add(this.btnProfessionSearch);
            this.splitContainer1.Panel1.Controls.Add(this.dgvProfession);
            this.splitContainer1.Panel1MinSize = 500;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.btnCancel);
            this.splitContainer1.Panel2.Controls.Add(this.btnAdd);
            this.splitContainer1.Panel2.Controls.Add(this.tvDoc);
            this.splitContainer1.Size = new System.Drawing.Size(1013, 638);
            this.splitContainer1.SplitterDistance = 609;
            this.splitContainer1.TabIndex = 22;
            // 
            // tbProfession
            // 
            this.tbProfession.Controls.Add(this.pgVELLABEX);
            this.tbProfession.Controls.Add(this.pgOKRB);
            this.tbProfession.Location = new System.Drawing.Point(448, 9);
            this.tbProfession.Name = "tbProfession";
            this.tbProfession.SelectedIndex = 0;
            this.tbProfession.Size = new System.Drawing.Size(158, 30);
            this.tbProfession.TabIndex = 23;
            this.tbProfession.Visible = false;
            this.tbProfession.SelectedIndexChanged += new System.EventHandler(this.tbProfession_SelectedIndexChanged);
            // 
            // pgVELLABEX
            // 
            this.pgVELLABEX.Location = new System.Drawing.Point(4, 22);
            this.pgVELLABEX.Name = "pgVELLABEX";
            this.pgVELLABEX.Padding = new System.Windows.Forms.Padding(3);
            this.pgVELLABEX.Size = new System.Drawing.Size(150, 4);
            this.pgVELLABEX.TabIndex = 0;
            this.pgVELLABEX.Text = "Профессии ППС";
            this.pgVELLABEX.UseVisualStyleBackColor = true;
            // 
            // pgOKRB
            // 
            this.pgOKRB.Location = new System.Drawing.Point(4, 22);
            this.pgOKRB.Name = "pgOKRB";
            this.pgOKRB.Padding = new System.Windows.Forms.Padding(3);
            this.pgOKRB.Size = new System.Drawing.Size(150, 4);
            this.pgOKRB.TabIndex = 1;
            this.pgOKRB.Text = "Профессии ОКРБ";
            this.pgOKRB.UseVisualStyleBackColor = true;
            // 
            // labelProfessionSearch
            // 
            this.labelProfessionSearch.AutoSize = true;
            this.labelProfessionSearch.Location = new System.Drawing.Point(3, 9);
            this.labelProfessionSearch.Name = "labelProfessionSearch";
            this.labelProfessionSearch.Size = new System.Drawing.Size(380, 13);
            this.labelProfessionSearch.TabIndex = 22;
            this.labelProfessionSearch.Text = "Введите код либо наименование профессии (должности) для целей ППС:";
            // 
            // tbProfessionSearch
            // 
            this.tbProfessionSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbProfessionSearch.Location = new System.Drawing.Point(6, 25);
            this.tbProfessionSearch.Name = "tbProfessionSearch";
            this.tbProfessionSearch.Size = new System.Drawing.Size(371, 20);
            this.tbProfessionSearch.TabIndex = 20;
            this.tbProfessionSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbProfessionSearch_KeyPress);
            // 
            // btnProfessionSearch
            // 
            this.btnProfessionSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnProfessionSearch.Location = new System.Drawing.Point(387, 12);
            this.btnProfessionSearch.Name = "btnProfessionSearch";
            this.btnProfessionSearch.Size = new System.Drawing.Size(104, 75);
            this.btnProfessionSearch.TabIndex = 21;
            this.btnProfessionSearch.Text = "Искать";
            this.btnProfessionSearch.UseVisualStyleBackColor = true;
            this.btnProfessionSearch.Click += new System.EventHandler(this.btnProfessionSearch_Click);
            // 
            // dgvProfession
            // 
            this.dgvProfession.AllowUserToAddRows = false;
            this.dgvProfession.AllowUserToDeleteRows = false;
            this.dgvProfession.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvProfession.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnProfessionId,
            this.columnOKRBCode,
            this.columnSubcode,
            this.columnOKRBName,
            this.columnVELLABEXName,
            this.columnCode_2018,
            this.columnProf_2018});
            this.dgvProfession.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgvProfession.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvProfession.Location = new System.Drawing.Point(0, 93);
            this.dgvProfession.Name = "dgvProfession";
            this.dgvProfession.ReadOnly = true;
            this.dgvProfession.RowHeadersVisible = false;
            this.dgvProfession.RowHeadersWidth = 61;
            this.dgvProfession.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProfession.Size = new System.Drawing.Size(609, 545);
            this.dgvProfession.TabIndex = 19;
            this.dgvProfession.VirtualMode = true;
            this.dgvProfession.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dgvProfession_CellValueNeeded);
            this.dgvProfession.SelectionChanged += new System.EventHandler(this.dgvProfession_SelectionChanged);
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
            // columnCode_2018
            // 
            this.columnCode_2018.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.columnCode_2018.HeaderText = "Код профессии (должности) по ОКРБ-2017";
            this.columnCode_2018.Name = "columnCode_2018";
            this.columnCode_2018.ReadOnly = true;
            // 
            // columnProf_2018
            // 
            this.columnProf_2018.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.columnProf_2018.HeaderText = "Наименование профессии (должности) по ОКРБ-2017";
            this.columnProf_2018.Name = "columnProf_2018";
            this.columnProf_2018.ReadOnly = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(325, 603);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAdd.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnAdd.Enabled = false;
            this.btnAdd.Location = new System.Drawing.Point(244, 603);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 7;
            this.btnAdd.Text = "Добавить";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // tvDoc
            // 
            this.tvDoc.Dock = System.Windows.Forms.DockStyle.Top;
            this.tvDoc.Location = new System.Drawing.Point(0, 0);
            this.tvDoc.Name = "tvDoc";
            this.tvDoc.ShowNodeToolTips = true;
            this.tvDoc.Size = new System.Drawing.Size(400, 597);
            this.tvDoc.TabIndex = 1;
            this.tvDoc.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvDoc_AfterSelect);
            this.tvDoc.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tvDoc_MouseDoubleClick);
            // 
            // tbProf2018Search
            // 
            this.tbProf2018Search.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbProf2018Search.Location = new System.Drawing.Point(6, 67);
            this.tbProf2018Search.Name = "tbProf2018Search";
            this.tbProf2018Search.Size = new System.Drawing.Size(371, 20);
            this.tbProf2018Search.TabIndex = 20;
            this.tbProf2018Search.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbProfessionSearch_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 51);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(374, 13);
            this.label1.TabIndex = 22;
            this.label1.Text = "Введите код либо наименование профессии (должности) по ОКРБ-2017:";
            // 
            // fChooseProfession2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(1013, 638);
            this.Controls.Add(this.splitContainer1);
            this.Icon = VELLABEX.Nabivalka.Helpers.BitmapUtils.LoadIcon("Images/this.icon.ico");
            this.Name = "fChooseProfession2";
            this.Text = "Выбор профессии/должности";
            this.Shown += new System.EventHandler(this.fChooseProfession2_Shown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.tbProfession.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProfession)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label labelProfessionSearch;
        private System.Windows.Forms.TextBox tbProfessionSearch;
        private System.Windows.Forms.Button btnProfessionSearch;
        private System.Windows.Forms.DataGridView dgvProfession;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.TreeView tvDoc;
        private System.Windows.Forms.TabControl tbProfession;
        private System.Windows.Forms.TabPage pgVELLABEX;
        private System.Windows.Forms.TabPage pgOKRB;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnProfessionId;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnOKRBCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnSubcode;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnOKRBName;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnVELLABEXName;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnCode_2018;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnProf_2018;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbProf2018Search;
    }
}

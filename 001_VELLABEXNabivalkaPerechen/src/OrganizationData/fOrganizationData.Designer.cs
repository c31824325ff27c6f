namespace VELLABEX.Nabivalka.Perechen.OrganizationData
{
    partial class fOrganizationData
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gbPayer = new System.Windows.Forms.GroupBox();
            this.gbSubdivisions = new System.Windows.Forms.GroupBox();
            this.dgvSubdivisions = new System.Windows.Forms.DataGridView();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colShortName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRegDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLiquidationDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtSubdivisionDetails = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPayerId = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtUnp = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtFullName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtShortName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtOrgCode = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtPayerType = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtRegDate = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtGosRegDate = new System.Windows.Forms.TextBox();
            this.gbPayer.SuspendLayout();
            this.gbSubdivisions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSubdivisions)).BeginInit();
            this.SuspendLayout();
            // 
            // gbPayer
            // 
            this.gbPayer.Controls.Add(this.label1);
            this.gbPayer.Controls.Add(this.txtPayerId);
            this.gbPayer.Controls.Add(this.label2);
            this.gbPayer.Controls.Add(this.txtUnp);
            this.gbPayer.Controls.Add(this.label3);
            this.gbPayer.Controls.Add(this.txtFullName);
            this.gbPayer.Controls.Add(this.label4);
            this.gbPayer.Controls.Add(this.txtShortName);
            this.gbPayer.Controls.Add(this.label5);
            this.gbPayer.Controls.Add(this.txtAddress);
            this.gbPayer.Controls.Add(this.label6);
            this.gbPayer.Controls.Add(this.txtOrgCode);
            this.gbPayer.Controls.Add(this.label7);
            this.gbPayer.Controls.Add(this.txtPayerType);
            this.gbPayer.Controls.Add(this.label8);
            this.gbPayer.Controls.Add(this.txtRegDate);
            this.gbPayer.Controls.Add(this.label9);
            this.gbPayer.Controls.Add(this.txtGosRegDate);
            this.gbPayer.Location = new System.Drawing.Point(12, 12);
            this.gbPayer.Name = "gbPayer";
            this.gbPayer.Size = new System.Drawing.Size(736, 184);
            this.gbPayer.TabIndex = 0;
            this.gbPayer.TabStop = false;
            this.gbPayer.Text = "Страхователь";
            // 
            // gbSubdivisions
            // 
            this.gbSubdivisions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbSubdivisions.Controls.Add(this.dgvSubdivisions);
            this.gbSubdivisions.Controls.Add(this.txtSubdivisionDetails);
            this.gbSubdivisions.Location = new System.Drawing.Point(12, 204);
            this.gbSubdivisions.Name = "gbSubdivisions";
            this.gbSubdivisions.Size = new System.Drawing.Size(736, 300);
            this.gbSubdivisions.TabIndex = 1;
            this.gbSubdivisions.TabStop = false;
            this.gbSubdivisions.Text = "Структурные подразделения";
            // 
            // dgvSubdivisions
            // 
            this.dgvSubdivisions.AllowUserToAddRows = false;
            this.dgvSubdivisions.AllowUserToDeleteRows = false;
            this.dgvSubdivisions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvSubdivisions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSubdivisions.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colShortName,
            this.colRegDate,
            this.colLiquidationDate});
            this.dgvSubdivisions.Location = new System.Drawing.Point(10, 20);
            this.dgvSubdivisions.MultiSelect = false;
            this.dgvSubdivisions.Name = "dgvSubdivisions";
            this.dgvSubdivisions.ReadOnly = true;
            this.dgvSubdivisions.RowHeadersVisible = false;
            this.dgvSubdivisions.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSubdivisions.Size = new System.Drawing.Size(716, 160);
            this.dgvSubdivisions.TabIndex = 0;
            this.dgvSubdivisions.SelectionChanged += new System.EventHandler(this.dgvSubdivisions_SelectionChanged);
            // 
            // colName
            // 
            this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colName.HeaderText = "Наименование";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            // 
            // colShortName
            // 
            this.colShortName.HeaderText = "Краткое наименование";
            this.colShortName.Name = "colShortName";
            this.colShortName.ReadOnly = true;
            this.colShortName.Width = 180;
            // 
            // colRegDate
            // 
            this.colRegDate.HeaderText = "Дата регистрации";
            this.colRegDate.Name = "colRegDate";
            this.colRegDate.ReadOnly = true;
            this.colRegDate.Width = 110;
            // 
            // colLiquidationDate
            // 
            this.colLiquidationDate.HeaderText = "Дата ликвидации";
            this.colLiquidationDate.Name = "colLiquidationDate";
            this.colLiquidationDate.ReadOnly = true;
            this.colLiquidationDate.Width = 110;
            // 
            // txtSubdivisionDetails
            // 
            this.txtSubdivisionDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSubdivisionDetails.Location = new System.Drawing.Point(10, 186);
            this.txtSubdivisionDetails.Multiline = true;
            this.txtSubdivisionDetails.Name = "txtSubdivisionDetails";
            this.txtSubdivisionDetails.ReadOnly = true;
            this.txtSubdivisionDetails.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSubdivisionDetails.Size = new System.Drawing.Size(716, 104);
            this.txtSubdivisionDetails.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(673, 514);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Закрыть";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(132, 13);
            this.label1.Text = "Регистрационный номер:";
            // 
            // txtPayerId
            // 
            this.txtPayerId.Location = new System.Drawing.Point(170, 22);
            this.txtPayerId.Name = "txtPayerId";
            this.txtPayerId.ReadOnly = true;
            this.txtPayerId.Size = new System.Drawing.Size(120, 20);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(320, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(24, 13);
            this.label2.Text = "УНП:";
            // 
            // txtUnp
            // 
            this.txtUnp.Location = new System.Drawing.Point(400, 22);
            this.txtUnp.Name = "txtUnp";
            this.txtUnp.ReadOnly = true;
            this.txtUnp.Size = new System.Drawing.Size(120, 20);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 51);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 13);
            this.label3.Text = "Полное наименование:";
            // 
            // txtFullName
            // 
            this.txtFullName.Location = new System.Drawing.Point(170, 48);
            this.txtFullName.Name = "txtFullName";
            this.txtFullName.ReadOnly = true;
            this.txtFullName.Size = new System.Drawing.Size(540, 20);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 77);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(126, 13);
            this.label4.Text = "Краткое наименование:";
            // 
            // txtShortName
            // 
            this.txtShortName.Location = new System.Drawing.Point(170, 74);
            this.txtShortName.Name = "txtShortName";
            this.txtShortName.ReadOnly = true;
            this.txtShortName.Size = new System.Drawing.Size(540, 20);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 103);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(36, 13);
            this.label5.Text = "Адрес:";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(170, 100);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.ReadOnly = true;
            this.txtAddress.Size = new System.Drawing.Size(540, 20);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 129);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(102, 13);
            this.label6.Text = "Код страхователя:";
            // 
            // txtOrgCode
            // 
            this.txtOrgCode.Location = new System.Drawing.Point(170, 126);
            this.txtOrgCode.Name = "txtOrgCode";
            this.txtOrgCode.ReadOnly = true;
            this.txtOrgCode.Size = new System.Drawing.Size(120, 20);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(320, 129);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(24, 13);
            this.label7.Text = "Вид:";
            // 
            // txtPayerType
            // 
            this.txtPayerType.Location = new System.Drawing.Point(400, 126);
            this.txtPayerType.Name = "txtPayerType";
            this.txtPayerType.ReadOnly = true;
            this.txtPayerType.Size = new System.Drawing.Size(310, 20);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 155);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(102, 13);
            this.label8.Text = "Дата регистрации:";
            // 
            // txtRegDate
            // 
            this.txtRegDate.Location = new System.Drawing.Point(170, 152);
            this.txtRegDate.Name = "txtRegDate";
            this.txtRegDate.ReadOnly = true;
            this.txtRegDate.Size = new System.Drawing.Size(120, 20);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(320, 155);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(132, 13);
            this.label9.Text = "Дата гос. регистрации:";
            // 
            // txtGosRegDate
            // 
            this.txtGosRegDate.Location = new System.Drawing.Point(460, 152);
            this.txtGosRegDate.Name = "txtGosRegDate";
            this.txtGosRegDate.ReadOnly = true;
            this.txtGosRegDate.Size = new System.Drawing.Size(120, 20);
            // 
            // fOrganizationData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(760, 549);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.gbSubdivisions);
            this.Controls.Add(this.gbPayer);
            this.Icon = VELLABEX.Nabivalka.Helpers.BitmapUtils.LoadIcon("Images/this.icon.ico");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(776, 449);
            this.Name = "fOrganizationData";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Страхователь";
            this.gbPayer.ResumeLayout(false);
            this.gbPayer.PerformLayout();
            this.gbSubdivisions.ResumeLayout(false);
            this.gbSubdivisions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSubdivisions)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gbPayer;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtPayerId;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtUnp;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtFullName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtShortName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtOrgCode;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtPayerType;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtRegDate;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtGosRegDate;
        private System.Windows.Forms.GroupBox gbSubdivisions;
        private System.Windows.Forms.DataGridView dgvSubdivisions;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colShortName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRegDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLiquidationDate;
        private System.Windows.Forms.TextBox txtSubdivisionDetails;
        private System.Windows.Forms.Button btnClose;
    }
}

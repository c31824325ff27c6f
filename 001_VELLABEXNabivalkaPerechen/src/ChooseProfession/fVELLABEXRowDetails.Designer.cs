namespace VELLABEX.Nabivalka.Perechen.ChooseProfession
{
    partial class fVELLABEXRowDetails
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
            this.label1 = new System.Windows.Forms.Label();
            this.lblReason = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblProfession = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblSpecialMark = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblSubdivision = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblReportStartDate = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.dtDateFrom = new InputDateControl();
            this.label7 = new System.Windows.Forms.Label();
            this.dtDateTo = new InputDateControl();
            this.label8 = new System.Windows.Forms.Label();
            this.nudWorkPlacesAmount = new System.Windows.Forms.NumericUpDown();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudWorkPlacesAmount)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(140, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Основание:";
            // 
            // lblReason
            // 
            this.lblReason.Location = new System.Drawing.Point(160, 12);
            this.lblReason.Name = "lblReason";
            this.lblReason.Size = new System.Drawing.Size(412, 13);
            this.lblReason.TabIndex = 1;
            this.lblReason.Text = "reason";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(140, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Должность (профессия):";
            // 
            // lblProfession
            // 
            this.lblProfession.Location = new System.Drawing.Point(160, 36);
            this.lblProfession.Name = "lblProfession";
            this.lblProfession.Size = new System.Drawing.Size(412, 13);
            this.lblProfession.TabIndex = 3;
            this.lblProfession.Text = "profession";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(140, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Особый показатель:";
            // 
            // lblSpecialMark
            // 
            this.lblSpecialMark.Location = new System.Drawing.Point(160, 60);
            this.lblSpecialMark.Name = "lblSpecialMark";
            this.lblSpecialMark.Size = new System.Drawing.Size(412, 13);
            this.lblSpecialMark.TabIndex = 5;
            this.lblSpecialMark.Text = "specialMark";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 84);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(140, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Подразделение:";
            // 
            // lblSubdivision
            // 
            this.lblSubdivision.Location = new System.Drawing.Point(160, 84);
            this.lblSubdivision.Name = "lblSubdivision";
            this.lblSubdivision.Size = new System.Drawing.Size(412, 13);
            this.lblSubdivision.TabIndex = 7;
            this.lblSubdivision.Text = "subdivision";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 108);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(140, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Дата введения перечня:";
            // 
            // lblReportStartDate
            // 
            this.lblReportStartDate.Location = new System.Drawing.Point(160, 108);
            this.lblReportStartDate.Name = "lblReportStartDate";
            this.lblReportStartDate.Size = new System.Drawing.Size(412, 13);
            this.lblReportStartDate.TabIndex = 9;
            this.lblReportStartDate.Text = "01.01.2009";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 143);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(140, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Дата начала периода:";
            // 
            // dtDateFrom
            // 
            this.dtDateFrom.Location = new System.Drawing.Point(160, 140);
            this.dtDateFrom.Name = "dtDateFrom";
            this.dtDateFrom.Size = new System.Drawing.Size(82, 20);
            this.dtDateFrom.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 171);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(140, 13);
            this.label7.TabIndex = 12;
            this.label7.Text = "Дата окончания периода:";
            // 
            // dtDateTo
            // 
            this.dtDateTo.Location = new System.Drawing.Point(160, 168);
            this.dtDateTo.Name = "dtDateTo";
            this.dtDateTo.Size = new System.Drawing.Size(82, 20);
            this.dtDateTo.TabIndex = 13;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 199);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(140, 13);
            this.label8.TabIndex = 14;
            this.label8.Text = "Количество рабочих мест:";
            // 
            // nudWorkPlacesAmount
            // 
            this.nudWorkPlacesAmount.Location = new System.Drawing.Point(160, 196);
            this.nudWorkPlacesAmount.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.nudWorkPlacesAmount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudWorkPlacesAmount.Name = "nudWorkPlacesAmount";
            this.nudWorkPlacesAmount.Size = new System.Drawing.Size(82, 20);
            this.nudWorkPlacesAmount.TabIndex = 15;
            this.nudWorkPlacesAmount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(416, 236);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 16;
            this.btnOk.Text = "ОК";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(497, 236);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 17;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // fVELLABEXRowDetails
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(584, 271);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.nudWorkPlacesAmount);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.dtDateTo);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.dtDateFrom);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lblReportStartDate);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblSubdivision);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblSpecialMark);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblProfession);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblReason);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = VELLABEX.Nabivalka.Helpers.BitmapUtils.LoadIcon("Images/this.icon.ico");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fVELLABEXRowDetails";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Период и количество рабочих мест";
            ((System.ComponentModel.ISupportInitialize)(this.nudWorkPlacesAmount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblReason;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblProfession;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblSpecialMark;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblSubdivision;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblReportStartDate;
        private System.Windows.Forms.Label label6;
        private InputDateControl dtDateFrom;
        private System.Windows.Forms.Label label7;
        private InputDateControl dtDateTo;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.NumericUpDown nudWorkPlacesAmount;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}

using VELLABEX.Nabivalka.Helpers;

namespace VELLABEX.Nabivalka.Perechen.OrganizationData
{
    partial class fReportData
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.grpBxSign = new System.Windows.Forms.GroupBox();
            this.btnShowErrors = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.lblUploadDate = new System.Windows.Forms.Label();
            this.tbReplyStatus = new System.Windows.Forms.TextBox();
            this.dtReplyDate = new InputDateControl();
            this.dtUnloadDate = new InputDateControl();
            this.dtFormDate = new InputDateControl();
            this.lblFormDate = new System.Windows.Forms.Label();
            this.dtStartDate = new InputDateControl();
            this.label8 = new System.Windows.Forms.Label();
            this.grpBxSigned = new System.Windows.Forms.GroupBox();
            this.cbLegalAct = new System.Windows.Forms.ComboBox();
            this.dtPayerDocDate = new InputDateControl();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPayerDocNum = new System.Windows.Forms.TextBox();
            this.btnContinue = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpBxSign.SuspendLayout();
            this.grpBxSigned.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBxSign
            // 
            this.grpBxSign.Controls.Add(this.btnShowErrors);
            this.grpBxSign.Controls.Add(this.label5);
            this.grpBxSign.Controls.Add(this.lblUploadDate);
            this.grpBxSign.Controls.Add(this.tbReplyStatus);
            this.grpBxSign.Controls.Add(this.dtReplyDate);
            this.grpBxSign.Controls.Add(this.dtUnloadDate);
            this.grpBxSign.Controls.Add(this.dtFormDate);
            this.grpBxSign.Controls.Add(this.lblFormDate);
            this.grpBxSign.Controls.Add(this.dtStartDate);
            this.grpBxSign.Controls.Add(this.label8);
            this.grpBxSign.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpBxSign.Location = new System.Drawing.Point(0, 0);
            this.grpBxSign.Name = "grpBxSign";
            this.grpBxSign.Size = new System.Drawing.Size(392, 202);
            this.grpBxSign.TabIndex = 0;
            this.grpBxSign.TabStop = false;
            this.grpBxSign.Text = "ПЕРЕЧЕНЬ";
            // 
            // btnShowErrors
            // 
            this.btnShowErrors.Enabled = false;
            this.btnShowErrors.Location = new System.Drawing.Point(285, 166);
            this.btnShowErrors.Name = "btnShowErrors";
            this.btnShowErrors.Size = new System.Drawing.Size(75, 23);
            this.btnShowErrors.TabIndex = 23;
            this.btnShowErrors.Text = "Ошибки";
            this.btnShowErrors.UseVisualStyleBackColor = true;
            this.btnShowErrors.Click += new System.EventHandler(this.btnShowErrors_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 120);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(175, 13);
            this.label5.TabIndex = 21;
            this.label5.Text = "Результат обработки в АСУ ППС";
            // 
            // lblUploadDate
            // 
            this.lblUploadDate.AutoSize = true;
            this.lblUploadDate.Location = new System.Drawing.Point(12, 92);
            this.lblUploadDate.Name = "lblUploadDate";
            this.lblUploadDate.Size = new System.Drawing.Size(128, 13);
            this.lblUploadDate.TabIndex = 21;
            this.lblUploadDate.Text = "Дата выгрузки перечня";
            // 
            // tbReplyStatus
            // 
            this.tbReplyStatus.Enabled = false;
            this.tbReplyStatus.Location = new System.Drawing.Point(223, 140);
            this.tbReplyStatus.Name = "tbReplyStatus";
            this.tbReplyStatus.Size = new System.Drawing.Size(137, 20);
            this.tbReplyStatus.TabIndex = 22;
            // 
            // dtReplyDate
            // 
            this.dtReplyDate.Enabled = false;
            this.dtReplyDate.Location = new System.Drawing.Point(223, 113);
            this.dtReplyDate.Name = "dtReplyDate";
            this.dtReplyDate.Size = new System.Drawing.Size(137, 20);
            this.dtReplyDate.TabIndex = 21;
            this.dtReplyDate.Value = new System.DateTime(((long)(0)));
            // 
            // dtUnloadDate
            // 
            this.dtUnloadDate.Enabled = false;
            this.dtUnloadDate.Location = new System.Drawing.Point(223, 85);
            this.dtUnloadDate.Name = "dtUnloadDate";
            this.dtUnloadDate.Size = new System.Drawing.Size(137, 20);
            this.dtUnloadDate.TabIndex = 20;
            this.dtUnloadDate.Value = new System.DateTime(((long)(0)));
            // 
            // dtFormDate
            // 
            this.dtFormDate.Location = new System.Drawing.Point(223, 55);
            this.dtFormDate.Name = "dtFormDate";
            this.dtFormDate.Size = new System.Drawing.Size(137, 20);
            this.dtFormDate.TabIndex = 19;
            this.dtFormDate.Value = new System.DateTime(((long)(0)));
            // 
            // lblFormDate
            // 
            this.lblFormDate.AutoSize = true;
            this.lblFormDate.Location = new System.Drawing.Point(12, 62);
            this.lblFormDate.Name = "lblFormDate";
            this.lblFormDate.Size = new System.Drawing.Size(156, 13);
            this.lblFormDate.TabIndex = 17;
            this.lblFormDate.Text = "Дата формирования перечня";
            // 
            // dtStartDate
            // 
            this.dtStartDate.Location = new System.Drawing.Point(223, 26);
            this.dtStartDate.Name = "dtStartDate";
            this.dtStartDate.Size = new System.Drawing.Size(137, 20);
            this.dtStartDate.TabIndex = 16;
            this.dtStartDate.Value = new System.DateTime(((long)(0)));
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 30);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(187, 13);
            this.label8.TabIndex = 15;
            this.label8.Text = "Дата введения перечня в действие";
            // 
            // grpBxSigned
            // 
            this.grpBxSigned.Controls.Add(this.cbLegalAct);
            this.grpBxSigned.Controls.Add(this.dtPayerDocDate);
            this.grpBxSigned.Controls.Add(this.label1);
            this.grpBxSigned.Controls.Add(this.label2);
            this.grpBxSigned.Controls.Add(this.label3);
            this.grpBxSigned.Controls.Add(this.txtPayerDocNum);
            this.grpBxSigned.Location = new System.Drawing.Point(0, 208);
            this.grpBxSigned.Name = "grpBxSigned";
            this.grpBxSigned.Size = new System.Drawing.Size(391, 110);
            this.grpBxSigned.TabIndex = 13;
            this.grpBxSigned.TabStop = false;
            this.grpBxSigned.Text = "УТВЕРЖДЕНО";
            // 
            // cbLegalAct
            // 
            this.cbLegalAct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLegalAct.FormattingEnabled = true;
            this.cbLegalAct.Location = new System.Drawing.Point(222, 26);
            this.cbLegalAct.Name = "cbLegalAct";
            this.cbLegalAct.Size = new System.Drawing.Size(137, 21);
            this.cbLegalAct.TabIndex = 24;
            // 
            // dtPayerDocDate
            // 
            this.dtPayerDocDate.Location = new System.Drawing.Point(222, 77);
            this.dtPayerDocDate.Name = "dtPayerDocDate";
            this.dtPayerDocDate.Size = new System.Drawing.Size(137, 20);
            this.dtPayerDocDate.TabIndex = 26;
            this.dtPayerDocDate.Value = new System.DateTime(((long)(0)));
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(11, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(208, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Локальный нормативный правовой акт";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Номер акта";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 81);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(33, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "Дата";
            // 
            // txtPayerDocNum
            // 
            this.txtPayerDocNum.Location = new System.Drawing.Point(222, 51);
            this.txtPayerDocNum.Name = "txtPayerDocNum";
            this.txtPayerDocNum.Size = new System.Drawing.Size(137, 20);
            this.txtPayerDocNum.TabIndex = 25;
            // 
            // btnContinue
            // 
            this.btnContinue.Location = new System.Drawing.Point(183, 338);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new System.Drawing.Size(104, 23);
            this.btnContinue.TabIndex = 25;
            this.btnContinue.Text = "Сохранить";
            this.btnContinue.UseVisualStyleBackColor = true;
            this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(293, 338);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(89, 23);
            this.btnCancel.TabIndex = 26;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // fReportData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(392, 370);
            this.ControlBox = false;
            this.Controls.Add(this.grpBxSign);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnContinue);
            this.Controls.Add(this.grpBxSigned);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = BitmapUtils.LoadIcon("Images/this.icon.ico");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fReportData";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Параметры перечня";
            this.grpBxSign.ResumeLayout(false);
            this.grpBxSign.PerformLayout();
            this.grpBxSigned.ResumeLayout(false);
            this.grpBxSigned.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpBxSign;
        private InputDateControl dtPayerDocDate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtPayerDocNum;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private InputDateControl dtStartDate;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox grpBxSigned;
        private InputDateControl dtFormDate;
        private System.Windows.Forms.Label lblFormDate;
        private System.Windows.Forms.Label lblUploadDate;
        private InputDateControl dtUnloadDate;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbReplyStatus;
        private System.Windows.Forms.Button btnContinue;
        private System.Windows.Forms.Button btnCancel;
        private InputDateControl dtReplyDate;
        private System.Windows.Forms.ComboBox cbLegalAct;
        private System.Windows.Forms.Button btnShowErrors;
    }
}

namespace VELLABEX.Nabivalka.Perechen.ChooseProfession
{
    partial class fChangeDateTo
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
            this.labelCurDateFrom = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelCurDateTo = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpDateTo = new InputDateControl();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnChange = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(33, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Текущая дата \"С\"";
            // 
            // labelCurDateFrom
            // 
            this.labelCurDateFrom.AutoSize = true;
            this.labelCurDateFrom.Location = new System.Drawing.Point(171, 55);
            this.labelCurDateFrom.Name = "labelCurDateFrom";
            this.labelCurDateFrom.Size = new System.Drawing.Size(68, 13);
            this.labelCurDateFrom.TabIndex = 1;
            this.labelCurDateFrom.Text = "curDateFrom";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(33, 81);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(105, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Текущая дата \"По\"";
            // 
            // labelCurDateTo
            // 
            this.labelCurDateTo.AutoSize = true;
            this.labelCurDateTo.Location = new System.Drawing.Point(171, 81);
            this.labelCurDateTo.Name = "labelCurDateTo";
            this.labelCurDateTo.Size = new System.Drawing.Size(81, 13);
            this.labelCurDateTo.TabIndex = 3;
            this.labelCurDateTo.Text = "labelCurDateTo";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(33, 133);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(92, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Новая дата \"По\"";
            // 
            // dtpDateTo
            // 
            this.dtpDateTo.Location = new System.Drawing.Point(131, 129);
            this.dtpDateTo.Name = "dtpDateTo";
            this.dtpDateTo.Size = new System.Drawing.Size(136, 20);
            this.dtpDateTo.TabIndex = 6;
            this.dtpDateTo.Value = new System.DateTime(2009, 1, 1, 0, 0, 0, 0);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(169, 191);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnChange
            // 
            this.btnChange.Location = new System.Drawing.Point(40, 191);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(75, 23);
            this.btnChange.TabIndex = 10;
            this.btnChange.Text = "Изменить";
            this.btnChange.UseVisualStyleBackColor = true;
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // fChangeDateTo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(292, 230);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnChange);
            this.Controls.Add(this.dtpDateTo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.labelCurDateTo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labelCurDateFrom);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = VELLABEX.Nabivalka.Helpers.BitmapUtils.LoadIcon("Images/this.icon.ico");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fChangeDateTo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Изменить дату \"По\"";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelCurDateFrom;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelCurDateTo;
        private System.Windows.Forms.Label label3;
        private InputDateControl dtpDateTo;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnChange;
    }
}

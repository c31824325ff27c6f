namespace VELLABEX.Nabivalka.Perechen.ChooseProfession
{
    partial class fComplexDoctor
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
            this.cbDoctorDepartments = new System.Windows.Forms.ComboBox();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblDoctorDepartment = new System.Windows.Forms.Label();
            this.cbDoctorPosts = new System.Windows.Forms.ComboBox();
            this.lblPostDoctor = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cbDoctorDepartments
            // 
            this.cbDoctorDepartments.Enabled = false;
            this.cbDoctorDepartments.FormattingEnabled = true;
            this.cbDoctorDepartments.Location = new System.Drawing.Point(12, 87);
            this.cbDoctorDepartments.Name = "cbDoctorDepartments";
            this.cbDoctorDepartments.Size = new System.Drawing.Size(302, 21);
            this.cbDoctorDepartments.TabIndex = 8;
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(136, 130);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(86, 23);
            this.btnSubmit.TabIndex = 7;
            this.btnSubmit.Text = "Продолжить";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(239, 130);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lblDoctorDepartment
            // 
            this.lblDoctorDepartment.AutoSize = true;
            this.lblDoctorDepartment.Location = new System.Drawing.Point(11, 61);
            this.lblDoctorDepartment.Name = "lblDoctorDepartment";
            this.lblDoctorDepartment.Size = new System.Drawing.Size(87, 13);
            this.lblDoctorDepartment.TabIndex = 6;
            this.lblDoctorDepartment.Text = "Подразделение";
            // 
            // cbDoctorPosts
            // 
            this.cbDoctorPosts.FormattingEnabled = true;
            this.cbDoctorPosts.Location = new System.Drawing.Point(12, 25);
            this.cbDoctorPosts.Name = "cbDoctorPosts";
            this.cbDoctorPosts.Size = new System.Drawing.Size(302, 21);
            this.cbDoctorPosts.TabIndex = 5;
            this.cbDoctorPosts.SelectedIndexChanged += new System.EventHandler(this.cbDoctorPosts_SelectedIndexChanged);
            // 
            // lblPostDoctor
            // 
            this.lblPostDoctor.AutoSize = true;
            this.lblPostDoctor.Location = new System.Drawing.Point(9, 9);
            this.lblPostDoctor.Name = "lblPostDoctor";
            this.lblPostDoctor.Size = new System.Drawing.Size(222, 13);
            this.lblPostDoctor.TabIndex = 4;
            this.lblPostDoctor.Text = " Составная должность врача-специалиста";
            // 
            // fComplexDoctor
            // 
            this.AcceptButton = this.btnSubmit;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(321, 170);
            this.Controls.Add(this.cbDoctorDepartments);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblDoctorDepartment);
            this.Controls.Add(this.cbDoctorPosts);
            this.Controls.Add(this.lblPostDoctor);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = VELLABEX.Nabivalka.Helpers.BitmapUtils.LoadIcon("Images/this.icon.ico");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fComplexDoctor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Формирование составной должности";
            this.Load += new System.EventHandler(this.fComplexDoctor_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox cbDoctorDepartments;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblDoctorDepartment;
        private System.Windows.Forms.ComboBox cbDoctorPosts;
        private System.Windows.Forms.Label lblPostDoctor;
    }
}

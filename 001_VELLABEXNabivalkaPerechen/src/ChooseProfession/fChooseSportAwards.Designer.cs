namespace VELLABEX.Nabivalka.Perechen.ChooseProfession
{
    partial class fChooseSportAwards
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
            this.trvAwards = new System.Windows.Forms.TreeView();
            this.btnSubmitAward = new System.Windows.Forms.Button();
            this.btnCancelAward = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // trvAwards
            // 
            this.trvAwards.Dock = System.Windows.Forms.DockStyle.Top;
            this.trvAwards.FullRowSelect = true;
            this.trvAwards.Location = new System.Drawing.Point(0, 0);
            this.trvAwards.Name = "trvAwards";
            this.trvAwards.Scrollable = false;
            this.trvAwards.Size = new System.Drawing.Size(594, 250);
            this.trvAwards.TabIndex = 0;
            this.trvAwards.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trvAwards_AfterSelect);
            this.trvAwards.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.trvAwards_MouseDoubleClick);
            // 
            // btnSubmitAward
            // 
            this.btnSubmitAward.Location = new System.Drawing.Point(409, 267);
            this.btnSubmitAward.Name = "btnSubmitAward";
            this.btnSubmitAward.Size = new System.Drawing.Size(95, 23);
            this.btnSubmitAward.TabIndex = 2;
            this.btnSubmitAward.Text = "ОК";
            this.btnSubmitAward.UseVisualStyleBackColor = true;
            this.btnSubmitAward.Click += new System.EventHandler(this.btnSubmitAward_Click);
            // 
            // btnCancelAward
            // 
            this.btnCancelAward.Location = new System.Drawing.Point(507, 267);
            this.btnCancelAward.Name = "btnCancelAward";
            this.btnCancelAward.Size = new System.Drawing.Size(75, 23);
            this.btnCancelAward.TabIndex = 3;
            this.btnCancelAward.Text = "Отмена";
            this.btnCancelAward.UseVisualStyleBackColor = true;
            this.btnCancelAward.Click += new System.EventHandler(this.btnCancelAward_Click);
            // 
            // fChooseSportAwards
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 304);
            this.Controls.Add(this.btnCancelAward);
            this.Controls.Add(this.btnSubmitAward);
            this.Controls.Add(this.trvAwards);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = VELLABEX.Nabivalka.Helpers.BitmapUtils.LoadIcon("Images/this.icon.ico");
            this.Name = "fChooseSportAwards";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Выбор спортивных достижений";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fChooseSportAwards_FormClosing);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TreeView trvAwards;
        private System.Windows.Forms.Button btnSubmitAward;
        private System.Windows.Forms.Button btnCancelAward;
    }
}

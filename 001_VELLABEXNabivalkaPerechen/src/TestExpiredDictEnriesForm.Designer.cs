namespace VELLABEX.Nabivalka.Perechen
{
	partial class TestExpiredDictEnriesForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonSave = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.radioButtonCodeProfession = new System.Windows.Forms.RadioButton();
			this.radioButtonCodeSpecialMark = new System.Windows.Forms.RadioButton();
			this.tbCodeProfession = new System.Windows.Forms.TextBox();
			this.tbCodeSpecialmark = new System.Windows.Forms.TextBox();
			this.dtStartProfession = new System.Windows.Forms.DateTimePicker();
			this.dtStartSpecialMark = new System.Windows.Forms.DateTimePicker();
			this.dtFinishProfession = new System.Windows.Forms.DateTimePicker();
			this.dtFinishSpecialMark = new System.Windows.Forms.DateTimePicker();
			this.SuspendLayout();
			// 
			// buttonSave
			// 
			this.buttonSave.Location = new System.Drawing.Point(420, 153);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(75, 23);
			this.buttonSave.TabIndex = 4;
			this.buttonSave.Text = "Сохранить";
			this.buttonSave.UseVisualStyleBackColor = true;
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(302, 47);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(74, 13);
			this.label3.TabIndex = 7;
			this.label3.Text = "Дата начала:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(302, 81);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(74, 13);
			this.label4.TabIndex = 8;
			this.label4.Text = "Дата начала:";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(566, 47);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(92, 13);
			this.label5.TabIndex = 9;
			this.label5.Text = "Дата окончания:";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(566, 79);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(92, 13);
			this.label6.TabIndex = 10;
			this.label6.Text = "Дата окончания:";
			// 
			// radioButtonCodeProfession
			// 
			this.radioButtonCodeProfession.AutoSize = true;
			this.radioButtonCodeProfession.Checked = true;
			this.radioButtonCodeProfession.Location = new System.Drawing.Point(12, 43);
			this.radioButtonCodeProfession.Name = "radioButtonCodeProfession";
			this.radioButtonCodeProfession.Size = new System.Drawing.Size(103, 17);
			this.radioButtonCodeProfession.TabIndex = 11;
			this.radioButtonCodeProfession.TabStop = true;
			this.radioButtonCodeProfession.Text = "Код профессии";
			this.radioButtonCodeProfession.UseVisualStyleBackColor = true;
			// 
			// radioButtonCodeSpecialMark
			// 
			this.radioButtonCodeSpecialMark.AutoSize = true;
			this.radioButtonCodeSpecialMark.Location = new System.Drawing.Point(12, 79);
			this.radioButtonCodeSpecialMark.Name = "radioButtonCodeSpecialMark";
			this.radioButtonCodeSpecialMark.Size = new System.Drawing.Size(150, 17);
			this.radioButtonCodeSpecialMark.TabIndex = 12;
			this.radioButtonCodeSpecialMark.Text = "Код особого показателя";
			this.radioButtonCodeSpecialMark.UseVisualStyleBackColor = true;
			// 
			// tbCodeProfession
			// 
			this.tbCodeProfession.Location = new System.Drawing.Point(179, 42);
			this.tbCodeProfession.Name = "tbCodeProfession";
			this.tbCodeProfession.Size = new System.Drawing.Size(100, 20);
			this.tbCodeProfession.TabIndex = 13;
			// 
			// tbCodeSpecialmark
			// 
			this.tbCodeSpecialmark.Location = new System.Drawing.Point(179, 74);
			this.tbCodeSpecialmark.Name = "tbCodeSpecialmark";
			this.tbCodeSpecialmark.Size = new System.Drawing.Size(100, 20);
			this.tbCodeSpecialmark.TabIndex = 14;
			// 
			// dtStartProfession
			// 
			this.dtStartProfession.Location = new System.Drawing.Point(382, 43);
			this.dtStartProfession.Name = "dtStartProfession";
			this.dtStartProfession.Size = new System.Drawing.Size(160, 20);
			this.dtStartProfession.TabIndex = 15;
			// 
			// dtStartSpecialMark
			// 
			this.dtStartSpecialMark.Location = new System.Drawing.Point(382, 74);
			this.dtStartSpecialMark.Name = "dtStartSpecialMark";
			this.dtStartSpecialMark.Size = new System.Drawing.Size(160, 20);
			this.dtStartSpecialMark.TabIndex = 16;
			// 
			// dtFinishProfession
			// 
			this.dtFinishProfession.Location = new System.Drawing.Point(664, 43);
			this.dtFinishProfession.Name = "dtFinishProfession";
			this.dtFinishProfession.Size = new System.Drawing.Size(170, 20);
			this.dtFinishProfession.TabIndex = 17;
			// 
			// dtFinishSpecialMark
			// 
			this.dtFinishSpecialMark.Location = new System.Drawing.Point(664, 73);
			this.dtFinishSpecialMark.Name = "dtFinishSpecialMark";
			this.dtFinishSpecialMark.Size = new System.Drawing.Size(170, 20);
			this.dtFinishSpecialMark.TabIndex = 18;
			// 
			// TestExpiredDictEnriesForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(835, 250);
			this.Controls.Add(this.dtFinishSpecialMark);
			this.Controls.Add(this.dtFinishProfession);
			this.Controls.Add(this.dtStartSpecialMark);
			this.Controls.Add(this.dtStartProfession);
			this.Controls.Add(this.tbCodeSpecialmark);
			this.Controls.Add(this.tbCodeProfession);
			this.Controls.Add(this.radioButtonCodeSpecialMark);
			this.Controls.Add(this.radioButtonCodeProfession);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.buttonSave);
			this.Name = "TestExpiredDictEnriesForm";
			this.Text = "TestExpiredDictEnriesForm";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Button buttonSave;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.RadioButton radioButtonCodeProfession;
		private System.Windows.Forms.RadioButton radioButtonCodeSpecialMark;
		private System.Windows.Forms.TextBox tbCodeProfession;
		private System.Windows.Forms.TextBox tbCodeSpecialmark;
		private System.Windows.Forms.DateTimePicker dtStartProfession;
		private System.Windows.Forms.DateTimePicker dtStartSpecialMark;
		private System.Windows.Forms.DateTimePicker dtFinishProfession;
		private System.Windows.Forms.DateTimePicker dtFinishSpecialMark;
	}
}

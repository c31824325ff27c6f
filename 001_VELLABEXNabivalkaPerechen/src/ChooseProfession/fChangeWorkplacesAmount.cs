/*
 * Modal dialog for editing a workplace count. The constructor preloads the numeric spinner with
 * the current count. The Change button accepts the value only after a yes/no confirmation, then
 * sets OK and hides the form. The designer wires the Cancel button as the form's CancelButton. The
 * caller reads NewWorkplacesAmount once the dialog has returned OK.
 */
using System;
using System.Windows.Forms;
using VELLABEX.Nabivalka.Helpers;

namespace VELLABEX.Nabivalka.Perechen.ChooseProfession
{
    public class fChangeWorkplacesAmount : Form
    {
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnChange;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nudWorkPlacesAmount;

        /// <summary>
        /// Converts the spinner's decimal value to int, so read this only after the dialog returns
        /// OK.
        /// </summary>
        public int NewWorkplacesAmount { get { return Convert.ToInt32(nudWorkPlacesAmount.Value); } }

        public fChangeWorkplacesAmount(int curWorkplacesAmount)
        {
            this.InitializeComponent();
            // NumericUpDown rejects values outside its Minimum (default 0) to Maximum (1000000)
            // range, so the passed count must lie within it.
            nudWorkPlacesAmount.Value = Convert.ToDecimal(curWorkplacesAmount);
        }

        private void btnChange_Click(object sender, EventArgs e)
        {
            // Both comparisons are strict, so the accepted range is 1 to 999999. For example, 0 or
            // 1000000 fails here and falls through to the error message.
            if (nudWorkPlacesAmount.Value < nudWorkPlacesAmount.Maximum && nudWorkPlacesAmount.Value > nudWorkPlacesAmount.Minimum)
            {
                if (MessageBox.Show("Вы уверены, что хотите сохранить внесённые изменения?", @"Изменить?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    this.DialogResult = DialogResult.OK;
                    // Hiding instead of disposing keeps the form alive for the caller to read
                    // NewWorkplacesAmount.
                    this.Hide();
                }
            }
            else
                if (nudWorkPlacesAmount.Value > nudWorkPlacesAmount.Maximum)
                    nudWorkPlacesAmount.Value = nudWorkPlacesAmount.Maximum - 1;
                else
                    MessageBox.Show("Количество рабочих мест должно быть в пределах от 1 до 999999.", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnChange = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.nudWorkPlacesAmount = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nudWorkPlacesAmount)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(171, 114);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnChange
            // 
            this.btnChange.Location = new System.Drawing.Point(42, 114);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(75, 23);
            this.btnChange.TabIndex = 12;
            this.btnChange.Text = "Изменить";
            this.btnChange.UseVisualStyleBackColor = true;
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(51, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(184, 26);
            this.label1.TabIndex = 11;
            this.label1.Text = "Укажите количество рабочих мест\r\nпо выбранной профессии";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nudWorkPlacesAmount
            // 
            this.nudWorkPlacesAmount.Location = new System.Drawing.Point(54, 69);
            this.nudWorkPlacesAmount.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.nudWorkPlacesAmount.Name = "nudWorkPlacesAmount";
            this.nudWorkPlacesAmount.Size = new System.Drawing.Size(181, 20);
            this.nudWorkPlacesAmount.TabIndex = 10;
            this.nudWorkPlacesAmount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // fChangeWorkplacesAmount
            // 
            this.AcceptButton = this.btnChange;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(292, 165);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnChange);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nudWorkPlacesAmount);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = BitmapUtils.LoadIcon(@"Images/this.icon.ico");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fChangeWorkplacesAmount";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Изменение количества рабочих мест";
            ((System.ComponentModel.ISupportInitialize)(this.nudWorkPlacesAmount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

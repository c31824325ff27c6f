/*
 * A DateTimePicker that moves to the next date field by itself once a digit is typed. OnKeyPress
 * sets isKeyPress for digits, and any other key clears it. OnValueChanged then acts on the flag by
 * feeding a synthetic Right-arrow key-down through WndProc. Arrow key-downs reset the flag, so
 * changes made with the arrows never trigger the extra jump.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VELLABEX.Nabivalka.Perechen
{
    public class ucDateTimeControl : System.Windows.Forms.DateTimePicker
    {
        private System.Windows.Forms.DateTimePicker dateTimePicker1;

        /// <summary>
        /// флаг, который позволяет проверить было ли действие с клавиатурой, для того что бы по стрелкам ограничить выбор датой
        /// </summary>
        private bool isKeyPress = false;

        private System.ComponentModel.IContainer components = null;

        public ucDateTimeControl()
        {
            this.Format = DateTimePickerFormat.Custom;
        }

        protected override void WndProc(ref Message msg)
        {
            switch (msg.Msg)
            {
                case 0x100://WM_KEYDOWN
                    // Real arrow presses clear the flag before the value changes. The synthetic
                    // Right arrow sent from OnValueChanged clears it as well.
                    if ((msg.WParam == (IntPtr)(int)Keys.Up) || (msg.WParam == (IntPtr)(int)Keys.Down) || (msg.WParam == (IntPtr)(int)Keys.Left) || (msg.WParam == (IntPtr)(int)Keys.Right))
                        isKeyPress = false;
                    break;
                default:
                    break;
            }
            base.WndProc(ref msg);
        }
        protected override void OnValueChanged(EventArgs eventargs)
        {
            base.OnValueChanged(eventargs);

            if (isKeyPress)
            {

                // Sending Right through WndProc moves the cursor to the next field, for example
                // from day to month after a day is typed.
                Message msg = Message.Create(this.Handle, 0x100, (IntPtr)(int)Keys.Right, IntPtr.Zero);
                this.WndProc(ref msg);
                isKeyPress = false;
            }
        }    

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Only digits arm the jump. Separators and letters leave the cursor where it is.
            if (char.IsDigit(e.KeyChar))
                isKeyPress = true;
            else
                isKeyPress = false;
            base.OnKeyPress(e);
        }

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
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.SuspendLayout();
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateTimePicker1.Location = new System.Drawing.Point(0, 0);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(206, 20);
            this.dateTimePicker1.TabIndex = 0;
            // 
            // ucDateTimeControl
            // 
            this.Controls.Add(this.dateTimePicker1);
            this.Name = "ucDateTimeControl";
            this.Size = new System.Drawing.Size(206, 28);
            this.ResumeLayout(false);
        }
    }
}

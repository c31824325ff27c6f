/*
 * Dialog that stores the chosen answer in ResponseType, 0 for the first radio button and 1
 * otherwise, then hides with DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace VELLABEX.Nabivalka.Perechen
{
	public partial class Test_ResponseType : Form
	{
		public Test_ResponseType()
		{
			InitializeComponent();
			
		}

		public int ResponseType { get; set; }

		private void button1_Click(object sender, EventArgs e)
		{
			if (radioButton1.Checked)
				ResponseType = 0;
			else
				ResponseType = 1;
			this.DialogResult = DialogResult.OK;
			this.Hide();
		}
	}
}

/*
 * Lets a user set a new start and finish date for one profession code or one special mark code,
 * chosen by radio button, and shows how many rows the DB classes changed.
 */
using System;
using System.Windows.Forms;
using VELLABEX.Nabivalka.Perechen.DAL.SQLite;

namespace VELLABEX.Nabivalka.Perechen
{
	public partial class TestExpiredDictEnriesForm : Form
	{
		public TestExpiredDictEnriesForm()
		{
			InitializeComponent();
		}

		private void buttonSave_Click(object sender, EventArgs e)
		{
			int rowAffected = 0; int code = 0;

			if (radioButtonCodeProfession.Checked)
			{
				try
				{
					// int.Parse throws on empty, non-numeric or out-of-range text; the catch then
					// shows a message and returns before any update runs.
					code = int.Parse(tbCodeProfession.Text);
				}
				catch
				{
					MessageBox.Show("Неправильный идентификатор профессии");
					return;
				}

				DateTime start = dtStartProfession.Value;
				DateTime finish = dtFinishProfession.Value;

				rowAffected = this.UpdateProfession(code, start, finish);
				// A count of 0 or less is reported as no change.
				if (rowAffected <= 0)
				{
					MessageBox.Show("Данные не были изменены");
				}
				else
				{
					MessageBox.Show( string.Format("Изменен период действия {0} профессий", rowAffected));
				}
			}

			if (radioButtonCodeSpecialMark.Checked)
			{
				// Unlike the profession code, the special mark code is passed on as typed, with no
				// check.
				var specialMarkCode = this.tbCodeSpecialmark.Text;
				DateTime start = dtStartSpecialMark.Value;
				DateTime finish = dtFinishSpecialMark.Value;

				rowAffected = this.UpdateSpecialMark(specialMarkCode, start, finish);
				if (rowAffected <= 0)
				{
					MessageBox.Show("Данные не были изменены");
				}
				else
				{
					MessageBox.Show(string.Format("Изменен период действия {0} особого показателя", rowAffected));
				}
			}
		}

		/// <summary>
		/// Makes a new ProfessionDB on each call and returns its affected-row count.
		/// </summary>
		int UpdateProfession(int professionCode, DateTime start, DateTime finish)
		{
			var professionDb = new ProfessionDB();
			return professionDb.UpdateTimePeriodProfession(professionCode, start, finish);
		}

		int UpdateSpecialMark(string code, DateTime start, DateTime finish)
		{
			var specialMarkDb = new SpecialMarkDB();
			return specialMarkDb.UpdateTimePeriodSpecialMark(code, start, finish);
		}
	}
}

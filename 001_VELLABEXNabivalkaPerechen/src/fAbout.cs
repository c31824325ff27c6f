using System.Windows.Forms;
using VELLABEX.Nabivalka.Perechen.BLL;

namespace VELLABEX.Nabivalka.Perechen
{
    /// <summary>
    /// О программе: the program's name and its version, as the main window's title gives it
    /// (database version and dictionaries version).
    /// </summary>
    public partial class fAbout : Form
    {
        public fAbout()
        {
            InitializeComponent();
            var version = new PerechenVersion();
            lblVersion.Text = string.Format("Версия {0}.{1}", version.CodeVersion, version.DictionariesVersion);
        }
    }
}

using System.Windows.Forms;
using VELLABEX.Nabivalka.Perechen.DAL.SQLite;

namespace VELLABEX.Nabivalka.Perechen.ChooseProfession
{
    /// <summary>
    /// First step of adding a row: the reason (1 to 15) under which the row is listed. The caller
    /// reads ReasonId after DialogResult.OK.
    /// </summary>
    public partial class fChooseReason : Form
    {
        public int ReasonId { get { return (lbReasons.SelectedItem as ReasonItem).ReasonId; } }

        public fChooseReason()
        {
            InitializeComponent();
            FillReasons();
        }

        private void FillReasons()
        {
            foreach (var reason in new VELLABEXReasonDAL().GetReasons())
                lbReasons.Items.Add(new ReasonItem { ReasonId = reason.Key, DisplayText = reason.Value });
            if (lbReasons.Items.Count > 0)
                lbReasons.SelectedIndex = 0;
        }

        private class ReasonItem
        {
            public int ReasonId { get; set; }
            public string DisplayText { get; set; }
            public override string ToString()
            {
                return DisplayText;
            }
        }
    }
}

using System.Windows.Forms;
using VELLABEX.Domain.Base;
using VELLABEX.Domain.Perechen.DTO;
using VELLABEX.Nabivalka.Perechen.DAL.SQLite;

namespace VELLABEX.Nabivalka.Perechen.ChooseProfession
{
    /// <summary>
    /// Derived office or profession (tblProfessionDetail) of an OKRB profession: the details of the
    /// type the profession's OKRB code names. ProfessionDetailId is Int_NullValue for "не указывать".
    /// </summary>
    public partial class fChooseProfessionDetail : Form
    {
        public int ProfessionDetailId { get { return (cbProfessionDetail.SelectedItem as ProfessionDetailItem).ProfessionDetailId; } }

        public fChooseProfessionDetail(int professionId)
        {
            InitializeComponent();

            ProfessionDTO profession = new ProfessionDB().GetProfessionById(professionId, true);
            lblProfession.Text = string.Format("{0} {1}", profession.OKRBCode, profession.OKRBName);

            // The first entry is "не указывать", so the row can go without a detail.
            cbProfessionDetail.Items.Add(new ProfessionDetailItem { ProfessionDetailId = BaseDTO.Int_NullValue, DisplayText = "не указывать" });
            foreach (ProfessionDetailDTO detail in new ProfessionDetailDB().GetProfessionDetailsByTypeCode(profession.GetProfessionDetailTypeCodeByOKRB()))
            {
                cbProfessionDetail.Items.Add(new ProfessionDetailItem
                {
                    ProfessionDetailId = detail.ProfessionDetailID,
                    DisplayText = string.Format("{0:D2} {1}", detail.ProfessionDetailCode, detail.ProfessionDetailName)
                });
            }
            cbProfessionDetail.SelectedIndex = 0;
        }

        private class ProfessionDetailItem
        {
            public int ProfessionDetailId { get; set; }
            public string DisplayText { get; set; }
            public override string ToString()
            {
                return DisplayText;
            }
        }
    }
}

/*
 * Fills a read-only form through the SQLite data classes: the constructor loads the payer into
 * text boxes, then lists the subdivisions in a grid. Each grid row keeps its subdivision DTO in
 * Tag. The initial fill and the selection handler pass that DTO to ShowSubdivisionDetails, which
 * reloads the details by id and writes them as lines into one text box. The null sentinels of
 * BaseDTO for dates and the UNP show as empty text.
 */
using System;
using System.Windows.Forms;
using VELLABEX.Domain.Base;
using VELLABEX.Domain.Perechen.BLL;
using VELLABEX.Domain.Perechen.DTO;
using VELLABEX.Nabivalka.Perechen.DAL.SQLite;

namespace VELLABEX.Nabivalka.Perechen.OrganizationData
{
    /// <summary>
    /// The payer (Страхователь) and its subdivisions as loaded from the data archive, read-only.
    /// Selecting a subdivision shows its details below the list.
    /// </summary>
    public partial class fOrganizationData : Form
    {
        public fOrganizationData()
        {
            // Must run first, because the Fill methods write into controls that this call creates.
            InitializeComponent();
            FillPayer();
            FillSubdivisions();
        }

        private void FillPayer()
        {
            VELLABEXPayerDTO payer = new VELLABEXPayerDB().GetPayer();
            txtPayerId.Text = payer.PayerId.ToString();
            // An UNP equal to the Int_NullValue sentinel is shown blank rather than as its number.
            txtUnp.Text = payer.UNP == BaseDTO.Int_NullValue ? String.Empty : payer.UNP.ToString();
            txtFullName.Text = payer.FullName;
            txtShortName.Text = payer.ShortName;
            txtAddress.Text = payer.Address;
            txtPayerType.Text = payer.PayerType;
            // The payer code is the one of today's status.
            PayerStatus status = payer.GetStatus(DateTime.Today);
            // GetStatus can return null when no status covers today, leaving the code box empty.
            txtOrgCode.Text = status == null ? String.Empty : status.StatusCode;
            txtRegDate.Text = DateText(payer.RegDate);
            txtGosRegDate.Text = DateText(payer.GosRegDate);
        }

        private void FillSubdivisions()
        {
            foreach (PayerSubdivisionDTO subdivision in new PayerSubdivisionDB().GetPayerSubdivisions())
            {
                int index = dgvSubdivisions.Rows.Add(subdivision.PayerSubdivisionName, subdivision.PayerSubdivisionShortName,
                    DateText(subdivision.RegDate), DateText(subdivision.LiquidationDate));
                // The DTO kept in Tag lets the selection handler and the initial fill get the
                // subdivision back from the row.
                dgvSubdivisions.Rows[index].Tag = subdivision;
            }
            // With no subdivisions, the details box stays empty.
            if (dgvSubdivisions.Rows.Count > 0)
                ShowSubdivisionDetails((PayerSubdivisionDTO)dgvSubdivisions.Rows[0].Tag);
        }

        private void dgvSubdivisions_SelectionChanged(object sender, EventArgs e)
        {
            // CurrentRow is null when no cell is current, so the cast of Tag is skipped.
            if (dgvSubdivisions.CurrentRow != null)
                ShowSubdivisionDetails((PayerSubdivisionDTO)dgvSubdivisions.CurrentRow.Tag);
        }

        private void ShowSubdivisionDetails(PayerSubdivisionDTO subdivision)
        {
            var subdivisionDB = new PayerSubdivisionDB();
            // The lines use the reloaded details, but the status id is read from the DTO passed
            // in.
            PayerSubdivisionDTO details = subdivisionDB.GetDatailPayerSubDivisionsByID(subdivision.PayerSubdivisionId);
            // A subdivision without a status has 0 as its status id.
            string statusName = subdivision.VELLABEXOrgStatusId > 0 ? subdivisionDB.GetOrgFullStatusName(subdivision.VELLABEXOrgStatusId) : String.Empty;
            txtSubdivisionDetails.Lines = new[]
            {
                "Наименование: " + details.PayerSubdivisionName,
                "Вид подразделения: " + details.PayerSubDivisionDictName,
                "Адрес: " + details.Address,
                "Код страхователя: " + details.Code + "  " + statusName,
                "Дата регистрации: " + DateText(details.RegDate) + "  " + DocumentText(details.RegReasonType, details.RegReasonNum, details.RegReasonDate),
                "Дата ликвидации: " + DateText(details.LiquidationDate) + "  " + DocumentText(details.LiquidationReasonType, details.LiquidationReasonNum, details.LiquidationReasonDate)
            };
        }

        private static string DateText(DateTime date)
        {
            return date == BaseDTO.DateTime_NullValue ? String.Empty : date.ToShortDateString();
        }

        /// <summary>
        /// "type № number от date" of a registration or liquidation document; empty without a type.
        /// </summary>
        private static string DocumentText(string type, string num, DateTime date)
        {
            // Example: type "Приказ", num "12" and a null-sentinel date give "(Приказ № 12 от )".
            return String.IsNullOrEmpty(type) ? String.Empty : string.Format("({0} № {1} от {2})", type, num, DateText(date));
        }
    }
}

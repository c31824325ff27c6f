/*
 * A drop-down lists a head-organisation entry followed by the payer subdivisions valid at the
 * report start date, sorted by name. PayerSubdivisionId returns the id of the chosen entry once
 * the dialog closes through its OK or Cancel buttons.
 */
using System;
using System.Windows.Forms;
using VELLABEX.Nabivalka.Perechen.DAL.SQLite;
using VELLABEX.Domain.Base;

namespace VELLABEX.Nabivalka.Perechen.ChooseProfession
{
    public partial class fChooseSubdivision : Form
    {
        /// <summary>
        /// The constructor preselects index 0 and the list is DropDownList, so this cast finds a
        /// CbDisplayItem.
        /// </summary>
        public int PayerSubdivisionId { get { return (cbSubdivision.SelectedItem as CbDisplayItem).PayerSubdivisionId; } }

        public fChooseSubdivision(DateTime reportStartDate)
        {
            InitializeComponent();
            FillCbSubdivision(reportStartDate);
        }

        private void FillCbSubdivision(DateTime reportStartDate)
        {
            // The head entry is added before sorting and stays first, carrying
            // BaseDTO.Int_NullValue as its id.
            cbSubdivision.Items.Add(new CbDisplayItem()
            {
                PayerSubdivisionId = BaseDTO.Int_NullValue,
                DisplayText = "Головная организация"
            });

            var dal = new PayerSubdivisionDB();
            var subdivisions = dal.GetPayerSubdivisions(reportStartDate);

            // Only the fetched subdivisions are sorted, by name with string CompareTo, so
            // "Головная организация" keeps the top slot.
            subdivisions.Sort((a, b) => a.PayerSubdivisionName.CompareTo(b.PayerSubdivisionName));

            foreach (var subdivision in subdivisions)
            {
                cbSubdivision.Items.Add(new CbDisplayItem()
                {
                    PayerSubdivisionId = subdivision.PayerSubdivisionId,
                    DisplayText = subdivision.PayerSubdivisionName
                });
            }

            cbSubdivision.SelectedIndex = 0;


        }
        
        private class CbDisplayItem
        {
            public int PayerSubdivisionId { get; set; }
            public string DisplayText { get; set; }
            /// <summary>
            /// ComboBox shows each item through ToString, so DisplayText is what the user sees.
            /// </summary>
            public override string ToString()
            {
                return DisplayText;
            }
        }


    }
}

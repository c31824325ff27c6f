/*
 * Fills in or clears a row's certification order data. This applies only to rows not marked
 * DELETE, with a set ActualDateTo and activity code "МЕДРАБ". From the threshold date on, the user
 * is asked for the order date and number through the fUnlockReason dialog. Before that date both
 * values are reset.
 */
using System;
using VELLABEX.Nabivalka.Perechen.BLL;
using VELLABEX.Nabivalka.Perechen.ChooseProfession;
using VELLABEX.Domain.Base;
using VELLABEX.Domain.Perechen.BLL;
using VELLABEX.Domain.Perechen.DTO;
using System.Windows.Forms;

namespace VELLABEX.Nabivalka.Perechen.Utilities
{
    public class CertificationChecker
    {
        public static void CheckCertificationOrder(VELLABEXRow selectedRow, DateTime reportStartDate)
        {
            if (selectedRow.RowType != RowTypeEnum.DELETE)
            {
                // DateTime_NullValue marks an unset end date, and such rows are left untouched.
                if (selectedRow.ActualDateTo != BaseDTO.DateTime_NullValue && selectedRow.ActivityTypeCode == "МЕДРАБ")
                {
                    if (selectedRow.ActualDateTo >= Validator.CertificateOrderDateForMEDRAB)
                    {
                        using (fUnlockReason unlockReasonForm = new fUnlockReason(selectedRow, reportStartDate,null))
                        {
                            // Cancelling the dialog keeps whatever order date and number the row
                            // already had.
                            if (unlockReasonForm.ShowDialog() == DialogResult.OK)
                            {
                                selectedRow.CertificationOrderDate = unlockReasonForm.CertificationOrderDate;
                                selectedRow.CertificationOrderNum = unlockReasonForm.CertificationOrderNum;
                            }
                        }
                    }
                    else
                    {
                        // Dates before the threshold need no order, so stale values from an
                        // earlier entry are wiped.
                        selectedRow.CertificationOrderDate = BaseDTO.DateTime_NullValue;
                        selectedRow.CertificationOrderNum = null;
                    }
                }
            }
        }
    }
}

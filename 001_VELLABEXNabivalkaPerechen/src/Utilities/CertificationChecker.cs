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
        public static void CheckCertificationOrder(VELLABEXRow selectedRow, DateTime repStartDate)
        {
            if (selectedRow.RowType != RowTypeEnum.DELETE)
            {
                if (selectedRow.ActualDateTo != BaseDTO.DateTime_NullValue && selectedRow.ActivityTypeCode == "МЕДРАБ")
                {
                    if (selectedRow.ActualDateTo >= Validator.CertificateOrderDateForMEDRAB)
                    {
                        using (fUnlockReason fur = new fUnlockReason(selectedRow, repStartDate,null))
                        {
                            if (fur.ShowDialog() == DialogResult.OK)
                            {
                                selectedRow.CertificationOrderDate = fur.CertificationOrderDate;
                                selectedRow.CertificationOrderNum = fur.CertficationOrderNum;
                            }
                        }
                    }
                    else
                    {
                        selectedRow.CertificationOrderDate = BaseDTO.DateTime_NullValue;
                        selectedRow.CertificationOrderNum = null;
                    }
                }
            }
        }
    }
}

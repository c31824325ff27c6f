/*
 * Data access for a payer and the begin and end dates of its organisation and payer statuses, each
 * taken relative to an actual date. Payer status end dates also take an OrgStatusPeriodType.
 */
using VELLABEX.Domain.Perechen.BLL;
using VELLABEX.Domain.Perechen.DTO;
using System;

namespace VELLABEX.Domain.Perechen.DAL
{
    public interface IPPSPayerDB
    {
        DateTime GetOrgStatusBeginDate(DateTime actualDate);
        DateTime GetOrgStatusEndDate(DateTime actualDate);
        DateTime GetPayerStatusBeginDate(DateTime actualDate);
        DateTime GetPayerStatusEndDate(DateTime actualDate, OrgStatusPeriodType pCombineStatus);
        VELLABEXPayerDTO GetPayer();

        /// <summary>
        /// These overloads repeat the members above, adding an explicit payer id parameter.
        /// </summary>
        DateTime GetOrgStatusBeginDate(DateTime actualDate, int payerId);
        DateTime GetOrgStatusEndDate(DateTime actualDate, int payerId);
        DateTime GetPayerStatusBeginDate(DateTime actualDate, int payerId);
        DateTime GetPayerStatusEndDate(DateTime actualDate, int payerId, OrgStatusPeriodType pCombineStatus);
        VELLABEXPayerDTO GetPayer(int payerId);
    }
}

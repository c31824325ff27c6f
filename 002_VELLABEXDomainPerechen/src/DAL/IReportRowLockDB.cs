/*
 * Fetches the report row locks recorded for a payer.
 */
using VELLABEX.Domain.Perechen.DTO;
using System.Collections.Generic;

namespace VELLABEX.Domain.Perechen.DAL
{
    public interface IReportRowLockDB
    {
        List<ReportRowLock> GetReportRowLocks(int payerId);
    }
}

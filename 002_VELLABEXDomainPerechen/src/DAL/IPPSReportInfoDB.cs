/*
 * Queries on a payer's stored reports: whether a report number exists, also in the manual
 * processing queue, the highest report and row ids, all row ids, and work days between two dates.
 */
using System;
using System.Collections.Generic;

namespace VELLABEX.Domain.Perechen.DAL
{
    public interface IPPSReportInfoDb
    {
        bool ReportExists(int reportNum, int payerId);
        bool ReportExistsInManualProcessingQueue(int reportNum, int payerId);
        int GetMaxReportId(int payerId);
        int GetMaxReportRowId(int payerId);
        int GetWorkDays(DateTime startDate, DateTime endDate);
        List<int> GetAllRowIdsFor(int reportPayerId);
    }
}

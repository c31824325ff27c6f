/*
 * Fetches report inspections for a payer, either for one row or for the period between a from date
 * and a to date.
 */
using VELLABEX.Domain.Perechen.DTO;
using System;
using System.Collections.Generic;

namespace VELLABEX.Domain.Perechen.DAL
{
    public interface IReportInspectionDB
    {
        List<ReportInspection> GetReportInspections(VELLABEXRowDTO row, int payerId);
        List<ReportInspection> GetReportInspections(int payerId, DateTime periodFrom, DateTime periodTo);
    }
}

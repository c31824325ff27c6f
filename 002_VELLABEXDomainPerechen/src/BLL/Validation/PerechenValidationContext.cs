/*
 * Bundles the three data-access interfaces that rules receive in Check, so each rule reads rows,
 * report info and inspections through one object set once in the constructor.
 */
using VELLABEX.Domain.Perechen.DAL;

namespace VELLABEX.Domain.Perechen.BLL.Validation
{
    public class PerechenValidationContext
    {
        public readonly IPPSRowDB VELLABEXRowDb;
        public readonly IPPSReportInfoDb ReportInfoDb;
        public readonly IReportInspectionDB ReportInspectionDb;

        public PerechenValidationContext(IPPSRowDB vellabexRowDb, IPPSReportInfoDb reportInfoDb, IReportInspectionDB reportInspectionDb)
        {
            VELLABEXRowDb = vellabexRowDb;
            ReportInfoDb = reportInfoDb;
            ReportInspectionDb = reportInspectionDb;
        }
    }
}

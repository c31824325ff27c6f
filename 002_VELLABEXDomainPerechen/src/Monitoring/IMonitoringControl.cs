/*
 * Validates one row for a payer and returns the outcome as a monitoring control result.
 */
using VELLABEX.Domain.Perechen.BLL.Validation.Rules.Monitoring;
using VELLABEX.Domain.Perechen.DTO;

namespace VELLABEX.Domain.Perechen.Monitoring
{
    public interface IMonitoringControl
    {
        MonitoringControlResult IsRowValid(VELLABEXRowDTO rowToValidate, int payerId);
    }
}

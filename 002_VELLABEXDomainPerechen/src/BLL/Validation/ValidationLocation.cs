/*
 * Lists three validation locations: client, server and recontrol.
 */
using VELLABEX.Domain.Perechen.DAL;

namespace VELLABEX.Domain.Perechen.BLL.Validation
{
    public enum ValidationLocation
    {
        CLIENT,
        SERVER,
        RECONTROL
    }
}

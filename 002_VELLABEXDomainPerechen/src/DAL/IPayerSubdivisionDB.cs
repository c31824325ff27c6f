/*
 * Lookups for payer subdivisions by id: status begin and end dates, the subdivision DTO and
 * department names.
 */
using VELLABEX.Domain.Perechen.BLL;
using VELLABEX.Domain.Perechen.DTO;
using System;

namespace VELLABEX.Domain.Perechen.DAL
{
    public interface IPayerSubDivisionDbServer
    {
        DateTime GetOrgStatusBeginDate(int subdivisionId);
        DateTime GetOrgStatusEndDate(int subdivisionId);
        PayerSubdivisionDTO GetPayerSubdivisionById(int subdivisionId);
        string GetDepartmentNameById(int departmentId);        
    }

    /// <summary>
    /// Adds a full status name and a subdivision code, both keyed by org status id, so an
    /// implementation must also provide every server member.
    /// </summary>
    public interface IPayerSunDivisionDbNabivalka : IPayerSubDivisionDbServer
    {
        string GetOrgFullStatusName(int orgStatusId);
        string GetSubdivisionCode(int orgStatusId);
    }
}

/*
 * Builds a subdivision display name from a payer subdivision id and a slash-separated department
 * code, looking both up through the subdivision db server. When the id is set, it uses the chosen
 * short or full subdivision name, with the department name in parentheses if the code's last
 * segment is a number. Without an id it returns the department name alone, and with neither it
 * returns null.
 */
using System;
using System.Linq;
using VELLABEX.Domain.Base;
using VELLABEX.Domain.Perechen.DAL;
using VELLABEX.Domain.Perechen.DTO;

namespace VELLABEX.Domain.Perechen.Monitoring
{
    public class SubDivisionNameComposer
    {
        private readonly IPayerSubDivisionDbServer _subDivisionDb;

        public SubDivisionNameComposer(IPayerSubDivisionDbServer subDivisionDb)
        {
            _subDivisionDb = subDivisionDb;
        }
        
        public string GetShortName(int subDivisionId, string departmentCode)
        {
            return Get(subDivisionId, departmentCode, a => a.PayerSubdivisionShortName);
        }

        public string GetFullName(int subDivisionId, string departmentCode)
        {
            return Get(subDivisionId, departmentCode, a => a.PayerSubdivisionName);
        }

        /// <summary>
        /// fieldSelector chooses whether the short or the full subdivision name is read from the
        /// fetched DTO.
        /// </summary>
        string Get(int subDivisionId, string departmentCode, Func<PayerSubdivisionDTO, string> fieldSelector)
        {
            // если department_code != null -> конкатенируем с name
            var orgSubTypeId = GetSubTypeId(departmentCode);

            // если payer_subdivision_id != null -> берем из PayerSubdivisionDTO
            if (subDivisionId != BaseDTO.Int_NullValue)
            {
                var payerSubdivision = _subDivisionDb.GetPayerSubdivisionById(subDivisionId);
                if (orgSubTypeId != null)
                    return fieldSelector(payerSubdivision) + " (" + GetDepartmentName(orgSubTypeId.Value) + ")";
                return fieldSelector(payerSubdivision) ?? "";
            }

            // если payer_subdivision_id == null, то берем из словаря с department_code
            if (orgSubTypeId != null) return GetDepartmentName(orgSubTypeId.Value);

            // Callers receive null here, not an empty string.
            return null;
        }

        string GetDepartmentName(int orgSubTypeId)
        {
            return _subDivisionDb.GetDepartmentNameById(orgSubTypeId);
        }

        int? GetSubTypeId(string departmentCode)
        {
            if (string.IsNullOrEmpty(departmentCode)) return null;
            var lastSegment = departmentCode.Split('/').Last();
            // A last segment of "xx" means no department.
            if (lastSegment == "xx")
            {
                return null;
            }

            // "12/05" gives 5; any other non-numeric last segment makes Convert.ToInt32 throw a
            // FormatException.
            return Convert.ToInt32(lastSegment);
        }
    }
}

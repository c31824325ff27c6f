/*
 * Pairs a department id with its name. ToString returns only DepartmentName, so wherever the
 * object is turned into text, only the name appears.
 */
using VELLABEX.Domain.Base;

namespace VELLABEX.Domain.Perechen.DTO
{
    public class OrganizationDepartmentDTO : BaseDTO
    {
        public int DepartmentId { get; set; }
        public string DepartmentName { get; set; }

        public override string ToString()
        {
            return DepartmentName;
        }
		public OrganizationDepartmentDTO()
		{
            DepartmentId = Int_NullValue;
            DepartmentName = String_NullValue;
		}
    }
}

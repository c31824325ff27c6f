/*
 * Holds a complex doctor code with the doctor's post and department, each starting at the base
 * class's null marker until filled.
 */
using VELLABEX.Domain.Base;

namespace VELLABEX.Domain.Perechen.DTO
{
    public class ComplexDoctorDTO : BaseDTO
    {
        public int ComplexDoctorCode { get; set; }
        public string DoctorPost { get; set; }
        public string DoctorDepartment { get; set; }
		public ComplexDoctorDTO()
		{
            ComplexDoctorCode = Int_NullValue;
            DoctorDepartment = String_NullValue;
            DoctorPost = String_NullValue;
		}
    }
}

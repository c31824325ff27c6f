/*
 * Describes a serializable profession record: its OKRBCode and subcode, both names, the department
 * requirement flag and the Code2018 and Prof2018 pair.
 */
using System;
using VELLABEX.Domain.Base;

namespace VELLABEX.Domain.Perechen.DTO
{
    [Serializable]
    public class ProfessionDTO : BaseDTO
    {
        public int ProfessionID { get; set; }
        public int OKRBCode { get; set; }
        public int Subcode { get; set; }
        public string OKRBName { get; set; }
		public string VELLABEXName { get; set; }
        public int IsDepartmentNeccesary { get; set; }
        public bool IsOKRBProfession { get; set; }
		public bool ByUse { get; set; }
        public string Code2018 { get; set; }
        public string Prof2018 { get; set; }

        /// <summary>
        /// ByUse and IsOKRBProfession are not set here and start false. IsDepartmentNeccesary
        /// starts at 0, not at a null marker.
        /// </summary>
        public ProfessionDTO()
        {
            ProfessionID = Int_NullValue;
            OKRBCode = Int_NullValue;
            Subcode = Int_NullValue;
            OKRBName = String_NullValue;
			VELLABEXName = String_NullValue;
            IsDepartmentNeccesary = 0;
			Code2018 = String_NullValue;
            Prof2018 = String_NullValue;
        }
        /// <summary>
        /// Integer division drops the last four digits, so an OKRBCode of 123456 gives 12.
        /// </summary>
        public int GetProfessionDetailTypeCodeByOKRB()
        {
            return OKRBCode / 10000;
        }
    }
}

/*
 * Describes a lock on report rows for one payer over a date range. The lock is keyed by profession
 * codes, complex doctor code, activity type, special mark and subdivision, and carries a text
 * reason.
 */
using VELLABEX.Domain.Base;

namespace VELLABEX.Domain.Perechen.DTO
{
    public class ReportRowLock : BaseDTO
    {
        public long LockId { get; set; }
        public int PayerId { get; set; }
        public System.DateTime DateFrom { get; set; }
        public System.DateTime DateTo { get; set; }
        public int ProfessionCode { get; set; }
        public int ProfessionSubCode { get; set; }
        public int ProfessionDetailCode { get; set; }
        public int ComplexDoctorCode { get; set; }
        public string FullProfessionCode { get; set; }
        public bool IsOKRBProfession { get; set; }
        public string ActivityTypeCode { get; set; }
        public string SpecialMarkCode { get; set; }
        public int SubDivisionId { get; set; }
        public string SubDivisionCode { get; set; }
        public string LockReason { get; set; }

        /// <summary>
        /// ProfessionDetailCode and ComplexDoctorCode get their null marker through GetNullValue,
        /// which is passed the current value. FullProfessionCode, SubDivisionId and SubDivisionCode
        /// are not set and keep the language defaults of null and 0.
        /// </summary>
        public ReportRowLock()
		{
            LockId = Long_NullValue;
            PayerId = Int_NullValue;
            DateFrom = DateTime_NullValue;
            DateTo = DateTime_NullValue;
            ProfessionCode = Int_NullValue;
            ProfessionSubCode = Int_NullValue;
            ProfessionDetailCode = GetNullValue(ProfessionDetailCode);
            ComplexDoctorCode = GetNullValue(ComplexDoctorCode);
            IsOKRBProfession = false;
            ActivityTypeCode = String_NullValue;
            SpecialMarkCode = String_NullValue;
            LockReason = String_NullValue;
		}
    }
}

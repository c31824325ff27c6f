/*
 * Represents one report row: a profession entry with its codes, department, marks, tariff,
 * workplace count and dates, plus links to the row that cancels it or that it cancels. Equals and
 * GetHashCode both use only ReportRowId, so rows with the same id count as equal in dictionaries
 * and lookups. ActualDateFrom and ActualDateTo work out the period in which the row really applies
 * from the report start, the cancel dates and an optional liquidation date, and IsActual checks
 * that this period is not empty.
 */
using System;
using System.Diagnostics;
using VELLABEX.Domain.Base;

namespace VELLABEX.Domain.Perechen.DTO
{
    [DebuggerDisplay("id={ReportRowId}, AFrom={ActualDateFrom.ToShortDateString()}, ATo={ActualDateTo.ToShortDateString()}, Cancel={CancelDate.ToShortDateString()}, {RowType} }")]
    public class VELLABEXRowDTO : BaseDTO, ICloneable
    {
        public override bool Equals(object obj)
        {
            // Any object that is not a VELLABEXRowDTO, including null, makes rDto null and throws here.
            VELLABEXRowDTO rDto = obj as VELLABEXRowDTO;

            return ReportRowId == rDto.ReportRowId;
        }

        /// <summary>
        /// Returns the id itself, matching Equals. Changing ReportRowId while a row is a dictionary
        /// key or sits in a hash set leaves it in the wrong bucket.
        /// </summary>
        public override int GetHashCode()
        { 
            return ReportRowId;
        }

        public int ReportRowId { get; set; }
        public int ReportId { get; set; }
        public int OrderNum { get; set; }
        public string Reason { get; set; }
        public int ReasonId { get; set; }
        public int ProfessionId { get; set; }
        public int ProfessionCode { get; set; }
        public int ProfessionSubCode { get; set; }
        public int ProfessionDetailCode { get; set; }
        public int ProfessionDetailId { get; set; }
        public string ActivityTypeCode { get; set; }
		public string VELLABEXProfessionName { get; set; }
		public int ComplexDoctorCode { get; set; }
        public string DepartmentCode { get; set; }
        public string DepartmentName { get; set; }
        public string SpecialMark { get; set; }
        public string SpecialMark2 { get; set; }
        public decimal Tariff { get; set; }
        public int WorkplacesAmount { get; set; }
        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }
        public DateTime CertificationOrderDate { get; set; }
        public string CertificationOrderNum { get; set; }
        public RowTypeEnum RowType { get; set; }
        public DateTime CancelDate { get; set; }
        /// <summary>
        /// The period starts at BeginDate, or at ReportStartDate when BeginDate falls earlier. A
        /// BeginDate ten days before the report start therefore yields the report start, with the
        /// time of day dropped.
        /// </summary>
        public DateTime ActualDateFrom
        {
            get
            {
                return BeginDate.Date < ReportStartDate ? ReportStartDate.Date : BeginDate.Date;
            }
        }
        /// <summary>
        /// A DELETE row ends by its parent's cancel date, and any other row by its own. A set
        /// cancel date ends the row the day before it; otherwise the row ends on EndDate. A
        /// LiqSolutionDate pulls the end back to the day before liquidation when that is earlier,
        /// so a cancel on day 15 and a liquidation on day 10 give an end on day 9.
        /// </summary>
        public DateTime ActualDateTo
        {
            get
            {
                DateTime aDateTo = RowType == RowTypeEnum.DELETE ? ParentCancelDate : CancelDate;
                aDateTo = aDateTo != DateTime_NullValue ? aDateTo.AddDays(-1).Date : EndDate.Date;

                if (LiqSolutionDate.HasValue)
                {
                    aDateTo = new DateTime(Math.Min(LiqSolutionDate.Value.AddDays(-1).Ticks, aDateTo.Ticks));
                }
                
                return aDateTo;
            }
        }

        /// <summary>
        /// Null means no liquidation date limits the row.
        /// </summary>
        public DateTime? LiqSolutionDate { get; set; }
        
        /// <summary>
        /// False when the derived end falls before the start, for example when the cancel date is
        /// on or before the report start.
        /// </summary>
        public bool IsActual => ActualDateFrom <= ActualDateTo;
        
        public int ParentRowID { get; set; }
        public DateTime ParentCancelDate { get; set; }
        public DateTime ReportStartDate { get; set; }
        public int DeletedByRow { get; set; }
        public bool IsUnloaded { get; set; }
        public bool IsProfessionByUse { get; set; }
        public int DeletedByReportNum { get; set; }
        public bool DeleteRow { get; set; }

        /// <summary>
        /// Each field gets the base class's null marker except RowType, which starts as NEW.
        /// ReportId, OrderNum, ReportStartDate, LiqSolutionDate, DeletedByReportNum and the flags
        /// keep their language defaults.
        /// </summary>
        public VELLABEXRowDTO()
        {
            ReportRowId = Int_NullValue;
            Reason = String_NullValue;
            ReasonId = Int_NullValue;
            ProfessionId = Int_NullValue;
            ProfessionCode = Int_NullValue;
            ProfessionSubCode = Int_NullValue;
            ProfessionDetailCode = Int_NullValue;
            ProfessionDetailId = Int_NullValue;
            ActivityTypeCode = String_NullValue;
            VELLABEXProfessionName = String_NullValue;
            ComplexDoctorCode = Int_NullValue;
            DepartmentCode = String_NullValue;
            DepartmentName = String_NullValue;
            SpecialMark = String_NullValue;
            SpecialMark2 = String_NullValue;
            Tariff = Decimal_NullValue;
            WorkplacesAmount = Int_NullValue;
            BeginDate = DateTime_NullValue;
            EndDate = DateTime_NullValue;
            RowType = RowTypeEnum.NEW;
            CancelDate = DateTime_NullValue;
            ParentRowID = Int_NullValue;
            DeletedByRow = Int_NullValue;
            PayerSubdivisionId = Int_NullValue;
            ParentCancelDate = DateTime_NullValue;
			CertificationOrderDate = DateTime_NullValue;
			CertificationOrderNum = String_NullValue;
            StartDate = DateTime_NullValue;
        }

        /// <summary>
        /// Copies field by field. LiqSolutionDate and IsOKRBProfession are not copied and keep
        /// their defaults, whereas Clone copies every field. A null argument throws.
        /// </summary>
        public VELLABEXRowDTO(VELLABEXRowDTO other)
        {
            ReportRowId = other.ReportRowId;
            ReportId = other.ReportId;
            OrderNum = other.OrderNum;
            Reason = other.Reason;
            ReasonId = other.ReasonId;
            ProfessionId = other.ProfessionId;
            ProfessionCode = other.ProfessionCode;
            ProfessionSubCode = other.ProfessionSubCode;
            ProfessionDetailCode = other.ProfessionDetailCode;
            ProfessionDetailId = other.ProfessionDetailId;
            ActivityTypeCode = other.ActivityTypeCode;
            VELLABEXProfessionName = other.VELLABEXProfessionName;
            ComplexDoctorCode = other.ComplexDoctorCode;
            DepartmentCode = other.DepartmentCode;
            DepartmentName = other.DepartmentName;
            SpecialMark = other.SpecialMark;
            SpecialMark2 = other.SpecialMark2;
            Tariff = other.Tariff;
            WorkplacesAmount = other.WorkplacesAmount;
            BeginDate = other.BeginDate;
            EndDate = other.EndDate;
            CertificationOrderDate = other.CertificationOrderDate;
            CertificationOrderNum = other.CertificationOrderNum;
            RowType = other.RowType;
            CancelDate = other.CancelDate;
            ParentRowID = other.ParentRowID;
            ParentCancelDate = other.ParentCancelDate;
            ReportStartDate = other.ReportStartDate;
            DeletedByRow = other.DeletedByRow;
            IsUnloaded = other.IsUnloaded;
            IsProfessionByUse = other.IsProfessionByUse;
            DeletedByReportNum = other.DeletedByReportNum;
            DeleteRow = other.DeleteRow;
            PayerSubdivisionId = other.PayerSubdivisionId;
            StartDate = other.StartDate;
        }
        /// <summary>
        /// A row counts as new while ReportRowId still holds the null marker set by the
        /// parameterless constructor.
        /// </summary>
        public bool IsNew
        {
            get
            {                
                return this.ReportRowId == Int_NullValue;
            }
        }

        public bool IsOKRBProfession { get; set; }
        public int PayerSubdivisionId { get; set; }

        /// <summary>
        /// True once PayerSubdivisionId holds a real value in place of the null marker.
        /// </summary>
        public bool IsSubdivisionRow
        {
            get { return this.PayerSubdivisionId != Int_NullValue; }
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy that keeps the same ReportRowId, so the copy is
        /// equal to its source.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public DateTime StartDate { get; set; }
    }
}

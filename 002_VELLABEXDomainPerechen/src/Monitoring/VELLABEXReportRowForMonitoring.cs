/*
 * Holds one report row in the shape that the monitoring matchers and filters read: profession and
 * OKRB code, sub-code, special marks, activity type, dates, complex doctor data, profession name
 * and subdivision names. FromVELLABEXRowDTO fills it from a row DTO. It fetches the payer's UNP
 * through the payer db and composes the short and full subdivision names through
 * SubDivisionNameComposer, so each call goes through both db interfaces. The factory leaves
 * PayerName, the report and row numbers, SpecialMarkString, DDepartmentCode, ProfessionId,
 * ProfessionDetailId and ComplexDoctorPost at their defaults.
 */
using System;
using VELLABEX.Domain.Base;
using VELLABEX.Domain.Perechen.DTO;
using VELLABEX.Domain.Perechen.DAL;

namespace VELLABEX.Domain.Perechen.Monitoring
{
	public class VELLABEXReportRowForMonitoring
	{
	    public int PayerId { get; set; }
		public string PayerName { get; set; }
		public int VELLABEXReportNum { get; set; }
		public int VELLABEXReportRowId { get; set; }
	    public int VELLABEXReportRowNum { get; set; }
	    public string ProfessionCode { get; set; }
        public string OKRBCode { get; set; }
	    public string SubCode { get; set; }
        public string SpecialMark { get; set; }
	    public string SpecialMark2 { get; set; }
	    public string SpecialMarkString { get; set; }

        public string OrigActivityTypeCode { get; set; }
        /// <summary>
        /// "ВОДОЛАЗ" maps to "СП1"; every other value, null included, passes through unchanged.
        /// </summary>
        public string MappedActivityTypeCode
        {
            get
            { 
                switch (OrigActivityTypeCode)
                {
                    case "ВОДОЛАЗ": return "СП1";
                    default: return OrigActivityTypeCode;
                }
            }
        }
        public DateTime BeginDate { get; set; }
		public DateTime EndDate { get; set; }
		public DateTime CancelDate { get; set; }
		public DateTime ActualDateFrom { get; set; }
		public DateTime ActualDateTo { get; set; }

		public int DDepartmentCode { get; set; }
		public int ProfessionId { get; set; }
		public int VELLABEXProfessionId { get; set; }
		public int ProfessionDetailId { get; set; }
		public string ComplexDoctorCode { get; set; }
		public string UNP { get; set; }
		public DateTime ReportStartDate { get; set; }

		public RowTypeEnum RowType { get; set; }
		public bool IsActualRow { get; set; }
		public string ProfessionName { get; set; }
		public string ComplexDoctorPost { get; set; }

        /// <summary>
        /// Both subdivision names can be null when the row has neither a subdivision id nor a
        /// usable department code, and MatcherBySubDivision then returns all rows.
        /// </summary>
        public string SubDivisionName { get; set; }
        public string SubDivisionNameFull { get; set; }
        public int SubDivisionId { get; set; }
        public string DepartmentCode { get; set; }

        /// <summary>
        /// An empty ComplexDoctorCode makes MedrabMatcher3 add no title word.
        /// </summary>
        public VELLABEXReportRowForMonitoring()
        {
            SpecialMark2 = "";
            VELLABEXProfessionId = int.MinValue;
            ProfessionDetailId = int.MinValue;
            ComplexDoctorCode = "";
        }

	    public static VELLABEXReportRowForMonitoring FromVELLABEXRowDTO(VELLABEXRowDTO vellabexRowDTO, int payerId, 
            IPPSPayerDB payerDb, IPayerSubDivisionDbServer subDivisionDb)
	    {
            var result = new VELLABEXReportRowForMonitoring();
	        result.PayerId = payerId;
	        result.VELLABEXReportRowId = vellabexRowDTO.ReportRowId;
            result.ProfessionCode = vellabexRowDTO.ProfessionCode.ToString();
            // OKRBCode takes the same profession code value as ProfessionCode, and MedrabMatcher3
            // compares it with "20425".
            result.OKRBCode = vellabexRowDTO.ProfessionCode.ToString();
            // SubCode stays null when the DTO's sub-code is BaseDTO's null value.
            if (!BaseDTO.IsNullValue(vellabexRowDTO.ProfessionSubCode)) result.SubCode = vellabexRowDTO.ProfessionSubCode.ToString();
            result.SpecialMark = vellabexRowDTO.SpecialMark;
            result.SpecialMark2 = vellabexRowDTO.SpecialMark2;

            result.OrigActivityTypeCode = vellabexRowDTO.ActivityTypeCode;

	        result.BeginDate = vellabexRowDTO.BeginDate;
            result.EndDate = vellabexRowDTO.EndDate;
            result.CancelDate = vellabexRowDTO.CancelDate;
            result.ActualDateFrom = vellabexRowDTO.ActualDateFrom;
            result.ActualDateTo = vellabexRowDTO.ActualDateTo;

            result.RowType = vellabexRowDTO.RowType;
            result.ReportStartDate = vellabexRowDTO.ReportStartDate;

            result.UNP = payerDb.GetPayer(payerId).UNP.ToString();

	        result.IsActualRow = vellabexRowDTO.IsActual;
            result.VELLABEXProfessionId = vellabexRowDTO.ProfessionId;
            result.ProfessionName = vellabexRowDTO.VELLABEXProfessionName;


            result.ProfessionCode = vellabexRowDTO.ProfessionCode.ToString();
	        // This always replaces the empty default with the DTO value as text, which
	        // MedrabMatcher3 parses later.
	        result.ComplexDoctorCode = vellabexRowDTO.ComplexDoctorCode.ToString();


            result.SubDivisionId = vellabexRowDTO.PayerSubdivisionId;
            result.DepartmentCode = vellabexRowDTO.DepartmentCode;
	        // A new composer is made for each row. It is used twice, once for each name.
	        var subdivisionNameComposer = new SubDivisionNameComposer(subDivisionDb);
            result.SubDivisionName = subdivisionNameComposer.GetShortName(result.SubDivisionId, result.DepartmentCode);
            result.SubDivisionNameFull = subdivisionNameComposer.GetFullName(result.SubDivisionId, result.DepartmentCode);


            return result;
	    }
	}
}

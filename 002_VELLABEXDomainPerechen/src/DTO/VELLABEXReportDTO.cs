/*
 * Holds one report's header: its numbers, payer, type, dates and payer document. It also carries
 * the report's rows and the reply it received.
 */
using System;
using System.Collections.Generic;
using VELLABEX.Domain.Base;

namespace VELLABEX.Domain.Perechen.DTO
{
    public class VELLABEXReportDTO : BaseDTO
    {
        private bool isClosed;

        public int ReportId { get; set; }
        public int ReportNum { get; set; }
        public int PayerId { get; set; }
        public string ReportType { get; set; }
        public string XMLVersion { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime PayerDocDate { get; set; }
        public DateTime FormDate { get; set; }
        public DateTime UnloadDate { get; set; }
        public string PayerDocNum { get; set; }
        public PayerDocTypeEnum PayerDocType { get; set; }
        public List<VELLABEXRowDTO> Rows { get; set; }
        public bool IsClosed
        {
            get { return this.isClosed; }
            set { this.isClosed = value; }
        }
        /// <summary>
        /// The next order number is always the current row count plus one, so three rows give 4.
        /// The setter discards the value, so assigning it has no effect.
        /// </summary>
        public int NextOrderNum { get { return Rows.Count + 1; } set { } }
        public string ReportFileName { get; set; }
        public VELLABEXReply Reply { get; set; }

        /// <summary>
        /// FormDate takes the local clock at construction. XMLVersion and ReportType get fixed
        /// defaults, Rows starts empty, and UnloadDate keeps the language default.
        /// </summary>
        public VELLABEXReportDTO()
        {
            ReportId = Int_NullValue;
            PayerId = Int_NullValue;
            XMLVersion = "1.0";
            FormDate = DateTime.Now;
            StartDate = DateTime_NullValue;
            PayerDocDate = DateTime_NullValue;
            PayerDocNum = String_NullValue;
            ReportNum = Int_NullValue;
            ReportType = "pp";
            Rows = new List<VELLABEXRowDTO>();
        }
    }
}

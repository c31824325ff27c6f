/*
 * Describes one subdivision of a payer: its names, address, code and status id, plus the
 * registration and liquidation records, each made of a type, a number and a date. PayerId links it
 * to its parent payer, and VELLABEXPayerDTO keeps a list of these in SubDivisionList.
 */
using System;
using VELLABEX.Domain.Base;

namespace VELLABEX.Domain.Perechen.DTO
{
    public class PayerSubdivisionDTO : BaseDTO
    {
        public int PayerSubdivisionId { get; set; }
        public int PayerId { get; set; }
        public string PayerSubdivisionName { get; set; }
        public string PayerSubdivisionShortName { get; set; }
        public int VELLABEXOrgStatusId { get; set; }
        public string PayerSubDivisionDictName { get; set; }
        public string Address { get; set; }
        public string Code { get; set; }
        public DateTime RegDate { get; set; }
        public string RegReasonType { get; set; }
        public string RegReasonNum { get; set; }
        public DateTime RegReasonDate { get; set; }
        public DateTime LiquidationDate { get; set; }
        public string LiquidationReasonType { get; set; }
        public string LiquidationReasonNum { get; set; }
        public DateTime LiquidationReasonDate { get; set; }

        /// <summary>
        /// Every field, the dates included, starts at the base class's null marker. Callers must
        /// compare against those markers, not against language defaults, to tell whether a
        /// registration or liquidation was recorded.
        /// </summary>
        public PayerSubdivisionDTO()
		{
            PayerSubdivisionId = Int_NullValue;
            PayerId = Int_NullValue;
            PayerSubdivisionName = String_NullValue;
            PayerSubdivisionShortName = String_NullValue;
            VELLABEXOrgStatusId = Int_NullValue;
            PayerSubDivisionDictName = String_NullValue;
            Address = String_NullValue;
            Code = String_NullValue;
            RegDate = DateTime_NullValue;
            RegReasonType = String_NullValue;
            RegReasonNum = String_NullValue;
            RegReasonDate = DateTime_NullValue;
            LiquidationDate = DateTime_NullValue;
            LiquidationReasonType = String_NullValue;
            LiquidationReasonNum = String_NullValue;
            LiquidationReasonDate = DateTime_NullValue;
		}
    }
}

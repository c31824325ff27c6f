/*
 * Holds a payer's identity, registration and liquidation dates, subdivisions and a list of dated
 * statuses. The status lookups scan Statuses, or the merged list that OrgStatusCombiner builds
 * from it, for the first entry whose period covers the requested date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VELLABEX.Domain.Base;
using VELLABEX.Domain.Perechen.BLL;

namespace VELLABEX.Domain.Perechen.DTO
{
    public class VELLABEXPayerDTO : BaseDTO
    {
        public int PayerId { get; set; }

        public string FullName { get; set; }
        public string ShortName { get; set; }
        public string Address { get; set; }
        public bool DoNotCheckRegAndLiqDates { get; set; }
        public List<PayerStatus> Statuses { get; set; }

        /// <summary>
        /// The merged list is rebuilt on every read, so each GetMergedStatus call combines the
        /// whole Statuses list again.
        /// </summary>
        public List<PayerStatus> MergedStatuses => new OrgStatusCombiner().Combine(this.Statuses);

        /// <summary>
        /// A status matches when its BeginDate is on or before the date and its ExpireDate is on or
        /// after it or holds the null marker, which leaves the status open-ended. Find returns the
        /// first match in list order, or null when none match.
        /// </summary>
        public PayerStatus GetStatus(DateTime actualDate)
        {
            return Statuses.Find(item => item.BeginDate <= actualDate
                                         && (actualDate <= item.ExpireDate || item.ExpireDate == DateTime_NullValue));
        }

        public PayerStatus GetMergedStatus(DateTime actualDate)
        {
            return MergedStatuses.Find(item => item.BeginDate <= actualDate
                                               && (actualDate <= item.ExpireDate || item.ExpireDate == DateTime_NullValue));
        }

        /// <summary>
        /// Ordering by BeginDate picks the earliest status. An empty Statuses list makes First
        /// throw.
        /// </summary>
        public PayerStatus GetFirstStatus()
        {
            return Statuses.OrderBy(s => s.BeginDate).First();
        }

        public bool HasChildPayer { get; set; }
        public int StatusCode { get; set; }
        public bool IsManualInput { get; set; }
        public int UNP { get; set; }
        public DateTime RegDate { get; set; }
        public DateTime GosRegDate { get; set; }
        public DateTime LiqDate { get; set; }
        public string PayerType { get; set; }
        public string VELLABEXOrgCode { get; set; }
        public List<PayerSubdivisionDTO> SubDivisionList { get; set; }

        public VELLABEXPayerDTO()
        {
            PayerId = Int_NullValue;
            FullName = String_NullValue;
            ShortName = String_NullValue;
            Address = String_NullValue;
            UNP = Int_NullValue;
            RegDate = DateTime_NullValue;
            GosRegDate = DateTime_NullValue;
            PayerType = String_NullValue;
            VELLABEXOrgCode = String_NullValue;
            DoNotCheckRegAndLiqDates = false;
            LiqDate = DateTime_NullValue;
        }
    }
}

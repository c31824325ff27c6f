/*
 * Merges payer status date ranges into as few continuous ranges as possible. Each status becomes a
 * Period, PeriodsCombiner joins periods that overlap or touch by a day, and each result becomes a
 * new PayerStatus with ID -1 and an empty status code.
 */
using System;
using System.Collections.Generic;

namespace VELLABEX.Domain.Perechen.BLL
{
    public class OrgStatusCombiner
    {
        public List<PayerStatus> Combine(List<PayerStatus> inStatuses)
        {
            List<Period> sourcePeriods = new List<Period>();

            // An expiry of 1 Jan 1900 is treated as open-ended and mapped to DateTime.MaxValue, so
            // such statuses come back with ExpireDate set to MaxValue rather than the original
            // marker.
            inStatuses.ForEach(x => sourcePeriods.Add(new Period(x.BeginDate, x.ExpireDate == DateTime.Parse("01.01.1900") ? DateTime.MaxValue : x.ExpireDate)));

            List<Period> outPeriods = PeriodsCombiner.Combine(sourcePeriods);

            List<PayerStatus> outStatuses = new List<PayerStatus>();
            outPeriods.ForEach(x => outStatuses.Add(new PayerStatus(-1, x.DateFrom, x.DateTo, "")));

            return outStatuses;
        }
    }

    public class PayerStatus
    {
        public int VELLABEXOrgStatusID { get; set; }
        public string StatusCode { get; set; }
        public DateTime BeginDate { get; set; }
        public DateTime ExpireDate { get; set; }

        public PayerStatus(int vellabexOrgStatusID, DateTime beginDate, DateTime expireDate, string statusCode)
        {
            VELLABEXOrgStatusID = vellabexOrgStatusID;
            BeginDate = beginDate;
            ExpireDate = expireDate;
            StatusCode = statusCode;
        }
    }
}

/*
 * Records an inspection of one payer over a period, with the act date and number, a state id and a
 * list of Period objects. Periods has a private setter and starts as an empty list, so callers add
 * to it rather than replace it. Stateid is not set by the constructor and starts at 0.
 */
using System;
using System.Collections.Generic;
using VELLABEX.Domain.Base;
using VELLABEX.Domain.Perechen.BLL;

namespace VELLABEX.Domain.Perechen.DTO
{
    public class ReportInspection : BaseDTO
    {
        public int InspectionId { get; set; }
        public DateTime PeriodFrom { get; set; }
        public DateTime PeriodTo { get; set; }
        public int PayerId { get; set; }
        public DateTime ActDate { get; set; }
        public string ActNumber { get; set; }
        public int Stateid { get; set; }
        public List<Period> Periods { get; private set; }

        public ReportInspection()
		{
            InspectionId = Int_NullValue;
            PeriodFrom = DateTime_NullValue;
            PeriodTo = DateTime_NullValue;
            PayerId = Int_NullValue;
            ActDate = DateTime_NullValue;
            ActNumber = String_NullValue;
            Periods = new List<Period>();
		}

        /// <summary>
        /// Stateid and Periods are left out, and the dates use the current culture's short date
        /// form.
        /// </summary>
        public override string ToString()
        {
            return string.Format("InspectionId: {0}, PeriodFrom: {1}, PeriodTo: {2}, PayerId: {3}, ActDate: {4}, ActNumber: {5}", 
                InspectionId, PeriodFrom.ToShortDateString(), PeriodTo.ToShortDateString(), PayerId, ActDate.ToShortDateString(), ActNumber);
        }
    }
}

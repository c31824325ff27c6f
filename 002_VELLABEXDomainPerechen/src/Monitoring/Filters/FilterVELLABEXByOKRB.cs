/*
 * Keeps a monitoring row when its OKRBCode appears in either the OKRB2009 or the OKRB2017 list.
 * With no filter object, or with both lists empty, every row passes.
 */
using System;

namespace VELLABEX.Domain.Perechen.Monitoring.Filters
{
    public class FilterVELLABEXByOKRB
    {
        private readonly OKRBCode _okrbCode;

        public FilterVELLABEXByOKRB(OKRBCode okrbCode)
        {
            _okrbCode = okrbCode;
        }

        public bool Filter(VELLABEXReportRowForMonitoring vellabexRow)
        {
            if(_okrbCode == null)
                return true;

            if(_okrbCode.OKRB2009.Count == 0 && _okrbCode.OKRB2017.Count == 0)
                return true;

            return _okrbCode.OKRB2009.Contains(vellabexRow.OKRBCode) || _okrbCode.OKRB2017.Contains(vellabexRow.OKRBCode);
        }
    }
}

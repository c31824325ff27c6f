/*
 * Narrows the rows to those whose SpecialMark begins with the requested mark. A null or empty mark
 * returns the input list itself rather than a copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace VELLABEX.Domain.Perechen.Monitoring.Filters
{
    public class FilterVELLABEXBySpecialMark
    {
        public List<VELLABEXReportRowForMonitoring> Filter(List<VELLABEXReportRowForMonitoring> vellabexData, MonitoringVELLABEXParams vellabexParams)
        {
            if (String.IsNullOrEmpty(vellabexParams.specialMark))
                return vellabexData;

            return vellabexData.Where(r => r.SpecialMark.StartsWith(vellabexParams.specialMark)).ToList();
        }
    }
}

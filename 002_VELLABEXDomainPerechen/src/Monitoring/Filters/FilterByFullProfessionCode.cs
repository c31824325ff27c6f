/*
 * Keeps a monitoring report row when its profession code contains the code given at construction,
 * so "204" keeps "20425"; a null or empty filter code keeps every row.
 */
namespace VELLABEX.Domain.Perechen.Monitoring.Filters
{
    public class FilterByFullProfessionCode
    {
        string _filterCode;
        public FilterByFullProfessionCode(string professionCode)
        {
            _filterCode = professionCode;
        }
        public bool Filter(VELLABEXReportRowForMonitoring vellabexReportRowForMon)
        {
            if (string.IsNullOrEmpty(_filterCode)) return true;
            return vellabexReportRowForMon.ProfessionCode.Contains(_filterCode);
        }
    }
}

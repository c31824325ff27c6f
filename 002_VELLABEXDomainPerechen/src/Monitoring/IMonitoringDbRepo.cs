/*
 * Database access for monitoring: OKRB code lookups from 2009 or 2017 codes, loading report rows
 * for monitoring, the head UNP for a UNP, activity type codes per OKRB code, and saving result
 * rows.
 */
using System;
using System.Collections.Generic;
using VELLABEX.Domain.Perechen.DAL;

namespace VELLABEX.Domain.Perechen.Monitoring
{
    public interface IMonitoringDbRepo
    {
        OKRBCode OKRBCodesFrom2009(string okrb2009);
        OKRBCode OKRBCodesFrom2017(string okrb2017);
        List<VELLABEXReportRowForMonitoring> GetVELLABEXDataFromOracle(MonitoringVELLABEXParams vellabexParams);
        List<VELLABEXReportRowForMonitoring> GetVELLABEXDataFromOracle(int payerId, int vellabexReportRowId);
        string GetHeadUNP(string unp);
        void SaveDataToDb(List<MonitoringResultRow> resultRows);
        /// <summary>
        /// The 2009 variant takes the code as an int and the 2017 variant as a string.
        /// </summary>
        List<string> GetActivityTypeCodesFromOkrb2009(int okrb2009);
        List<string> GetActivityTypeCodesFromOkrb2017(string okrb2017);
        /// <summary>
        /// Counts PU2 entries for a payer between two dates, limited to the given OKRB 2017 codes.
        /// </summary>
        int CountPU2ForMonitoringRow(
            int payerid,
            DateTime startDate,
            DateTime endDate,
            List<string> okrb2017Codes
        );
    }
}

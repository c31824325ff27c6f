/*
 * Matches report rows from the database against monitoring records from a remote service and
 * returns merged result rows. UICall loads report rows through the repository, narrows them with
 * the request's filters and passes them to CombineVer1. ControlVELLABEXRow passes one row with the
 * control-period filter and the re-control gluing step. CombineVer1 fetches remote data for each
 * resolved list type and runs the same matcher chain for every report row. It copies the matches,
 * fills them from the report row, appends unmatched remote rows, removes duplicates, stamps the
 * guid and stops at the first list type that gave a match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using VELLABEX.Domain.Perechen.BLL.Validation.Rules;
using VELLABEX.Domain.Perechen.Monitoring.Filters;
using VELLABEX.Domain.Perechen.Monitoring.MonitoringDataFilters;
using VELLABEX.Domain.Base;

namespace VELLABEX.Domain.Perechen.Monitoring
{
    public class Combiner
    {
        private IMonitoringDbRepo _dbRepo;
        private IMonitoringRemoteService _monService;
        public Combiner(IMonitoringDbRepo dbRepo, IMonitoringRemoteService monService)
        {
            _monService = monService;
            _dbRepo = dbRepo;
        }
        /// <summary>
        /// Entry point for an interactive request: rows from Oracle are first narrowed by the
        /// request filters, then combined using the UI period filter, the UI data filter and the
        /// request's guid.
        /// </summary>
        public List<MonitoringResultRow> UICall(MonitoringVELLABEXParams vellabexParams)
        {
            var allVELLABEXData = _dbRepo.GetVELLABEXDataFromOracle(vellabexParams);
            var filteredVELLABEXDataByUIFilters = FilterVELLABEXDataWithUIFilters(allVELLABEXData, vellabexParams);
            return CombineVer1(vellabexParams, filteredVELLABEXDataByUIFilters, new FilterByPeriodsUI(), 
                new UIMonitoringDataFiter(), vellabexParams.guid);
        }

        /// <summary>
        /// The filters run one after another, each working on the previous result, so a row must
        /// pass every one of them. MonitoringListTypeResolver.Resolve throws ArgumentException when
        /// the request has neither an activity type code nor a list type.
        /// </summary>
        private List<VELLABEXReportRowForMonitoring> FilterVELLABEXDataWithUIFilters(List<VELLABEXReportRowForMonitoring> vellabexData, MonitoringVELLABEXParams vellabexParams)
        {
            var data = vellabexData;

            data = new FilterVELLABEXBySpecialMark().Filter(data, vellabexParams);
            OKRBCode okrb = OKRBCode.FromVELLABEXParams(vellabexParams, _dbRepo);
            var filterOkrb = new FilterVELLABEXByOKRB(okrb);
            data = data.Where(r => filterOkrb.Filter(r)).ToList();
            var filterFullProfessionCode = new FilterByFullProfessionCode(vellabexParams.okrbCode2009);
            data = data.Where(r => filterFullProfessionCode.Filter(r)).ToList();
            var filterByListType = new FilterVELLABEXByListType(new MonitoringListTypeResolver().Resolve(vellabexParams));
            data = data.Where(r => filterByListType.Filter(r)).ToList();
            return data;
        }

        /// <summary>
        /// Checks a single report row. The guid is empty and isControl is true, so CombineVer1 also
        /// glues control periods before the period filter runs.
        /// </summary>
        public List<MonitoringResultRow> ControlVELLABEXRow(MonitoringVELLABEXParams vellabexParams, VELLABEXReportRowForMonitoring vellabexReportRow)
        {
            return CombineVer1(vellabexParams, new List<VELLABEXReportRowForMonitoring>() { vellabexReportRow }, 
                new FilterByPeriodsControl(), new CommonMonitoringDataFilter(), "", true);
        }

        public List<MonitoringResultRow> CombineVer1(MonitoringVELLABEXParams vellabexParams, List<VELLABEXReportRowForMonitoring> vellabexReportRows,
            IFilterByPeriods filterByPeriods, IMonitoringDataFilter monitoringDataFilter, string guid, bool isControl=false)
        {
            List<MonitoringResultRow> combinedRows = new List<MonitoringResultRow>();

            var medrabListTypes = new MonitoringListTypeResolver().Resolve(vellabexParams);
            // List types are tried in resolver order, and the loop stops after the first type
            // where any report row got a match. For medical workers the order is 4, 6, 5, 2.
            foreach (int listtype in medrabListTypes)
            {
                // Reset for each list type and set once any report row finds a match.
                bool resFound = false;

                // Remote data is fetched and filtered once per list type and is shared by every
                // report row in the inner loop.
                var monitoringRemoteData = _monService.GetRemoteJsonData(vellabexParams, listtype);
                var filteredRemoteData = monitoringDataFilter.Filter(monitoringRemoteData, vellabexParams, _dbRepo);
                foreach (var vellabexRow in vellabexReportRows)
                {
                    // The matchers are built for each report row because they depend on that row's
                    // OKRB code and special mark.
                    var matcherMonByOKRB = new Matchers.MatcherMonByOKRB(_dbRepo.OKRBCodesFrom2009(vellabexRow.OKRBCode));
                    var matcherMonBySpecialMark = new Matchers.MatcherMonBySpecialMark(vellabexRow.SpecialMark);
                    // Every report row starts from the same filtered remote list, so one remote
                    // record can be matched to several report rows.
                    var rows = filteredRemoteData;
                    rows = rows.Where(matcherMonBySpecialMark.Match).ToList();
                    rows = rows.Where(matcherMonByOKRB.Match).ToList();
                    rows = Matchers.MatcherByListTypeForMed.Matcher(rows);
                    rows = new Matchers.Medrab.MedrabMatcher3().MatchMedrab(vellabexRow, rows);
                    rows = new Matchers.MatcherBySubDivision().MatchRows(vellabexRow, rows);
                    if (isControl)
                        rows = new MonitoringControlPeriodsGlue().GlueForRecontrol(rows);
                    rows = rows.Where(r => filterByPeriods.Match(vellabexRow.ActualDateFrom, vellabexRow.ActualDateTo, r)).ToList();
                    // Matches are cloned so that FillRows writes into copies and not into the
                    // shared remote objects. MemberwiseClone keeps monRowGUID, which
                    // AddEmptyMonitoringRows later uses to tell matched remote rows from unmatched
                    // ones.
                    rows = rows.Select(x => (MonitoringResultRow)x.Clone()).ToList();
                    // The match flag is taken before FillRows, because FillRows adds a blank
                    // placeholder to an empty list.
                    resFound |= rows.Count > 0;
                    // When nothing matched, FillRows adds one blank row, so every report row
                    // appears in the result at least once.
                    FillRows(vellabexRow, rows);
                    combinedRows.AddRange(rows);
                }
                // combinedRows is not reset between list types, so rows from earlier list types
                // stay in the result.
                combinedRows = AddEmptyMonitoringRows(filteredRemoteData, combinedRows, MonitoringListTypeResolver.MedrabToListTypeMap);
                combinedRows = new Filters.FilterMonByUnique().Filter(combinedRows);
                FillGuid(combinedRows, guid);
                if (resFound)
                {
                    break;
                }
            }
            return combinedRows;
        }

        /// <summary>
        /// Returns currentRows plus the remote rows whose monRowGUID is not among them. Every such
        /// row of a list type outside medRabListTypes is added. Of the types in medRabListTypes,
        /// only the first type in list order that has unmatched rows is added. Example: if
        /// unmatched rows exist for types 6 and 2, only the type-6 rows are appended.
        /// </summary>
        public List<MonitoringResultRow> AddEmptyMonitoringRows(List<MonitoringResultRow> monitoringDataRows, List<MonitoringResultRow> currentRows, List<int> medRabListTypes) 
        {
            var guids = currentRows.Select(r => r.monRowGUID);
            List<MonitoringResultRow> result = CloneObject.Clone(currentRows);

            result.AddRange(
                monitoringDataRows.Where(r => !guids.Contains(r.monRowGUID) && !medRabListTypes.Contains(r.listType)));

            foreach (int listtype in medRabListTypes)
            {
                var emptyRows = monitoringDataRows.Where(r => !guids.Contains(r.monRowGUID)).Where(r => r.listType == listtype);
                result.AddRange(emptyRows);
                if (emptyRows.Count() > 0)
                    return result;
            }
            return result;
        }

        /// <summary>
        /// Copies identifying data from the report row onto every result row, so each row can be
        /// traced back to its report row.
        /// </summary>
        private void FillRows(VELLABEXReportRowForMonitoring vellabexRow, List<MonitoringResultRow> rows)
        {
            if (rows.Count == 0)
                rows.Add(new MonitoringResultRow());

            foreach (var row in rows)
            {
                row.payerid = vellabexRow.PayerId;
                row.okrbcode = vellabexRow.OKRBCode;
                row.professionId = vellabexRow.ProfessionId.ToString();
                row.vellabexProfessionId = vellabexRow.VELLABEXProfessionId.ToString();
                row.activitytypecode = vellabexRow.OrigActivityTypeCode;
                row.specialmark1 = vellabexRow.SpecialMark;
                row.vellabexPeriodFrom = vellabexRow.BeginDate;
                row.vellabexPeriodTo = vellabexRow.EndDate;
                row.ppsreportperiod = $"{vellabexRow.BeginDate.ToShortDateString()} - {vellabexRow.EndDate.ToShortDateString()}";
                row.ppsreportnum = vellabexRow.VELLABEXReportNum.ToString();
                row.vellabexReportRowId = vellabexRow.VELLABEXReportRowId;
                // These assignments overwrite the BeginDate/EndDate values set above, so the
                // period fields end up holding the actual dates. ppsreportperiod still shows
                // BeginDate–EndDate.
                row.vellabexPeriodFrom = vellabexRow.ActualDateFrom;
                row.vellabexPeriodTo = vellabexRow.ActualDateTo;
            }
        }

        private void FillGuid(List<MonitoringResultRow> rows, string guid)
        {
            rows.ForEach(r => r.guid = guid);
        }
    }
}

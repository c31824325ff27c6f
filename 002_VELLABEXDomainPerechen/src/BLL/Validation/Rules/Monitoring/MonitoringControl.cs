/*
 * Checks report rows against monitoring data. Each row is converted to a monitoring form together
 * with payer and subdivision data. Rows whose original activity code is not a
 * MonitoringActivityTypeCodes member get an empty result. Other rows are matched through a
 * Combiner, using parameters that include the head UNP from the monitoring repository.
 * MonitoringControlResult keeps the source row and the matches that have an OKRB code and a job
 * code. From these it decides whether the row fails and builds the 207001 message. Report results
 * are keyed by the report's own row objects.
 */
using System;
using VELLABEX.Domain.Perechen.DTO;
using VELLABEX.Domain.Perechen.DAL;
using VELLABEX.Domain.Perechen.Monitoring;
using System.Collections.Generic;
using System.Linq;


namespace VELLABEX.Domain.Perechen.BLL.Validation.Rules.Monitoring
{
    public class MonitoringControl : IMonitoringControl
    {
        private readonly IMonitoringRemoteService _monitoringService;
        private readonly IMonitoringDbRepo _monDb;
        private readonly IPPSPayerDB _payerDb;
        private readonly IPayerSubDivisionDbServer _subDivDb;

        public MonitoringControl(IMonitoringRemoteService monitoringRemoteService, IMonitoringDbRepo monitoringDb,
            IPPSPayerDB payerDb, IPayerSubDivisionDbServer subDivDb)
        {
            _monDb = monitoringDb;
            _monitoringService = monitoringRemoteService;
            _payerDb = payerDb;
            _subDivDb = subDivDb;
        }

        public Dictionary<VELLABEXRowDTO, MonitoringControlResult> IsReportValid(VELLABEXReportDTO report)
        {
            Dictionary<VELLABEXRowDTO, MonitoringControlResult> res = new Dictionary<VELLABEXRowDTO, MonitoringControlResult>();
            foreach (VELLABEXRowDTO row in report.Rows)
            {
                MonitoringControlResult rowResult = IsRowValid(row, report.PayerId);
                // Dictionary.Add throws ArgumentException if a key equal to an earlier one is
                // added.
                res.Add(row, rowResult);
            }
            return res;
        }

        public MonitoringControlResult IsRowValid(VELLABEXRowDTO rowToValidate, int payerId)
        {
            var reportRowForMonitoring = VELLABEXReportRowForMonitoring.FromVELLABEXRowDTO(rowToValidate, payerId, _payerDb, _subDivDb);

            // Uses OrigActivityTypeCode from the converted row; the early return carries no
            // matches.
            if (!Enum.IsDefined(typeof(MonitoringActivityTypeCodes), reportRowForMonitoring.OrigActivityTypeCode)) return new MonitoringControlResult(rowToValidate);

            var monParams = MonitoringVELLABEXParams.FromReportRow(reportRowForMonitoring, _monDb.GetHeadUNP(reportRowForMonitoring.UNP));

            // A new Combiner is built for every row over the same repository and remote service.
            Combiner combiner = new Combiner(_monDb, _monitoringService);

            var matchedRows = combiner.ControlVELLABEXRow(monParams, reportRowForMonitoring);

            var result = new MonitoringControlResult(rowToValidate);
            result.AddMatch(matchedRows);
            return result;
        }
    }

    public class MonitoringControlResult
    {
        /// <summary>
        /// HasErrors exempts МЕДРАБ rows whose actual end falls before this date.
        /// </summary>
        readonly DateTime _medrabDate = DateTime.ParseExact("10.07.2016", "dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture);
        public List<MonitoringResultRow> MatchedMonRows;
        private readonly VELLABEXRowDTO _rowToValidate;

        /// <summary>
        /// Leaves the source row and MatchedMonRows unset, so HasErrors, AddMatch and ErrorMessage
        /// need the constructor that takes a row.
        /// </summary>
        public MonitoringControlResult()
        {
        }

        public MonitoringControlResult(VELLABEXRowDTO rowToValidate)
        {
            _rowToValidate = rowToValidate;
            MatchedMonRows = new List<MonitoringResultRow>();
        }

        /// <summary>
        /// A row fails only when it is not DELETE, its activity code is a monitoring type, it is
        /// not an exempt МЕДРАБ row, and no match was kept.
        /// </summary>
        public bool HasErrors()
        {
            if (_rowToValidate.RowType == RowTypeEnum.DELETE) return false; // строка на удаление не проверяется
            bool isMonitoringType = Enum.IsDefined(typeof(MonitoringActivityTypeCodes), _rowToValidate.ActivityTypeCode);
            if (!isMonitoringType) return false; //неМонтиторинговый код вида дсятельности

            if (_rowToValidate.ActualDateTo < _medrabDate && _rowToValidate.ActivityTypeCode == "МЕДРАБ") return false;
            return MatchedMonRows.Count == 0;
        }

        public void AddMatch(List<MonitoringResultRow> monitoringRows)
        {
            // Keeps a match only if okrbcode is non-empty and at least one of the 2009 or 2017 job
            // codes is non-empty. For example, okrbcode set, 2009 empty and 2017 set is kept,
            // while an empty okrbcode is dropped whatever the job codes.
            List<MonitoringResultRow> monitoringRowsWithJobCode = monitoringRows.Where(
                r => (!string.IsNullOrEmpty(r.okrbcode)) && (!string.IsNullOrEmpty(r.mon_jobcode_2009) 
                || !string.IsNullOrEmpty(r.mon_jobcode_2017))).ToList();
            MatchedMonRows.AddRange(monitoringRowsWithJobCode);
        }

        public ErrorMessage ErrorMessage()
        {
            // Fills the 207001 template with order number, profession code, special mark, activity
            // code and actual dates as short dates in the current culture, with Monitoring
            // severity.
            return new ErrorMessage(
                ValidationMessages.RuleMonitoring_207001.Code,
                string.Format(ValidationMessages.RuleMonitoring_207001.Text,
                    _rowToValidate.OrderNum,
                    _rowToValidate.ProfessionCode,
                    _rowToValidate.SpecialMark,
                    _rowToValidate.ActivityTypeCode, // код вида деятельности
                    _rowToValidate.ActualDateFrom.ToShortDateString(),
                    _rowToValidate.ActualDateTo.ToShortDateString()
                    ),
                PerechenErrorMessageType.Monitoring
            );
        }
    }
}

/*
 * Parameters for a monitoring query, kept in public fields. They are built either from HTTP query
 * values or from a report row. Combiner, the filters, MonitoringListTypeResolver and OKRBCode all
 * read from this one object.
 */
using System;
using System.Collections.Specialized;
using System.Globalization;

namespace VELLABEX.Domain.Perechen.Monitoring
{
    public class MonitoringVELLABEXParams
    {
        public string okrbCode2009;
        public string okrbCode2017;
        public int payerId;
        public string requestUNP;
        public string headUNP;
        public DateTime periodFrom;
        public DateTime periodTo;
        public string specialMark;
        public string activityTypeCode;
        public string certificationNum;
        public DateTime certificationDate;
        public string guid;
        public int processingStatusId;
        public string listType;

        /// <summary>
        /// A missing payerId becomes Int32.MinValue and a missing processing_type becomes 1.
        /// period_begin and period_end are required in yyyy-MM-dd form, and ParseExact throws if
        /// either is missing or in another format. certificationDate is parsed with the current
        /// culture and is MinValue when absent.
        /// </summary>
        public static MonitoringVELLABEXParams FromHttpParams(NameValueCollection httpParams)
        {
            var ppsparams = new MonitoringVELLABEXParams();
            ppsparams.okrbCode2009 = httpParams["okrbCode2009"];
            ppsparams.okrbCode2017 = httpParams["okrbCode2017"];
            ppsparams.payerId = String.IsNullOrEmpty(httpParams["payerId"]) ? Int32.MinValue : Convert.ToInt32(httpParams["payerId"]);
            ppsparams.processingStatusId = String.IsNullOrEmpty(httpParams["processing_type"]) ? 1 : Convert.ToInt32(httpParams["processing_type"]);
            ppsparams.requestUNP = httpParams["unp"];
            ppsparams.headUNP = httpParams["headUNP"];
            ppsparams.periodFrom = DateTime.ParseExact(httpParams["period_begin"], "yyyy-MM-dd", CultureInfo.InvariantCulture);
            ppsparams.periodTo = DateTime.ParseExact(httpParams["period_end"], "yyyy-MM-dd", CultureInfo.InvariantCulture);
            ppsparams.specialMark = httpParams["specialMark"];
            ppsparams.activityTypeCode = ResolveActTypeCode(httpParams["activityTypeCode"]);
            ppsparams.certificationNum = httpParams["certificationNum"];
            ppsparams.certificationDate = String.IsNullOrEmpty(httpParams["certificationDate"]) 
                ? DateTime.MinValue : DateTime.Parse(httpParams["certificationDate"]);
            ppsparams.guid = httpParams["guid"];

            ppsparams.listType = httpParams["listtype"];
            return ppsparams;
        }

        /// <summary>
        /// Enum.Parse accepts a member name or a numeric string, and ToString returns the member
        /// name. A name that is not a member throws ArgumentException. An empty input gives "",
        /// which the resolver treats as no activity type.
        /// </summary>
        public static string ResolveActTypeCode(string activityTypeCodeId)
        {
            if (string.IsNullOrEmpty(activityTypeCodeId))
                return "";
            return ((MonitoringActivityTypeCodes)Enum.Parse(typeof(MonitoringActivityTypeCodes), activityTypeCodeId)).ToString();
        }

        /// <summary>
        /// The query period runs for five years from the report start. listType is set to "" so the
        /// resolver goes by the activity type. okrbCode2017 and guid are left null.
        /// </summary>
        public static MonitoringVELLABEXParams FromReportRow(VELLABEXReportRowForMonitoring row, string headUNP)
        {
            var ppsparams = new MonitoringVELLABEXParams();
            ppsparams.okrbCode2009 = row.OKRBCode;
            ppsparams.payerId = row.PayerId;
            ppsparams.requestUNP = row.UNP;
            ppsparams.headUNP = headUNP;
            ppsparams.periodFrom = row.ReportStartDate;
            ppsparams.periodTo = ppsparams.periodFrom.AddYears(5);
            ppsparams.specialMark = row.SpecialMark;
            ppsparams.activityTypeCode = row.OrigActivityTypeCode;
            
            ppsparams.listType = "";
            return ppsparams;
        }
    }
}

/*
 * One output row that joins a remote monitoring record (the mon_ fields) with the report-row
 * fields filled in by Combiner. A row is identified in two ways. monRowGUID is a per-instance id
 * that clones keep. Equality and hashing use only five monitoring fields, which is what lets
 * duplicates be detected. DateFrom and DateTo read the text period bounds, and an unreadable or
 * missing bound counts as open.
 */
using System;
using System.Globalization;

namespace VELLABEX.Domain.Perechen.Monitoring
{
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("{vellabexReportRowId} = {mon_ordernumdate}, {okrbcode}, {specialmark1}, {mon_jobcode_2009}, {mon_jobcode_2017}, {mon_spisok}")]
    public class MonitoringResultRow : ICloneable
    {
        /// <summary>
        /// A fresh GUID is set in the constructor, and Clone copies it, so a clone and its source
        /// share the same id.
        /// </summary>
        public Guid monRowGUID { get; set; }
        public int payerid { get; set; }
        public string unp { get; set; }
        public string okrbcode { get; set; }
        public string ppsprofessionname { get; set; }

        public string activitytypecode { get; set; }
        public string specialmark1 { get; set; }
        public string ppsreportperiod { get; set; }
        public DateTime vellabexPeriodFrom { get; set; }
        public DateTime vellabexPeriodTo { get; set; }
        public string ppsreportnum { get; set; }
        public string professionId { get; set; }
        public string vellabexProfessionId { get; set; }
        	
        public string mon_jobcode_2009 { get; set; }
        public string mon_jobcode_2017 { get; set; }
        public string mon_jobtitle { get; set; }
        public string mon_dept { get; set; }
        public string mon_spisok { get; set; }
        public string mon_spec_ind { get; set; }
        public string mon_start { get; set; }
        public string mon_end { get; set; }
        public string mon_ordernumdate { get; set; }

        public string mon_employees { get; set; }
        public string mon_class { get; set; }

        public DateTime mon_orderDate { get; set; }
        public string mon_orderNum { get; set; }
        public DateTime mon_data_zagruzki { get; set; }
        public DateTime mon_data_obrabotki { get; set; }
        public DateTime? mon_change_date { get; set; }
        public string mon_change_number { get; set; }
        public string guid {get; set;}
        public int listType { get; set; }	               
        public int vellabexReportRowId { get; set; }

        public MonitoringResultRow()
        {
            monRowGUID = Guid.NewGuid();
        }

        /// <summary>
        /// A shallow copy is enough here because every member is a string, a value type or a
        /// nullable DateTime.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        /// <summary>
        /// object.Equals handles nulls on either side and then calls the Equals override.
        /// </summary>
        public static bool operator ==(MonitoringResultRow r1, MonitoringResultRow r2)
        {
            return object.Equals(r1, r2);
        }

        public static bool operator !=(MonitoringResultRow r1, MonitoringResultRow r2)
        {
            return !(r1 == r2);
        }

        /// <summary>
        /// Two rows are equal when unp, both job codes, mon_spisok and mon_spec_ind match by
        /// ordinal comparison. Report-row fields, dates and monRowGUID are ignored, so copies of
        /// one remote record filled for different report rows compare equal.
        /// </summary>
        protected bool Equals(MonitoringResultRow other)
        {
            return string.Equals(unp, other.unp) &&
                   string.Equals(mon_jobcode_2009, other.mon_jobcode_2009) && string.Equals(mon_jobcode_2017, other.mon_jobcode_2017) &&
                   string.Equals(mon_spisok, other.mon_spisok) &&
                   string.Equals(mon_spec_ind, other.mon_spec_ind);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((MonitoringResultRow)obj);
        }

        /// <summary>
        /// Combines the same five fields that Equals uses, so equal rows get equal hashes. A null
        /// field counts as 0, and unchecked lets the multiply by 397 wrap around without throwing.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int hashCode = (unp != null ? unp.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (mon_jobcode_2009 != null ? mon_jobcode_2009.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (mon_jobcode_2017 != null ? mon_jobcode_2017.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (mon_spisok != null ? mon_spisok.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (mon_spec_ind != null ? mon_spec_ind.GetHashCode() : 0);
                return hashCode;
            }
        }

        /// <summary>
        /// Parses mon_start only in dd.MM.yyyy form. For example, "05.03.2020" gives 5 March 2020,
        /// while "2020-03-05", an empty value or null gives DateTime.MinValue, meaning the start is
        /// open.
        /// </summary>
        public DateTime DateFrom()
        {
            DateTime date;
            if (DateTime.TryParseExact(mon_start, "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                return date;
            }
            return DateTime.MinValue;
        }

        /// <summary>
        /// Uses the same parsing on mon_end. A missing or unreadable end gives DateTime.MaxValue,
        /// meaning the end is open.
        /// </summary>
        public DateTime DateTo()
        {
            DateTime date;
            if (DateTime.TryParseExact(mon_end, "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                return date;
            }
            return DateTime.MaxValue;
        }


    }
}

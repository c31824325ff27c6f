/*
 * Exports a report through the steps of the unload handler and reads the file back. Export makes a
 * report with one row, stamps and stores its unload date, writes the file and returns the report.
 * ReadExported undoes the bracket encoding and parses the XML. The test compares root and row
 * attributes with the report and checks that the report is closed afterwards. Export and
 * ReadExported are internal static so other tests can reuse them.
 */
using System;
using System.IO;
using System.Xml;
using VELLABEX.Nabivalka.Perechen.BLL;
using VELLABEX.Nabivalka.Perechen.DAL.SQLite;
using VELLABEX.Perechen.Tests.Database;
using Xunit;

namespace VELLABEX.Perechen.Tests.Export
{
    /// <summary>
    /// Перечень → Выгрузить перечень: the report file written through VELLABEXReport.SaveToXml.
    /// </summary>
    [Collection("Database")]
    public class ExportTests : IDisposable
    {
        static readonly DateTime Start = new DateTime(2024, 1, 1);
        /// <summary>
        /// One temp file per test instance, deleted by Dispose.
        /// </summary>
        readonly string _file = Path.GetTempFileName();

        /// <summary>
        /// The payer is present and there are no reports, so the new report is the only one.
        /// </summary>
        public ExportTests()
        {
            TestDatabase.AddPayer();
            TestDatabase.ClearReports();
        }

        public void Dispose()
        {
            File.Delete(_file);
        }

        /// <summary>
        /// The handler's steps on the open report chosen in cbReports: the unload date stamped,
        /// the file written, the report closed. Gives the report as loaded before the export.
        /// </summary>
        internal static VELLABEXReport Export(string file)
        {
            // AddWelderRow goes to the current report, which is the one just made; reloading it by
            // id brings the row into report.
            int reportId = ReportTests.NewReport(Start).ReportId;
            ReportTests.AddWelderRow(VELLABEXReportDB.GetCurrentReport());
            var report = VELLABEXReportDB.LoadFromDB(reportId);
            // The same moment goes to the database and to the object, so the file's
            // reportUnloadDateTime can be compared with report.UnloadDate.
            var unloadDate = DateTime.Now;
            new VELLABEXReportDB().UpdateUnloadDate(report.ReportId, unloadDate);
            report.UnloadDate = unloadDate;
            // Writing the file also closes the report in the database, as the last assert of the
            // test shows.
            report.SaveToXml(file, report);
            return report;
        }

        /// <summary>
        /// The file is the XML text with '&lt;' written as '@' and '>' as '~', in one pair of brackets.
        /// </summary>
        internal static XmlElement ReadExported(string file)
        {
            string text = File.ReadAllText(file);
            // The outer '<' is kept, and the XML's own first '<' appears as '@'.
            Assert.StartsWith("<@?xml", text);
            var doc = new XmlDocument();
            // Dropping the first and last characters removes the outer bracket pair; the
            // substitutions then restore the XML.
            doc.LoadXml(text.Substring(1, text.Length - 2).Replace('@', '<').Replace('~', '>'));
            return doc.DocumentElement;
        }

        [Fact]
        public void The_exported_file_carries_the_report_and_its_rows_and_closes_the_report()
        {
            VELLABEXReport report = Export(_file);

            XmlElement root = ReadExported(_file);
            Assert.Equal("report", root.Name);
            Assert.Equal("123456789", root.GetAttribute("payerNum"));
            Assert.Equal(report.ReportId.ToString(), root.GetAttribute("reportId"));
            Assert.Equal("2024-01-01", root.GetAttribute("startdate"));
            // Seconds precision with a literal T; fractions of a second are not written.
            Assert.Equal(report.UnloadDate.ToString("yyyy-MM-dd'T'HH:mm:ss"), root.GetAttribute("reportUnloadDateTime"));
            Assert.Equal("15-к", root.GetAttribute("payerdocnum"));
            VELLABEXRow row = report.Rows[0];
            var dataRow = (XmlElement)root.SelectSingleNode("dataRow");
            Assert.Single(root.SelectNodes("dataRow"));
            Assert.Equal(row.ReportRowId.ToString(), dataRow.GetAttribute("RowId"));
            Assert.Equal("NEW", dataRow.GetAttribute("rowType"));
            Assert.Equal("19756", dataRow.GetAttribute("OKRB006"));
            Assert.Equal("2024-01-01", dataRow.GetAttribute("PeriodFrom"));
            Assert.Equal("2027-01-01", dataRow.GetAttribute("PeriodTo"));
            Assert.Equal("6.0", dataRow.GetAttribute("tax"));
            Assert.Equal("2", dataRow.GetAttribute("WorkingPlaceCount"));
            Assert.Equal("1/2/01/-/01/-/-", dataRow.GetAttribute("SpecFactor"));
            // A fresh load confirms the close reached the database.
            Assert.True(VELLABEXReportDB.LoadFromDB(report.ReportId).IsClosed);
        }
    }
}

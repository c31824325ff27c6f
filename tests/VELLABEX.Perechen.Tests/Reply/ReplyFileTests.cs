/*
 * Exports a report in the constructor and writes a reply XML file for it by hand. The reply is
 * loaded through the report factory's LoadXmlResponse, and the stored report and reply are then
 * read back from the database. Each test gets fresh temporary files and a cleared database, and
 * Dispose removes the files. The tests cover an accepted reply, a reply with a row message, and a
 * reply whose report id and date match no export.
 */
using System;
using System.IO;
using System.Linq;
using VELLABEX.Domain.Perechen.DTO;
using VELLABEX.Nabivalka.Perechen.BLL;
using VELLABEX.Nabivalka.Perechen.DAL.SQLite;
using VELLABEX.Perechen.Tests.Export;
using Xunit;

namespace VELLABEX.Perechen.Tests.Reply
{
    /// <summary>
    /// Перечень → Загрузить файл ответа: the fund's reply file to an exported report, loaded as
    /// the handler loads it.
    /// </summary>
    [Collection("Database")]
    public class ReplyFileTests : IDisposable
    {
        /// <summary>
        /// GetTempFileName creates both files empty; WriteReply overwrites the reply file.
        /// </summary>
        readonly string _exported = Path.GetTempFileName();
        readonly string _reply = Path.GetTempFileName();
        readonly VELLABEXReport _report;

        public ReplyFileTests()
        {
            TestDatabase.AddPayer();
            TestDatabase.ClearReports();
            _report = ExportTests.Export(_exported);
        }

        public void Dispose()
        {
            File.Delete(_exported);
            File.Delete(_reply);
        }

        /// <summary>
        /// The reply names the report by its id and, as ReplyId, by its unload date in Unix time.
        /// </summary>
        void WriteReply(string status, int reportId, DateTime unloadDate, string rowMessages)
        {
            // The cast truncates to whole seconds; an unload date of 10 January 2024 at midnight
            // gives 1704844800.
            long replyId = (long)(unloadDate - new DateTime(1970, 1, 1)).TotalSeconds;
            File.WriteAllText(_reply, string.Format(
                "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" +
                "<reply ReplyStatus=\"{0}\" ReportId=\"{1}\" ReplyId=\"{2}\" FormDate=\"2024-01-10\" PayerId=\"123456789\">{3}</reply>",
                status, reportId, replyId, rowMessages));
        }

        [Fact]
        public void A_reply_accepting_the_report_marks_it_accepted()
        {
            WriteReply("OK", _report.ReportId, _report.UnloadDate, "");

            Assert.Equal(ReplyStatusEnum.OK, Factories.VELLABEXReport().LoadXmlResponse(_reply));

            Assert.Equal(ReplyStatusEnum.OK, VELLABEXReportDB.LoadFromDB(_report.ReportId).Reply.Status);
            // After an accepted reply, no report is left open as the current one.
            Assert.Null(VELLABEXReportDB.GetCurrentReport());
        }

        [Fact]
        public void A_reply_with_a_row_error_keeps_the_message_and_opens_a_new_report()
        {
            int rowId = _report.Rows.Single().ReportRowId;
            WriteReply("ERROR", _report.ReportId, _report.UnloadDate,
                "<RowMessage RowId=\"" + rowId + "\">Не указан код профессии</RowMessage>");

            Assert.Equal(ReplyStatusEnum.ERROR, Factories.VELLABEXReport().LoadXmlResponse(_reply));

            VELLABEXReply reply = VELLABEXReportDB.LoadFromDB(_report.ReportId).Reply;
            Assert.Equal(ReplyStatusEnum.ERROR, reply.Status);
            Assert.Equal("Не указан код профессии", reply.Messages[1]);
            VELLABEXReport reopened = VELLABEXReportDB.GetCurrentReport();
            // The reopened report is a new one that holds a copy of the erroneous row under a new
            // row id, numbered 1 again.
            Assert.True(reopened.ReportId > _report.ReportId);
            VELLABEXRow copy = reopened.Rows.Single();
            Assert.NotEqual(rowId, copy.ReportRowId);
            Assert.Equal(1, copy.OrderNum);
        }

        [Fact]
        public void A_reply_to_another_report_is_refused_and_nothing_is_stored()
        {
            // Both the report id and the ReplyId date are off, so neither can match the exported
            // report.
            WriteReply("OK", _report.ReportId + 1, _report.UnloadDate.AddDays(-1), "");

            Assert.Equal(ReplyStatusEnum.EXCEPTION, Factories.VELLABEXReport().LoadXmlResponse(_reply));

            Assert.Null(VELLABEXReportDB.LoadFromDB(_report.ReportId).Reply);
            // SQLite's count comes back as a 64-bit integer, hence 0L.
            Assert.Equal(0L, BaseDB.ExecuteScalar("select count(*) from tblVELLABEXReply"));
        }
    }
}

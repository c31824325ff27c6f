/*
 * Reads reply files through VELLABEXReplyXML.LoadXML: first a complete ERROR reply with status,
 * ids, date and row messages, then a broken one lacking ReplyStatus and a RowId. Each test writes
 * its XML to a temp file that Dispose deletes.
 */
using System;
using System.IO;
using VELLABEX.Domain.Perechen.BLL;
using VELLABEX.Domain.Perechen.DTO;
using Xunit;

namespace VELLABEX.Perechen.Tests.Domain
{
    public class ReplyXmlTests : IDisposable
    {
        /// <summary>
        /// GetTempFileName creates an empty file, and each test instance gets its own.
        /// </summary>
        private readonly string _file = Path.GetTempFileName();

        public void Dispose()
        {
            File.Delete(_file);
        }

        [Fact]
        public void LoadXML_reads_status_ids_and_row_messages()
        {
            File.WriteAllText(_file,
                "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" +
                "<reply ReplyStatus=\"ERROR\" ReportId=\"7\" ReplyId=\"1700000000\" FormDate=\"2024-03-05\" PayerId=\"123456789\">" +
                "<RowMessage RowId=\"3\">Не указан код профессии</RowMessage>" +
                "<RowMessage RowId=\"4\">Дата окончания меньше даты начала</RowMessage>" +
                "</reply>");

            VELLABEXReply reply = new VELLABEXReplyXML().LoadXML(_file);

            Assert.Equal(ReplyStatusEnum.ERROR, reply.Status);
            Assert.Equal(7, reply.ReportId);
            Assert.Equal(1700000000, reply.ReplyId);
            Assert.Equal(123456789, reply.PayerId);
            // FormDate 2024-03-05 is read as year-month-day.
            Assert.Equal(new DateTime(2024, 3, 5), reply.Date);
            Assert.Equal(2, reply.Messages.Count);
            // Messages is keyed by the RowId attribute, so [3] is the first message and not a
            // position in the list.
            Assert.Equal("Не указан код профессии", reply.Messages[3]);
        }

        [Fact]
        public void LoadXML_refuses_a_reply_without_status_and_with_a_row_message_lacking_its_id()
        {
            File.WriteAllText(_file,
                "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" +
                "<reply ReportId=\"7\" ReplyId=\"1700000000\" FormDate=\"2024-03-05\">" +
                "<RowMessage>без номера строки</RowMessage>" +
                "</reply>");

            var error = Assert.ThrowsAny<Exception>(() => new VELLABEXReplyXML().LoadXML(_file));

            // A single exception names both missing attributes, so LoadXML reports them together
            // instead of stopping at the first.
            Assert.Contains("ReplyStatus", error.Message);
            Assert.Contains("RowId", error.Message);
        }
    }
}

/*
 * Reports the outcome of processing a report: a status, the ids that tie it to the report and
 * payer, and error text for each report row. CreateReply builds a reply from a report and an
 * optional map of rows to their error messages.
 */
using System;
using System.Collections.Generic;
using System.Text;
using VELLABEX.Domain.Base;
using VELLABEX.Domain.Perechen.BLL.Validation;

namespace VELLABEX.Domain.Perechen.DTO
{
    public class VELLABEXReply: BaseDTO
    {
        public int ReplyId { get; set; }
        public int PayerId { get; set; }
        public DateTime Date { get; set; }
        public int ReportId { get; set; }
        public ReplyStatusEnum Status { get; set; }
        public Dictionary<int, string> Messages { get; set; }
        public DateTime ReportUnloadDate { get; set; }

        /// <summary>
        /// Messages starts empty so that CreateReply can add to it without a null check. The other
        /// fields keep their language defaults.
        /// </summary>
        public VELLABEXReply()
        {
            this.Messages = new Dictionary<int, string>();
        }

        /// <summary>
        /// ReplyId reuses the report's id instead of getting its own. Date is the local time of the
        /// call, and a null errorDictionary yields a reply with no messages.
        /// </summary>
        public static VELLABEXReply CreateReply(ReplyStatusEnum status, VELLABEXReportDTO report, Dictionary<VELLABEXRowDTO, List<ErrorMessage>> errorDictionary)
        {
            VELLABEXReply reply = new VELLABEXReply
            {
                Status = status,
                ReportId = report.ReportId,
                Date = DateTime.Now,
                ReplyId = report.ReportId,
                PayerId = report.PayerId,
                ReportUnloadDate = report.UnloadDate,
            };

            if (errorDictionary != null)
            {
                foreach (KeyValuePair<VELLABEXRowDTO, List<ErrorMessage>> kvp in errorDictionary)
                {
                    // A row's messages are joined one per line, and Trim removes the trailing line
                    // break, so messages "A" and "B" become "A", a line break, then "B".
                    StringBuilder overAllErrorStr = new StringBuilder();
                    foreach (ErrorMessage message in kvp.Value)
                    {
                        overAllErrorStr.AppendLine(message.Text);
                    }
                    // Add throws if two keys share a ReportRowId, because VELLABEXRowDTO equality is
                    // based on that id.
                    reply.Messages.Add(kvp.Key.ReportRowId, overAllErrorStr.ToString().Trim());
                }
            }

            return reply;
        }
    }
}

// Stand-in for the fund's side, which answers a list exported with "Перечень -> Выгрузить перечень"
// (the file pp<payer><year><report>.txt) with the reply file that the program loads with
// "Перечень -> Загрузить файл ответа". It reads the exported file, checks every row and writes the
// reply through the domain library's VELLABEXReplyXML: status OK when all rows pass, else ERROR
// with one RowMessage per failing row (by its RowId). The reply names the list's payer and id, and
// its ReplyId is the list's unload date (the file's reportUnloadDateTime) as Unix time, by which
// the program matches the reply to the list it exported last.
//
//   mono ReplyMaker.exe pp123456789202500001.txt reply.xml
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using VELLABEX.Domain.Perechen.BLL;
using VELLABEX.Domain.Perechen.DTO;

namespace VELLABEX.Stubs.ReplyMaker
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: ReplyMaker.exe pp<payer><year><report>.txt reply.xml");
                return 2;
            }
            // The exported file is the XML text with '<' written as '@' and '>' as '~', put in one
            // pair of angle brackets.
            string text = File.ReadAllText(args[0]).Trim();
            var doc = new XmlDocument();
            doc.LoadXml(text.Substring(1, text.Length - 2).Replace('@', '<').Replace('~', '>'));
            XmlElement report = doc.DocumentElement;

            var reply = new VELLABEXReply
            {
                ReportId = int.Parse(report.GetAttribute("reportId")),
                PayerId = int.Parse(report.GetAttribute("payerNum")),
                Date = DateTime.Now,
                ReportUnloadDate = DateTime.ParseExact(report.GetAttribute("reportUnloadDateTime"),
                    "yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture),
            };
            foreach (XmlElement row in report.GetElementsByTagName("dataRow"))
            {
                var errors = new List<string>();
                int number;
                if (!int.TryParse(row.GetAttribute("OKRB006"), out number) || number <= 0)
                    errors.Add("Не указан код профессии");
                if (!int.TryParse(row.GetAttribute("WorkingPlaceCount"), out number) || number <= 0)
                    errors.Add("Не указано количество рабочих мест");
                DateTime from, to;
                if (!TryDate(row.GetAttribute("PeriodFrom"), out from))
                    errors.Add("Не указана дата начала периода");
                else if (TryDate(row.GetAttribute("PeriodTo"), out to) && to < from)
                    errors.Add("Дата окончания периода меньше даты начала");
                if (errors.Count > 0)
                    reply.Messages[int.Parse(row.GetAttribute("RowId"))] = string.Join("\n", errors);
            }
            reply.Status = reply.Messages.Count == 0 ? ReplyStatusEnum.OK : ReplyStatusEnum.ERROR;

            new VELLABEXReplyXML().SaveToXml(args[1], reply);
            Console.WriteLine("{0}: report {1}, {2} rows with errors", reply.Status, reply.ReportId, reply.Messages.Count);
            return 0;
        }

        static bool TryDate(string value, out DateTime date)
        {
            return DateTime.TryParseExact(value, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
        }
    }
}

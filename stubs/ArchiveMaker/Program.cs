// Stand-in for the fund's side, which writes the data archives that the program loads with
// "Файл -> Загрузить архив данных" (or as initData.zip at start). It reads a JSON input file that a
// user writes (the payer, its status history, its subdivisions and, optionally, reports, report rows,
// replies and reply messages, with the members of the table classes as keys) and writes a .zip with
// one "<table class>.bin" per table: the protobuf-serialized list of its rows.
//
//   mono ArchiveMaker.exe input.json data.zip
using System;
using System.Collections.Generic;
using System.IO;
using Ionic.Zip;
using Newtonsoft.Json;
using ProtoBuf;
using VELLABEX.Domain.Protobuf.ProtoModel;

namespace VELLABEX.Stubs.ArchiveMaker
{
    /// <summary>The input file. Lists left out are written as empty tables.</summary>
    public class ArchiveInput
    {
        public TBLPAYER Payer { get; set; }
        public List<TblPayerStatusHist> StatusHistory { get; set; }
        public List<VgPayerSubDivision> Subdivisions { get; set; }
        public List<TBLPPSREPORT> Reports { get; set; }
        public List<TBLPPSREPORTROW> Rows { get; set; }
        public List<TblVELLABEXReply> Replies { get; set; }
        public List<TBLPPSREPLYMESSAGE> Messages { get; set; }
    }

    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: ArchiveMaker.exe input.json data.zip");
                return 2;
            }
            var input = JsonConvert.DeserializeObject<ArchiveInput>(File.ReadAllText(args[0]));
            if (input == null || input.Payer == null)
            {
                Console.Error.WriteLine("the input has no payer");
                return 1;
            }
            int payerId = input.Payer.PayerId;

            // Rows that name no payer belong to the input's payer; a subdivision without a payer
            // name takes the payer's short name.
            var statusHistory = input.StatusHistory ?? new List<TblPayerStatusHist>();
            foreach (var s in statusHistory) if (s.PayerId == 0) s.PayerId = payerId;
            var subdivisions = input.Subdivisions ?? new List<VgPayerSubDivision>();
            foreach (var s in subdivisions)
            {
                if (s.PayerId == 0) s.PayerId = payerId;
                if (s.PayerName == null) s.PayerName = input.Payer.cShortName;
            }
            var reports = input.Reports ?? new List<TBLPPSREPORT>();
            foreach (var r in reports) if (r.PayerId == 0) r.PayerId = payerId;
            var rows = input.Rows ?? new List<TBLPPSREPORTROW>();
            foreach (var r in rows) if (r.PayerId == 0) r.PayerId = payerId;
            var replies = input.Replies ?? new List<TblVELLABEXReply>();
            foreach (var r in replies) if (r.PayerId == 0) r.PayerId = payerId;

            using (var zip = new ZipFile())
            {
                Add(zip, new List<TBLPAYER> { input.Payer });
                Add(zip, statusHistory);
                Add(zip, subdivisions);
                Add(zip, reports);
                Add(zip, rows);
                Add(zip, replies);
                Add(zip, input.Messages ?? new List<TBLPPSREPLYMESSAGE>());
                zip.Save(args[1]);
            }
            Console.WriteLine("{0}: payer {1}, {2} status(es), {3} subdivision(s), {4} report(s), {5} row(s), {6} repl(ies), {7} message(s)",
                args[1], payerId, statusHistory.Count, subdivisions.Count, reports.Count, rows.Count, replies.Count,
                input.Messages == null ? 0 : input.Messages.Count);
            return 0;
        }

        static void Add<T>(ZipFile zip, List<T> table)
        {
            using (var stream = new MemoryStream())
            {
                Serializer.Serialize(stream, table);
                zip.AddEntry(typeof(T).Name + ".bin", stream.ToArray());
            }
        }
    }
}

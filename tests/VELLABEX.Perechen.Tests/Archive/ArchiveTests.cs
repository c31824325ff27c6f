/*
 * Tests loading a data archive. WriteArchive builds a zip of protobuf-serialized table lists, and
 * ZipBuddy unpacks it into the temp folder. SqLiteDataWriter then writes the tables to the
 * database, and the DB classes read the result back. All tests share one SQLite database through
 * the "Database" collection, so Dispose rebuilds the fixture payer and removes the temp folder
 * after each test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ionic.Zip;
using ProtoBuf;
using VELLABEX.Domain.Perechen.DTO;
using VELLABEX.Domain.Protobuf.ProtoModel;
using VELLABEX.Nabivalka.Perechen.BLL;
using VELLABEX.Nabivalka.Perechen.DAL.SQLite;
using VELLABEX.Nabivalka.Perechen.Utilities;
using Xunit;

namespace VELLABEX.Perechen.Tests.Archive
{
    /// <summary>
    /// Файл → Загрузить архив данных: the archive is unpacked by ZipBuddy and loaded by
    /// SqLiteDataWriter, as the main window's handler does.
    /// </summary>
    [Collection("Database")]
    public class ArchiveTests : IDisposable
    {
        /// <summary>
        /// Every table in the archive uses this payer id, so the archive's data belongs to the same
        /// payer as the fixture.
        /// </summary>
        const int PayerId = 123456789;
        /// <summary>
        /// Registration and status start date for the archive's payer, status history and
        /// subdivision.
        /// </summary>
        static readonly DateTime Since = new DateTime(2009, 1, 1);

        /// <summary>A zip of one "class name.bin" per table, each the serialized list of its rows.</summary>
        static void WriteArchive(string fileName, params object[] tables)
        {
            // Each argument must be a generic List. Its element type names the entry, so
            // List<TBLPAYER> becomes "TBLPAYER.bin". An argument that is not generic throws at
            // GetGenericArguments()[0].
            using (var zip = new ZipFile())
            {
                foreach (object table in tables)
                {
                    using (var stream = new MemoryStream())
                    {
                        // An empty list still gets its own entry, so the reply and reply-message
                        // tables are present though they have no rows.
                        Serializer.NonGeneric.Serialize(stream, table);
                        zip.AddEntry(table.GetType().GetGenericArguments()[0].Name + ".bin", stream.ToArray());
                    }
                }
                zip.Save(fileName);
            }
        }

        /// <summary>
        /// The archive's department name and tariff are checked against what the loaded row
        /// reports. "Хирургическое отделение" is not in the archive, and the archive row's tariff
        /// is 3.04, not 3.0, so both expected values depend on data the load takes from the
        /// database.
        /// </summary>
        [Fact]
        public void A_loaded_archive_replaces_the_payer_and_its_reports_and_names_the_row_department()
        {
            // The fixture payer is stored before the load, so the archive's payer replaces an
            // existing one rather than filling an empty table.
            TestDatabase.AddPayer();
            WriteArchive("data.zip",
                new List<TBLPAYER> { new TBLPAYER { PayerId = PayerId, UNP = 100234567, cShortName = "ЦРБ", cFullName = "Центральная районная больница",
                    FSZNRegDate = Since, cRegDate = Since, DoNotCheckRegAndLiqDates = 0, VELLABEXOrgStatusId = 2 } },
                new List<TblPayerStatusHist> { new TblPayerStatusHist { Id = 1, PayerId = PayerId, VELLABEXOrgStatusId = 2, BeginDate = Since } },
                new List<VgPayerSubDivision> { new VgPayerSubDivision { PAYERSUBDIVISIONID = 7, PayerId = PayerId, PAYERSUBDIVISIONNAME = "Корпус 2",
                    SUBDIVISIONCODE = "02/-/01/01/-/11", RegDate = Since, PPSORGSTATUSID = 2 } },
                new List<TBLPPSREPORT> { new TBLPPSREPORT { VELLABEXReportId = 1, PayerId = PayerId, StartDate = new DateTime(2024, 1, 1),
                    VELLABEXReportNum = 1, IsClosed = 0, PayerDocTypeId = 1, PayerDocNum = "15-к", PayerDocDate = new DateTime(2024, 1, 1) } },
                new List<TBLPPSREPORTROW> { new TBLPPSREPORTROW { VELLABEXReportRowId = 1, OrderNum = 1, VELLABEXReportId = 1, PayerId = PayerId,
                    ReasonId = 15, ProfessionId = 9, OKRBCode = 24038, VELLABEXProfessionName = "Медицинская сестра", SpecialMark = "3/1/01/-/-/-/-",
                    ActivityTypeCode = "МЕДРАБ", Tariff = 3.04m, SubDivisionCode = "02/-/01/01/-/11", PayerSubDivisionId = 7, WorkPlacesAmount = 2,
                    BeginDate = new DateTime(2024, 1, 1), EndDate = new DateTime(2026, 12, 31), RowType = "NEW" } },
                new List<TblVELLABEXReply>(),
                new List<TBLPPSREPLYMESSAGE>());

            // Extracting must come first; the writer is called with no arguments and the
            // assertions depend on the unpacked files being in place.
            ZipBuddy.ExtractZipToTempFolder("data.zip");
            new SqLiteDataWriter().WriteDataToSqlite();

            VELLABEXPayerDTO payer = new VELLABEXPayerDB().GetPayer();
            Assert.Equal(PayerId, payer.PayerId);
            Assert.Equal("ЦРБ", payer.ShortName);
            PayerSubdivisionDTO subdivision = Assert.Single(new PayerSubdivisionDB().GetPayerSubdivisions());
            Assert.Equal("Корпус 2", subdivision.PayerSubdivisionName);
            // Report id 1 is the VELLABEXReportId given to the archive's only report.
            VELLABEXRow row = Assert.Single(VELLABEXReportDB.LoadFromDB(1).Rows);
            Assert.Equal("Корпус 2 (Хирургическое отделение)", row.DepartmentName);
            Assert.Equal(3.0m, row.Tariff);
        }

        [Fact]
        public void An_archive_entry_pointing_outside_temp_is_not_written()
        {
            // The entries hold no serialized data, since the test only checks where extraction
            // puts the files.
            using (var zip = new ZipFile())
            {
                zip.AddEntry("TBLPAYER.bin", new byte[0]);
                // Relative to temp, "../outside.bin" points at temp's parent directory.
                zip.AddEntry("../outside.bin", new byte[0]);
                zip.Save("evil.zip");
            }

            ZipBuddy.ExtractZipToTempFolder("evil.zip");

            Assert.True(File.Exists(Path.Combine("temp", "TBLPAYER.bin")));
            // The search covers temp's parent, the current directory, and every folder below it.
            // So the file must not appear next to temp, inside it, or anywhere else in that tree.
            Assert.Empty(Directory.GetFiles(Path.GetDirectoryName(Path.GetFullPath("temp")), "outside.bin", SearchOption.AllDirectories));
        }

        /// <summary>The payer of the fixture again, for the tests that follow.</summary>
        public void Dispose()
        {
            // The three payer tables are emptied before AddPayer, so the fixture payer is left as
            // the only payer and not mixed with the archive's rows.
            BaseDB.ExecuteNonQuery("delete from tblPayer");
            BaseDB.ExecuteNonQuery("delete from tblPayerStatusHist");
            BaseDB.ExecuteNonQuery("delete from vgPayerSubdivision");
            TestDatabase.ClearReports();
            TestDatabase.AddPayer();
            if (Directory.Exists("temp"))
                Directory.Delete("temp", true);
        }
    }
}

using System;
using System.IO;
using VELLABEX.Nabivalka.Perechen.DAL.SQLite;
using Xunit;

namespace VELLABEX.Perechen.Tests
{
    /// <summary>
    /// The database of the test run, made once: a temporary working directory that holds the
    /// shipped perechen_install.sqlite3 as perechen.sqlite3, made the current directory before
    /// BaseDB opens its one connection. Every test that reaches the database (BaseDB, the DB
    /// classes, VELLABEXReport, the forms) takes [Collection("Database")], so that they share it
    /// and run one after another.
    /// </summary>
    public class TestDatabase : IDisposable
    {
        public string WorkingDirectory { get; private set; }

        public TestDatabase()
        {
            WorkingDirectory = Path.Combine(Path.GetTempPath(), "perechen-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(WorkingDirectory);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "perechen_install.sqlite3"),
                Path.Combine(WorkingDirectory, "perechen.sqlite3"));
            // The program also loads its images from the working directory.
            string images = Path.Combine(WorkingDirectory, "Images");
            Directory.CreateDirectory(images);
            foreach (string image in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Images")))
                File.Copy(image, Path.Combine(images, Path.GetFileName(image)));
            Environment.CurrentDirectory = WorkingDirectory;
        }

        /// <summary>
        /// Loads a payer as the data archive would: a hospital (payer code 2) since 2009 with one
        /// subdivision. Does nothing when the payer is there already.
        /// </summary>
        public static void AddPayer()
        {
            BaseDB.ExecuteNonQuery("INSERT OR IGNORE INTO tblPayer (payerId, unp, cShortName, cFullName, address, fsznRegDate, cRegDate, doNotCheckRegAndLiqDates, vellabexOrgStatusId) " +
                "VALUES (123456789, 100234567, 'УЗ «Городская больница № 3»', 'Учреждение здравоохранения «Городская больница № 3»', 'г. Минск, ул. Лесная, 5', '2009-01-01', '2009-01-01', 0, 2)");
            BaseDB.ExecuteNonQuery("INSERT OR IGNORE INTO tblPayerStatusHist (id, payerId, vellabexOrgStatusId, beginDate, endDate) VALUES (1, 123456789, 2, '2009-01-01', NULL)");
            BaseDB.ExecuteNonQuery("INSERT OR IGNORE INTO vgPayerSubdivision (payerSubdivisionId, payerId, payerSubdivisionName, shortPayerSubdivisionName, subdivisionCode, regDate, vellabexOrgStatusId) " +
                "VALUES (1, 123456789, 'Хирургический корпус', 'Хир. корпус', '02/-/01/01/-/xx', '2009-01-01', 2)");
        }

        /// <summary>
        /// Removes every report with its rows and replies, as the menu item очистить does.
        /// </summary>
        public static void ClearReports()
        {
            BaseDB.ExecuteNonQuery("delete from tblVELLABEXReport");
            BaseDB.ExecuteNonQuery("delete from tblVELLABEXReportRow");
            BaseDB.ExecuteNonQuery("delete from tblVELLABEXReply");
            BaseDB.ExecuteNonQuery("delete from tblVELLABEXReplyMessage");
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Directory.Delete(WorkingDirectory, true);
        }
    }

    [CollectionDefinition("Database")]
    public class DatabaseCollection : ICollectionFixture<TestDatabase>
    {
    }
}

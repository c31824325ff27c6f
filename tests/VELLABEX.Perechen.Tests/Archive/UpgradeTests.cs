/*
 * Tests the database upgrade run at start-up. Each test builds a scratch folder holding copies of
 * the shipped perechen_install.sqlite3 under the names the upgrade looks for. It points the
 * current directory there and calls DBUpgrate.CheckDatabase, then checks the files and data left
 * behind. The Scalar helper opens its own connection to a given file, so a database can be read or
 * changed outside BaseDB.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using log4net;
using VELLABEX.Nabivalka.Perechen;
using VELLABEX.Nabivalka.Perechen.DAL.SQLite;
using VELLABEX.Nabivalka.Perechen.Utilities;
using Xunit;

namespace VELLABEX.Perechen.Tests.Archive
{
    /// <summary>
    /// Start with a new version: perechen_install.sqlite3 beside the live perechen.sqlite3, as
    /// Program.Main calls DBUpgrate.CheckDatabase.
    /// </summary>
    [Collection("Database")]
    public class UpgradeTests
    {
        /// <summary>
        /// Opens a new connection for each call and returns the first column of the first row. For
        /// an insert or update that is null, so the same helper runs statements too.
        /// </summary>
        static object Scalar(string database, string sql)
        {
            using (var connection = new SQLiteConnection("Data Source=" + database))
            {
                connection.Open();
                using (var command = new SQLiteCommand(sql, connection))
                    return command.ExecuteScalar();
            }
        }

        [Fact]
        public void The_new_database_takes_over_and_keeps_the_old_report()
        {
            // BaseDB keeps the fixture's database, which has no report to duplicate.
            BaseDB.GetConnection();
            TestDatabase.ClearReports();
            // The shipped install database is taken from the test's output folder and serves as
            // the template for both the live file and the new one.
            string installDb = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "perechen_install.sqlite3");
            string previous = Environment.CurrentDirectory;
            string dir = Path.Combine(previous, "upgrade");
            Directory.CreateDirectory(dir);
            string live = Path.Combine(dir, "perechen.sqlite3"), install = Path.Combine(dir, "perechen_install.sqlite3");
            File.Copy(installDb, live);
            File.Copy(installDb, install);
            // Report number 7 exists only in the live database, so finding it afterwards shows the
            // old report was carried into the database that took over.
            Scalar(live, "insert into tblVELLABEXReport (vellabexReportId, payerId, startDate, vellabexReportNum, isClosed) values (1, 123456789, '2024-01-01', 7, 1)");
            // The dictionaries version is changed only in the new file, so reading "2" from the
            // live path afterwards shows the new file now sits there.
            Scalar(install, "update tblReportParam set dictionariesVersion = '2'");

            // The upgrade finds its files in the current directory. The finally block restores the
            // directory even if CheckDatabase throws, since the other tests rely on it.
            Environment.CurrentDirectory = dir;
            try
            {
                new DBUpgrate(LogManager.GetLogger(typeof(UpgradeTests))).CheckDatabase();
            }
            finally
            {
                Environment.CurrentDirectory = previous;
            }

            Assert.False(File.Exists(install));
            Assert.False(File.Exists(Path.Combine(dir, "perechen_old.sqlite3")));
            Assert.Equal("2", Scalar(live, "select dictionariesVersion from tblReportParam"));
            // SQLite returns integer columns as Int64, hence 7L.
            Assert.Equal(7L, Scalar(live, "select vellabexReportNum from tblVELLABEXReport where vellabexReportId = 1"));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void A_move_that_fails_closes_the_wait_screen_and_leaves_the_live_database()
        {
            BaseDB.GetConnection();
            TestDatabase.ClearReports();
            string installDb = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "perechen_install.sqlite3");
            string previous = Environment.CurrentDirectory;
            string dir = Path.Combine(previous, "upgrade-failing");
            Directory.CreateDirectory(dir);
            // An old database and its backup from earlier upgrades: moving the old one aside fails.
            foreach (string name in new[] { "perechen.sqlite3", "perechen_install.sqlite3", "perechen_old.sqlite3", "perechen_old.sqlite3.bak" })
                File.Copy(installDb, Path.Combine(dir, name));

            Environment.CurrentDirectory = dir;
            try
            {
                new DBUpgrate(LogManager.GetLogger(typeof(UpgradeTests))).CheckDatabase();
            }
            finally
            {
                Environment.CurrentDirectory = previous;
            }

            // The pause lets the wait screen close before Application.OpenForms is checked.
            Thread.Sleep(1000);
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), form => form is UpdateProgressForm);
            // The failed move must leave the live database where it was.
            Assert.True(File.Exists(Path.Combine(dir, "perechen.sqlite3")));
            Directory.Delete(dir, true);
        }
    }
}

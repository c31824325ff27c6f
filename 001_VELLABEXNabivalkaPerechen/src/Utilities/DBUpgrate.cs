/*
 * Prepares the local SQLite database at startup. CheckDatabase runs three steps in a fixed order.
 * First, a shipped install database replaces the live one, and user tables are copied over from
 * the previous file. Next, initData.zip is unpacked into it, if present. Last, the latest report
 * is duplicated when it was closed and then rejected. All file names are relative, so they resolve
 * against the current working directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data.SQLite;
using VELLABEX.Nabivalka.Perechen.DAL.SQLite;
using VELLABEX.Nabivalka.Perechen.BLL;
using VELLABEX.Domain.Perechen.DTO;
using log4net;

namespace VELLABEX.Nabivalka.Perechen.Utilities
{
    class DBUpgrate
    {
        readonly ILog _log;

        public DBUpgrate(ILog log)
        {
            _log = log;
        }

        static string dbInstall = "perechen_install.sqlite3";
        static string dbLive = "perechen.sqlite3";
        static string dbOld = "perechen_old.sqlite3";
        static string dbOldBackup = "perechen_old.sqlite3.bak";


        public void CheckDatabase()
        {
            // The upgrade goes first so that the data load and the report duplicate work on the
            // new live file.
            UpgradeIfNecessary();
            FillDatabaseFromFile(); 
            DuplicateReportIfNecessary();
        }

        void UpgradeIfNecessary()
        {   
            // Without an install file there is nothing to upgrade, and the existing live database
            // is kept.
            if (!File.Exists(dbInstall)) return;

            // On a first install there is no user data to carry over, so a plain rename is enough.
            if (OnlyInstallDbIsPresent())
            {
                try
                {
                    File.Move(dbInstall, dbLive);
                }
                catch (Exception e)
                {
                    _log.Error("Update from old database to new database", e);
                }
                return;
            }

            SplashForm splash = new SplashForm();
            splash.ShowSplashScreen("Пожалуйста, дождитесь окончания обновления ПО");

            try
            {
                // Keeps one generation of history: the previous old file becomes .bak before the
                // current live file takes its place.
                if (File.Exists(dbOld))
                {
                    File.Move(dbOld, dbOldBackup);
                }

                // Rotation order matters: live must move aside before install can be renamed to
                // live.
                File.Move(dbLive, dbOld);
                File.Move(dbInstall, dbLive);
            }
            catch(Exception e)
            {
                _log.Error("Update from old database to new database", e);
                // The live database goes back to its place, so the next start upgrades it again.
                if (!File.Exists(dbLive) && File.Exists(dbOld))
                    File.Move(dbOld, dbLive);
                splash.CloseForm();
                return;
            }


            bool success = true;

            // Only these tables carry user data into the new file. Everything else comes from the
            // install database as shipped.
            List<string> tableNames = new List<string>() 
            { 
                "tblVELLABEXReport",
                "tblVELLABEXReportRow",
                "tblVELLABEXReply",
                "vgPayerSubDivision",
                "tblPayer",
                "tblPayerStatusHist",
                "tblVELLABEXReplyMessage",
            };


            try
            {
                using (SQLiteConnection connOld = new SQLiteConnection("Data Source=" + dbOld))
                {
                    connOld.Open();
                    using (SQLiteConnection connNew = new SQLiteConnection("Data Source=" + dbLive))
                    {
                        connNew.Open();

                        foreach (var table in tableNames)
                        {
                            // Column names come from the old file's schema. Every one of them must
                            // exist in the same table of the new file, or the insert throws and
                            // the whole upgrade is rolled back.
                            using (var cmd = new SQLiteCommand("SELECT * FROM " + table, connOld))
                            using (var rdr = cmd.ExecuteReader())
                            {
                                var allFieldsNamesOld = rdr.GetSchemaTable();
                                List<string> fieldNames = new List<string>();
                                foreach (System.Data.DataRow row in allFieldsNamesOld.Rows)
                                {
                                    fieldNames.Add(row["ColumnName"].ToString());
                                }

                                // For columns Id and Name this yields "insert into tblPayer
                                // (Id,Name) values (@Id,@Name)".
                                string sqlinsert = "insert into " + table +
                                    " (" + string.Join(",", fieldNames.ToArray()) +
                                    ") values (@" + string.Join(",@", fieldNames.ToArray()) + ")";

                                using (var cmdInsert = new SQLiteCommand(sqlinsert, connNew))
                                {
                                    while (rdr.Read())
                                    {
                                        for (int i = 0; i < rdr.FieldCount; i++)
                                        {
                                            cmdInsert.Parameters.AddWithValue("@" + fieldNames[i], rdr[i]);
                                        }

                                        cmdInsert.ExecuteNonQuery();
                                        // Parameters are rebuilt for each row. Without clearing,
                                        // AddWithValue would keep appending duplicates.
                                        cmdInsert.Parameters.Clear();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                success = false;
                _log.Error("Update from old database to new database", e);
            }

            // On success the old copy is removed. On failure the partly filled new file is deleted
            // and the old one is restored as live, and the install file no longer exists, so the
            // older database stays in use.
            if (File.Exists(dbOld) & success)
            {
                File.Delete(dbOld);
            }
            else
            {
                if (!success)
                {
                    File.Delete(dbLive);
                    File.Move(dbOld, dbLive);
                }
            }

            splash.CloseForm();
        }


        bool OnlyInstallDbIsPresent()
        {
            // True only for a first install, when no live database exists yet.
            return !File.Exists(dbLive) && File.Exists(dbInstall);
        }

        /// <summary>
        /// Первично наполняет БД данными из файла, если файл существует.
        /// </summary>
        public static void FillDatabaseFromFile()
        {
            // Распаковуем файл с данными, если он есть.
            if (File.Exists("initData.zip"))
            {
                // The finally block deletes the temp folder and the zip whether or not writing
                // succeeds, so a failed load is not retried on the next start.
                ZipBuddy.ExtractZipToTempFolder("initData.zip");
                try
                {
                    var writer = new SqLiteDataWriter();
                    writer.WriteDataToSqlite();
                }
                finally
                {
                    if (Directory.Exists("temp"))
                        Directory.Delete("temp", true);
                    if (File.Exists("initData.zip"))
                        File.Delete("initData.zip");
                }
            }
        }

        public static void DuplicateReportIfNecessary()
        {
            // A null report means none exists yet, so nothing is duplicated.
            BLL.VELLABEXReport report = VELLABEXReportDB.GetLastReport();

            if (report != null)
            {
                // копия создается по двум условиям
                // 1. сверка закрыта
                // 2. на нее получен отказ (ответ с ошибками)
                if (report.IsClosed && report.Reply != null && report.Reply.Status == ReplyStatusEnum.ERROR)
                {
                    // The copy is made only when all three conditions hold: the report is closed,
                    // a reply exists, and its status is ERROR.
                    Factories.VELLABEXReport().DublicateReport();
                }
            }
        }
    }
}

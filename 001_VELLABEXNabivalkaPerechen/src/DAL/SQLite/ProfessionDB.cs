/*
 * Reads the professions of the list from SQLite for the choice steps, checks their links to
 * activity types and departments, and updates their validity period. Each list query starts from
 * selectCmd and appends its own conditions, mostly followed by actual and sort. The private
 * GetProfessions(SQLiteCommand) turns the result rows into ProfessionDTOs. All commands run on the
 * single connection from BaseDB.GetConnection. Arguments equal to the DTO null values are sent as
 * NULL through CreateInputParameter, and the date queries go through BaseDB.GetDate.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using VELLABEX.Domain.Base;
using VELLABEX.Domain.Perechen.DAL;
using VELLABEX.Domain.Perechen.DTO;

namespace VELLABEX.Nabivalka.Perechen.DAL.SQLite
{
    /// <summary>
    /// Professions for the list (tblVELLABEXProfession), with their OKRB-2009 name (tblOkrb2009) and
    /// their OKRB-2017 correspondence (tblOkrb2017). A profession flagged isOKRBProfession is an
    /// OKRB-2009 profession taken into the list as it is.
    /// </summary>
    public class ProfessionDB : BaseDB, IProfessionDB
    {
        /// <summary>
        /// WHERE 1 = 1 lets every caller append conditions that all begin with AND. The LEFT JOINs
        /// keep professions that have no OKRB-2009 name or OKRB-2017 row, and a profession with
        /// several tblOkrb2017 rows comes back once per row. GetProfessions reads these columns by
        /// position, so their order and that reader must change together.
        /// </summary>
        const string selectCmd = @"SELECT p.professionId, p.okrbCode, p.subcode, o.okrbName, p.vellabexProfessionName, p.isOKRBProfession, p.byUse, c.code2017, c.prof2017 FROM tblVELLABEXProfession AS p LEFT JOIN tblOkrb2009 AS o ON o.okrbCode = p.okrbCode LEFT JOIN tblOkrb2017 AS c ON c.vellabexProfessionId = p.professionId WHERE 1 = 1 ";

        /// <summary>
        /// Both ends are inclusive: a profession beginning 2015-01-01 and expiring 2019-12-31 is
        /// actual on 2019-12-31 but not on 2020-01-01, and one with no expiry stays actual from its
        /// begin date on.
        /// </summary>
        const string actual = " AND datetime(p.beginDate) <= @ActualDate AND (datetime(p.recExpireDate) is null OR datetime(p.recExpireDate) >= @ActualDate) ";

        /// <summary>
        /// Rows with the same OKRB code come out together, ordered by subcode.
        /// </summary>
        const string sort = " ORDER BY p.okrbCode, p.subcode";

        /// <summary>
        /// Reads each row by column position. NULL numbers and strings become the DTO null values,
        /// and a NULL flag is false. A flag is true only when it is stored as 1. Column 0 goes
        /// through Convert.ToInt32 unchecked, so it must not be NULL.
        /// </summary>
        List<ProfessionDTO> GetProfessions(SQLiteCommand command)
        {
            var list = new List<ProfessionDTO>();
            // The reader is closed before the list is returned, while the command stays with the
            // caller, which disposes it.
            using (SQLiteDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    list.Add(new ProfessionDTO
                    {
                        ProfessionID = Convert.ToInt32(reader.GetValue(0)),
                        OKRBCode = reader.IsDBNull(1) ? BaseDTO.Int_NullValue : reader.GetInt32(1),
                        Subcode = reader.IsDBNull(2) ? BaseDTO.Int_NullValue : reader.GetInt32(2),
                        OKRBName = reader.IsDBNull(3) ? BaseDTO.String_NullValue : reader.GetString(3),
                        VELLABEXName = reader.IsDBNull(4) ? BaseDTO.String_NullValue : reader.GetString(4),
                        IsOKRBProfession = !reader.IsDBNull(5) && reader.GetInt32(5) == 1,
                        ByUse = !reader.IsDBNull(6) && reader.GetInt32(6) == 1,
                        Code2018 = reader.IsDBNull(7) ? BaseDTO.String_NullValue : reader.GetString(7),
                        Prof2018 = reader.IsDBNull(8) ? BaseDTO.String_NullValue : reader.GetString(8)
                    });
                }
            }
            return list;
        }

        /// <summary>
        /// Professions linked to the reason on actualDate, either the list's own (isOKRBProfession
        /// false) or the OKRB ones.
        /// </summary>
        List<ProfessionDTO> GetProfessionsByReason(int reasonId, bool isOKRBProfession, DateTime actualDate)
        {
            // The link in tblVELLABEXProfession_SpecialMark must hold on @ActualDate. ifnull turns
            // an open-ended link into a range ending at @ActualDate itself, so BETWEEN accepts it.
            // The profession itself must also be actual.
            const string cmdText = selectCmd + " AND p.isOKRBProfession = @IsOKRBProfession AND p.professionId IN (SELECT professionId FROM tblVELLABEXProfession_SpecialMark WHERE reasonId = @ReasonId AND @ActualDate BETWEEN datetime(beginDate) AND ifnull(datetime(recExpireDate), @ActualDate))" + actual + sort;
            using (SQLiteCommand command = new SQLiteCommand(cmdText, GetConnection()))
            {
                // The flag is passed as 1 or 0 so that it compares equal to the stored integer.
                command.Parameters.Add(CreateInputParameter("@IsOKRBProfession", DbType.Int32, isOKRBProfession ? 1 : 0));
                command.Parameters.Add(CreateInputParameter("@ReasonId", DbType.Int32, reasonId));
                command.Parameters.Add(CreateInputParameter("@ActualDate", DbType.DateTime, actualDate));
                return GetProfessions(command);
            }
        }

        public List<ProfessionDTO> GetVELLABEXProfessions(int reasonId, DateTime actualDate)
        {
            return GetProfessionsByReason(reasonId, false, actualDate);
        }

        public List<ProfessionDTO> GetOKRBProfessions(int reasonId, DateTime actualDate)
        {
            return GetProfessionsByReason(reasonId, true, actualDate);
        }

        /// <summary>
        /// Professions of a special mark for the reason. A mark for leaders holds for every office
        /// (OKRB codes 2xxxx) that the reason has, under whichever mark.
        /// </summary>
        public List<ProfessionDTO> GetProfessions(int specialMarkId, int reasonId, bool isLeader, DateTime actualDate)
        {
            // The text is built at run time because isLeader both drops the mark condition and
            // adds the office condition. The division is integer: code 21234 / 10000 = 2 is kept,
            // while 31234 / 10000 = 3 is left out.
            string cmdText = selectCmd + " AND p.professionId IN (SELECT professionId FROM tblVELLABEXProfession_SpecialMark WHERE "
                + (isLeader ? "" : "specialMarkId = @SpecialMarkId AND ")
                + "reasonId = @ReasonId AND @ActualDate BETWEEN datetime(beginDate) AND ifnull(datetime(recExpireDate), @ActualDate))"
                + (isLeader ? " AND p.okrbCode / 10000 = 2" : "") + actual + sort;
            using (SQLiteCommand command = new SQLiteCommand(cmdText, GetConnection()))
            {
                command.Parameters.Add(CreateInputParameter("@SpecialMarkId", DbType.Int32, specialMarkId));
                command.Parameters.Add(CreateInputParameter("@ReasonId", DbType.Int32, reasonId));
                command.Parameters.Add(CreateInputParameter("@ActualDate", DbType.DateTime, actualDate));
                return GetProfessions(command);
            }
        }

        public List<ProfessionDTO> GetProfessionsByOrgStatusId(int vellabexOrgStatusId, DateTime actualDate)
        {
            // Both search strings are empty, so each becomes the pattern %% in the overload below.
            return GetProfessionsByOrgStatusId(vellabexOrgStatusId, String.Empty, String.Empty, actualDate);
        }

        /// <summary>
        /// Professions whose special marks are linked to the organisation status. searchPar is
        /// looked for in the code or name, otherSearchPar in the OKRB-2017 code or name; an empty
        /// one matches every profession.
        /// </summary>
        public List<ProfessionDTO> GetProfessionsByOrgStatusId(int vellabexOrgStatusId, string searchPar, string otherSearchPar, DateTime actualDate)
        {
            // A profession qualifies when any of its special marks is linked to the status. Only
            // the profession's own period is checked, not the dates of these links. The code is
            // matched with LIKE, so searching "21" finds 21000 and 32145 alike. With ifnull, a
            // profession without an OKRB-2017 row compares as '' and still passes an empty second
            // search.
            const string cmdText = selectCmd + " AND p.professionId IN (SELECT psm.professionId FROM tblVELLABEXProfession_SpecialMark AS psm INNER JOIN tblVELLABEXOrgStatus_SpecialMark AS os ON os.specialMarkId = psm.specialMarkId WHERE os.vellabexOrgStatusId = @VELLABEXOrgStatusId)"
                + " AND (p.okrbCode LIKE @Search OR lower(p.vellabexProfessionName) LIKE lower(@Search))"
                + " AND (ifnull(c.code2017, '') LIKE @OtherSearch OR lower(ifnull(c.prof2017, '')) LIKE lower(@OtherSearch))" + actual + sort;
            using (SQLiteCommand command = new SQLiteCommand(cmdText, GetConnection()))
            {
                command.Parameters.Add(CreateInputParameter("@VELLABEXOrgStatusId", DbType.Int32, vellabexOrgStatusId));
                // The text is wrapped in % for a substring match, so a % or _ typed by the user
                // acts as a wildcard.
                command.Parameters.Add(new SQLiteParameter("@Search", DbType.String) { Value = "%" + searchPar + "%" });
                command.Parameters.Add(new SQLiteParameter("@OtherSearch", DbType.String) { Value = "%" + otherSearchPar + "%" });
                command.Parameters.Add(CreateInputParameter("@ActualDate", DbType.DateTime, actualDate));
                return GetProfessions(command);
            }
        }

        /// <summary>
        /// isOKRBProfession reads the profession as its OKRB-2009 entry: the OKRB name, no subcode.
        /// Exactly one row is expected.
        /// </summary>
        public ProfessionDTO GetProfessionById(int professionId, bool isOKRBProfession)
        {
            // No actual condition here: the profession is found whatever its period.
            const string cmdText = selectCmd + " AND p.professionId = @ProfessionId";
            List<ProfessionDTO> list;
            using (SQLiteCommand command = new SQLiteCommand(cmdText, GetConnection()))
            {
                command.Parameters.Add(CreateInputParameter("@ProfessionId", DbType.Int32, professionId));
                list = GetProfessions(command);
            }
            // Several rows can come back when the profession has more than one OKRB-2017 row. That
            // throws, just as no row does.
            if (list.Count != 1)
                throw new ApplicationException(string.Format("GetProfessionById returns {0} rows", list.Count));

            ProfessionDTO profession = list[0];
            // The flag on the result comes from the argument, not from the stored column.
            profession.IsOKRBProfession = isOKRBProfession;
            if (isOKRBProfession)
            {
                profession.Subcode = BaseDTO.Int_NullValue;
                profession.VELLABEXName = profession.OKRBName;
            }
            return profession;
        }

        public DateTime GetProfessionBeginDate(int professionId, bool isOKRBProfession)
        {
            // An OKRB profession takes its begin date from its tblOkrb2009 entry. If that entry is
            // missing, the INNER JOIN yields no row and GetDate returns the null date.
            string cmdText = isOKRBProfession
                ? "SELECT o.beginDate FROM tblVELLABEXProfession AS p INNER JOIN tblOkrb2009 AS o ON o.okrbCode = p.okrbCode WHERE p.professionId = @ProfessionId"
                : "SELECT beginDate FROM tblVELLABEXProfession WHERE professionId = @ProfessionId";
            return GetDate(cmdText, "@ProfessionId", DbType.Int32, professionId);
        }

        public DateTime GetProfessionEndDate(int professionId, bool isOKRBProfession)
        {
            // A NULL recExpireDate, that is an open end, also comes back as the null date.
            string cmdText = isOKRBProfession
                ? "SELECT o.recExpireDate FROM tblVELLABEXProfession AS p INNER JOIN tblOkrb2009 AS o ON o.okrbCode = p.okrbCode WHERE p.professionId = @ProfessionId"
                : "SELECT recExpireDate FROM tblVELLABEXProfession WHERE professionId = @ProfessionId";
            return GetDate(cmdText, "@ProfessionId", DbType.Int32, professionId);
        }

        /// <summary>
        /// Looks the code up in the OKRB-2017 correspondence, which names the activity type of each
        /// profession; an OKRB profession has no subcode to compare.
        /// </summary>
        public bool IsProfessionCode_ActivityTypeCode(bool isOKRBProfession, int okrbCode, int subCode, string activityTypeCode)
        {
            // The subcode is passed as text. A subcode at the null value goes as NULL, which
            // ifnull turns into '', so that profession matches only rows without a subcode. When
            // @IsOKRBProfession is 1, the subcode is not compared at all.
            const string cmdText = "SELECT count(*) FROM tblOkrb2017 WHERE vellabexCode = @OKRBCode AND activityTypeCode = @ActivityTypeCode AND (@IsOKRBProfession = 1 OR ifnull(subCode, '') = ifnull(@Subcode, ''))";
            using (SQLiteCommand command = new SQLiteCommand(cmdText, GetConnection()))
            {
                command.Parameters.Add(CreateInputParameter("@OKRBCode", DbType.Int32, okrbCode));
                command.Parameters.Add(CreateInputParameter("@ActivityTypeCode", DbType.String, activityTypeCode));
                command.Parameters.Add(CreateInputParameter("@IsOKRBProfession", DbType.Int32, isOKRBProfession ? 1 : 0));
                command.Parameters.Add(CreateInputParameter("@Subcode", DbType.String, subCode == BaseDTO.Int_NullValue ? null : subCode.ToString()));
                // Any matching row, whatever the count, gives true.
                return Convert.ToInt32(command.ExecuteScalar()) > 0;
            }
        }

        /// <summary>
        /// Number of departments the profession can be placed in under the special mark; above zero
        /// a department is to be chosen.
        /// </summary>
        public int CheckIsDepartmentNeccesary(int professionId, int specialMarkId)
        {
            // Returns the count itself rather than a yes or no, so the caller can tell none from
            // several.
            const string cmdText = "SELECT count(*) FROM tblProfession_Department WHERE professionId = @ProfessionId AND specialMarkId = @SpecialMarkId";
            using (SQLiteCommand command = new SQLiteCommand(cmdText, GetConnection()))
            {
                command.Parameters.Add(CreateInputParameter("@ProfessionId", DbType.Int32, professionId));
                command.Parameters.Add(CreateInputParameter("@SpecialMarkId", DbType.Int32, specialMarkId));
                return Convert.ToInt32(command.ExecuteScalar());
            }
        }

        /// <summary>
        /// Every profession with this OKRB code is updated, without the time part of the dates; the
        /// number of rows changed is returned.
        /// </summary>
        public int UpdateTimePeriodProfession(int professionCode, DateTime beginDate, DateTime expireDate)
        {
            // The match is on okrbCode alone, so every subcode under the code gets the same
            // period.
            const string cmdText = "UPDATE tblVELLABEXProfession SET beginDate = @BeginDate, recExpireDate = @ExpireDate WHERE okrbCode = @OKRBCode";
            using (SQLiteCommand command = new SQLiteCommand(cmdText, GetConnection()))
            {
                command.Parameters.Add(CreateInputParameter("@OKRBCode", DbType.Int32, professionCode));
                // .Date keeps only the day: 2020-03-05 14:30 is stored as 2020-03-05 00:00.
                command.Parameters.Add(CreateInputParameter("@BeginDate", DbType.DateTime, beginDate.Date));
                command.Parameters.Add(CreateInputParameter("@ExpireDate", DbType.DateTime, expireDate.Date));
                return command.ExecuteNonQuery();
            }
        }
    }
}

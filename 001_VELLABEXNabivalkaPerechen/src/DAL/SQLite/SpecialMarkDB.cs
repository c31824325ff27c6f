/*
 * Reads and updates special marks in tblVELLABEXSpecialMark and checks their links to organisation
 * statuses and professions through SQLite. The list and single-row queries all use the same
 * eighteen-column SELECT and hand the command to the private GetSpecialMarks mapper, which builds
 * the DTOs. The single-row methods then require exactly one result. Date-filtered queries keep
 * only marks in force on a given date, comparing stored dates through SQLite's datetime(). The
 * remaining methods run small scalar or date queries directly, and one update rewrites a mark's
 * period by its code.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SQLite;

using VELLABEX.Domain.Base;
using VELLABEX.Domain.Perechen.BLL;
using VELLABEX.Domain.Perechen.DAL;
using VELLABEX.Domain.Perechen.DTO;
using System.Data;

namespace VELLABEX.Nabivalka.Perechen.DAL.SQLite
{
    /// <summary>
    /// Data access for tblVELLABEXSpecialMark; unlike ProfessionDetailDB it caches nothing and queries
    /// the database on every call.
    /// </summary>
    public class SpecialMarkDB:BaseDB, ISpecialMarkDbServer, ISpecialMarkDbNabivalka
    {
        const string selectCmd = @"SELECT sm.specialMarkId, sm.specialMarkCode, sm.docNum, sm.sectionNum, sm.sectionName, sm.subsectionNum,        sm.subsectionName, sm.paragraphNum, sm.paragraphName, sm.subparagraphNum, sm.subparagraphName,        sm.positionNum, sm.positionName, sm.implementationDate, sm.exclusionDate,  isOKRBSpecialMark,  isLeader, Resolution FROM tblVELLABEXSpecialMark AS sm WHERE 1 = 1 ";
        const string sort = "ORDER BY sm.sortOrder";

        /// <summary>
        /// Reads columns by position, so every query handed in must keep the SELECT's column order.
        /// NULL id and text columns become the BaseDTO null markers. A NULL isLeader reads as
        /// false. A flag is true only when its stored value is exactly 1, so 0, 2 or -1 all give
        /// false.
        /// </summary>
        List<SpecialMarkDTO> GetSpecialMarks(SQLiteCommand command)
        {
            List<SpecialMarkDTO> list = new List<SpecialMarkDTO>();

            using (SQLiteDataReader reader = command.ExecuteReader(CommandBehavior.SingleResult))
            {
                while (reader.Read())
                {
                    SpecialMarkDTO specialMarkDTO = new SpecialMarkDTO
                    {
                        SpecialMarkId = reader.IsDBNull(0) ? BaseDTO.Int_NullValue : reader.GetInt32(0),
                        SpecialMarkCode = reader.IsDBNull(1) ? BaseDTO.String_NullValue : reader.GetString(1),
                        DocNum = reader.IsDBNull(2) ? BaseDTO.String_NullValue : reader.GetString(2),
                        SectionNum = reader.IsDBNull(3) ? BaseDTO.String_NullValue : reader.GetString(3),
                        SectionName = reader.IsDBNull(4) ? BaseDTO.String_NullValue : reader.GetString(4),
                        SubsectionNum = reader.IsDBNull(5) ? BaseDTO.String_NullValue : reader.GetString(5),
                        SubsectionName = reader.IsDBNull(6) ? BaseDTO.String_NullValue : reader.GetString(6),
                        ParagraphNum = reader.IsDBNull(7) ? BaseDTO.String_NullValue : reader.GetString(7),
                        ParagraphName = reader.IsDBNull(8) ? BaseDTO.String_NullValue : reader.GetString(8),
                        SubparagraphNum = reader.IsDBNull(9) ? BaseDTO.String_NullValue : reader.GetString(9),
                        SubparagraphName = reader.IsDBNull(10) ? BaseDTO.String_NullValue : reader.GetString(10),
                        PositionNum = reader.IsDBNull(11) ? BaseDTO.String_NullValue : reader.GetString(11),
                        PositionName = reader.IsDBNull(12) ? BaseDTO.String_NullValue : reader.GetString(12),
                        IsOKRBSpecialMark = (reader.GetInt16(15) == 1) ? true : false,
                        IsLeader = reader.IsDBNull(16) ? false : ((reader.GetInt16(16) == 1) ? true : false),
                        Resolution = reader.IsDBNull(17) ? BaseDTO.String_NullValue : reader.GetString(17)
                    };
                    list.Add(specialMarkDTO);
                }
            }
            return list;
        }
        /// <summary>
        /// Returns every mark, unfiltered, ordered by the table's sortOrder column.
        /// </summary>
        public List<SpecialMarkDTO> GetSpecialMarks()
        {
            List<SpecialMarkDTO> list = null;
            string cmdText = @"SELECT sm.specialMarkId, sm.specialMarkCode, sm.docNum, sm.sectionNum, sm.sectionName, sm.subsectionNum,        sm.subsectionName, sm.paragraphNum, sm.paragraphName, sm.subparagraphNum, sm.subparagraphName,        sm.positionNum, sm.positionName, sm.implementationDate, sm.exclusionDate,  isOKRBSpecialMark,  isLeader, Resolution FROM tblVELLABEXSpecialMark AS sm WHERE 1 = 1 ORDER BY sm.sortOrder";

            using (SQLiteCommand command = new SQLiteCommand(cmdText, GetConnection()))
            {
                list = GetSpecialMarks(command);
            }
            return list;
        }
        /// <summary>
        /// A mark qualifies when some row in tblVELLABEXProfession_SpecialMark links it to this
        /// reasonId, and it is in force on actualDate. In force means implemented on or before that
        /// date and either never excluded or excluded on or after it, so both boundary days count.
        /// For example, a mark implemented on the 1st and excluded on the 31st of a month is
        /// returned for any midnight actualDate from the 1st to the 31st. The query also drops one
        /// fixed docNum value and one fixed specialMarkId.
        /// </summary>
        public List<SpecialMarkDTO> GetSpecialMarks(int reasonId, DateTime actualDate)
        {
            List<SpecialMarkDTO> list = null;

            string cmdText = @"SELECT sm.specialMarkId, sm.specialMarkCode, sm.docNum, sm.sectionNum, sm.sectionName, sm.subsectionNum,        sm.subsectionName, sm.paragraphNum, sm.paragraphName, sm.subparagraphNum, sm.subparagraphName,        sm.positionNum, sm.positionName, sm.implementationDate, sm.exclusionDate,  isOKRBSpecialMark,  isLeader, Resolution FROM tblVELLABEXSpecialMark AS sm WHERE 1 = 1 AND sm.SPECIALMARKID IN ( SELECT specialMarkId FROM tblVELLABEXProfession_SpecialMark WHERE reasonId = @ReasonId) and docNum != 2.9 and specialMarkId != 634 AND datetime(sm.IMPLEMENTATIONDATE) <= @ActualDate AND (datetime(sm.EXCLUSIONDATE) is null OR datetime(sm.EXCLUSIONDATE) >= @ActualDate ) ORDER BY sm.sortOrder";


            using (SQLiteCommand command = new SQLiteCommand(cmdText, GetConnection()))
            {
                command.Parameters.Add(CreateInputParameter("@ReasonId", DbType.Int32, reasonId));
                command.Parameters.Add(CreateInputParameter("@ActualDate", DbType.DateTime, actualDate));

                list = GetSpecialMarks(command);
            }

            return list;
        }
        /// <summary>
        /// Narrows the reason-only overload to one profession. The link must match both reasonId
        /// and professionId, and both the link row and the profession row must be current on
        /// actualDate. A NULL RecExpireDate is replaced by actualDate itself, so an open-ended link
        /// or profession counts as current from its BeginDate onward. The mark's own dates and the
        /// fixed docNum and id exclusions apply as in the reason-only overload.
        /// </summary>
        public List<SpecialMarkDTO> GetSpecialMarks(int reasonId, int professionId, DateTime actualDate)
        {
            List<SpecialMarkDTO> list = null;

            string cmdText = @"SELECT sm.specialMarkId, sm.specialMarkCode, sm.docNum, sm.sectionNum, sm.sectionName, sm.subsectionNum,        sm.subsectionName, sm.paragraphNum, sm.paragraphName, sm.subparagraphNum, sm.subparagraphName,        sm.positionNum, sm.positionName, sm.implementationDate, sm.exclusionDate,  isOKRBSpecialMark,  isLeader, Resolution FROM tblVELLABEXSpecialMark AS sm WHERE 1 = 1 and sm.SpecialMarkId IN ( select specialMarkId from tblVELLABEXProfession_SpecialMark as psm inner join tblVELLABEXProfession as p on psm.ProfessionId = p.ProfessionId where psm.reasonId = @ReasonId and psm.professionId=@professionId and @ActualDate between datetime(psm.BeginDate) and ifnull(datetime(psm.RecExpireDate), @ActualDate) and @ActualDate between datetime(p.BeginDate) and ifnull(datetime(p.RecExpireDate), @ActualDate)) and docNum != 2.9 and specialMarkId != 634 and datetime(sm.ImplementationDate) <= @ActualDate and (datetime(sm.ExclusionDate) is null or datetime(sm.ExclusionDate) >= @ActualDate) ORDER BY sm.sortOrder";


            using (SQLiteCommand command = new SQLiteCommand(cmdText, GetConnection()))
            {
                command.Parameters.Add(CreateInputParameter("@ReasonId", DbType.Int32, reasonId));
                command.Parameters.Add(CreateInputParameter("@professionId", DbType.Int32, professionId));
                command.Parameters.Add(CreateInputParameter("@ActualDate", DbType.DateTime, actualDate));

                list = GetSpecialMarks(command);
            }

            return list;
        }
        /// <summary>
        /// RTRIM on both sides ignores trailing spaces, so an argument of '12 ' matches a stored
        /// '12'. Leading spaces still matter.
        /// </summary>
        public List<SpecialMarkDTO> GetSpecialMarks(string docNum)
        {

            List<SpecialMarkDTO> list = null;

            string cmdText = @"SELECT sm.specialMarkId, sm.specialMarkCode, sm.docNum, sm.sectionNum, sm.sectionName, sm.subsectionNum,        sm.subsectionName, sm.paragraphNum, sm.paragraphName, sm.subparagraphNum, sm.subparagraphName,        sm.positionNum, sm.positionName, sm.implementationDate, sm.exclusionDate,  isOKRBSpecialMark,  isLeader, Resolution FROM tblVELLABEXSpecialMark AS sm WHERE 1 = 1 AND RTRIM(sm.DocNum)=RTRIM(@docNum) ORDER BY sm.sortOrder";

            using (SQLiteCommand command = new SQLiteCommand(cmdText, GetConnection()))
            {
                command.Parameters.Add(CreateInputParameter("@docNum", DbType.String, docNum));

                list = GetSpecialMarks(command);
            }

            return list;
        }

        public SpecialMarkDTO GetSpecialMarkById(int specialMarkId)
        {
            SpecialMarkDTO specialMarkDTO = null;

            string cmdText = @"SELECT sm.specialMarkId, sm.specialMarkCode, sm.docNum, sm.sectionNum, sm.sectionName, sm.subsectionNum,        sm.subsectionName, sm.paragraphNum, sm.paragraphName, sm.subparagraphNum, sm.subparagraphName,        sm.positionNum, sm.positionName, sm.implementationDate, sm.exclusionDate,  isOKRBSpecialMark,  isLeader, Resolution FROM tblVELLABEXSpecialMark AS sm WHERE 1 = 1 AND sm.specialMarkId = @SpecialMarkId ";

            using (SQLiteCommand command = new SQLiteCommand(cmdText, GetConnection()))
            {
                command.Parameters.Add(CreateInputParameter("@SpecialMarkId", DbType.Int32, specialMarkId));

                List<SpecialMarkDTO> specialMarkDTOList = GetSpecialMarks(command);

                // None or several matching rows raise ApplicationException with the row count, so
                // an unknown id never yields null.
                if (specialMarkDTOList.Count == 1)
                    specialMarkDTO = specialMarkDTOList[0];
                else
                    throw new ApplicationException(string.Format("GetSpecialMarkById returns {0} rows", specialMarkDTOList.Count));
            }
            return specialMarkDTO;
        }
        /// <summary>
        /// A mark must be linked both to this organisation status and to this profession, and be in
        /// force on actualDate. Unlike the reason-based overloads, the link rows' own dates are not
        /// checked here, and no sort order is applied.
        /// </summary>
        public SpecialMarkDTO GetSpecialMark(int vellabexOrgStatusId, int professionId, DateTime actualDate)
        {
            SpecialMarkDTO specialMarkDTO = null;

            string cmdText = @"SELECT sm.specialMarkId, sm.specialMarkCode, sm.docNum, sm.sectionNum, sm.sectionName, sm.subsectionNum,        sm.subsectionName, sm.paragraphNum, sm.paragraphName, sm.subparagraphNum, sm.subparagraphName,        sm.positionNum, sm.positionName, sm.implementationDate, sm.exclusionDate,  isOKRBSpecialMark,  isLeader, Resolution FROM tblVELLABEXSpecialMark AS sm WHERE 1 = 1 AND sm.specialMarkId IN (SELECT specialMarkId                          FROM tblVELLABEXOrgStatus_SpecialMark                          WHERE vellabexOrgStatusId = @VELLABEXOrgStatusId                         ) AND sm.specialMarkId IN (SELECT specialMarkId                          FROM tblVELLABEXProfession_SpecialMark                          WHERE professionId = @ProfessionId                         )  AND datetime(sm.IMPLEMENTATIONDATE) <= @ActualDate  AND (datetime(sm.EXCLUSIONDATE) is null OR datetime(sm.EXCLUSIONDATE) >= @ActualDate ) ";

            using (SQLiteCommand command = new SQLiteCommand(cmdText, GetConnection()))
            {
                command.Parameters.Add(CreateInputParameter("@VELLABEXOrgStatusId", DbType.Int32, vellabexOrgStatusId));
                command.Parameters.Add(CreateInputParameter("@ProfessionId", DbType.Int32, professionId));
                command.Parameters.Add(CreateInputParameter("@ActualDate", DbType.DateTime, actualDate));

                List<SpecialMarkDTO> specialMarkDTOList = GetSpecialMarks(command);

                // Exactly one mark must satisfy both links; none or several raise
                // ApplicationException with the count.
                if (specialMarkDTOList.Count == 1)
                    specialMarkDTO = specialMarkDTOList[0];
                else
                    throw new ApplicationException(string.Format("GetSpecialMark returns {0} rows", specialMarkDTOList.Count));
            }
            return specialMarkDTO;
        }
        /// <summary>
        /// Reads implementationDate for the mark with this code through the shared GetDate helper.
        /// The end-date getter below differs only in reading exclusionDate.
        /// </summary>
        public DateTime GetSpecialMarkBeginDate(string specialMarkCode)
        {
            const string cmdText = "SELECT implementationDate FROM tblVELLABEXSpecialMark WHERE specialMarkCode = @SpecialMarkCode";
            return GetDate(cmdText, "@SpecialMarkCode", DbType.String, specialMarkCode);
        }
        public DateTime GetSpecialMarkEndDate(string specialMarkCode)
        {
            const string cmdText = "SELECT exclusionDate FROM tblVELLABEXSpecialMark WHERE specialMarkCode = @SpecialMarkCode";
            return GetDate(cmdText, "@SpecialMarkCode", DbType.String, specialMarkCode);
        }
        /// <summary>
        /// Every row with this code gets the new period, so the returned count can exceed 1 if a
        /// code repeats, and it is 0 when no mark has the code.
        /// </summary>
        public int UpdateTimePeriodSpecialMark(string specialMarkCode, DateTime beginDate, DateTime exclusionDate)
        {
            string cmdText = "UPDATE tblVELLABEXSpecialMark SET ImplementationDate = @BeginDate, ExclusionDate = @ExclusionDate WHERE SpecialMarkCode = @SpecialMarkCode ";

            int count = -1;

            using (SQLiteCommand command = new SQLiteCommand(cmdText, GetConnection()))
            {
                command.Parameters.Add(CreateInputParameter("@SpecialMarkCode", DbType.String, specialMarkCode));
                // Both dates are cut to midnight with .Date before saving, so a time part never
                // reaches the table.
                command.Parameters.Add(CreateInputParameter("@BeginDate", DbType.DateTime, beginDate.Date));
                command.Parameters.Add(CreateInputParameter("@ExclusionDate", DbType.DateTime, exclusionDate.Date));

                count = command.ExecuteNonQuery();
            }
            return count;
        }

        /// <summary>
        /// The code of an organisation (or of its department) is looked up through its dictionary
        /// status, which must be linked to the mark.
        /// </summary>
        public bool IsVELLABEXOrgCode_SpecialMark(string departmentCode, string specialMarkCode)
        {
            const string cmdText = "SELECT count(*) FROM tblVELLABEXOrgStatus_SpecialMark AS os INNER JOIN tblVELLABEXSpecialMark AS sm ON sm.specialMarkId = os.specialMarkId WHERE os.vellabexOrgStatusId = @VELLABEXOrgStatusId AND sm.specialMarkCode = @SpecialMarkCode";
            using (SQLiteCommand command = new SQLiteCommand(cmdText, GetConnection()))
            {
                // The department code is first turned into a status id by
                // VELLABEXPayerDB.GetOrgStatusIdByOrgStatusCode, and that id is what the join
                // filters on.
                command.Parameters.Add(CreateInputParameter("@VELLABEXOrgStatusId", DbType.Int32, VELLABEXPayerDB.GetOrgStatusIdByOrgStatusCode(departmentCode)));
                command.Parameters.Add(CreateInputParameter("@SpecialMarkCode", DbType.String, specialMarkCode));
                // count(*) always returns one row, so ExecuteScalar yields a number, and any count
                // above zero means at least one link exists.
                return Convert.ToInt32(command.ExecuteScalar()) > 0;
            }
        }

        /// <summary>
        /// An OKRB profession is matched by its code alone, any other by its code and subcode.
        /// </summary>
        public bool IsSpecialMark_ProfessionCode(string specialMarkCode, bool isOKRBProfession, int okrbCode, int subCode)
        {
            // When @IsOKRBProfession is 1, the subcode test is skipped. Otherwise ifnull maps a
            // NULL subcode to -1, so a profession with no subcode matches a subCode argument of
            // -1. For example, with okrbCode 100 and subCode 5 (not OKRB), a row with okrbCode 100
            // and a NULL subcode fails, because -1 is not 5.
            const string cmdText = "SELECT count(*) FROM tblVELLABEXProfession_SpecialMark AS psm INNER JOIN tblVELLABEXProfession AS p ON p.professionId = psm.professionId WHERE psm.specialMarkCode = @SpecialMarkCode AND p.okrbCode = @OKRBCode AND (@IsOKRBProfession = 1 OR ifnull(p.subcode, -1) = ifnull(@Subcode, -1))";
            using (SQLiteCommand command = new SQLiteCommand(cmdText, GetConnection()))
            {
                command.Parameters.Add(CreateInputParameter("@SpecialMarkCode", DbType.String, specialMarkCode));
                command.Parameters.Add(CreateInputParameter("@OKRBCode", DbType.Int32, okrbCode));
                command.Parameters.Add(CreateInputParameter("@IsOKRBProfession", DbType.Int32, isOKRBProfession ? 1 : 0));
                command.Parameters.Add(CreateInputParameter("@Subcode", DbType.Int32, subCode));
                return Convert.ToInt32(command.ExecuteScalar()) > 0;
            }
        }

        #region VIRTUAL_RELATION
        /// <summary>
        /// Returns the begin and expiry dates of a link between this profession and mark code, or
        /// null when no link row exists. NULL columns become BaseDTO.DateTime_NullValue, so an
        /// open-ended link yields that marker as its end.
        /// </summary>
        public Period GetProfessionToSpMarkRelationPeriod(int professionId, string specialMarkCode)
        {
            const string cmdText = "SELECT beginDate, recExpireDate FROM tblVELLABEXProfession_SpecialMark WHERE professionId = @professionId AND specialMarkCode = @specialMarkCode";

            Period period = null;
            using (SQLiteCommand command = new SQLiteCommand(cmdText, GetConnection()))
            {
                command.Parameters.Add(CreateInputParameter("@specialMarkCode", DbType.String, specialMarkCode));
                command.Parameters.Add(CreateInputParameter("@professionId", DbType.Int32, professionId));

                using (SQLiteDataReader reader = command.ExecuteReader())
                {
                    // Only the first row read is used, and since the query has no ORDER BY, which
                    // row comes first when several exist is not fixed.
                    if (reader.Read())
                        period = new Period(reader.IsDBNull(0) ? BaseDTO.DateTime_NullValue : reader.GetDateTime(0),
                            reader.IsDBNull(1) ? BaseDTO.DateTime_NullValue : reader.GetDateTime(1)
                            );
                }
            }
            return period;
        }
        #endregion
    }
}

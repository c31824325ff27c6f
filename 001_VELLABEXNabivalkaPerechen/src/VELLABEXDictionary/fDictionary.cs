/*
 * Shows one database dictionary in the read-only grid. The constructor looks up the SQL for the
 * given dictionary name in Queries, fills a DataTable through a SQLite data adapter and binds the
 * table to dgvDictionary, whose columns take their header text from the quoted aliases. Dates come
 * back as text already formatted by strftime as dd.mm.yyyy, so they show in that form and a NULL
 * date shows as an empty cell.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace VELLABEX.Nabivalka.Common.VELLABEXDictionary
{
    /// <summary>
    /// A dictionary of the database in a read-only grid. The dictionary is named by the main
    /// window's menu item that opens it (Справочники and История кодов страхователя).
    /// </summary>
    public partial class fDictionary : Form
    {
        /// <summary>
        /// Unqualified beginDate, so it fits only the single-table queries; the joined queries
        /// write their own o. or h. qualified date instead.
        /// </summary>
        private const string BeginDate = "strftime('%d.%m.%Y', beginDate) AS \"Дата начала\"";

        /// <summary>
        /// Keys are the names of the menu items that open the dictionaries. In the status history
        /// query, '. ' || x is NULL when x is NULL, so ifnull drops the separator together with the
        /// missing part: kind "A", subkind NULL, type "C" gives "A. C". A history row with no
        /// matching status is kept by the LEFT JOIN but gets a NULL name.
        /// </summary>
        private static readonly Dictionary<string, string> Queries = new Dictionary<string, string>
        {
            { "mnItmVellabexProf", "SELECT okrbCode AS \"Код\", subcode AS \"Подкод\", vellabexProfessionName AS \"Наименование\", " +
                BeginDate + ", strftime('%d.%m.%Y', recExpireDate) AS \"Дата окончания\" FROM tblVELLABEXProfession ORDER BY okrbCode, subcode" },
            { "mnItmActivityTypes", "SELECT vellabexActivityTypeCodeShortName AS \"Код вида деятельности\", vellabexActivityTypeCodeFullName AS \"Наименование\", tariff AS \"Тариф\", " +
                BeginDate + ", strftime('%d.%m.%Y', recExpireDate) AS \"Дата окончания\" FROM tblVELLABEXActivityTypeCode ORDER BY vellabexActivityTypeCodeShortName, beginDate" },
            { "mnItmOkrb", "SELECT okrbCode AS \"Код\", okrbName AS \"Наименование\", " +
                BeginDate + ", strftime('%d.%m.%Y', recExpireDate) AS \"Дата окончания\" FROM tblOkrb2009 ORDER BY okrbCode" },
            { "mnItmSpecialMarks", "SELECT specialMarkCode AS \"Особый показатель\", resolution AS \"Документ\", sectionName AS \"Раздел\", subsectionName AS \"Подраздел\", " +
                "paragraphName AS \"Пункт\", subparagraphName AS \"Подпункт\", positionName AS \"Позиция\", strftime('%d.%m.%Y', implementationDate) AS \"Дата введения\", " +
                "strftime('%d.%m.%Y', exclusionDate) AS \"Дата исключения\" FROM tblVELLABEXSpecialMark ORDER BY sortOrder, specialMarkCode" },
            { "mnItmOrgSubType", "SELECT orgSubTypeId AS \"Код\", orgSubTypeName AS \"Наименование\" FROM tblOrgSubType ORDER BY orgSubTypeId" },
            { "mnItmProfDet", "SELECT professionDetailCode AS \"Код\", professionDetailName AS \"Наименование\", professionDetailType AS \"Вид\" " +
                "FROM tblProfessionDetail ORDER BY professionDetailTypeCode, professionDetailCode" },
            { "mnItmOrgStatus", "SELECT vellabexOrgCode AS \"Код страхователя\", vellabexOrgKindName AS \"Вид\", vellabexOrgDepartmentKindName AS \"Вид подразделения\", " +
                "vellabexOrgSubKindName AS \"Подвид\", vellabexOrgTypeName AS \"Тип\", " +
                BeginDate + ", strftime('%d.%m.%Y', expireDate) AS \"Дата окончания\" FROM tblVELLABEXOrgStatus ORDER BY vellabexOrgCode" },
            { "mnItmOKRBOfficialDoc2017", "SELECT o.vellabexCode AS \"Код\", o.subCode AS \"Подкод\", p.vellabexProfessionName AS \"Должность (профессия) для целей ППС\", " +
                "o.code2017 AS \"Код по ОКРБ-2017\", o.prof2017 AS \"Наименование по ОКРБ-2017\", o.activityTypeCode AS \"Код вида деятельности\", " +
                "strftime('%d.%m.%Y', o.beginDate) AS \"Дата начала\", strftime('%d.%m.%Y', o.endDate) AS \"Дата окончания\" " +
                "FROM tblOkrb2017 AS o LEFT JOIN tblVELLABEXProfession AS p ON p.professionId = o.vellabexProfessionId ORDER BY o.vellabexCode, o.subCode" },
            { "mnItmStatusHistory", "SELECT s.vellabexOrgCode AS \"Код страхователя\", " +
                "s.vellabexOrgKindName || ifnull('. ' || s.vellabexOrgSubKindName, '') || ifnull('. ' || s.vellabexOrgTypeName, '') AS \"Наименование\", " +
                "strftime('%d.%m.%Y', h.beginDate) AS \"Дата начала\", strftime('%d.%m.%Y', h.endDate) AS \"Дата окончания\" " +
                "FROM tblPayerStatusHist AS h LEFT JOIN tblVELLABEXOrgStatus AS s ON s.vellabexOrgStatusId = h.vellabexOrgStatusId ORDER BY h.beginDate" }
        };

        /// <summary>
        /// dictionaryName must be a key of Queries, or the indexer throws KeyNotFoundException and
        /// no grid is shown.
        /// </summary>
        public fDictionary(string dictionaryName, string connectionString)
        {
            // Must come first, because dgvDictionary is created inside InitializeComponent and is
            // null before it.
            InitializeComponent();

            var table = new DataTable();
            // The connection is never opened here: Fill opens a closed connection itself and
            // closes it again, and both usings dispose even when the query fails.
            using (var connection = new SQLiteConnection(connectionString))
            using (var adapter = new SQLiteDataAdapter(Queries[dictionaryName], connection))
                adapter.Fill(table);
            // Bound only after Fill, so the grid generates its columns from the finished table.
            dgvDictionary.DataSource = table;
        }
    }
}

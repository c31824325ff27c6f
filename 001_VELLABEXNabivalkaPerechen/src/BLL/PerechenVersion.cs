using VELLABEX.Nabivalka.Perechen.DAL.SQLite;

namespace VELLABEX.Nabivalka.Perechen.BLL
{
    /// <summary>
    /// Version shown in the main window's title: the database schema version (the highest in
    /// flyway_schema_history) and the version of the dictionaries it holds (tblReportParam).
    /// </summary>
    public class PerechenVersion
    {
        public string CodeVersion { get; private set; }
        public string DictionariesVersion { get; private set; }

        public PerechenVersion()
        {
            var paramsDB = new ParamsDB();
            CodeVersion = paramsDB.GetDbVersion();
            DictionariesVersion = paramsDB.GetDictionariesVersion();
        }
    }
}

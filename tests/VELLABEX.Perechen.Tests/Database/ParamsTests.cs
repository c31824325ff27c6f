/*
 * Checks that the profession selection scenario set through Params survives Params.Save in the
 * database, then sets it back to 1 for the other tests that share that database.
 */
using VELLABEX.Nabivalka.Perechen.BLL;
using VELLABEX.Nabivalka.Perechen.DAL.SQLite;
using Xunit;

namespace VELLABEX.Perechen.Tests.Database
{
    [Collection("Database")]
    public class ParamsTests
    {
        [Fact]
        public void The_profession_selection_scenario_is_kept_in_the_database()
        {
            // Настройки → Режим 2, then the main window closes
            Params.ProfessionSelectionScenario = 2;
            Params.Save();

            Assert.Equal(2, new ParamsDB().GetScenario());

            Params.ProfessionSelectionScenario = 1;
            Params.Save();
        }
    }
}

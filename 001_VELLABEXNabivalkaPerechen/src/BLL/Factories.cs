/*
 * Builds report domain objects wired to their SQLite data classes. It also keeps the
 * profession-selection scenario in a static cache, which is read from the parameters store on
 * first access and written back only by Save.
 */
using System.Windows.Forms;
using VELLABEX.Domain.Base;
using VELLABEX.Domain.Perechen.BLL;
using VELLABEX.Domain.Perechen.DAL;
using VELLABEX.Domain.Perechen.DTO;
using VELLABEX.Nabivalka.Perechen.DAL.SQLite;

namespace VELLABEX.Nabivalka.Perechen.BLL
{
    public class Factories
    {
        public static VELLABEX.Domain.Perechen.BLL.SpecialMark SpecialMark()
        {
            return new VELLABEX.Domain.Perechen.BLL.SpecialMark(new SpecialMarkDB());
        }

        public static VELLABEXReport VELLABEXReport()
        {
            return new VELLABEXReport(new VELLABEXPayerDB(), new VELLABEXRowDB());
        }
    }
    
    class Params
    {
        /// <summary>
        /// int.MinValue means "not loaded yet". If GetScenario itself returns int.MinValue, the
        /// store is queried again on every read.
        /// </summary>
        private static int _professionSelectionScenario = int.MinValue;// запоминаем состояние 

        public static int ProfessionSelectionScenario
        {
            get
            {
                if (_professionSelectionScenario == int.MinValue)
                {
                    ParamsDB paramsDB = new ParamsDB();
                    _professionSelectionScenario = paramsDB.GetScenario();
                }
                return _professionSelectionScenario;
            }
            // Setting only changes the cached value; call Save to write it to the store.
            set { _professionSelectionScenario = value; }
        }


        public static void Save()
        {
            ParamsDB paramsDB = new ParamsDB();
            paramsDB.SaveScenario(ProfessionSelectionScenario);
        }
    }

}

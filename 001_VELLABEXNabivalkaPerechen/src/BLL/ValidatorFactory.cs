/*
 * Builds a Validator wired to new instances of the DAL.SQLite lookup classes for professions,
 * special marks, payers, subdivisions, rows, activity codes and report info, with
 * ValidationLocation.CLIENT.
 */
using VELLABEX.Domain.Perechen.BLL;
using VELLABEX.Domain.Perechen.BLL.Validation;
using VELLABEX.Nabivalka.Perechen.DAL.SQLite;

namespace VELLABEX.Nabivalka.Perechen.BLL
{
    public class ValidatorFactory
    {
        public static Validator ForPerechen()
        {
            return new Validator(
                new ProfessionDB(),
                new SpecialMarkDB(),
                new VELLABEXPayerDB(),
                new PayerSubdivisionDB(),
                new VELLABEXRowDB(),
                new ActivityTypeCodeDB(),
                new VELLABEXReportInfoNabivalkaDb(), ValidationLocation.CLIENT);
        }
    }
}

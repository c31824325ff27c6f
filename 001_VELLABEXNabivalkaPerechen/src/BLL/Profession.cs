/*
 * Wraps a single ProfessionDTO in a settable property, with no logic.
 */
using VELLABEX.Domain.Perechen.DTO;

namespace VELLABEX.Nabivalka.Perechen.BLL
{
    public class Profession
    {
        public ProfessionDTO DTO { get; set; }
    }
}

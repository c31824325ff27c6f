/*
 * Builds the Normal-severity 202014 message for a textile activity row that lacks one of the two
 * special-mark codes it must carry.
 */
namespace VELLABEX.Domain.Perechen.BLL.Validation.ErrorMessages
{
    public class ErrorMessage_202014
    {
        /// <summary>
        /// Arguments fill {0}, {1} and {2} in order, so the caller must pass already formatted
        /// profession code and marks.
        /// </summary>
        public static ErrorMessage Get(int lineNum, string okrbCode, string spMark)
        {
            return new ErrorMessage(
                code: 202014,
                text: string.Format(
                    "Для кода вида деятельности «ТЕКСТИЛЬ» в графе «Особые показатели» строки Перечня для целей ППС (№ строки {0}: код профессии (должности) «{1}», особый показатель «{2}») должны указываться одновременно два кода особых показателя.",
                    lineNum, okrbCode, spMark),
                type: PerechenErrorMessageType.Normal
            );
        }
    }
}

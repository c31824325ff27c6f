/*
 * Builds the Normal-severity 201020 message reporting a missed five-work-day deadline for
 * submitting the list after the local act was approved.
 */
namespace VELLABEX.Domain.Perechen.BLL.Validation
{
    public class ErrorMessage_201020
    {
        public static ErrorMessage Get(int numberOfWorkDays)
        {
            // numberOfWorkDays goes into {0} as given; the caller decides whether the limit was
            // exceeded.
            return new ErrorMessage(
                code: 201020,
                text: string.Format(
                    "Локальный правовой акт утвержден {0} рабочих дней назад. Нарушены сроки представления сведений о рабочих местах с особыми условиями труда (в течение 5 рабочих дней со дня принятия локального правового акта об утверждении Перечня для целей ППС) в Перечне для целей ППС.",
                    numberOfWorkDays
                    ),
                type: PerechenErrorMessageType.Normal
            );
        }
    }
}

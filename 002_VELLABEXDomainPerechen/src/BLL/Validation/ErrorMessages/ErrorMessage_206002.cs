/*
 * Returns the fixed Normal-severity 206002 message about an attestation period overlapping the
 * checked period of an open inspection.
 */
namespace VELLABEX.Domain.Perechen.BLL.Validation.ErrorMessages
{
    public class ErrorMessage_206002
    {
        /// <summary>
        /// This Get is an instance method, unlike the static Get of the other message classes.
        /// </summary>
        public ErrorMessage Get()
        {
            return new ErrorMessage(
                                code: 206002,
                                text: "Период действия результатов аттестации (оценки) рабочих мест по условиям труда в Перечне пересекается с проверяемым периодом открытой проверки.",
                                type: PerechenErrorMessageType.Normal
                            );
        }
    }
}

namespace VELLABEX.Domain.Perechen.BLL
{
    /// <summary>
    /// Сообщение об ошибке или предупреждении при обработке XML 
    /// </summary>
    public class ValidationMessage
    {
        /// <summary>
        /// Текст сообщения
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Код сообщения - ValidationCodeEnum
        /// </summary>
        public int Code { get; set; }

    }
}

namespace VELLABEX.Domain.Perechen.DTO
{
    /// <summary>
    /// Статус отправки сведений в ЕРИП
    /// </summary>
    public enum ReplyStatusEnum
    {
        /// <summary>
        /// В очереди для отправки
        /// </summary>
        INQUEUE = 0,
        /// <summary>
        /// В процессе отправки и формирования квитанции
        /// </summary>
        PROCESSING = 1,
        /// <summary>
        /// Ошибка при проверке или отправке
        /// </summary>
        EXCEPTION = 2,
        /// <summary>
        /// Успешная обработка - возможно с рекомендациями
        /// </summary>
        OK = 5,
        /// <summary>
        /// Есть ошибочные строки - отчет не прошел обработку
        /// </summary>
        ERROR = 6,
        /// <summary>
        /// Успешная обработка, но по отчету есть замечания, требующие ручнрой обработки
        /// </summary>        
        ManualWarningsProcessingNeeded = 10,
        /// <summary>
        /// Квитанция не получена
        /// </summary>
        NoReply = 99
    }

}

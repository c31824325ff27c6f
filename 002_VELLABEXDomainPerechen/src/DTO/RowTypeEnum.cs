namespace VELLABEX.Domain.Perechen.DTO
{
    /// <summary>
    /// Тип объекта Сведения о трудовой деятельности работника
    /// </summary>
    public enum RowTypeEnum
    {
        /// <summary>
        /// Values 0 to 3 give the operation a row carries.
        /// </summary>
        NEW = 0,
        UPDATE = 1,
        RENEW = 2,
        DELETE = 3,
        /// <summary>
        /// No stored row to take the type from.
        /// </summary>
        UNDEFINED = -1
    }
}

namespace VELLABEX.Domain.Perechen.DTO
{
    /// <summary>
    /// Тип Документа организации (по Перечню)
    /// </summary>
    public enum PayerDocTypeEnum
    {
        /// <summary>
        /// Zero means no document type is set.
        /// </summary>
        UNDEFINED = 0,
        ORDER = 1,
        DISPOSAL = 2,
        PROTOCOL = 3,
        RESOLUTION = 4
    }
}

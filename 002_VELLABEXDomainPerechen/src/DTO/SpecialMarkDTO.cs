/*
 * Reference-data record for one special mark entry, plus the exception type that LoadXML in
 * VELLABEXReplyXML throws with its collected parse errors. SpecialMark finds an entry by
 * SpecialMarkCode and reads its DocNum, ParagraphNum and Resolution when building the mark's text.
 */
using System;
using VELLABEX.Domain.Base;

namespace VELLABEX.Domain.Perechen.DTO
{
    public class SpecialMarkDTO : BaseDTO
    {
        public int SpecialMarkId { get; set; }
        public string SpecialMarkCode { get; set; }
        public string DocNum { get; set; }
        public string SectionNum { get; set; }
        public string SectionName { get; set; }
        public string SubsectionNum { get; set; }
        public string SubsectionName { get; set; }
        public string ParagraphNum { get; set; }
        public string ParagraphName { get; set; }
        public string SubparagraphNum { get; set; }
        public string SubparagraphName { get; set; }
        public string PositionNum { get; set; }
        public string PositionName { get; set; }
        public string Resolution { get; set; }
        public bool IsLeader { get; set; }
        public bool IsOKRBSpecialMark { get; set; }

        /// <summary>
        /// Every number and string starts at the BaseDTO null markers and both flags start at
        /// false, so fields not filled from storage hold those markers rather than C# defaults.
        /// </summary>
        public SpecialMarkDTO()
        {
            SpecialMarkId = Int_NullValue;
            SpecialMarkCode = String_NullValue;
            DocNum = String_NullValue;
            SectionNum = String_NullValue;
            SectionName = String_NullValue;
            SubsectionNum = String_NullValue;
            SubsectionName = String_NullValue;
            ParagraphNum = String_NullValue;
            ParagraphName = String_NullValue;
            SubparagraphNum = String_NullValue;
            SubparagraphName = String_NullValue;
            PositionNum = String_NullValue;
            PositionName = String_NullValue;
            Resolution = String_NullValue;
            IsLeader = false;
            IsOKRBSpecialMark = false;
        }
    }

    /// <summary>
    /// Исключение, возникшее в процессе разбора XML или ответа
    /// </summary>
    public class XMLValidateException : Exception
    {
        /// <summary>
        /// The three constructors mirror Exception's, so a parse failure can be raised with no
        /// message, with a message, or with a message wrapping the underlying exception.
        /// </summary>
        public XMLValidateException() : base() { }
        public XMLValidateException(string message) : base(message) { }
        public XMLValidateException(string message, Exception innerException) : base(message, innerException) { }
    }
}

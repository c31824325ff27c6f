/*
 * Holds one profession detail record: its id, code, type code, name and type text. The constructor
 * sets each field to the base class's null marker so that fields that were never loaded can be
 * recognised.
 */
using VELLABEX.Domain.Base;

namespace VELLABEX.Domain.Perechen.DTO
{
    public class ProfessionDetailDTO : BaseDTO
    {
        public int ProfessionDetailID { get; set; }
        public int ProfessionDetailCode { get; set; }
        public int ProfessionDetailTypeCode { get; set; }
        public string ProfessionDetailName { get; set; }
        public string ProfessionDetailType { get; set; }

        public ProfessionDetailDTO()
        {
            ProfessionDetailID = Int_NullValue;
            ProfessionDetailCode = Int_NullValue;
            ProfessionDetailTypeCode = Int_NullValue;
            ProfessionDetailName = String_NullValue;
            ProfessionDetailType = String_NullValue;
        }
    }
}

/*
 * Maps a Code2017 and Prof2017 pair onto the internal VellabexCode, SubCode, profession id and
 * activity type code, with a validity period. It is marked serializable, and the constructor sets
 * every field to the base class's null marker until it is filled.
 */
using System;
using VELLABEX.Domain.Base;

namespace VELLABEX.Domain.Perechen.DTO
{
	[Serializable]
    public class Okrb2017DTO : BaseDTO
    {
        public string Code2017 { get; set; }
        public string Prof2017 { get; set; }
        public int VellabexCode { get; set; }
        public string SubCode { get; set; }
        public int VellabexProfessionID { get; set; }
        public string ActivityTypeCode { get; set; }
        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }

        public Okrb2017DTO()
        {
            Code2017 = String_NullValue;
            Prof2017 = String_NullValue;
            VellabexCode = Int_NullValue;
            SubCode = String_NullValue;
            VellabexProfessionID = Int_NullValue;
            ActivityTypeCode = String_NullValue;
            BeginDate = DateTime_NullValue;
            EndDate = DateTime_NullValue;
        }
    }
}

/*
 * Carries one activity type code with its tariff and validity dates. The constructor fills every
 * field with the base class's null markers, so an unset value can be told apart from a loaded one.
 */
using System;
using VELLABEX.Domain.Base;

namespace VELLABEX.Domain.Perechen.DTO
{
    public class ActivityTypeCodeDTO : BaseDTO
    {
        public int ActivityTypeCodeId { get; set; }
        public string ActivityTypeCodeShortName { get; set; }
        public decimal Tariff { get; set; }
        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }
        public ActivityTypeCodeDTO()
        {
            ActivityTypeCodeId = Int_NullValue;
            ActivityTypeCodeShortName = String_NullValue;
            Tariff = Decimal_NullValue;
            BeginDate = DateTime_NullValue;
            EndDate = DateTime_NullValue;
        }
    }
}

/*
 * Row rule that requires both special marks on rows whose activity code, upper-cased, is ТЕКСТИЛЬ.
 * A missing or blank mark yields error 202014 with the order number, formatted profession code and
 * present marks. Other rows return null.
 */
using System;
using VELLABEX.Domain.Perechen.BLL.Validation.ErrorMessages;
using VELLABEX.Domain.Perechen.DTO;

namespace VELLABEX.Domain.Perechen.BLL.Validation.Rules
{
    public class RuleTwoSpecialMarksForTextile : IPerechenRowRule
    {
        public ErrorMessage Check(VELLABEXRowDTO rowToCheck, PerechenValidationContext validationContext)
        {
            // ToUpper uses the current culture, and ActivityTypeCode must not be null here.
            if (rowToCheck.ActivityTypeCode.ToUpper() == "ТЕКСТИЛЬ")
            {
                if (string.IsNullOrEmpty(rowToCheck.SpecialMark?.Trim()) || 
                    string.IsNullOrEmpty(rowToCheck.SpecialMark2?.Trim()))
                {
                    return ErrorMessage_202014.Get(rowToCheck.OrderNum, GetFullProfessionCode(rowToCheck), GetSpecialMarks(rowToCheck));
                }
            }
            return null;
        }

        private string GetSpecialMarks(VELLABEXRowDTO row)
        {
            // A comma goes between the marks only when both are non-blank. Marks A and blank give
            // A.
            string separator = "";
            if (!string.IsNullOrEmpty(row.SpecialMark?.Trim()) && 
                !string.IsNullOrEmpty(row.SpecialMark2?.Trim()))
            {
                separator = ", ";
            }
            // Marks are joined as stored, without trimming.
            return row.SpecialMark + separator + row.SpecialMark2;
        }

        public string GetFullProfessionCode(VELLABEXRowDTO row)
        {
            // A profession code of int.MinValue yields an empty string.
            if (row.ProfessionCode == int.MinValue) return "";
            var professionCode = row.ProfessionCode.ToString();
            // The subcode is added only when it is set and the profession is not OKRB. For
            // example, code 1234, subcode 5, non-OKRB and by use gives 1234.5 (*).
            if (row.ProfessionSubCode != int.MinValue && !row.IsOKRBProfession) 
                professionCode += "." + row.ProfessionSubCode.ToString();
            if (row.IsProfessionByUse) professionCode += " (*)";
            return professionCode;
        }
    }
}

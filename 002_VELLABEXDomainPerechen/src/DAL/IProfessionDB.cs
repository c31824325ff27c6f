/*
 * Profession lookups: a profession's begin and end dates, and a check that a profession code pairs
 * with an activity type code, each taking the isOKRBProfession flag.
 */
using System;

namespace VELLABEX.Domain.Perechen.DAL
{
    public interface IProfessionDB
    {
        DateTime GetProfessionBeginDate(int professionId, bool isOKRBProfession);
        DateTime GetProfessionEndDate(int professionId, bool isOKRBProfession);
        bool IsProfessionCode_ActivityTypeCode(bool isOKRBProfession, int okrbCode, int subCode, string activityTypeCode);
    }
}

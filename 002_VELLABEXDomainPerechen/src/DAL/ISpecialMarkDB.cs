/*
 * Special mark lookups: the begin and end dates of a mark code, whether a mark fits a department
 * code or a profession code, and the period of a profession-to-mark relation.
 */
using System;
using System.Collections.Generic;
using VELLABEX.Domain.Perechen.DTO;

namespace VELLABEX.Domain.Perechen.DAL
{
    public interface ISpecialMarkDbServer
    {
        //Методы нужны и для базы "серверной", и для "Набиоалки"
        DateTime GetSpecialMarkBeginDate(string specialMarkCode);
        DateTime GetSpecialMarkEndDate(string specialMarkCode);
        bool IsVELLABEXOrgCode_SpecialMark(string departmentCode, string specialMarkCode);
        bool IsSpecialMark_ProfessionCode(string specialMarkCode, bool isOKRBProfession, int okrbCode, int subCode);
        BLL.Period GetProfessionToSpMarkRelationPeriod(int professionId, string specialMark);
    }

    /// <summary>
    /// The Nabivalka variant adds a list of all special marks and must also provide every server
    /// member.
    /// </summary>
    public interface ISpecialMarkDbNabivalka : ISpecialMarkDbServer
    {
        //Необходим для "Набиоалки"
        List<SpecialMarkDTO> GetSpecialMarks();        
    }
}

/*
 * Defines two explicitly numbered period kinds, Single (1) and Merged (2).
 */
using System;
using VELLABEX.Domain.Perechen.DTO;


namespace VELLABEX.Domain.Perechen.BLL
{
    public enum OrgStatusPeriodType
    {
        Single = 1,
        Merged = 2,
    }
}

/*
 * Data-access contract returning activity type code records for a given code and decimal tariff.
 */
using System.Collections.Generic;
using VELLABEX.Domain.Perechen.DTO;

namespace VELLABEX.Domain.Perechen.DAL
{
    public interface IActivityTypeCodeDB
    {
        List<ActivityTypeCodeDTO> GetActivityTypeCodes(string activityTypeCode, decimal tariff);
    }
}

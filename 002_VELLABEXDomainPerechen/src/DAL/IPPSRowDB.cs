/*
 * Loads all stored rows of a payer as row DTOs, in ascending order unless ascSort is false.
 */
using VELLABEX.Domain.Perechen.DTO;
using System.Collections.Generic;

namespace VELLABEX.Domain.Perechen.DAL
{
    public interface IPPSRowDB
    {
        List<VELLABEXRowDTO> LoadAllRows(int payerId, bool ascSort = true);        
    }
}

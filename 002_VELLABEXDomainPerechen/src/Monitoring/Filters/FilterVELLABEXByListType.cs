/*
 * Decides whether a monitoring row belongs to any of the list types given at construction by
 * comparing the row's OrigActivityTypeCode with a fixed set of codes for each type. Type 1 accepts
 * three codes, type 3 accepts one code, and types 2, 4, 5 and 6 share another single code.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace VELLABEX.Domain.Perechen.Monitoring.Filters
{
    public class FilterVELLABEXByListType
    {
        private List<int> _listTypes;

        /// <summary>
        /// The caller's list is stored by reference, so later changes to it affect filtering. A
        /// null list throws when Filter runs.
        /// </summary>
        public FilterVELLABEXByListType(List<int> listTypes)
        {
            _listTypes = listTypes;
        }

        public bool Filter(VELLABEXReportRowForMonitoring vellabexRow)
        {
            // Each requested list type is checked in turn until one accepts the row. Unrecognised
            // values are skipped, and an empty list rejects every row.
            foreach (int listType in _listTypes)
            {
                switch (listType)
                {
                    case 1:
                        List<string> codes = new List<string>()
                        {
                            "СП1",
                            "СП2",
                            "ВОДОЛАЗ"
                        };
                        // Contains compares exactly, so a code that differs in case or has extra
                        // spaces does not match.
                        if (codes.Contains(vellabexRow.OrigActivityTypeCode))
                            return true;
                        break;

                    case 3:
                        List<string> textileCodes = new List<string>()
                        {
                            "ТЕКСТИЛЬ"
                        };
                        if (textileCodes.Contains(vellabexRow.OrigActivityTypeCode))
                            return true;
                        break;

                    case 2:
                    case 4:
                    case 5:
                    case 6:
                        List<string> medicalWorkersCodes = new List<string>()
                        {
                            "МЕДРАБ"
                        };
                        if (medicalWorkersCodes.Contains(vellabexRow.OrigActivityTypeCode))
                            return true;
                        break;
                }
            }

            return false;
        }
    }
}

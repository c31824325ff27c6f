using System;
using System.Collections.Generic;
using System.Linq;

namespace VELLABEX.Domain.Perechen.Monitoring.Filters
{
    /// <summary>
    /// Accepts a report row when its original activity type code belongs to the group for a
    /// requested list type.
    /// </summary>
    public class FilterVELLABEXByListType
    {
        private List<int> _listTypes;

        public FilterVELLABEXByListType(List<int> listTypes)
        {
            _listTypes = listTypes;
        }

        public bool Filter(VELLABEXReportRowForMonitoring vellabexRow)
        {
            // Only the first recognised list type in the list is ever checked, because each case
            // returns. Unrecognised values are skipped, and an empty list rejects every row.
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
                        return codes.Contains(vellabexRow.OrigActivityTypeCode);

                    case 3:
                        List<string> textileCodes = new List<string>()
                        {
                            "ТЕКСТИЛЬ"
                        };
                        return textileCodes.Contains(vellabexRow.OrigActivityTypeCode);

                    // List types 2, 4, 5 and 6 all share the same code group.
                    case 2:
                    case 4:
                    case 5:
                    case 6:
                        List<string> medicalWorkersCodes = new List<string>()
                        {
                            "МЕДРАБ"
                        };
                        return medicalWorkersCodes.Contains(vellabexRow.OrigActivityTypeCode);
                }
            }

            return false;
        }
    }
}

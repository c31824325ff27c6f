/*
 * Holds the lists of OKRB2009 and OKRB2017 codes used to filter report rows. The lists are either
 * looked up through the repository from the request's codes or wrapped from given values.
 */
using System.Collections.Generic;

namespace VELLABEX.Domain.Perechen.Monitoring
{
    public class OKRBCode
    {
        public List<string> OKRB2009;
        public List<string> OKRB2017; 

        /// <summary>
        /// When both codes are set, the 2009 lookup runs last and its result is the one kept. Only
        /// the first five characters of okrbCode2009 are used, so a shorter code makes Substring
        /// throw. With neither code set, the result is null.
        /// </summary>
        public static OKRBCode FromVELLABEXParams(MonitoringVELLABEXParams vellabexParams, IMonitoringDbRepo db)
        {
            OKRBCode okrb = null;
            if (!string.IsNullOrEmpty(vellabexParams.okrbCode2017))
                okrb = db.OKRBCodesFrom2017(vellabexParams.okrbCode2017);
            if (!string.IsNullOrEmpty(vellabexParams.okrbCode2009))
                okrb = db.OKRBCodesFrom2009(vellabexParams.okrbCode2009.Substring(0, 5));
            return okrb;
        }

        public OKRBCode()
        {
            OKRB2009 = new List<string>();
            OKRB2017 = new List<string>();
        }
        public OKRBCode(string okrb2009, string okrb2017)
        {
            OKRB2009 = new List<string> {okrb2009};
            OKRB2017 = new List<string> {okrb2017};
        }

        /// <summary>
        /// A list passed to these constructors is stored by reference, not copied.
        /// </summary>
        public OKRBCode(string okrb2009, List<string> okrb2017)
        {
            OKRB2009 = new List<string> {okrb2009};
            OKRB2017 = okrb2017;
        }

        public OKRBCode(List<string> okrb2009, string okrb2017)
        {
            OKRB2009 = okrb2009;
            OKRB2017 = new List<string> { okrb2017 };
        }
    }
}

/*
 * Turns a request's explicit list type or activity type code into the ordered list of list-type
 * numbers to query. An explicit list type takes priority. Otherwise the known codes map to fixed
 * lists.
 */
using System;
using System.Collections.Generic;

namespace VELLABEX.Domain.Perechen.Monitoring
{
    public class MonitoringListTypeResolver
    {
        /// <summary>
        /// This shared static list is returned by reference for МЕДРАБ, and its order sets the
        /// order in which Combiner tries list types.
        /// </summary>
        public static List<int> MedrabToListTypeMap =
            new List<int>() { 4, 6, 5, 2 };

        public List<int> Resolve(MonitoringVELLABEXParams vellabexParams)
        {
            return Resolve(vellabexParams.activityTypeCode, vellabexParams.listType);
        }

        public List<int> Resolve(string activityTypeCode, string listType)
        {
            if (string.IsNullOrEmpty(activityTypeCode) && string.IsNullOrEmpty(listType))
                throw new ArgumentException();

            // Convert.ToInt32 throws on a non-numeric list type.
            if (!string.IsNullOrEmpty(listType))
                return new List<int>() { Convert.ToInt32(listType) };

            if (activityTypeCode == "СП1" || activityTypeCode == "СП2" || activityTypeCode == "ВОДОЛАЗ")
                return new List<int>() { 1 };

            if (activityTypeCode == "ТЕКСТИЛЬ")
                return new List<int>() { 3 };

            if (activityTypeCode == "МЕДРАБ")
                return MedrabToListTypeMap;

            // Any other activity type code gives null rather than an empty list.
            return null;
        }
    }
}

/*
 * Converts a monitoring row's comma-separated list text into the report's special-mark notation
 * and keeps the row when the report's mark starts with the result. ConvertMonSpecMarkToVELLABEX
 * builds the result from three helpers, and each of them splits the text again. GetSpisok maps the
 * first part, GetRazdel reads a section from the second part, GetPunkt reads an item from the
 * second or third part, and a closing slash is appended. An empty report mark keeps every row.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace VELLABEX.Domain.Perechen.Monitoring.Matchers
{
    public class MatcherMonBySpecialMark
    {
        string _specialMark1;

        public MatcherMonBySpecialMark(string specialMark1)
        {
            _specialMark1 = specialMark1;
        }

        public bool Match(MonitoringResultRow monRow)
        {
            if (string.IsNullOrEmpty(_specialMark1)) return true;

            var monConvertedSpecMark = ConvertMonSpecMarkToVELLABEX(monRow.mon_spisok);
            // An empty converted mark is a prefix of any string, so rows without a list text, or
            // with one holding only separators, always pass.
            return _specialMark1.StartsWith(monConvertedSpecMark);
        }

        public string ConvertMonSpecMarkToVELLABEX(string monSpecMark)
        {
            // For example, "Список 1, раздел 3, п.1.2" gives "1/1" + "/3" + "/1/2" + "/" =
            // "1/1/3/1/2/", and "Список 2, 4.1" gives "1/2/4/1/".
            if(string.IsNullOrEmpty(monSpecMark) || ExplodeSpecMark(monSpecMark).Count == 0) return "";
            var vellabexSpecMark = GetSpisok(monSpecMark);
            var razdel = GetRazdel(monSpecMark);
            vellabexSpecMark += razdel;
            vellabexSpecMark += GetPunkt(monSpecMark, razdel);
            // The closing slash stops item 1 from being a prefix of item 12: "1/1/3/1/" is not a
            // prefix of "1/1/3/12/".
            vellabexSpecMark += "/";
            return vellabexSpecMark;
        }

        List<string> ExplodeSpecMark(string monSpecMark)
        {
            // Lowercases each comma-separated part and removes spaces and "№", so "Список №1"
            // becomes "список1"; parts left empty are dropped.
            return monSpecMark.Split(new [] {','}).Select(a => a.ToLower().Replace(" ", "").Replace("№", ""))
                .Where(a => a.Trim().Length > 0).ToList();
        }

        string GetSpisok(string monSpecMark)
        {
            var result = "";
            var monParts = ExplodeSpecMark(monSpecMark);
            // Only "список1" and "список2" are recognized; any other first part adds nothing.
            if (monParts[0] == "список1") result = "1/1";
            if (monParts[0] == "список2") result = "1/2";
            return result;
        }

        string GetRazdel(string monSpecMark)
        {
            var parts = ExplodeSpecMark(monSpecMark);
            if (parts.Count < 2) return "";
            var partRazdel = parts[1];
            // A second part not starting with "раздел" gives no section, and GetPunkt may then
            // read that part as the item instead.
            if (!partRazdel.ToLower().StartsWith("раздел")) return "";
            // The section number is whatever follows the word "раздел".
            var result = partRazdel.Substring("раздел".Length);
                
            result = "/" + result;
            return result;
        }

        string GetPunkt(string monSpecMark, string razdel)
        {
            var result = "";
            var parts = ExplodeSpecMark(monSpecMark);
            if (parts.Count > 2)
            {
                // An item from a third part is read only for section 3. Its first character is
                // skipped, so "п.1.2" becomes "/1/2".
                if (razdel == "/3") result = parts[2].Substring(1).Replace(".", "/");
            }

            if (parts.Count == 2 && razdel == "")
            {
                // With exactly two parts and no section, the second part is the item: "4.1"
                // becomes "/4/1".
                result = "/" + parts[1].Replace(".", "/");
            }

            return result;
        }
    }
}

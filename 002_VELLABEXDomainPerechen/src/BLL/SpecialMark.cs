using System;
using System.Collections.Generic;
using System.Linq;
using VELLABEX.Domain.Base;
using VELLABEX.Domain.Perechen.DAL;
using VELLABEX.Domain.Perechen.DTO;

namespace VELLABEX.Domain.Perechen.BLL
{
    public class SpecialMark
    {
        private ISpecialMarkDbNabivalka _specialMarkDb;
        readonly Dictionary<string, string> _cache = new Dictionary<string, string>();

        public SpecialMark(ISpecialMarkDbNabivalka specialMarkDb)
        {
            _specialMarkDb = specialMarkDb;
        }

        /// <summary>
        /// Разбирает особый код перечислителя на его составляющие (раздел/подраздел/пункт/подпункт/подподпункт)
        /// </summary>
        /// <param name="code">код перечислителя, состоящий из 12 цифр. Каждые две цифры - это одна составляющая кода.
        /// Например: 010100020003
        /// </param>
        /// <returns>из примера выше будет возвращен соответствующий текст Раздел 01 Подраздел 01 Пункт 02 Подпункт 03</returns>
        public string ParseSpecialMarkCode(string code)
        {
            if (string.IsNullOrEmpty(code)) return "";

            // Results are cached per whole input string for the life of this instance, with no
            // limit and no locking.
            if (_cache.ContainsKey(code))
                return _cache[code];

            string result = "";
            // Input may hold several codes on separate lines. Their texts are joined with no
            // separator, and blank lines from CRLF pairs are skipped.
            List<string> codeLines = new List<string>(code.Split('\r', '\n')); 
            foreach (var specMark in codeLines)
            {
                //разбираем особый код на его составляющие
                if (!string.IsNullOrEmpty(specMark))
                {
                    List<string> parsed = new List<string>();

                    // Slot 0 holds the prefix: "Перечень 2.9" for document 2.9, nothing for
                    // document 2.1 paragraph 2, otherwise the resolution. An unknown mark adds
                    // nothing.
                    parsed.Add(""); //для примечаний и ссылки
                    parsed.Add("Раздел");
                    parsed.Add("Подраздел");
                    parsed.Add("Пункт");
                    parsed.Add("Подпункт");
                    parsed.Add("Подподпункт");

                    SpecialMarkDTO mark = _specialMarkDb.GetSpecialMarks().Find(item => item.SpecialMarkCode == specMark);
                    
                    // Code parts are separated by '/', and the level values start at index 2.
                    // Fewer than seven parts throws IndexOutOfRangeException.
                    string[] parsedMark = specMark.Split('/');
                    string stringCode = "";

                    if (mark?.DocNum == "2.9")
                        parsed[0] += " Перечень 2.9";
                    else if (!(mark?.DocNum == "2.1" && mark.ParagraphNum == "2"))
                        parsed[0] += mark?.Resolution;

                    for (int parsedIndex = 1, markIndex = 2; parsedIndex < parsed.Count; parsedIndex++, markIndex++)
                    {
                        // A "-" drops that level label. The index steps back so that the next
                        // label moves into the same slot, while markIndex keeps advancing.
                        if (parsedMark[markIndex] == "-")
                        {
                            parsed.Remove(parsed[parsedIndex--]);
                            continue;
                        }
                            if (!string.IsNullOrEmpty(stringCode))
                                stringCode += ".";
                            // Numbers build up with dots. For example, a/b/01/02/-/03/-/… gives
                            // "Раздел 01 Подраздел 01.02 Пункт 01.02.03".
                            stringCode += parsedMark[markIndex];
                            parsed[parsedIndex] = parsed[parsedIndex] + " " + stringCode;
                    }
                    result += string.Join(" ", parsed.ToArray());
                }
            }

            _cache.Add(code,result);

            return result;
        }

        /// <summary>
        /// Разбирает особый код для ведомства на его составляющие (раздел/подраздел/пункт/подпункт/подподпункт/код_ведомства)
        /// </summary>
        /// <param name="code">Особый код перечислителя (может и не содержать код ведомства).</param>
        /// <param name="departmentId">Код ведомства, которое делает выгрузку</param>
        /// <returns></returns>
        public string ParseDepartmentCode(string code, string departmentId)
        {
            string result = "";

            if (!string.IsNullOrEmpty(code))
            {
                List<string> parsedCode = new List<string>(code.Split('/'));
                if (!string.IsNullOrEmpty(departmentId))
                    parsedCode[parsedCode.Count - 1] = departmentId;

                result += string.Join("/", parsedCode.ToArray());
            }

            return result;
        }

        /// <summary>
        /// Возвращает код ведомства, который указан в особом коде перечислиетля
        /// (в XSD это последнее поле в коде)
        /// </summary>
        /// <param name="departmentCode">Особый код перечислителя для ведомства</param>
        /// <returns>Код ведомства из особого кода перечислителя</returns>
        public int GetDepartmentId(string departmentCode)
        {
            string result = "";

            if (!string.IsNullOrEmpty(departmentCode))
            {
                int intResult;
                List<string> parsedCode = new List<string>(departmentCode.Split('/'));
                // Only the last '/' part is read. If it is not an integer, Int_NullValue is
                // returned.
                result = parsedCode[parsedCode.Count - 1];

                if (int.TryParse(result, out intResult))
                {
                    return intResult;
                }
            }
            
            return BaseDTO.Int_NullValue;
        }

    }
}

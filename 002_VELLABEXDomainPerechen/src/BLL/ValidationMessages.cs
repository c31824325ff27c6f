/*
 * Defines a catalogue of shared validation messages and an empty marker attribute. Each message is
 * a ValidationMessage that pairs a Russian user-facing Text with a numeric Code. The static fields
 * are initialized once, with the class, and every reader gets that same instance. Texts containing
 * {0}, {1} and similar placeholders are composite format strings whose arguments come from whoever
 * formats them; texts without placeholders are complete as written. The ValidationRule attribute
 * holds no data and serves only as a marker on methods.
 */
using System;

namespace VELLABEX.Domain.Perechen.BLL
{
    /// <summary>
    /// Most field names end with the same number as their Code, so a reported code leads straight
    /// to its field. UpdateRule, RenewRule and ValidateRenew carry Code 0 instead, so Code alone
    /// cannot tell those three apart. The fields are not readonly, so assigning one anywhere
    /// replaces that message for every later reader.
    /// </summary>
    public static class ValidationMessages
    {
        /// <summary>
        /// This message and the next five required-field messages end in a doubled backslash before
        /// n in source. Their Text therefore contains a literal backslash followed by the letter n,
        /// not a line break, and any code that joins or displays them sees those two characters.
        /// </summary>
        public static ValidationMessage ReasonRequired_202004 = new ValidationMessage
        {
            Text = "Не указан код основания для включения рабочего места с особыми условиями труда в перечень.\\n",
            Code = 202004
        };

        public static ValidationMessage ProfessionCodeRequired_202002 = new ValidationMessage
        {
            Text = "Не указан код профессии (должности).\\n",
            Code = 202002
        };

        public static ValidationMessage ProfessionNameRequired_202003 = new ValidationMessage
        {
            Text = "Не указано наименование профессии (должности).\\n",
            Code = 202003
        };

        public static ValidationMessage ActivityTypeCodeRequired_202001 = new ValidationMessage
        {
            Text = "Не указан код вида деятельности.\\n",
            Code = 202001
        };

        public static ValidationMessage TariffRequired_202005 = new ValidationMessage
        {
            Text = "Не указан тариф взносов на профессиональное пенсионное страхование.\\n",
            Code = 202005
        };

        /// <summary>
        /// The 1 to 999999 range appears only in the wording. No code in this class enforces it, so
        /// editing the numbers here changes only what the user reads.
        /// </summary>
        public static ValidationMessage WorkplacesAmountRequired_202006 = new ValidationMessage
        {
            Text = "Не указано количество рабочих мест должно (должно быть указано в диапазоне от 1 до 999999).\\n",
            Code = 202006
        };

        /// <summary>
        /// Placeholder order: {0} takes the certification period start date and {1} its end date.
        /// The stated rule requires the start to come strictly before the end.
        /// </summary>
        public static ValidationMessage Rule_201002 = new ValidationMessage
        {
            Text = "Дата начала периода аттестации (оценки) рабочих мест ({0}) должна быть ранее даты окончания периода аттестации (оценки) рабочих мест ({1}).",
            Code = 201002
        };

        /// <summary>
        /// RuleBeginDateRequired_202009 and RuleCertificationOrderRequired_202010 have no
        /// placeholders and are used as written.
        /// </summary>
        public static ValidationMessage RuleBeginDateRequired_202009 = new ValidationMessage
        {
            Text = "Не заполнена дата начала периода аттестации (оценки) рабочих мест.",
            Code = 202009
        };

        public static ValidationMessage RuleCertificationOrderRequired_202010 = new ValidationMessage
        {
            Text = "Не указаны номер и дата приказа по аттестации (для медицинских работников).",
            Code = 202010
        };

        /// <summary>
        /// This warning and the next two refer to a fixed cut-off date written into the text. They
        /// also depend on whether the medical-staff certification order number and date are filled
        /// in. None of the three takes arguments.
        /// </summary>
        public static ValidationMessage WarningWorkPlacesAmountCertification_202011 = new ValidationMessage
        {
            Text = "Невозможно изменить количество рабочих мест с датой введения перечня в действие после 10.07.2016 (не указаны номер и дата приказа по аттестации для медицинских работников).",
            Code = 202011
        };

        public static ValidationMessage WarningPeriodCutBefore10thJuly2016_202012 = new ValidationMessage
        {
            Text = "Невозможно сократить период с датой введения перечня в действие до 10.07.2016 (указаны номер и дата приказа по аттестации для медицинских работников).",
            Code = 202012
        };

        public static ValidationMessage WarningPeriodCutAfter10thJuly2016_202013 = new ValidationMessage
        {
            Text = "Невозможно сократить период с датой введения перечня в действие после 10.07.2016 (не указаны номер и дата приказа по аттестации для медицинских работников).",
            Code = 202013
        };

        /// <summary>
        /// From here through Rule_203003, {0} is always the certification period start date and {1}
        /// the date it is compared with. "Earlier" and "earlier or equal" rules differ only in
        /// their wording, for example Rule_204006 versus Rule_201010. The chosen message must match
        /// the comparison actually applied.
        /// </summary>
        public static ValidationMessage Rule_201008 = new ValidationMessage
        {
            Text = "Дата начала периода аттестации (оценки) рабочих мест ({0}) должна быть ранее или соответствовать дате введения перечня в действие ({1}).",
            Code = 201008
        };

        public static ValidationMessage Rule_201010 = new ValidationMessage
        {
            Text = "Дата начала периода аттестации (оценки) рабочих мест ({0}) должна быть ранее или соответствовать дате отмены строки ({1}).",
            Code = 201010
        };

        public static ValidationMessage Rule_203020 = new ValidationMessage
        {
            Text = "Дата начала периода аттестации (оценки) рабочих мест ({0}) должна быть позднее или соответствовать дате введения в справочнике «Должности и профессии для целей ППС» ({1}).",
            Code = 203020
        };

        public static ValidationMessage Rule_203021 = new ValidationMessage
        {
            Text = "Дата начала периода аттестации (оценки) рабочих мест ({0}) должна быть ранее даты исключения в справочнике «Должности и профессии для целей ППС» ({1}).",
            Code = 203021
        };

        /// <summary>
        /// Rule_203022 and Rule_203023 take three arguments. {0} is the start date, {1} is inserted
        /// bare after the reference-book name, and {2} is the reference date in parentheses.
        /// Formatting either with only two arguments makes string.Format throw FormatException.
        /// </summary>
        public static ValidationMessage Rule_203022 = new ValidationMessage
        {
            Text = "Дата начала периода аттестации (оценки) рабочих мест ({0}) должна быть позднее или соответствовать дате введения в справочнике «Особые показатели» {1} ({2}).",
            Code = 203022
        };

        public static ValidationMessage Rule_203023 = new ValidationMessage
        {
            Text = "Дата начала периода аттестации (оценки) рабочих мест ({0}) должна быть ранее или соответствовать дате исключения в справочнике «Особые показатели» {1} ({2}).",
            Code = 203023
        };

        public static ValidationMessage Rule_203024 = new ValidationMessage
        {
            Text = "Дата начала периода аттестации (оценки) рабочих мест ({0}) должна быть позднее или соответствовать дате введения в справочнике «История кодов страхователя» ({1}).",
            Code = 203024
        };

        public static ValidationMessage Rule_203025 = new ValidationMessage
        {
            Text = "Дата начала периода аттестации (оценки) рабочих мест ({0}) должна быть ранее или соответствовать дате исключения в справочнике «История кодов страхователя» ({1}).",
            Code = 203025
        };

        public static ValidationMessage Rule_204002 = new ValidationMessage
        {
            Text = "Дата начала периода аттестации (оценки) рабочих мест ({0}) должна быть позднее или соответствовать дате регистрации структурного подразделения страхователя ({1}).",
            Code = 204002
        };

        public static ValidationMessage Rule_204006 = new ValidationMessage
        {
            Text = "Дата начала периода аттестации (оценки) рабочих мест ({0}) должна быть ранее даты ликвидации структурного подразделения страхователя ({1}).",
            Code = 204006
        };

        public static ValidationMessage Rule_203002 = new ValidationMessage
        {
            Text = "Дата начала периода аттестации (оценки) рабочих мест ({0}) должна быть позднее или соответствовать дате введения кода страхователя в справочнике «Коды страхователя» ({1}).",
            Code = 203002
        };

        public static ValidationMessage Rule_203003 = new ValidationMessage
        {
            Text = "Дата начала периода аттестации (оценки) рабочих мест ({0}) должна быть ранее или соответствовать дате исключения кода страхователя в справочнике «Коды страхователя» ({1}).",
            Code = 203003
        };

        /// <summary>
        /// RuleEndDateRequired_202008 has exactly the same Text as RuleEndDateRequired_202007
        /// further down. Only Code distinguishes them, so any comparison of these messages must use
        /// Code.
        /// </summary>
        public static ValidationMessage RuleEndDateRequired_202008 = new ValidationMessage
        {
            Text = "Не указана дата окончания периода аттестации (оценки) рабочих мест.",
            Code = 202008
        };

        /// <summary>
        /// From here through Rule_203011, {0} is the certification period end date and {1} the
        /// compared date. Rule_203006 and Rule_203007 again need a third argument, laid out the
        /// same way as in their start-date counterparts.
        /// </summary>
        public static ValidationMessage Rule_201006 = new ValidationMessage
        {
            Text = "Дата окончания периода аттестации (оценки) рабочих мест ({0}) должна быть позднее или соответствовать дате введения перечня в действие ({1}).",
            Code = 201006
        };

        public static ValidationMessage Rule_201007 = new ValidationMessage
        {
            Text = "Дата окончания периода аттестации (оценки) рабочих мест ({0}) должна быть позднее или соответствовать дате отмены строки ({1}).",
            Code = 201007
        };

        public static ValidationMessage Rule_203004 = new ValidationMessage
        {
            Text = "Дата окончания периода аттестации (оценки) рабочих мест ({0}) должна быть позднее или соответствовать дате введения в справочнике «Должности и профессии для целей ППС» ({1}).",
            Code = 203004
        };

        public static ValidationMessage Rule_203005 = new ValidationMessage
        {
            Text = "Дата окончания периода аттестации (оценки) рабочих мест ({0}) должна быть ранее или соответствовать дате исключения в справочнике «Должности и профессии для целей ППС» ({1}).",
            Code = 203005
        };

        public static ValidationMessage Rule_203006 = new ValidationMessage
        {
            Text = "Дата окончания периода аттестации (оценки) рабочих мест ({0}) должна быть позднее или соответствовать дате введения в справочнике «Особые показатели» {1} ({2}).",
            Code = 203006
        };

        public static ValidationMessage Rule_203007 = new ValidationMessage
        {
            Text = "Дата окончания периода аттестации (оценки) рабочих мест ({0}) должна быть ранее или соответствовать дате исключения в справочнике «Особые показатели» {1} ({2}).",
            Code = 203007
        };

        public static ValidationMessage Rule_203008 = new ValidationMessage
        {
            Text = "Дата окончания периода аттестации (оценки) рабочих мест ({0}) должна быть позднее или соответствовать дате введения в справочнике «История кодов страхователя» ({1}).",
            Code = 203008
        };

        public static ValidationMessage Rule_203009 = new ValidationMessage
        {
            Text = "Дата окончания периода аттестации (оценки) рабочих мест ({0}) должна быть ранее или соответствовать дате исключения в справочнике «История кодов страхователя» ({1}).",
            Code = 203009
        };

        public static ValidationMessage Rule_204007 = new ValidationMessage
        {
            Text = "Дата окончания периода аттестации (оценки) рабочих мест ({0}) должна быть позднее или соответствовать дате регистрации структурного подразделения ({1}).",
            Code = 204007
        };

        /// <summary>
        /// Rule_204008 requires the end date to be strictly earlier than the liquidation date,
        /// while its neighbours allow equality. A period ending on the liquidation day fails this
        /// rule but passes the equal-allowed rules around it.
        /// </summary>
        public static ValidationMessage Rule_204008 = new ValidationMessage
        {
            Text = "Дата окончания периода аттестации (оценки) рабочих мест ({0}) должна быть ранее даты ликвидации структурного подразделения ({1}).",
            Code = 204008
        };

        public static ValidationMessage Rule_203010 = new ValidationMessage
        {
            Text = "Дата окончания периода аттестации (оценки) рабочих мест ({0}) должна быть позднее или соответствовать дате введения кода страхователя в справочнике «Коды страхователя» ({1}).",
            Code = 203010
        };

        public static ValidationMessage Rule_203011 = new ValidationMessage
        {
            Text = "Дата окончания периода аттестации (оценки) рабочих мест ({0}) должна быть ранее или соответствовать дате исключения кода страхователя в справочнике «Коды страхователя» ({1}).",
            Code = 203011
        };

        /// <summary>
        /// From here through Rule_203019, {0} is the date the list takes effect. Rule_203014 and
        /// Rule_203015 take three arguments, like the start-date and end-date versions of the same
        /// special-indicator check.
        /// </summary>
        public static ValidationMessage Rule_201009 = new ValidationMessage
        {
            Text = "Дата введения перечня в действие ({0}) должна быть ранее или соответствовать дате отмены строки ({1}).",
            Code = 201009
        };

        public static ValidationMessage Rule_203012 = new ValidationMessage
        {
            Text = "Дата введения перечня в действие ({0}) должна быть позднее или соответствовать дате введения в справочнике «Должности и профессии для целей ППС» ({1}).",
            Code = 203012
        };

        public static ValidationMessage Rule_203013 = new ValidationMessage
        {
            Text = "Дата введения перечня в действие ({0}) должна быть ранее даты исключения в справочнике «Должности и профессии для целей ППС» ({1}).",
            Code = 203013
        };

        public static ValidationMessage Rule_203014 = new ValidationMessage
        {
            Text = "Дата введения перечня в действие ({0}) должна быть позднее или соответствовать дате введения в справочнике «Особые показатели» {1} ({2}).",
            Code = 203014
        };

        public static ValidationMessage Rule_203015 = new ValidationMessage
        {
            Text = "Дата введения перечня в действие ({0}) должна быть ранее или соответствовать дате исключения в справочнике «Особые показатели» {1} ({2}).",
            Code = 203015
        };

        public static ValidationMessage Rule_203016 = new ValidationMessage
        {
            Text = "Дата введения перечня в действие ({0}) должна быть позднее или соответствовать дате введения в справочнике «История кодов страхователя» ({1}).",
            Code = 203016
        };

        /// <summary>
        /// Unlike Rule_203016 just above, which allows equality, this rule wants the effective date
        /// strictly before the exclusion date in the code-history book.
        /// </summary>
        public static ValidationMessage Rule_203017 = new ValidationMessage
        {
            Text = "Дата введения перечня в действие ({0}) должна быть ранее даты исключения в справочнике «История кодов страхователя» ({1}).",
            Code = 203017
        };

        public static ValidationMessage Rule_204009 = new ValidationMessage
        {
            Text = "Дата введения перечня в действие ({0}) должна быть позднее или соответствовать дате регистрации структурного подразделения страхователя ({1}).",
            Code = 204009
        };

        public static ValidationMessage Rule_204010 = new ValidationMessage
        {
            Text = "Дата введения перечня в действие ({0}) должна быть ранее даты ликвидации структурного подразделения страхователя ({1}).",
            Code = 204010
        };

        public static ValidationMessage Rule_203018 = new ValidationMessage
        {
            Text = "Дата введения перечня в действие ({0}) должна быть позднее или соответствовать дате введения кода страхователя в справочнике «Коды страхователя» ({1}).",
            Code = 203018
        };

        public static ValidationMessage Rule_203019 = new ValidationMessage
        {
            Text = "Дата введения перечня в действие ({0}) должна быть ранее или соответствовать дате исключения кода страхователя в справочнике «Коды страхователя» ({1}).",
            Code = 203019
        };

        /// <summary>
        /// Rule_201016, Rule_201011, Rule_201012, Rule_201013 and Rule_201005 each take a single
        /// argument, the checked date, because their bound is a fixed date written into the text.
        /// Rule_201011 alone says "strictly later"; the others say "later or equal", or for
        /// Rule_201005 "earlier or equal".
        /// </summary>
        public static ValidationMessage Rule_201016 = new ValidationMessage
        {
            Text = "Дата введения перечня в действие ({0}) должна быть позднее или соответствовать 01.01.2009 г.",
            Code = 201016
        };

        public static ValidationMessage Rule_201011 = new ValidationMessage
        {
            Text = "Дата начала периода аттестации (оценки) рабочих мест ({0}) должна быть позднее 01.01.2004 г.",
            Code = 201011
        };

        public static ValidationMessage Rule_201012 = new ValidationMessage
        {
            Text = "Дата окончания периода аттестации (оценки) рабочих мест ({0}) должна быть позднее или соответствовать 01.01.2009 г.",
            Code = 201012
        };

        public static ValidationMessage Rule_201013 = new ValidationMessage
        {
            Text = "Дата отмены строки ({0}) должна быть позднее или соответствовать 01.01.2009 г.",
            Code = 201013
        };

        /// <summary>
        /// This rule takes one argument, the effective date. It reports that the date falls inside
        /// no period of the insurer-code history reference book.
        /// </summary>
        public static ValidationMessage Rule_201017 = new ValidationMessage
        {
            Text = "Дата введения перечня в действие ({0}) не попадает ни в один период действия кодов страхователя в справочнике «История кодов страхователя».",
            Code = 201017
        };

        /// <summary>
        /// RulePeriodEnd_201003 and RulePeriodLength_201004 have no placeholders. The latest
        /// allowed end date and the five-year maximum length are fixed in the wording.
        /// </summary>
        public static ValidationMessage RulePeriodEnd_201003 = new ValidationMessage
        {
            Text = "Дата окончания периода действия аттестации (оценки) рабочих мест не должна быть позднее 31.12.2030 г.",
            Code = 201003
        };

        public static ValidationMessage RulePeriodLength_201004 = new ValidationMessage
        {
            Text = "Период действия аттестации (оценки) рабочих мест не должен быть более 5 лет.",
            Code = 201004
        };

        public static ValidationMessage Rule_201005 = new ValidationMessage
        {
            Text = "Дата введения перечня в действие ({0}) должна быть ранее или соответствовать 01.01.2030 г.",
            Code = 201005
        };

        /// <summary>
        /// Although this message describes a range with two bounds, only the effective date is a
        /// placeholder. Neither bound can be filled in, and a second argument passed to
        /// string.Format would simply be ignored.
        /// </summary>
        public static ValidationMessage Rule_204003 = new ValidationMessage
        {
            Text = "Дата введения перечня в действие ({0}) должна быть позднее или соответствовать дате введения кода страхователя (дате создания структурного подразделения страхователя) и ранее или соответствовать дате исключения кода страхователя (дате ликвидации структурного подразделения страхователя.",
            Code = 204003
        };

        /// <summary>
        /// {0} is the list's effective date and {1} the organisation's state registration date,
        /// with equality allowed.
        /// </summary>
        public static ValidationMessage Rule_204004 = new ValidationMessage
        {
            Text = "Дата введения перечня в действие ({0}) должна быть позднее или соответствовать дате государственной регистрации организации ({1}).",
            Code = 204004
        };

        public static ValidationMessage RuleEndDateRequired_202007 = new ValidationMessage
        {
            Text = "Не указана дата окончания периода аттестации (оценки) рабочих мест.",
            Code = 202007
        };

        /// <summary>
        /// {0} is the certification period end date and {1} the organisation's liquidation date.
        /// The end date must be strictly earlier.
        /// </summary>
        public static ValidationMessage Rule_204005 = new ValidationMessage
        {
            Text = "Дата окончания периода аттестации (оценки) рабочих мест ({0}) должна быть ранее даты ликвидации организации ({1}).",
            Code = 204005
        };

        /// <summary>
        /// UpdateRule has Code 0. {0} is the new effective date and {1} the start of the row being
        /// changed, and the wording demands strictly later. Here, unlike most messages, the
        /// placeholders are not wrapped in parentheses.
        /// </summary>
        public static ValidationMessage UpdateRule = new ValidationMessage
        {
            Text = "Дата введения перечня в действие {0} должна быть позднее даты начала действия изменяемой строки перечня {1}.",
            Code = 0
        };

        /// <summary>
        /// The single argument is the number of the existing row whose period overlaps. It is
        /// written right after the number sign, so pass the bare number.
        /// </summary>
        public static ValidationMessage RuleUniquePeriod_201014 = new ValidationMessage
        {
            Text = "Выбранная профессия с пересекающимся периодом аттестации (оценки) рабочих мест уже добавлена в актуальный перечень (строка №{0}).",
            Code = 201014
        };

        /// <summary>
        /// RenewRule and ValidateRenew state the same condition, and both carry Code 0. If the
        /// changed row's certification period ends on day D, the list must take effect on day D
        /// plus one. RenewRule embeds both dates as {0} and {1}; ValidateRenew takes no arguments.
        /// </summary>
        public static ValidationMessage RenewRule = new ValidationMessage
        {
            Text = "Дата введения перечня в действие ({0}) должна соответствовать дате окончания периода аттестации (оценки) рабочих мест (оценки) изменяемой строки перечня ({1}) плюс 1 день.",
            Code = 0
        };

        public static ValidationMessage ValidateRenew = new ValidationMessage
        {
            Text = "Дата введения перечня в действие должна соответствовать дате окончания периода аттестации (оценки) рабочих мест изменяемой строки перечня плюс 1 день.",
            Code = 0
        };

        /// <summary>
        /// {0} receives the reference-book name and is wrapped in guillemets by the text itself.
        /// This message has no closing full stop.
        /// </summary>
        public static ValidationMessage ProfessionDoesNotExist_203001 = new ValidationMessage
        {
            Text = "Указанная профессия отсутствует в справочнике «{0}»",
            Code = 203001
        };

        /// <summary>
        /// Each of these three mismatch messages takes two codes, and the order differs between
        /// them. In 203026, {0} is the insurer code and {1} the special indicator. In 203027, {0}
        /// is the profession code and {1} the activity type. In 203028, {0} is the special
        /// indicator and {1} the profession code. Swapping arguments produces misleading text.
        /// </summary>
        public static ValidationMessage SubdivisionCode_SpecialMarkMessage_203026 = new ValidationMessage
        {
            Text = "Код страхователя «{0}» не соответсвует особому показателю «{1}».",
            Code = 203026
        };

        public static ValidationMessage ProfessionCode_ActivityTypeCodeMessage_203027 = new ValidationMessage
        {
            Text = "Код профессии «{0}» не соответствует коду вида деятельности «{1}».",
            Code = 203027
        };

        public static ValidationMessage SpecialMark_ProfessionCodeMessage_203028 = new ValidationMessage
        {
            Text = "Код особого показателя «{0}» не соответствует коду профессии «{1}».",
            Code = 203028
        };

        /// <summary>
        /// The text appends the percent sign after {0}, so pass the bare tariff value. An argument
        /// of 7 renders as «7%», while passing "7%" would show «7%%».
        /// </summary>
        public static ValidationMessage ActivityTypeCode_Tariff_203029 = new ValidationMessage
        {
            Text = "Тариф взносов на профессиональное пенсионное страхование «{0}%» не соответствует коду вида деятельности «{1}».",
            Code = 203029
        };

        /// <summary>
        /// This message takes five arguments: {0} and {1} bound the period, {2} identifies the row,
        /// {3} is the tariff before a percent sign, and {4} the activity type code. {2} follows the
        /// preceding word with no space, so any spacing must come from the argument itself.
        /// </summary>
        public static ValidationMessage ActivityTypeCode_Tariff_203030 = new ValidationMessage
        {
            Text = "Период действия результатов аттестации (оценки) рабочих мест ({0} - {1}), указанный в строке Перечня{2}, не соответствует периоду действия тарифа взносов на профессиональное пенсионное страхование «{3}%» для кода вида деятельности «{4}».",
            Code = 203030
        };

        /// <summary>
        /// {0} is the start date of the insurer code and {1} the state registration date. The
        /// wording requires them to be equal.
        /// </summary>
        public static ValidationMessage Message_203031 = new ValidationMessage
        {
            Text = "Дата начала действия кода страхователя ({0}) должна соответствовать дате государственной регистрации ({1}).",
            Code = 203031
        };

        /// <summary>
        /// Both placeholders in Message_203032 receive whole periods rather than single dates, so
        /// each argument must already be formatted as a range.
        /// </summary>
        public static ValidationMessage Message_203032 = new ValidationMessage
        {
            Text = "Период аттестации (оценки) рабочих мест ({0}) должен соответствовать периоду действия реквизитов в справочниках «Особый показатель», «Код профессии(должности)», «Подкод профессии(должности)» ({1}).",
            Code = 203032
        };

        /// <summary>
        /// {0} is the certification end date and {1} the exclusion date of the combination of
        /// special indicator, profession code and profession subcode. Equality is allowed.
        /// </summary>
        public static ValidationMessage Message_203033 = new ValidationMessage
        {
            Text = "Дата окончания периода аттестации(оценки) рабочих мест({0}) должна быть ранее или соответствовать дате исключения комбинации реквизитов «Особый показатель», «Код профессии(должности)», «Подкод профессии(должности)» ({1}).",
            Code = 203033
        };

        /// <summary>
        /// {0} follows the row reference and {1} sits in parentheses at the end. Both are inserted
        /// as given.
        /// </summary>
        public static ValidationMessage RuleReportRowLocks_205001 = new ValidationMessage
        {
            Text = "Период действия результатов аттестации (оценки) рабочих мест в указанной строке Перечня {0} не соответствуют данным, поступившим в органы Фонда ({1}).",
            Code = 205001
        };

        /// <summary>
        /// This message has no placeholders, so the six-month limit it states can only be changed
        /// by editing the text.
        /// </summary>
        public static ValidationMessage RuleReportRowLimitPeriod_201001 = new ValidationMessage
        {
            Text = "Период действия строк в Перечне не может быть больше чем 6 месяцев.",
            Code = 201001
        };

        /// <summary>
        /// In 201015 and 201019, {0} is the document date and {1} the current date, both wrapped in
        /// guillemets. A date equal to today passes; only a later date breaks the stated rule.
        /// </summary>
        public static ValidationMessage RuleReportPayerDocDate_201015 = new ValidationMessage
        {
            Text = "Дата утверждения локального нормативного акта «{0}» должна быть не позднее текущей даты «{1}».",
            Code = 201015
        };

        public static ValidationMessage RuleReportPayerDocDate_201019 = new ValidationMessage
        {
            Text = "Дата приказа об аттестации (для медицинских работников) «{0}» должна быть не позднее текущей даты «{1}».",
            Code = 201019
        };

        /// <summary>
        /// {0} receives the inspection date and {1} the act or certificate number, both inserted
        /// without brackets.
        /// </summary>
        public static ValidationMessage RuleInspection_206001 = new ValidationMessage
        {
            Text = "Период действия результатов аттестации (оценки) рабочих мест по условиям труда в указанной строке Перечня не соответствуют данным по результатам проверки от {0} № акта (справки) {1}.",
            Code = 206001
        };

        /// <summary>
        /// RulePayerNotLiquidated_204011 takes no arguments. It states that the insurer has been
        /// deregistered and has no legal successors.
        /// </summary>
        public static ValidationMessage RulePayerNotLiquidated_204011 = new ValidationMessage
        {
            Text = "Страхователь снят с учета и отсутствуют правопреемники.",
            Code = 204011
        };

        /// <summary>
        /// This message takes one argument, the approval date of the local regulatory act. Its
        /// bound is strictly later than a fixed date, unlike the later-or-equal bounds of
        /// Rule_201016 and Rule_201012.
        /// </summary>
        public static ValidationMessage RuleReportPayerDocDate_201018 = new ValidationMessage
        {
            Text = "Дата утверждения локального нормативного акта «{0}» должна быть позднее 01.01.2004 г.",
            Code = 201018
        };

        /// <summary>
        /// TempRule_202015 has no placeholders and no closing full stop. It reports that one
        /// profession's period cannot mix periods with and without medical-staff certification
        /// data.
        /// </summary>
        public static ValidationMessage TempRule_202015 = new ValidationMessage
        {
            Text = "Невозможно выполнить операцию. Период действия для указанной профессии не может содержать одновременно периоды с учетом сведений по результатам аттестации мед.работников (после 10.07.2016) и без их учета (до 09.07.2016)",
            Code = 202015
        };
        
        /// <summary>
        /// This message takes six arguments in order: row number, profession code, special
        /// indicator, activity type code, and the start and end of the current period. The text
        /// ends with a trailing space, so anything appended follows without further spacing.
        /// </summary>
        public static ValidationMessage RuleMonitoring_207001 = new ValidationMessage
        {
            Text = "Для строки Перечня для целей ППС (№ строки {0}: код профессии (должности) {1}, особый показатель {2}, код вида деятельности {3}, актуальный период с {4} по {5}) отсутствуют данные в Банке данных результатов аттестации рабочих мест по условиям труда ",
            Code = 207001
        };
    }

    /// <summary>
    /// AttributeUsage restricts this attribute to methods. Because AllowMultiple is left at its
    /// default of false, applying it twice to one method is a compile error. It declares no
    /// members, so reflection can learn only whether a method carries it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class ValidationRule : Attribute
    {
    }
}

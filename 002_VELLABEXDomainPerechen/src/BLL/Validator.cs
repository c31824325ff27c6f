using System;
using System.Collections.Generic;
using System.Linq;
using VELLABEX.Domain.Base;
using VELLABEX.Domain.Perechen.DAL;
using VELLABEX.Domain.Perechen.DTO;
using System.Reflection;
using VELLABEX.Domain.Perechen.BLL.Validation;
using VELLABEX.Domain.Perechen.BLL.Validation.Rules;
using VELLABEX.Domain.Perechen.Utilities;
using log4net;
using Monitoring = VELLABEX.Domain.Perechen.Monitoring;
using System.Configuration;

namespace VELLABEX.Domain.Perechen.BLL
{
	public class Validator
	{
		private readonly ILog _log = LogManager.GetLogger(typeof(Validator));

		//Только для пересчета
		private bool _fromRecontrol = false;

		private readonly ErrorMessageList errorMessageList;
        private readonly ValidationLocation validationLocation;

        private VELLABEXRowDTO row;
        private DateTime reportStartDate;
        private int payerId;
        private DateTime actualDateFrom;
        private DateTime actualDateTo;
        private string payerDocNum;
        private bool professionExists;

        //запрет на создание записей с периодом больше 6 месецев
        readonly string payerDocNumPatternForLimitPeriod;


        /// <summary>
        /// МЕДРАБ rows whose actual end is on or after this date need a certification order. The
        /// field is public static and not readonly, so any change applies to every validator.
        /// </summary>
        static public DateTime CertificateOrderDateForMEDRAB = new DateTime(2016, 7, 10); 
        
        
        /// <summary>
		/// Для пересчета
		/// </summary>
		public List<Monitoring.MonitoringResultRow> MonitoringResultRows;

        private bool IsValid
        {
            // Valid means no messages have been collected since the last clear.
            get { return !errorMessageList.HasMessages; }
        }

        private VELLABEXPayerDTO Payer { get; set; }

        private IProfessionDB ProfessionDB { get; set; }

        private IPPSPayerDB VELLABEXPayerDB { get; set; }

        private ISpecialMarkDbServer SpecialMarkDB { get; set; }

        private IPayerSubDivisionDbServer PayerSubdivisionDB { get; set; }

        private IPPSRowDB VELLABEXRowDB { get; set; }

        private IReportRowLockDB ReportRowLockDB { get; set; }

        private IActivityTypeCodeDB ActivityTypeCodeDB { get; set; }

        private IReportInspectionDB ReportInspectionDB { get; set; }

        private IPPSReportInfoDb VELLABEXReportInfoDB { get; set; }

		public Validator()
		{
			MonitoringResultRows = new List<Monitoring.MonitoringResultRow>();
			this.errorMessageList = new ErrorMessageList();
		}

		/// <summary>
		/// This constructor gets no row-lock or inspection source, so row locks are never checked
		/// by it. It is the only one that sets the report info source.
		/// </summary>
		public Validator(IProfessionDB professionDB,
						 ISpecialMarkDbServer specialMarkDB,
						 IPPSPayerDB vellabexPayerDB,
						 IPayerSubDivisionDbServer payerSubdivisionDB,
						 IPPSRowDB vellabexRowDB,
						 IActivityTypeCodeDB activityTypeCodeDB,
                         IPPSReportInfoDb reportInfoDB,
                         ValidationLocation validationLocation)
			: this ()
		{
			this.ProfessionDB = professionDB;
			this.SpecialMarkDB = specialMarkDB;
			this.VELLABEXPayerDB = vellabexPayerDB;
			this.PayerSubdivisionDB = payerSubdivisionDB;
			this.VELLABEXRowDB = vellabexRowDB;
			this.ActivityTypeCodeDB = activityTypeCodeDB;

            this.validationLocation = validationLocation;

            // The period-limit pattern is read once when the validator is built. A changed setting
            // affects only new validators.
            this.payerDocNumPatternForLimitPeriod = ConfigurationManager.AppSettings["PayerDocNumPatternForLimitPeriod"];

            this.VELLABEXReportInfoDB = reportInfoDB;                   
		}	

        public Validator(IProfessionDB professionDB, 
            ISpecialMarkDbServer specialMarkDB,
			IPPSPayerDB vellabexPayerDB,
			IPayerSubDivisionDbServer payerSubdivisionDB, 
			IPPSRowDB vellabexRowDB,
			IReportRowLockDB reportRowLockDB,
            IActivityTypeCodeDB activityTypeCodeDB,
            IReportInspectionDB reportInspectionDB,
            ValidationLocation validationLocation)
            : this()
        {
			this.ReportRowLockDB = reportRowLockDB;
            this.ReportInspectionDB = reportInspectionDB;

            this.ProfessionDB = professionDB;
			this.SpecialMarkDB = specialMarkDB;
			this.VELLABEXPayerDB = vellabexPayerDB;
			this.PayerSubdivisionDB = payerSubdivisionDB;
			this.VELLABEXRowDB = vellabexRowDB;
			this.ActivityTypeCodeDB = activityTypeCodeDB;
            this.validationLocation = validationLocation;

            this.payerDocNumPatternForLimitPeriod = ConfigurationManager.AppSettings["PayerDocNumPatternForLimitPeriod"];
        }

		/// <summary>
		/// Builds a full server validator, with lock and inspection sources, marked for
		/// recalculation.
		/// </summary>
		public static Validator CreateValidatorForRecontrol(IProfessionDB professionDB,
						 ISpecialMarkDbServer specialMarkDB,
						 IPPSPayerDB vellabexPayerDB,
						 IPayerSubDivisionDbServer payerSubdivisionDB,
						 IPPSRowDB vellabexRowDB,
						 IReportRowLockDB reportRowLockDB,
						 IActivityTypeCodeDB activityTypeCodeDB,
                         IReportInspectionDB reportInspectionDB,
                         ValidationLocation validationLocation)
		{
			var validator = new Validator(professionDB, specialMarkDB, vellabexPayerDB, payerSubdivisionDB, vellabexRowDB, reportRowLockDB, activityTypeCodeDB, reportInspectionDB, validationLocation);
			// Marks the validator as built for recalculation, not for ordinary validation.
			validator._fromRecontrol = true;
			return validator;
		}

		public string GetErrorMessage()
		{
			// Returns the collected messages as one string.
			return this.errorMessageList.ToString();
		}

		public List<ErrorMessage> GetErrorMessageList()
		{
			// Returns the live internal list, not a copy.
			return this.errorMessageList.ErrorList;
		}

		//dt 31.08.2013 Предложены другие правила вычисления ActualDateFrom и ActualDateTo. Чтобы сделать подсчет 
		//более универсальным, сделал эти методы public. Тем самым они могут быть исопльзованы в других местах, например, при импорте записей Перечня сотрудников.
		public DateTime CalcActualDateFrom(VELLABEXRowDTO row, DateTime repStartDate)
		{
			//старая дата записи
			return (row.BeginDate.Date < repStartDate.Date) ? repStartDate.Date : row.BeginDate.Date;
		}

		public DateTime CalcActualDateTo(VELLABEXRowDTO row)
		{
			//если существует дата Перестать проводить, то берется день перед нею
			//новая дата
			DateTime actDateTo; 

			// The cancel date is the first day the row no longer applies, so the period ends the
			// day before. Example: cancel date 15.03.2014 gives an actual end of 14.03.2014. With
			// no cancel date the row's own end date is used, truncated to midnight.
			if (row.CancelDate != BaseDTO.DateTime_NullValue)
			{
				actDateTo = row.CancelDate;
				actDateTo = actDateTo.Date;
				actDateTo = actDateTo.AddDays(-1);
			}
			else
			{
				actDateTo = row.EndDate;
				actDateTo = actDateTo.Date;
			}

			return actDateTo;
		}

		//объявлен private 28.08.2013 т.к. пересчет дат перенесен в публичные методы
		private void CalcActualDates()
		{
            //dt 05.09.2013 Упрощение логики вычисления ActualDates
			actualDateFrom = row.ActualDateFrom;
			actualDateTo = row.ActualDateTo;
		}

		public void LoadPayer(int payerId)
		{
			switch (validationLocation)
			{
			    // The client side has one payer, so no id is passed. The server serves many payers
			    // and needs payerId.
			    case ValidationLocation.CLIENT:
			        this.Payer = VELLABEXPayerDB.GetPayer();
			        break;
			    case ValidationLocation.SERVER:
			        this.Payer = VELLABEXPayerDB.GetPayer(payerId);
			        break;
			    default:
			        // Any other location value is treated as a setup error rather than defaulting
			        // to one side.
			        throw new InvalidOperationException("ValidationLocation не установлено");
			}
		}

        /// <summary>
        /// A payerId of -1 means none was given. On the server it is passed as is to the payer and
        /// lock lookups.
        /// </summary>
        public bool IsRowValid(VELLABEXRowDTO rowToValidate, DateTime reportStartDate, string payerDocNum, int payerId = -1)
        {
			// The message list and monitoring rows are shared fields that persist across calls.
			// Each entry point clears them so that results do not mix between rows. This instance
			// must not validate two rows at once.
			errorMessageList.Clear();
			// Monitoring rows are cleared only on this path.
			MonitoringResultRows.Clear();

            this.row = rowToValidate;

            this.reportStartDate = reportStartDate;

            this.payerDocNum = payerDocNum;

			this.payerId = payerId;

            // The flag is reset to true before each row, because CheckProfessionExistence only
            // ever sets it to false. Rules 4, 5, 16, 17, 19_1, 27 and 28 skip their
            // profession-date checks while it is false, so one outdated profession does not add a
            // second wave of date errors.
            professionExists = true;

            // The actual dates are copied from the row, not recalculated here. CalcActualDateFrom
            // and CalcActualDateTo must already have filled row.ActualDateFrom and
            // row.ActualDateTo, otherwise every date rule compares against whatever the row holds.
            CalcActualDates();

			RunAllValidationRulesServer();

            return IsValid;
        }

        public bool IsRowValidFromNabivalka(VELLABEXRowDTO rowToValidate, DateTime reportStartDate, string payerDocNum, int payerId = -1)
        {
			errorMessageList.Clear();

            this.row = rowToValidate;

            this.reportStartDate = reportStartDate;

            this.payerDocNum = payerDocNum;

			this.payerId = payerId;

            professionExists = true;

            CalcActualDates();

            RunAllValidationRulesForNabivalka();

            return IsValid;
        }

        public bool SpecialRule101Checker(VELLABEX.Domain.Perechen.DTO.VELLABEXRowDTO rowToValidate)
        {
            // This entry point does not clear the message list, so any earlier messages still
            // affect the returned IsValid.
            this.row = rowToValidate;

            CalcActualDates();

            Rule101();

            return IsValid;
        }

        public bool IsUpdateValid(VELLABEXRowDTO rowToValidate, DateTime reportStartDate, string payerDocNum, VELLABEXRowDTO lastRow)
        {
			errorMessageList.Clear();

			this.row = rowToValidate;

			this.reportStartDate = reportStartDate;

			this.payerDocNum = payerDocNum;

			professionExists = true;

			CalcActualDates();

			// The existence check runs first so that Rule17 sees an accurate professionExists
			// flag.
			CheckProfessionExistence();
			
            //NOTE
            //1. В описании правил указано, что нужно применилить Правила 1-3, однако нам их тоже нужно применить.
            //2. 14-е Правило при подборе должности работника задалось вопросом: а должна ли НДТ быть больше даты НО или равна ему.
            //   Получается, что все 1, 2, 3 правило неявно проверяются  14-м правилом и притом даже строже
            Rule1();
            // These rules are called directly, not through reflection, so only this fixed list
            // applies to updates. Payer-based rules are not run, and LoadPayer is never called
            // here.
            Rule2();
            Rule3();
			Rule14();
            Rule15();
            Rule17();
            
            Rule26();
            Rule48();
            Rule49();
            Rule50();
            Rule51();
            Rule101();
            
            // This runs after the row rules so that its message follows theirs. It compares only
            // the previous row's begin date.
            UpdateRule(lastRow);

            //dt 10.09.2013 Добавлена новая проверка (Rule 203029)
            CheckActivityTypeCodeAndTariff();

            return IsValid;
        }

        /// <summary>
        /// Аналогично методу IsUpdate + true, если не нарушено правило смежной даты
        /// </summary>
        public bool IsRenewValid(VELLABEXRowDTO oldRow, VELLABEXRowDTO newRow, DateTime reportStartDate, string payerDocNum)
        {
            errorMessageList.Clear();

            this.reportStartDate = reportStartDate;

            this.payerDocNum = payerDocNum;

            row = newRow;

            professionExists = true;

            CalcActualDates();

            // The adjacency check runs before the common rules, so its message comes first. Its
            // result does not stop the other checks.
            RenewRule(oldRow, newRow);
                        
            RunAllValidationRulesForNabivalka();

            return IsValid;
        }

        public bool IsReportValidServer(VELLABEXReportDTO vellabexReport) 
        {
            IsReportValidCommon(vellabexReport);

            // Only the server report check also checks liquidation, which calls LoadPayer and
            // replaces Payer.
            CheckPayerNotLiquidated(vellabexReport.PayerId);

            return IsValid;
        }

        public bool IsReportValidNabivalka(VELLABEXReportDTO vellabexReport)
        {
            IsReportValidCommon(vellabexReport);

            return IsValid;
        }

        void IsReportValidCommon(VELLABEXReportDTO vellabexReport)
        {
            // The report-level check clears messages and sets only reportStartDate. The row field
            // keeps its last value, so only rules that do not read the row are called here.
            errorMessageList.Clear();

            reportStartDate = vellabexReport.StartDate;

            Rule48();
            Rule102();

            //dt 29.08.2013 Добавлены проверки 15,18
            CheckReportPayerDocDate(vellabexReport);
        }

        bool CheckPayerNotLiquidated(int currPayerID)
        {
            LoadPayer(currPayerID);
            // Manually entered payers are never reported as liquidated.
            if (!this.Payer.IsManualInput)
            {
                // This error is raised only for status code 4 when the payer has no child payer.
                if (this.Payer.StatusCode == 4 && !Payer.HasChildPayer)
                                errorMessageList.AddMessage(ValidationMessages.RulePayerNotLiquidated_204011.Text, ValidationMessages.RulePayerNotLiquidated_204011.Code);
            }
            return IsValid;
        }

        /// <summary>
		/// Проверка для сервера
		/// </summary>
		private void RunAllValidationRulesServer()
		{
			RunAllValidationRulesCommon();

			CheckCertificationOrderExistence(row, actualDateTo);
		}

		private void RunAllValidationRulesForNabivalka()
		{
			RunAllValidationRulesCommon();
			
			errorMessageList.AddMessage(new RuleUniqPeriodNabivalka().CheckRow(row, VELLABEXRowDB, payerId));
        }

		public void RunAllValidationRulesCommon()
		{
			// Rows being deleted skip every check, including loading the payer and checking row
			// locks, so they never produce messages.
			if (row.RowType == RowTypeEnum.DELETE) return;

			//сначала загружаем VELLABEXPayer
			LoadPayer(payerId);

			//dt 10.09.2013 Вынесен CheckProfessionExistence() при обработки перечня одинаков для метода сервера и веб- клиента
			CheckProfessionExistence();

			CallValidationRulesWithReflection();

			CheckReportRowLocks(row, actualDateFrom, actualDateTo, payerId, validationLocation, ReportRowLockDB, PayerSubdivisionDB);
		}

		//VELLABEX-73 dt 10.09.2013 Был обнаружен следующий баг.
		//Когда происходил отказ данных о работниках в перечень, происходили ошибки по типу 
		//Message: Модуль проверки ПЛ вызвал непредвиденную ошибку -> 
		//Сбой при проверке корректности Перечня.
		//Объяснения:
		//1) Когда для серверного объекта вызывается метод, то это всегда идет черз reflection поэтому если там вылетает
		//исключение, то ловится TargetInnvocationException в котором _innerException
		//2) Если там не было _innerException, то в консоле выводится сообщение что произошел сбой, а если было, то выводится
		//предупреждение, что модуpь проверки ПЛ вызвал непредвиденную ошибку. 
		private void CallValidationRulesWithReflection()
        {
            //Если вдруг добавим новый метод проверки и забудем написать ValidationRule,
            //то тесты выдадут ошибку.
            MethodInfo[] methods = this.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic);
            foreach (MethodInfo method in methods)
            {
                if (method.IsDefined(typeof(ValidationRule), false))
                {
                    try
                    {
                        method.Invoke(this, null);
                    }
                    catch (Exception ex)
                    {
						_log.Error(method.Name, ex);
						// Invoke wraps any exception a rule throws in a TargetInvocationException,
						// so InnerException is set for every failure inside a rule body. A failure
						// in a rule is reported as one generic message with code 0, added once per
						// failing rule, and the loop moves on to the next rule.
						if (ex.InnerException != null)
						{
							errorMessageList.AddMessage(@"Сбой при проверке корректности Перечня.", 0);
							
							//dt 24.09.2013 В Серверном валидаторе, конечно же необходимо выбрасывать исключения,
							//чтобы об этом было очисленно сообщено тому кто вызывал сервер
							if (validationLocation == ValidationLocation.SERVER)
								throw;
						}
                    }
                }
            }
		}

        /// <summary>
        /// Проверка обязательных полей
        /// </summary>
        [ValidationRule]
        private void RequiredFiledsValidation()
        {
            // Each required field adds its own message, so one row can report several missing
            // fields at once.
            if (String.IsNullOrEmpty(row.Reason))
                errorMessageList.AddMessage(ValidationMessages.ReasonRequired_202004.Text, ValidationMessages.ReasonRequired_202004.Code);

            // int.MinValue is the "not set" value for the profession code.
            if (row.ProfessionCode == int.MinValue)
                errorMessageList.AddMessage(ValidationMessages.ProfessionCodeRequired_202002.Text, ValidationMessages.ProfessionCodeRequired_202002.Code);

            if (String.IsNullOrEmpty(row.VELLABEXProfessionName))
                errorMessageList.AddMessage(ValidationMessages.ProfessionNameRequired_202003.Text, ValidationMessages.ProfessionNameRequired_202003.Code);

            if (String.IsNullOrEmpty(row.ActivityTypeCode))
                errorMessageList.AddMessage(ValidationMessages.ActivityTypeCodeRequired_202001.Text, ValidationMessages.ActivityTypeCodeRequired_202001.Code);

            // A zero tariff counts as missing.
            if (row.Tariff == decimal.Zero)
                errorMessageList.AddMessage(ValidationMessages.TariffRequired_202005.Text, ValidationMessages.TariffRequired_202005.Code);

            // Workplace count must be between 1 and 999999 inclusive.
            if (row.WorkplacesAmount > 999999 || row.WorkplacesAmount < 1)
                errorMessageList.AddMessage(ValidationMessages.WorkplacesAmountRequired_202006.Text, ValidationMessages.WorkplacesAmountRequired_202006.Code);
        }

        /// <summary>
        /// 2. Дата начала периода работы специалиста, указанная в строке перечля, не может быть больше даты его окончания
        /// </summary>
        [ValidationRule]
        private void Rule1()
        {
            // A missing date on either side skips this comparison. The rules that require dates
            // report the gap themselves.
            if (actualDateFrom == DateTime.MinValue || actualDateTo == DateTime.MinValue)
                return;

            if (actualDateFrom == BaseDTO.DateTime_NullValue || actualDateTo == BaseDTO.DateTime_NullValue)
                return;

            if (!(actualDateFrom <= actualDateTo))
                errorMessageList.AddMessage(String.Format(ValidationMessages.Rule_201002.Text,
                    actualDateFrom.ToShortDateString(), actualDateTo.ToShortDateString()), ValidationMessages.Rule_201002.Code);
        }

        //Закрытая дата начала не может быть больше даты окончания отчетного периода

        /// <summary>
        /// 8. Дата начала периода работы специалиста, указанная в строке перечля, не может быть больше даты окончания отчетного периода
        /// </summary>
        [ValidationRule]
        private void Rule2()
        {
            // A missing start date is reported here, and the comparison is skipped so a bad date
            // is not printed.
            if (actualDateFrom == BaseDTO.DateTime_NullValue || actualDateFrom == DateTime.MinValue)
            {
                errorMessageList.AddMessage(ValidationMessages.RuleBeginDateRequired_202009.Text, ValidationMessages.RuleBeginDateRequired_202009.Code);
                return;
            }

            // The start of work may fall on the report start date, but not after it.
            if (!(actualDateFrom <= reportStartDate.Date))
                errorMessageList.AddMessage(String.Format(ValidationMessages.Rule_201008.Text,
                    actualDateFrom.ToShortDateString(), reportStartDate.ToShortDateString()), ValidationMessages.Rule_201008.Code);
        }

        /// <summary>
        /// 10. Дата начала периода работы специалиста, указанная в строке перечля, не может быть больше даты, указанной в графе 18 таблицы 1.4
        /// </summary>
        [ValidationRule]
        private void Rule3()
        {
            var cancelDate = GetCancelDate();
            if (cancelDate == DateTime.MaxValue) return;

            // The start may fall on the cancel date itself.
            if (!(actualDateFrom <= cancelDate.Date))
                errorMessageList.AddMessage(String.Format(ValidationMessages.Rule_201010.Text,
                    actualDateFrom.ToShortDateString(), cancelDate.ToShortDateString()), ValidationMessages.Rule_201010.Code);
        }

        /// <summary>
        /// 20. Дата начала периода работы специалиста, указанного в строке перечля, должна входить в период предельного действия кода должности (профессии) по ОКРБ009-2011 и совпадать с соответствующими записями в "Таблице предельных сроков действия кодов должностей (профессий) ОКРБ009-2011"
        /// </summary>
        [ValidationRule]
        private void Rule4()
        {
            if (professionExists)
            {
                // The profession begin date bounds the start of work, inclusive.
                DateTime professionBeginDate = ProfessionDB.GetProfessionBeginDate(row.ProfessionId, row.IsOKRBProfession);
                if (!(actualDateFrom >= professionBeginDate.Date))
                    errorMessageList.AddMessage(String.Format(ValidationMessages.Rule_203020.Text,
                        actualDateFrom.ToShortDateString(), professionBeginDate.ToShortDateString()), ValidationMessages.Rule_203020.Code);
            }
        }

        /// <summary>
        /// 21. Дата окончания периода работы специалиста, указанного в строке перечля, должна входить в период предельного действия кода должности (профессии) по ОКРБ009-2011 и совпадать с соответствующими записями в "Таблице предельных сроков действия кодов должностей (профессий) ОКРБ009-2011"
        /// </summary>
        [ValidationRule]
        private void Rule5()
        {
            if (professionExists)
            {
                DateTime professionEndDate = ProfessionDB.GetProfessionEndDate(row.ProfessionId, row.IsOKRBProfession);
                // An open-ended profession has no upper bound.
                if (professionEndDate != BaseDTO.DateTime_NullValue)
                {
                    if (!(actualDateFrom <= professionEndDate.Date))
                        errorMessageList.AddMessage(String.Format(ValidationMessages.Rule_203021.Text,
                            actualDateFrom.ToShortDateString(), professionEndDate.ToShortDateString()), ValidationMessages.Rule_203021.Code);
                }
            }
        }

        /// <summary>
        /// 22. Дата начала периода работы специалиста, указанного в строке перечля, должна входить в период действия выбранного кода особой отметки и совпадать с соответствующими записями в "Таблице кодов особой отметки"
        /// </summary>
        [ValidationRule]
        private void Rule6()
        {
            // Each special mark is checked separately, and an empty mark is skipped.
            if (!String.IsNullOrEmpty(row.SpecialMark))
            {
                DateTime specialMarkBeginDate = SpecialMarkDB.GetSpecialMarkBeginDate(row.SpecialMark);
                if (!(actualDateFrom >= specialMarkBeginDate.Date))
                    errorMessageList.AddMessage(String.Format(ValidationMessages.Rule_203022.Text,
                        actualDateFrom.ToShortDateString(), row.SpecialMark, specialMarkBeginDate.ToShortDateString()), ValidationMessages.Rule_203022.Code);
            }
            if (!String.IsNullOrEmpty(row.SpecialMark2))
            {
                DateTime specialMarkBeginDate = SpecialMarkDB.GetSpecialMarkBeginDate(row.SpecialMark2);
                if (!(actualDateFrom >= specialMarkBeginDate.Date))
                    errorMessageList.AddMessage(String.Format(ValidationMessages.Rule_203022.Text,
                        actualDateFrom.ToShortDateString(), row.SpecialMark2, specialMarkBeginDate.ToShortDateString()), ValidationMessages.Rule_203022.Code);
            }
        }


        /// <summary>
        /// 23. Дата окончания периода работы специалиста, указанного в строке перечля, должна входить в период действия выбранного кода особой отметки и совпадать с соответствующими записями в "Таблице кодов особой отметки"
        /// </summary>
        [ValidationRule]
        private void Rule7()
        {
            DateTime specialMarkEndDate;
            if (!String.IsNullOrEmpty(row.SpecialMark))
            {
                specialMarkEndDate = SpecialMarkDB.GetSpecialMarkEndDate(row.SpecialMark);
                // An open-ended special mark has no upper bound.
                if (specialMarkEndDate != BaseDTO.DateTime_NullValue)
                    if (!(actualDateFrom <= specialMarkEndDate.Date))
                        errorMessageList.AddMessage(String.Format(ValidationMessages.Rule_203023.Text,
                            actualDateFrom.ToShortDateString(), row.SpecialMark, specialMarkEndDate.ToShortDateString()), ValidationMessages.Rule_203023.Code);
            }
            if (!String.IsNullOrEmpty(row.SpecialMark2))
            {
                specialMarkEndDate = SpecialMarkDB.GetSpecialMarkEndDate(row.SpecialMark2);
                if (specialMarkEndDate != BaseDTO.DateTime_NullValue)
                    if (!(actualDateFrom <= specialMarkEndDate.Date))
                        errorMessageList.AddMessage(String.Format(ValidationMessages.Rule_203023.Text,
                            actualDateFrom.ToShortDateString(), row.SpecialMark2, specialMarkEndDate.ToShortDateString()), ValidationMessages.Rule_203023.Code);
            }
        }

        /// <summary>
        /// 24. Дата начала периода работы специалиста, указанного в строке перечля, должна входить в период существования организации
        /// </summary>
        [ValidationRule]
        private void Rule8()
        {
            DateTime orgStatusBeginDate;
            // Subdivision rows take the organisation status from their subdivision. Payer rows
            // take it from the payer on the report start date.
            if (row.IsSubdivisionRow)
            {
                orgStatusBeginDate = PayerSubdivisionDB.GetOrgStatusBeginDate(row.PayerSubdivisionId);
            }
            else
            {
                switch (validationLocation)
                {
                    case ValidationLocation.CLIENT:
                        orgStatusBeginDate = VELLABEXPayerDB.GetOrgStatusBeginDate(this.reportStartDate);
                        break;
                    case ValidationLocation.SERVER:
                        orgStatusBeginDate = VELLABEXPayerDB.GetOrgStatusBeginDate(this.reportStartDate,payerId);
                        break;
                    default:
                        throw new InvalidOperationException("ValidationLocation не установлено");
                }
            }
            // A missing status begin date skips the check.
            if (orgStatusBeginDate != BaseDTO.DateTime_NullValue)
                if (!(actualDateFrom >= orgStatusBeginDate.Date))
                {
                    errorMessageList.AddMessage(String.Format(ValidationMessages.Rule_203002.Text,
                        actualDateFrom.ToShortDateString(), orgStatusBeginDate.ToShortDateString()), ValidationMessages.Rule_203002.Code);
                }
        }


        /// <summary>
        /// 25. Дата окончания периода работы специалиста, указанного в строке перечля, должна входить в период существования организации.
        /// </summary>
        [ValidationRule]
        private void Rule9()
        {
            DateTime orgStatusEndDate;
            if (row.IsSubdivisionRow)
                orgStatusEndDate = PayerSubdivisionDB.GetOrgStatusEndDate(row.PayerSubdivisionId);
            else
            {
                switch (validationLocation)
                {
                    case ValidationLocation.CLIENT:
                        orgStatusEndDate = VELLABEXPayerDB.GetOrgStatusEndDate(reportStartDate);
                        break;
                    case ValidationLocation.SERVER:
                        orgStatusEndDate = VELLABEXPayerDB.GetOrgStatusEndDate(reportStartDate, payerId);
                        break;
                    default:
                        throw new InvalidOperationException("ValidationLocation не установлено");
                }
            }
            // A missing status end date means the organisation still exists.
            if (orgStatusEndDate != BaseDTO.DateTime_NullValue)
                if (!(actualDateFrom <= orgStatusEndDate.Date))
                    errorMessageList.AddMessage(String.Format(ValidationMessages.Rule_203003.Text,
                        actualDateFrom.ToShortDateString(), orgStatusEndDate.ToShortDateString()), ValidationMessages.Rule_203003.Code);
        }


        //(запись) дата внесения актуальная, а не закрывающая

        /// <summary>
        /// 27. Дата начала периода работы специалиста, указанного в строке перечля, должна соответствовать дате постановки на учет структурного подразделения
        /// </summary>
        [ValidationRule]
        private void Rule10()
        {
            if (row.IsSubdivisionRow)
            {
                PayerSubdivisionDTO dto = PayerSubdivisionDB.GetPayerSubdivisionById(row.PayerSubdivisionId);
                DateTime startDate = dto.RegDate;
                // The start may fall on the subdivision's registration date.
                if (!(actualDateFrom >= startDate.Date))
                    errorMessageList.AddMessage(String.Format(ValidationMessages.Rule_204002.Text,
                        actualDateFrom.ToShortDateString(), startDate.ToShortDateString()), ValidationMessages.Rule_204002.Code);
            }
        }


        /// <summary>
        /// 28. Дата начала периода работы специалиста, указанного в строке перечля, должна соответствовать дате снятия с учета структурного подразделения
        /// </summary>
        [ValidationRule]
        private void Rule11()
        {
            if (row.IsSubdivisionRow)
            {
                PayerSubdivisionDTO dto = PayerSubdivisionDB.GetPayerSubdivisionById(row.PayerSubdivisionId);
                DateTime finishDate = dto.LiquidationDate;
                // A subdivision without a liquidation date is never out of range here.
                if (finishDate != BaseDTO.DateTime_NullValue)
                    if (!(actualDateFrom <= finishDate.Date))
                        errorMessageList.AddMessage(String.Format(ValidationMessages.Rule_204006.Text,
                            actualDateFrom.ToShortDateString(), finishDate.ToShortDateString()), ValidationMessages.Rule_204006.Code);
            }
        }

        /// <summary>
        /// 30. Дата начала периода работы (страховая дата) должна входить в период соответствия кода подкатегории плательщика реквизиту 1 таблицы 1.2
        /// </summary>
        [ValidationRule]
        private void Rule12()
        {
            if (!row.IsSubdivisionRow)
            {
                DateTime payerStatusBeginDate;
                switch (validationLocation)
                {
                    case ValidationLocation.CLIENT:
                        payerStatusBeginDate = VELLABEXPayerDB.GetPayerStatusBeginDate(reportStartDate);
                        break;
                    case ValidationLocation.SERVER:
                        payerStatusBeginDate = VELLABEXPayerDB.GetPayerStatusBeginDate(reportStartDate,payerId);
                        break;
                    default:
                        throw new InvalidOperationException("ValidationLocation не установлено");
                }
                // The start compares with the payer status begin date including time, not with its
                // .Date.
                if (!(actualDateFrom >= payerStatusBeginDate))
                    errorMessageList.AddMessage(String.Format(ValidationMessages.Rule_203024.Text,
                        actualDateFrom.ToShortDateString(), payerStatusBeginDate.ToShortDateString()), ValidationMessages.Rule_203024.Code);
            }
        }

        /// <summary>
        /// 31. Дата начала периода работы (страховая дата) должна входить в период соответствия кода вида деятельности реквизиту 2 таблицы 1.2
        /// </summary>
        [ValidationRule]
        private void Rule13()
        {
            if (!row.IsSubdivisionRow)
            {
                List<string> okerActivityTypeCodes = new List<string>();
                okerActivityTypeCodes.Add("МЕДРАБ");
                okerActivityTypeCodes.Add("ПЕДРАБ");
                // МЕДРАБ and ПЕДРАБ, compared after trimming and upper-casing, are looked up in
                // the OKER status periods. All other codes use OKED. A null activity code throws
                // here.
                OrgStatusPeriodType okerType = (okerActivityTypeCodes.Contains(row.ActivityTypeCode.Trim().ToUpper()))
                                       ? OrgStatusPeriodType.Merged
                                       : OrgStatusPeriodType.Single;
                DateTime payerStatusEndDate;
                switch (validationLocation)
                {
                    case ValidationLocation.CLIENT:
                        payerStatusEndDate = VELLABEXPayerDB.GetPayerStatusEndDate(reportStartDate, okerType);
                        break;
                    case ValidationLocation.SERVER:
                        payerStatusEndDate = VELLABEXPayerDB.GetPayerStatusEndDate(reportStartDate, payerId, okerType);
                        break;
                    default:
                        throw new InvalidOperationException("ValidationLocation не установлено");
                }
                // A missing end of the status period means it is open, and the check is skipped.
                if (payerStatusEndDate != BaseDTO.DateTime_NullValue)
                    if (!(actualDateFrom <= payerStatusEndDate))
                        errorMessageList.AddMessage(String.Format(ValidationMessages.Rule_203025.Text,
                            actualDateFrom.ToShortDateString(), payerStatusEndDate.ToShortDateString()), ValidationMessages.Rule_203025.Code);
            }
        }

        /// <summary>
        /// 3. Дата окончания периода работы специалиста, указанная в строке перечля, не может быть меньше даты начала отчетного периода
        /// </summary>
        [ValidationRule]
        private void Rule14()
        {
            // A missing end date is reported here and stops the comparison with the report start.
            if (actualDateTo == BaseDTO.DateTime_NullValue || actualDateTo == DateTime.MinValue)
            {
                errorMessageList.AddMessage(ValidationMessages.RuleEndDateRequired_202008.Text, ValidationMessages.RuleEndDateRequired_202008.Code);
                return;
            }

            if (!(actualDateTo >= reportStartDate))
                errorMessageList.AddMessage(String.Format(ValidationMessages.Rule_201006.Text,
                    actualDateTo.ToShortDateString(), reportStartDate.ToShortDateString()), ValidationMessages.Rule_201006.Code);
        }

        [ValidationRule]
        //5. Дата окончания периода работы специалиста, указанная в строке перечля, не может быть больше даты, указанной в графе 18 таблицы 1.4
        private void Rule15()
        {
            var cancelDate = GetCancelDate();
            if(cancelDate == DateTime.MaxValue) return;

            DateTime endDate = row.EndDate.Date;
            // The end date may be one day before the cancel date, matching how CalcActualDateTo
            // derives the end. Example: cancel 15.03 allows an end of 14.03 or later.
            if (!(endDate >= cancelDate.Date.AddDays(-1)))
                errorMessageList.AddMessage(
                    String.Format(ValidationMessages.Rule_201007.Text, endDate.ToShortDateString(), cancelDate.ToShortDateString()),
                    ValidationMessages.Rule_201007.Code);
        }

        /// <summary>
        /// 11. Дата окончания периода работы специалиста, указанная в строке перечля, должна входить в период действия кода должности (профессии) по ОКРБ009-2011 и совпадать с соответствующими записями в "Таблице предельных сроков действия кодов должностей (профессий) ОКРБ009-2011" при условии если он не пустой"
        /// </summary>
        [ValidationRule]
        private void Rule16()
        {
            if (professionExists)
            {
                DateTime professionBeginDate = ProfessionDB.GetProfessionBeginDate(row.ProfessionId, row.IsOKRBProfession);
                if (!(actualDateTo >= professionBeginDate.Date))
                    errorMessageList.AddMessage(String.Format(ValidationMessages.Rule_203004.Text,
                        actualDateTo.ToShortDateString(), professionBeginDate.ToShortDateString()), ValidationMessages.Rule_203004.Code);
            }
        }

        /// <summary>
        /// 18. Дата окончания периода работы специалиста, указанного в строке перечля, должна входить в период предельного действия кода должности (профессии) по ОКРБ009-2011 и совпадать с соответствующими записями в "Таблице предельных сроков действия кодов должностей (профессий) ОКРБ009-2011"
        /// </summary>
        [ValidationRule]
        private void Rule17()
        {
            if (professionExists)
            {
                DateTime professionEndDate = ProfessionDB.GetProfessionEndDate(row.ProfessionId, row.IsOKRBProfession);
                if (professionEndDate != BaseDTO.DateTime_NullValue)
                {
                    if (!(actualDateTo <= professionEndDate.Date))
                        errorMessageList.AddMessage(String.Format(ValidationMessages.Rule_203005.Text,
                            actualDateTo.ToShortDateString(), professionEndDate.ToShortDateString()), ValidationMessages.Rule_203005.Code);
                }
            }
        }

        /// <summary>
        /// 12. Дата окончания периода работы специалиста, указанная в строке перечля, должна входить в период действия выбранного кода особой отметки и совпадать с соответствующими записями в "Таблице кодов особой отметки" при условии , что особая отметка не пустая
        /// </summary>
        [ValidationRule]
        private void Rule18()
        {
            DateTime specialMarkBeginDate;
            if (!String.IsNullOrEmpty(row.SpecialMark))
            {
                specialMarkBeginDate = SpecialMarkDB.GetSpecialMarkBeginDate(row.SpecialMark);
                if (!(actualDateTo >= specialMarkBeginDate.Date))
                    errorMessageList.AddMessage(String.Format(ValidationMessages.Rule_203006.Text,
                        actualDateTo.ToShortDateString(), row.SpecialMark, specialMarkBeginDate.ToShortDateString()), ValidationMessages.Rule_203006.Code);
            }

            if (!String.IsNullOrEmpty(row.SpecialMark2))
            {
                specialMarkBeginDate = SpecialMarkDB.GetSpecialMarkBeginDate(row.SpecialMark2);
                if (!(actualDateTo >= specialMarkBeginDate.Date))
                    errorMessageList.AddMessage(String.Format(ValidationMessages.Rule_203006.Text,
                        actualDateTo.ToShortDateString(), row.SpecialMark2, specialMarkBeginDate.ToShortDateString()), ValidationMessages.Rule_203006.Code);
            }
        }

        /// <summary>
        /// 13. Дата окончания периода работы специалиста, указанная в строке перечля, должна входить в период действия выбранного кода особой отметки и совпадать с соответствующими записями в "Таблице кодов особой отметки" при условии , что особая отметка не пустая
        /// </summary>
        [ValidationRule]
        private void Rule19()
        {
            DateTime specialMarkEndDate;
            if (String.IsNullOrEmpty(row.SpecialMark)==false)
            {
                specialMarkEndDate = SpecialMarkDB.GetSpecialMarkEndDate(row.SpecialMark);
                if (specialMarkEndDate != BaseDTO.DateTime_NullValue)
                    if (!(actualDateTo <= specialMarkEndDate.Date))
                        errorMessageList.AddMessage(String.Format(ValidationMessages.Rule_203007.Text,
                            actualDateTo.ToShortDateString(), row.SpecialMark, specialMarkEndDate.ToShortDateString()), ValidationMessages.Rule_203007.Code);
            }
            if (!String.IsNullOrEmpty(row.SpecialMark2))
            {
                specialMarkEndDate = SpecialMarkDB.GetSpecialMarkEndDate(row.SpecialMark2);
                if (specialMarkEndDate != BaseDTO.DateTime_NullValue)
                    if (!(actualDateTo <= specialMarkEndDate.Date))
                        errorMessageList.AddMessage(String.Format(ValidationMessages.Rule_203007.Text,
                            actualDateTo.ToShortDateString(), row.SpecialMark2, specialMarkEndDate.ToShortDateString()), ValidationMessages.Rule_203007.Code);
            }
        }

        //VELLABEX-120 добавлено dt 03.09.2013 
        [ValidationRule]
        private void Rule19_1()
        {
            // This rule applies only to profession codes outside ОКРБ, with the profession still
            // in force.
            if ((professionExists) && (!row.IsOKRBProfession))
            {
                if (!string.IsNullOrEmpty(row.SpecialMark))
                {
                    var relPeriod =
                        SpecialMarkDB.GetProfessionToSpMarkRelationPeriod(row.ProfessionId, row.SpecialMark);
                    // No relation record, or a relation without an end, adds no message.
                    if (null != relPeriod)
					{
						if (relPeriod.DateTo != BaseDTO.DateTime_NullValue)
						{ 
							if ((actualDateFrom < relPeriod.DateFrom) || (actualDateTo > relPeriod.DateTo)
								&& !BaseDTO.IsNullValue(relPeriod.DateTo))
							{
								errorMessageList.AddMessage(String.Format(ValidationMessages.Message_203032.Text,
									actualDateFrom.ToShortDateString() + " - " + actualDateTo.ToShortDateString(),
									(relPeriod.DateTo < relPeriod.DateFrom)
											  ?"отсутствует в справочниках"
											  : relPeriod.DateFrom.ToShortDateString() + " - " + relPeriod.DateTo.ToShortDateString()),
									ValidationMessages.Message_203032.Code);
							}
						}
                    }
                }
                if (!string.IsNullOrEmpty(row.SpecialMark2))
                {
                    var relPeriod =
                        SpecialMarkDB.GetProfessionToSpMarkRelationPeriod(row.ProfessionId, row.SpecialMark2);
                    if (null != relPeriod)
                    {
						if (relPeriod.DateTo != BaseDTO.DateTime_NullValue)
						{
							if ((actualDateFrom < relPeriod.DateFrom) || (actualDateTo > relPeriod.DateTo)
								&& !BaseDTO.IsNullValue(relPeriod.DateTo))
							{
								var message =
									String.Format(ValidationMessages.Message_203032.Text,
												  actualDateFrom.ToShortDateString() + " - " +
												  actualDateTo.ToShortDateString(),
												  (relPeriod.DateTo < relPeriod.DateFrom)
													  ? "отсутствует в справочниках"
													  : relPeriod.DateFrom.ToShortDateString() + " - " + relPeriod.DateTo.ToShortDateString());

								errorMessageList.AddMessage(message, ValidationMessages.Message_203032.Code);
							}
						}
                    }
                }
            }
        }

        /// <summary>
        /// 14. Дата окончания периода работы специалиста, указанного в строке перечля, должна входить в период существования организации.
        /// </summary>
        [ValidationRule]
        private void Rule20()
        {
            DateTime orgStatusBeginDate;
            if (row.IsSubdivisionRow)
            {
                orgStatusBeginDate = PayerSubdivisionDB.GetOrgStatusBeginDate(row.PayerSubdivisionId);
            }
            else
            {
                switch (validationLocation)
                {
                    case ValidationLocation.CLIENT:
                        orgStatusBeginDate = VELLABEXPayerDB.GetOrgStatusBeginDate(reportStartDate.Date);
                        break;
                    case ValidationLocation.SERVER:
                        orgStatusBeginDate = VELLABEXPayerDB.GetOrgStatusBeginDate(reportStartDate.Date, payerId);
                        break;
                    default:
                        throw new InvalidOperationException("ValidationLocation не установлено");
                }
            }
            if (orgStatusBeginDate != BaseDTO.DateTime_NullValue)
                if (!(actualDateTo >= orgStatusBeginDate.Date))
                {
                    errorMessageList.AddMessage(String.Format(ValidationMessages.Rule_203010.Text,
                        actualDateTo.ToShortDateString(), orgStatusBeginDate.ToShortDateString()), ValidationMessages.Rule_203010.Code);
                }
        }

        /// <summary>
        /// 15. Дата окончания периода работы специалиста, указанного в строке перечля, должна входить в период существования организации.
        /// </summary>
        [ValidationRule]
        private void Rule21()
        {
            DateTime orgStatusEndDate;
            if (row.IsSubdivisionRow)
            {
                orgStatusEndDate = PayerSubdivisionDB.GetOrgStatusEndDate(row.PayerSubdivisionId);
            }
            else
            {
                switch (validationLocation)
                {
                    case ValidationLocation.CLIENT:
                        orgStatusEndDate = VELLABEXPayerDB.GetOrgStatusEndDate(reportStartDate.Date);
                        break;
                    case ValidationLocation.SERVER:
                        orgStatusEndDate = VELLABEXPayerDB.GetOrgStatusEndDate(reportStartDate.Date, payerId);
                        break;
                    default:
                        throw new InvalidOperationException("ValidationLocation не установлено");
                }
            }
            if (orgStatusEndDate != BaseDTO.DateTime_NullValue)
                if (!(actualDateTo <= orgStatusEndDate.Date))
                    errorMessageList.AddMessage(String.Format(ValidationMessages.Rule_203011.Text,
                        actualDateTo.ToShortDateString(), orgStatusEndDate.ToShortDateString()), ValidationMessages.Rule_203011.Code);
        }

        /// <summary>
        /// 6. Дата окончания периода работы специалиста, указанная в строке перечля, должна соответствовать дате постановки на учет структурного подразделения
        /// </summary>
        [ValidationRule]
        private void Rule22()
        {
            if (row.IsSubdivisionRow)
            {
                PayerSubdivisionDTO dto = PayerSubdivisionDB.GetPayerSubdivisionById(row.PayerSubdivisionId);
                DateTime orgStartDate = dto.RegDate;
                if (!(actualDateTo >= orgStartDate.Date))
                    errorMessageList.AddMessage(
                        String.Format(ValidationMessages.Rule_204007.Text, actualDateTo.ToShortDateString(), orgStartDate.ToShortDateString()),
                        ValidationMessages.Rule_204007.Code);
            }
        }

        /// <summary>
        /// 7. Дата окончания периода работы специалиста, указанная в строке перечля, должна соответствовать дате снятия с учета структурного подразделения
        /// </summary>
        [ValidationRule]
        private void Rule23()
        {
            if (row.IsSubdivisionRow)
            {
                PayerSubdivisionDTO dto = PayerSubdivisionDB.GetPayerSubdivisionById(row.PayerSubdivisionId);
                DateTime orgFinishDate = dto.LiquidationDate;
                // The end must be strictly before the subdivision's liquidation date.
                if (orgFinishDate != BaseDTO.DateTime_NullValue)
                    if (!(actualDateTo < orgFinishDate.Date))
                        errorMessageList.AddMessage(
                            String.Format(ValidationMessages.Rule_204008.Text, actualDateTo.ToShortDateString(), orgFinishDate.ToShortDateString()),
                            ValidationMessages.Rule_204008.Code);
            }
        }

        /// <summary>
        /// 17. Дата окончания периода работы специалиста, указанная в строке перечля, должна входить в период соответствия кода подкатегории плательщика реквизиту 1 таблицы 1.2
        /// </summary>
        [ValidationRule]
        private void Rule24()
        {
            if (!row.IsSubdivisionRow)
            {
                DateTime payerStatusBeginDate;
                switch (validationLocation)
                {
                    case ValidationLocation.CLIENT:
                        payerStatusBeginDate = VELLABEXPayerDB.GetPayerStatusBeginDate(reportStartDate);
                        break;
                    case ValidationLocation.SERVER:
                        payerStatusBeginDate = VELLABEXPayerDB.GetPayerStatusBeginDate(reportStartDate,payerId);
                        break;
                    default:
                        throw new InvalidOperationException("ValidationLocation не установлено");
                }
                if (!(actualDateTo >= payerStatusBeginDate))
                    errorMessageList.AddMessage(
                        String.Format(ValidationMessages.Rule_203008.Text, actualDateTo.ToShortDateString(), payerStatusBeginDate.ToShortDateString()),
                        ValidationMessages.Rule_203008.Code);
            }
        }

        /// <summary>
        /// 19. Дата окончания периода работы специалиста, указанная в строке перечля, должна входить в период соответствия кода вида деятельности реквизиту 2 таблицы 1.2
        /// </summary>
        [ValidationRule]
        private void Rule25()
        {
            if (!row.IsSubdivisionRow)
            {
                List<string> okerActivityTypeCodes = new List<string>();
                okerActivityTypeCodes.Add("МЕДРАБ");
                okerActivityTypeCodes.Add("ПЕДРАБ");

                OrgStatusPeriodType okerType = (okerActivityTypeCodes.Contains(row.ActivityTypeCode.Trim().ToUpper()))
                                       ? OrgStatusPeriodType.Merged
                                       : OrgStatusPeriodType.Single;

                DateTime payerStatusEndDate;
                switch (validationLocation)
                {
                    case ValidationLocation.CLIENT:
                        payerStatusEndDate = VELLABEXPayerDB.GetPayerStatusEndDate(reportStartDate, okerType);
                        break;
                    case ValidationLocation.SERVER:
                        payerStatusEndDate = VELLABEXPayerDB.GetPayerStatusEndDate(reportStartDate, payerId, okerType);
                        break;
                    default:
                        throw new InvalidOperationException("ValidationLocation не установлено");
                }

                if (payerStatusEndDate != BaseDTO.DateTime_NullValue)
                    if (!(actualDateTo <= payerStatusEndDate))
                        errorMessageList.AddMessage(
                            String.Format(ValidationMessages.Rule_203009.Text, actualDateTo.ToShortDateString(), payerStatusEndDate.ToShortDateString()),
                            ValidationMessages.Rule_203009.Code);
            }
        }

        /// <summary>
        /// 16. Дата окончания периода работы специалиста, указанная в строке перечля, не может быть меньше даты, указанной в графе 15 таблицы 1.4
        /// </summary>
        [ValidationRule]
        private void Rule26()
        {
            var cancelDate = GetCancelDate();
            if(cancelDate == DateTime.MaxValue) return;

            // The cancel date may not precede the report start. The two may be equal.
            if (!(reportStartDate.Date <= cancelDate.Date))
                errorMessageList.AddMessage(
                    String.Format(ValidationMessages.Rule_201009.Text, reportStartDate.ToShortDateString(), cancelDate.ToShortDateString()),
                    ValidationMessages.Rule_201009.Code);
        }

        /// <summary>
        /// 32. Дата начала отчетного периода должна входить в период предельного действия кода должности (профессии) по ОКРБ009-2011 и совпадать с соответствующими записями в "Таблице предельных сроков действия кодов должностей (профессий) ОКРБ009-2011"
        /// </summary>
        [ValidationRule]
        private void Rule27()
        {
            // The profession checks against the report start run only when the profession is still
            // in force.
            if (professionExists)
            {
                DateTime professionBeginDate = ProfessionDB.GetProfessionBeginDate(row.ProfessionId, row.IsOKRBProfession);
                if (!(reportStartDate.Date >= professionBeginDate.Date))
                    errorMessageList.AddMessage(String.Format(ValidationMessages.Rule_203012.Text,
                        reportStartDate.ToShortDateString(), professionBeginDate.ToShortDateString()), ValidationMessages.Rule_203012.Code);
            }
        }

        /// <summary>
        /// 33. Дата окончания отчетного периода должна входить в период предельного действия кода должности (профессии) по ОКРБ009-2011 и совпадать с соответствующими записями в "Таблице предельных сроков действия кодов должностей (профессий) ОКРБ009-2011"
        /// </summary>
        [ValidationRule]
        private void Rule28()
        {
            if (professionExists)
            {
                DateTime professionEndDate = ProfessionDB.GetProfessionEndDate(row.ProfessionId, row.IsOKRBProfession);
                if (professionEndDate != BaseDTO.DateTime_NullValue)
                {
                    if (!(reportStartDate.Date <= professionEndDate.Date))
                        errorMessageList.AddMessage(String.Format(ValidationMessages.Rule_203013.Text,
                            reportStartDate.ToShortDateString(), professionEndDate.ToShortDateString()), ValidationMessages.Rule_203013.Code);
                }
            }
        }

        /// <summary>
        /// 34. Дата начала отчетного периода должна входить в период действия выбранного кода особой отметки и совпадать с соответствующими записями в "Таблице кодов особой отметки"
        /// </summary>
        [ValidationRule]
        private void Rule29()
        {
            DateTime specialMarkBeginDate;
            if (!String.IsNullOrEmpty(row.SpecialMark))
            {
                specialMarkBeginDate = SpecialMarkDB.GetSpecialMarkBeginDate(row.SpecialMark);
                if (!(reportStartDate.Date >= specialMarkBeginDate.Date))
                    errorMessageList.AddMessage(String.Format(ValidationMessages.Rule_203014.Text,
                        reportStartDate.ToShortDateString(), row.SpecialMark, specialMarkBeginDate.ToShortDateString()), ValidationMessages.Rule_203014.Code);
            }
            if (!String.IsNullOrEmpty(row.SpecialMark2))
            {
                specialMarkBeginDate = SpecialMarkDB.GetSpecialMarkBeginDate(row.SpecialMark2);
                if (!(reportStartDate.Date >= specialMarkBeginDate.Date))
                    errorMessageList.AddMessage(String.Format(ValidationMessages.Rule_203014.Text,
                        reportStartDate.ToShortDateString(), row.SpecialMark2, specialMarkBeginDate.ToShortDateString()), ValidationMessages.Rule_203014.Code);
            }
        }

        /// <summary>
        /// 35. Дата окончания отчетного периода должна входить в период действия выбранного кода особой отметки и совпадать с соответствующими записями в "Таблице кодов особой отметки"
        /// </summary>
        [ValidationRule]
        private void Rule30()
        {
            DateTime specialMarkEndDate;
            if (!String.IsNullOrEmpty(row.SpecialMark))
            {
                specialMarkEndDate = SpecialMarkDB.GetSpecialMarkEndDate(row.SpecialMark);
                if (specialMarkEndDate != BaseDTO.DateTime_NullValue)
                    if (!(reportStartDate.Date <= specialMarkEndDate.Date))
                        errorMessageList.AddMessage(String.Format(ValidationMessages.Rule_203015.Text,
                            reportStartDate.ToShortDateString(), row.SpecialMark, specialMarkEndDate.ToShortDateString()), ValidationMessages.Rule_203015.Code);
            }
            if (!String.IsNullOrEmpty(row.SpecialMark2))
            {
                specialMarkEndDate = SpecialMarkDB.GetSpecialMarkEndDate(row.SpecialMark2);
                if (specialMarkEndDate != BaseDTO.DateTime_NullValue)
                    if (!(reportStartDate.Date <= specialMarkEndDate.Date))
                        errorMessageList.AddMessage(String.Format(ValidationMessages.Rule_203015.Text,
                            reportStartDate.ToShortDateString(), row.SpecialMark2, specialMarkEndDate.ToShortDateString()), ValidationMessages.Rule_203015.Code);
            }
        }

        /// <summary>
        /// 36. Дата начала отчетного периода должна входить в период существования организации.
        /// </summary>
        [ValidationRule]
        private void Rule31()
        {
            DateTime orgStatusBeginDate;
            if (row.IsSubdivisionRow)
            {
                orgStatusBeginDate = PayerSubdivisionDB.GetOrgStatusBeginDate(row.PayerSubdivisionId);
            }
            else
            {
                switch (validationLocation)
                {
                    case ValidationLocation.CLIENT:
                        orgStatusBeginDate = VELLABEXPayerDB.GetOrgStatusBeginDate(reportStartDate.Date);
                        break;
                    case ValidationLocation.SERVER:
                        orgStatusBeginDate = VELLABEXPayerDB.GetOrgStatusBeginDate(reportStartDate.Date, payerId);
                        break;
                    default:
                        throw new InvalidOperationException("ValidationLocation не установлено");
                }
            }
            if (orgStatusBeginDate != BaseDTO.DateTime_NullValue)
                if (!(reportStartDate.Date >= orgStatusBeginDate.Date))
                {
                    errorMessageList.AddMessage(String.Format(ValidationMessages.Rule_203018.Text,
                        reportStartDate.ToShortDateString(), orgStatusBeginDate.ToShortDateString()), ValidationMessages.Rule_203018.Code);
                }
        }

        /// <summary>
        /// 37. Дата окончания отчетного периода должна входить в период существования организации.
        /// </summary>
        [ValidationRule]
        private void Rule32()
        {
            DateTime orgStatusEndDate;
            if (row.IsSubdivisionRow)
            {
                orgStatusEndDate = PayerSubdivisionDB.GetOrgStatusEndDate(row.PayerSubdivisionId);
            }
            else
            {
                switch (validationLocation)
                {
                    case ValidationLocation.CLIENT:
                        orgStatusEndDate = VELLABEXPayerDB.GetOrgStatusEndDate(reportStartDate.Date);
                        break;
                    case ValidationLocation.SERVER:
                        orgStatusEndDate = VELLABEXPayerDB.GetOrgStatusEndDate(reportStartDate.Date, payerId);
                        break;
                    default:
                        throw new InvalidOperationException("ValidationLocation не установлено");
                }
            }
            if (orgStatusEndDate != BaseDTO.DateTime_NullValue)
                if (!(reportStartDate.Date <= orgStatusEndDate.Date))
                    errorMessageList.AddMessage(String.Format(ValidationMessages.Rule_203019.Text,
                        reportStartDate.ToShortDateString(), orgStatusEndDate.ToShortDateString()), ValidationMessages.Rule_203019.Code);
        }

        /// <summary>
        /// 38. Дата начала отчетного периода должна соответствовать дате постановки на учет структурного подразделения
        /// </summary>
        [ValidationRule]
        private void Rule33()
        {
            if (row.IsSubdivisionRow)
            {
                PayerSubdivisionDTO dto = PayerSubdivisionDB.GetPayerSubdivisionById(row.PayerSubdivisionId);
                DateTime startDate = dto.RegDate;
                if (!(reportStartDate.Date >= startDate.Date))
                    errorMessageList.AddMessage(
                        String.Format(ValidationMessages.Rule_204009.Text, reportStartDate.ToShortDateString(), startDate.ToShortDateString()),
                        ValidationMessages.Rule_204009.Code);
            }
        }

        /// <summary>
        /// 39. Дата окончания отчетного периода должна соответствовать дате снятия с учета структурного подразделения.
        /// </summary>
        [ValidationRule]
        private void Rule34()
        {
            if (row.IsSubdivisionRow)
            {
                PayerSubdivisionDTO dto = PayerSubdivisionDB.GetPayerSubdivisionById(row.PayerSubdivisionId);
                DateTime finishDate = dto.LiquidationDate;
                // The report start must be strictly before the subdivision's liquidation date.
                if (finishDate != BaseDTO.DateTime_NullValue)
                    if (!(reportStartDate.Date < finishDate.Date))
                        errorMessageList.AddMessage(
                            String.Format(ValidationMessages.Rule_204010.Text, reportStartDate.ToShortDateString(), finishDate.ToShortDateString()),
                            ValidationMessages.Rule_204010.Code);
            }
        }

        /// <summary>
        /// 40. Дата начала отчетного периода должна входить в период соответствия кода подкатегории плательщика реквизиту 1 таблицы 1.2
        /// </summary>
        [ValidationRule]
        private void Rule35()
        {
            if (!row.IsSubdivisionRow)
            {
                DateTime payerStatusBeginDate;
                switch (validationLocation)
                {
                    case ValidationLocation.CLIENT:
                        payerStatusBeginDate = VELLABEXPayerDB.GetPayerStatusBeginDate(reportStartDate);
                        break;
                    case ValidationLocation.SERVER:
                        payerStatusBeginDate = VELLABEXPayerDB.GetPayerStatusBeginDate(reportStartDate, payerId);
                        break;
                    default:
                        throw new InvalidOperationException("ValidationLocation не установлено");
                }
                // Compared against the payer status begin including time.
                if (!(reportStartDate.Date >= payerStatusBeginDate))
                    errorMessageList.AddMessage(String.Format(ValidationMessages.Rule_203016.Text,
                        reportStartDate.ToShortDateString(), payerStatusBeginDate.ToShortDateString()), ValidationMessages.Rule_203016.Code);
            }
        }

        /// <summary>
        /// 41. Дата окончания отчетного периода должна входить в период соответствия кода вида деятельности реквизиту 2 таблицы 1.2
        /// </summary>
        [ValidationRule]
        private void Rule36()
        {
            if (!row.IsSubdivisionRow)
            {
                List<string> okerActivityTypeCodes = new List<string>();
                okerActivityTypeCodes.Add("МЕДРАБ");
                okerActivityTypeCodes.Add("ПЕДРАБ");
                OrgStatusPeriodType okerType = (okerActivityTypeCodes.Contains(row.ActivityTypeCode.Trim().ToUpper()))
                                       ? OrgStatusPeriodType.Merged
                                       : OrgStatusPeriodType.Single;

                DateTime payerStatusEndDate;
                switch (validationLocation)
                {
                    case ValidationLocation.CLIENT:
                        payerStatusEndDate = VELLABEXPayerDB.GetPayerStatusEndDate(reportStartDate, okerType);
                        break;
                    case ValidationLocation.SERVER:
                        payerStatusEndDate = VELLABEXPayerDB.GetPayerStatusEndDate(reportStartDate, payerId, okerType);
                        break;
                    default:
                        throw new InvalidOperationException("ValidationLocation не установлено");
                }
                // An open-ended status skips the check.
                if (payerStatusEndDate != BaseDTO.DateTime_NullValue)
                    if (!(reportStartDate.Date <= payerStatusEndDate))
                        errorMessageList.AddMessage(String.Format(ValidationMessages.Rule_203017.Text,
                            reportStartDate.ToShortDateString(), payerStatusEndDate.ToShortDateString()), ValidationMessages.Rule_203017.Code);
                }
        }

        /// <summary>
        /// 1.28 Дата отчетного периода не может быть меньше 01.01.2009.
        /// </summary>
        [ValidationRule]
        private void Rule48()
        {
            // 01.01.2009 is the earliest allowed report start, inclusive.
            if (!(reportStartDate.Date >= new DateTime(2009, 1, 1).Date))
                errorMessageList.AddMessage(String.Format(ValidationMessages.Rule_201016.Text, reportStartDate.ToShortDateString()), ValidationMessages.Rule_201016.Code);
        }

        /// <summary>
        /// 1.29 Дата начала периода работы специалиста не может быть больше 01.01.2004.
        /// </summary>
        [ValidationRule]
        private void Rule49()
        {
            if (actualDateFrom == BaseDTO.DateTime_NullValue || actualDateFrom == DateTime.MinValue)
                return;

            // The start must be strictly after 01.01.2004, so 01.01.2004 itself fails.
            if (!(actualDateFrom > new DateTime(2004, 1, 1).Date))
                errorMessageList.AddMessage(String.Format(ValidationMessages.Rule_201011.Text, actualDateFrom.ToShortDateString()), ValidationMessages.Rule_201011.Code);
        }

        /// <summary>
        /// 1.30 Дата окончания периода работы специалиста не может быть меньше 01.01.2009
        /// </summary>
        [ValidationRule]
        private void Rule50()
        {
            if (actualDateTo == BaseDTO.DateTime_NullValue || actualDateTo == DateTime.MinValue)
                return;

            // End dates before 01.01.2009 fail, and 01.01.2009 passes.
            if (!(actualDateTo >= new DateTime(2009, 1, 1).Date))
                errorMessageList.AddMessage(String.Format(ValidationMessages.Rule_201012.Text, actualDateTo.ToShortDateString()), ValidationMessages.Rule_201012.Code);
        }

        [ValidationRule]
        private void Rule51()
        {
            var cancelDate = GetCancelDate();
            if(cancelDate == DateTime.MaxValue) return;

            // Cancel dates before 01.01.2009 are rejected.
            if (!(cancelDate.Date >= new DateTime(2009, 1, 1)))
                errorMessageList.AddMessage(String.Format(ValidationMessages.Rule_201013.Text, cancelDate.ToShortDateString()), ValidationMessages.Rule_201013.Code);
        }

        /// <summary>
        /// Страховая дата должна входить в период существования плательщика
        /// </summary>
        [ValidationRule]
        private void Rule52()
        {
            // The status lookup runs even when the flag later skips the check.
            PayerStatus currentStatus = Payer.GetStatus(reportStartDate);
            if (!Payer.DoNotCheckRegAndLiqDates)
            {
                // No status on the report start date means the payer did not exist then.
                if (currentStatus == null)
					errorMessageList.AddMessage(String.Format(ValidationMessages.Rule_201017.Text, reportStartDate.ToShortDateString()),
												ValidationMessages.Rule_201017.Code);
            }
        }

        [ValidationRule]
        private void Rule101()
        {
            // An end after 31.12.2030 fails, and a start on or after 31.12.2030 fails.
            if (actualDateTo > new DateTime(2030, 12, 31) || actualDateFrom >= new DateTime(2030, 12, 31))
            {
                errorMessageList.AddMessage(ValidationMessages.RulePeriodEnd_201003.Text, ValidationMessages.RulePeriodEnd_201003.Code);
            }

            // The allowed length of the period is decided by Certification5YearsChecker, and only
            // its IsValid result is used here.
            ControlCertification5YearResult controlResult = Certification5YearsChecker.Control5Years(actualDateFrom, actualDateTo);
            if (!controlResult.IsValid)
            {
                errorMessageList.AddMessage(ValidationMessages.RulePeriodLength_201004.Text, ValidationMessages.RulePeriodLength_201004.Code);
            }
        }

        /// <summary>
        /// 1.27 Дата отчетного периода не может быть больше 01.01.2030
        /// </summary>
        [ValidationRule]
        private void Rule102()
        {
            // The report start may be 01.01.2030 but not later.
            if (!(reportStartDate.Date <= new DateTime(2030, 1, 1).Date))
                errorMessageList.AddMessage(String.Format(ValidationMessages.Rule_201005.Text, reportStartDate.ToShortDateString()), ValidationMessages.Rule_201005.Code);
        }

		/// <summary>
		/// Соответствие даты начала периода работы каждому периоду, указанному в реквизите 1 «Код подкатегории плательщика»
		/// таблицы 1.2 «Реквизиты плательщика взносов и иные данные»
		/// </summary>
        [ValidationRule]
        private void Rule103()
        {
            if (!row.IsSubdivisionRow)
            {
                // Only payer rows are checked here. Subdivision rows have their own registration
                // rules.
                PayerStatus currentStatus = Payer.GetStatus(reportStartDate.Date);
                
                if (!Payer.DoNotCheckRegAndLiqDates)
                {
                    if (currentStatus == null)
                    {
                        errorMessageList.AddMessage(String.Format(ValidationMessages.Rule_204003.Text, reportStartDate.ToShortDateString()),
                                                    ValidationMessages.Rule_204003.Code);
                    }
                }
            }
        }

        /// <summary>
        /// Отчетный период не должен быть меньше даты регистрации плательщика
        /// </summary>
        [ValidationRule]
        private void Rule104()
        {
            if (!Payer.DoNotCheckRegAndLiqDates)
            {
                // The report start may equal the registration date.
                if (!(reportStartDate.Date >= Payer.GosRegDate.Date))
                    errorMessageList.AddMessage(
                        String.Format(ValidationMessages.Rule_204004.Text, reportStartDate.ToShortDateString(), Payer.GosRegDate.ToShortDateString()),
                        ValidationMessages.Rule_204004.Code);
            }
        }

        /// <summary>
        /// Дата окончания периода работы работника не должна быть больше или равна дате ликвидации плательщика
        /// </summary>
        [ValidationRule]
        private void Rule105()
        {
			// This rule applies on the server only. There a missing end date is always an error,
			// even for payers flagged DoNotCheckRegAndLiqDates.
			if (validationLocation == ValidationLocation.SERVER)
			{
				if (actualDateTo == BaseDTO.DateTime_NullValue || actualDateTo == DateTime.MinValue)
				{
					errorMessageList.AddMessage(ValidationMessages.RuleEndDateRequired_202007.Text, ValidationMessages.RuleEndDateRequired_202007.Code);
					return;
				}
				else if (!Payer.DoNotCheckRegAndLiqDates)
				{
					// The end must be strictly before liquidation. An end on the liquidation date
					// fails.
					if (actualDateTo >= Payer.LiqDate.Date)
						errorMessageList.AddMessage(
							String.Format(ValidationMessages.Rule_204005.Text, actualDateTo.ToShortDateString(), Payer.LiqDate.ToShortDateString()),
							ValidationMessages.Rule_204005.Code);
				}
			}
        }

        private void UpdateRule(VELLABEXRowDTO lastRow)
        {
            // A previous row that begins after the report start makes the update invalid. Begin
            // equal to start is allowed.
            if (!(lastRow.BeginDate.Date <= reportStartDate.Date))
                errorMessageList.AddMessage(String.Format(ValidationMessages.UpdateRule.Text, reportStartDate.ToShortDateString(), lastRow.BeginDate.ToShortDateString()),
                    ValidationMessages.UpdateRule.Code);
        }

        /// <summary>
        /// 42. Код вид строки структурное подразделение и код особой отметки должны соответствовать "Таблице соответствия кодов структурных подразделений и кодов особых отметок" при условии , что профессия ОКЕД - МЕДРАБ или ПЕДРАБ.
        /// </summary>
        [ValidationRule]
        private void RuleVELLABEXOrgCode_SpecialMark()
        {
			// This rule is server only, because the client does not check the subdivision and
			// special mark table.
			if (this.validationLocation != ValidationLocation.SERVER)
			{
				return;
			}

            // Unlike Rules 13, 25 and 36, the activity code here is compared exactly, with case
            // and spaces significant.
            if (string.Equals(row.ActivityTypeCode, "МЕДРАБ") || string.Equals(row.ActivityTypeCode, "ПЕДРАБ"))
            {
                CheckRowVELLABEXOrgCode_SpecialMark();
                CheckCurrentVELLABEXOrgCode_SpecialMark();
            }
        }

        private void CheckRowVELLABEXOrgCode_SpecialMark()
        {
            // The first special mark is always checked, even when it is empty. The second is
            // checked only when it is present.
            if (!SpecialMarkDB.IsVELLABEXOrgCode_SpecialMark(row.DepartmentCode, row.SpecialMark))
            {
                errorMessageList.AddMessage(String.Format(ValidationMessages.SubdivisionCode_SpecialMarkMessage_203026.Text,
                    row.DepartmentCode, row.SpecialMark), ValidationMessages.SubdivisionCode_SpecialMarkMessage_203026.Code);
            }
            if (!String.IsNullOrEmpty(row.SpecialMark2))
            {
                if (!SpecialMarkDB.IsVELLABEXOrgCode_SpecialMark(row.DepartmentCode, row.SpecialMark2))
                {
                    errorMessageList.AddMessage(String.Format(ValidationMessages.SubdivisionCode_SpecialMarkMessage_203026.Text,
                        row.DepartmentCode, row.SpecialMark2), ValidationMessages.SubdivisionCode_SpecialMarkMessage_203026.Code);
                }
            }
        }

        private void CheckCurrentVELLABEXOrgCode_SpecialMark()
        {
            string code = null;
            // A subdivision row uses its subdivision code, and a payer row uses the payer status
            // code on the report start date.
            if (row.IsSubdivisionRow)
            {
                PayerSubdivisionDTO dto = PayerSubdivisionDB.GetPayerSubdivisionById(row.PayerSubdivisionId);
                code = dto.Code;
            }
            else
            {
                PayerStatus status = Payer.GetStatus(reportStartDate);
                if (status != null) code = status.StatusCode;
            }
            // When no status exists on that date, this part of the check is skipped.
            if (code != null)
            {
                if (!SpecialMarkDB.IsVELLABEXOrgCode_SpecialMark(code, row.SpecialMark))
                {
                    errorMessageList.AddMessage(String.Format(ValidationMessages.SubdivisionCode_SpecialMarkMessage_203026.Text,
                        code, row.SpecialMark), ValidationMessages.SubdivisionCode_SpecialMarkMessage_203026.Code);
                }
                if (!String.IsNullOrEmpty(row.SpecialMark2))
                {
                    if (!SpecialMarkDB.IsVELLABEXOrgCode_SpecialMark(code, row.SpecialMark2))
                    {
                        errorMessageList.AddMessage(String.Format(ValidationMessages.SubdivisionCode_SpecialMarkMessage_203026.Text,
                            code, row.SpecialMark2), ValidationMessages.SubdivisionCode_SpecialMarkMessage_203026.Code);
                    }
                }
            }
        }

        /// <summary>
        /// 43. Код должности (специальности и квалификации) и код вида деятельности должны соответствовать "Таблице соответствия кодов должностей (профессий) кодам видов деятельности (приложение 1 единицам ОКЕД)"
        /// </summary>
        [ValidationRule]
        private void RuleProfessionCode_ActivityTypeCode()
        {
            if (validationLocation == ValidationLocation.SERVER)
            {
                // This check is server only.
                if (!ProfessionDB.IsProfessionCode_ActivityTypeCode(row.IsOKRBProfession, row.ProfessionCode, row.ProfessionSubCode, row.ActivityTypeCode))
                {
                    errorMessageList.AddMessage(String.Format(ValidationMessages.ProfessionCode_ActivityTypeCodeMessage_203027.Text,
                        string.Format("{0}.{1}", row.ProfessionCode, (row.ProfessionSubCode >= 0 ? row.ProfessionSubCode.ToString() : "")),
                        row.ActivityTypeCode), ValidationMessages.ProfessionCode_ActivityTypeCodeMessage_203027.Code);
                }
            }
        }

        /// <summary>
        /// 45. Код должности (специальности и квалификации) и код вида деятельности должны соответствовать "Таблице соответствия кодов должностей (профессий) кодам видов деятельности (приложение 1 единицам ОКЕД)"
        /// </summary>
        [ValidationRule]
        private void RuleSpecialMark_ProfessionCode()
        {
            if (validationLocation == ValidationLocation.SERVER)
            {
                // This check is server only. The first mark is always checked, and the second only
                // when it is present.
                if (!SpecialMarkDB.IsSpecialMark_ProfessionCode(row.SpecialMark, row.IsOKRBProfession, row.ProfessionCode, row.ProfessionSubCode))
                {
                    errorMessageList.AddMessage(String.Format(ValidationMessages.SpecialMark_ProfessionCodeMessage_203028.Text,
                        row.SpecialMark,
                        string.Format("{0}.{1}", row.ProfessionCode, (row.ProfessionSubCode >= 0 ? row.ProfessionSubCode.ToString() : ""))),
                        ValidationMessages.SpecialMark_ProfessionCodeMessage_203028.Code);
                }
                if (!String.IsNullOrEmpty(row.SpecialMark2))
                {
                    if (!SpecialMarkDB.IsSpecialMark_ProfessionCode(row.SpecialMark2, row.IsOKRBProfession, row.ProfessionCode, row.ProfessionSubCode))
                    {
                        errorMessageList.AddMessage(String.Format(ValidationMessages.SpecialMark_ProfessionCodeMessage_203028.Text,
                            row.SpecialMark2,
                            string.Format("{0}.{1}", row.ProfessionCode, (row.ProfessionSubCode >= 0 ? row.ProfessionSubCode.ToString() : ""))),
                            ValidationMessages.SpecialMark_ProfessionCodeMessage_203028.Code);
                    }
                }
            }
        }

        #region Проверка 205001

        //обновлено 19.04.2012 по правилам 205001 версия 4 от 24.02.2012.
        public ErrorMessageList CheckReportRowLocks(VELLABEXRowDTO row, DateTime actualDateFrom, DateTime actualDateTo, int payerId, ValidationLocation validationLocation, IReportRowLockDB reportRowLockDb, IPayerSubDivisionDbServer payerSubdivisionDb)
        {
            ErrorMessageList errorMessages = new ErrorMessageList();

            // Locks are checked only on the server and only when a lock source was supplied. The
            // constructor that takes no IReportRowLockDB leaves it null, so that validator never
            // checks locks.
            if (validationLocation == ValidationLocation.SERVER && reportRowLockDb != null)
            {
                List<ReportRowLock> locks = reportRowLockDb.GetReportRowLocks(payerId);

                // A lock applies only when every field it sets matches the row. Each mismatch
                // moves on to the next lock with continue. A lock whose field holds the null
                // marker does not restrict on that field.
                foreach (ReportRowLock rowLock in locks)
                {
                    //Проверки на удовлетворение строки А условию запрета
                    if (!BaseDTO.IsNullValue(rowLock.ActivityTypeCode) && (rowLock.ActivityTypeCode != row.ActivityTypeCode))
                        continue;

                    if (!BaseDTO.IsNullValue(rowLock.ProfessionCode) && (rowLock.IsOKRBProfession != row.IsOKRBProfession))
                        continue;

                    // The lock's full profession code is dot separated: code, subcode, detail code
                    // and complex-doctor code. A lock may give only the leading parts, and any
                    // part it omits is not compared. A "-" part matches only a row whose matching
                    // field holds the int null marker. Example: "123.-" matches profession 123
                    // with no subcode. A part that is neither "-" nor an integer makes int.Parse
                    // throw.
                    string[] profCodeParts = rowLock.FullProfessionCode.Split(new char[] { '.' });
                    if (profCodeParts.Length > 0)
                    {
                        int profCode = Convert.ToInt32(profCodeParts[0]);
                        if (profCode != row.ProfessionCode)
                            continue;
                    }

                    if (profCodeParts.Length > 1)
                    {
                        int profSubCode = (profCodeParts[1] == "-") ? BaseDTO.Int_NullValue : int.Parse(profCodeParts[1]);
                        if (profSubCode != row.ProfessionSubCode)
                            continue;
                    }

                    if (profCodeParts.Length > 2)
                    {
                        int profDetailCode = (profCodeParts[2] == "-") ? BaseDTO.Int_NullValue : int.Parse(profCodeParts[2]);
                        if (profDetailCode != row.ProfessionDetailCode)
                            continue;
                    }

                    if (profCodeParts.Length > 3)
                    {
                        int complexDoctorCode = (profCodeParts[3] == "-") ? BaseDTO.Int_NullValue : int.Parse(profCodeParts[3]);
                        if (complexDoctorCode != row.ComplexDoctorCode)
                            continue;
                    }

                    if (!BaseDTO.IsNullValue(rowLock.SubDivisionId) && rowLock.SubDivisionId != row.PayerSubdivisionId)
                        continue;

                    if (!BaseDTO.IsNullValue(rowLock.SpecialMarkCode) && rowLock.SpecialMarkCode != row.SpecialMark)
                        continue;

                    // A lock whose start is after its end can never apply and is skipped before
                    // the overlap test.
                    if (rowLock.DateFrom > rowLock.DateTo)
                        continue;

                    //7. Период действия запрета пересекается с периодом действия строки А. Пересечение приведено к отчетному периоду. Рассчет приведен ниже

                    //Даты начала и окончания операции
                    if (actualDateTo < rowLock.DateFrom || actualDateFrom > rowLock.DateTo)
                        continue;

                    string postfix = ""; //Добавляется к сообщению об ошибке
                    if (!String.IsNullOrEmpty(rowLock.SubDivisionCode))
                    {
                        if (row.DepartmentCode != rowLock.SubDivisionCode) continue;
                    }
                    
                    if ((row.IsSubdivisionRow) && ((rowLock.SubDivisionId != int.MinValue) || (!String.IsNullOrEmpty(rowLock.SubDivisionCode))))
                    {
                        if (row.PayerSubdivisionId != int.MinValue && !String.IsNullOrEmpty(rowLock.SubDivisionCode))
                        {
                            if (row.DepartmentCode != rowLock.SubDivisionCode) continue;
                        }
                        if (!String.IsNullOrEmpty(rowLock.SubDivisionCode) && rowLock.SubDivisionCode != row.DepartmentCode) continue;
                        if (row.PayerSubdivisionId != BaseDTO.Int_NullValue)
                        {
                            PayerSubdivisionDTO sub = payerSubdivisionDb.GetPayerSubdivisionById(row.PayerSubdivisionId);
                            postfix = " " + sub.PayerSubdivisionShortName;
                        }

                        // The last "/"-separated part of the lock's subdivision code chooses
                        // whether the department name is looked up. For "xx", or a lock with no
                        // subdivision code, no name is added to the message. Any other value
                        // requires the row's department code to end in an integer after its last
                        // "/", or Convert.ToInt32 throws.
                        string lockDeptCode = String.IsNullOrEmpty(rowLock.SubDivisionCode) ? "xx" : rowLock.SubDivisionCode.Split(new char[] { '/' }).Last();

                        if (lockDeptCode != "xx")
                        {
                            string departmentName = payerSubdivisionDb.GetDepartmentNameById(Convert.ToInt32(row.DepartmentCode.Split('/').Last()));
                            if (departmentName.Length>0)
                                postfix += String.Format(" ({0})",departmentName);
                        }

                    }

                    // One 205001 message is added for each matching lock, so overlapping locks
                    // each show their own reason.
                    errorMessages.AddMessage(String.Format(ValidationMessages.RuleReportRowLocks_205001.Text, postfix, rowLock.LockReason), ValidationMessages.RuleReportRowLocks_205001.Code);
                }
            }

            //формируем общий вывод по блокировкам конкретной строки перечя
            foreach (ErrorMessage error in errorMessages.ErrorList)
            {
                this.errorMessageList.AddMessage(error.Text, error.Code);
            }

            return errorMessages;
		}

		#endregion

        #region Проверка 210001 

        public List<ErrorMessage> CheckCertificationOrderExistence(VELLABEXRowDTO row, DateTime actualDateTo)
        {

            List<ErrorMessage> errorMessages = new List<ErrorMessage>();

            // The certification order is required only for activity type МЕДРАБ, compared without
            // case or surrounding spaces, and only when the actual end is on or after
            // CertificateOrderDateForMEDRAB. It counts as missing if either its date or its number
            // is absent, or if the number is only blanks.
            if (row.ActivityTypeCode.Trim().ToUpper() == "МЕДРАБ" && actualDateTo >= CertificateOrderDateForMEDRAB)
            {
                if (!(row.CertificationOrderDate != BaseDTO.DateTime_NullValue && !String.IsNullOrEmpty(row.CertificationOrderNum)) || row.CertificationOrderNum.Trim().Length == 0)
                {
                    errorMessages.Add(new ErrorMessage(ValidationMessages.RuleCertificationOrderRequired_202010.Code, ValidationMessages.RuleCertificationOrderRequired_202010.Text, PerechenErrorMessageType.Normal));
                }
            }

            //Формируем общий вывод по проверкам
            foreach (ErrorMessage error in errorMessages)
            {
                this.errorMessageList.AddMessage(error.Text, error.Code);
            }

            // Results also go into the shared list, which affects IsValid.
            return errorMessages;
        }

        #endregion

        #region Проверка 210002 запрет на создание записей с периодом больше 6 месецев        

        /// <summary>
        /// 46. Проверка на заполнение правильности указания номера документа (в графе 5 таблицы 1.2 «Номер документа»).
        /// В случае, если номер документа содержит маску из настройки PayerDocNumPatternForLimitPeriod, 
        /// запрещается формирование записи перечня с периодом действия больше 6 месяцев.
        /// </summary>
        [ValidationRule]
        private void CheckRestrictionForDurationReportRowPeriod()
        {
            if (String.IsNullOrEmpty(this.payerDocNumPatternForLimitPeriod) == false)
            {
                if (String.IsNullOrEmpty(this.payerDocNum) == false)
                {
                    // The setting is matched as a substring of the payer document number, ignoring
                    // case. An unset setting or an empty document number turns the check off.
                    if (this.payerDocNum.IndexOf(this.payerDocNumPatternForLimitPeriod, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        DateTime beginDate = row.BeginDate;
                        // AddMonths keeps the day of the month and clamps it to the month's
                        // length. Example: begin 31.08.2013 gives a limit of 28.02.2014. An end
                        // date equal to the limit is still allowed.
                        DateTime endDateToCheck = beginDate.AddMonths(6);

                        if (row.EndDate > endDateToCheck)
                        {
                            errorMessageList.AddMessage(ValidationMessages.RuleReportRowLimitPeriod_201001.Text, ValidationMessages.RuleReportRowLimitPeriod_201001.Code);
                        }
                    }
                }
            }

        }


		#endregion

		#region Проверка 203029
		//обновлено dt 20.09.2013 по правилам 203029 версия 4 от 21.02.2012.
		[ValidationRule]
        private void CheckActivityTypeCodeAndTariff()
        {
            var codes = ActivityTypeCodeDB.GetActivityTypeCodes(row.ActivityTypeCode, row.Tariff);
            if(codes.Count==0)
            {
                // The tariff is shown with one decimal place. Example: 12.5 is shown as "12.5" in
                // the current culture's format.
                errorMessageList.AddMessage(String.Format(ValidationMessages.ActivityTypeCode_Tariff_203029.Text, row.Tariff.ToString("f1"), row.ActivityTypeCode), ValidationMessages.ActivityTypeCode_Tariff_203029.Code);
            }
            else
            {
                //Rule 3 (предполагается, что закрытые даты в таблице ActivityTypeCode корректны, т.к. они совпадают или находятся в границах существования введенной тариффной ставки по определенному виду тихнологии).
                bool isCorrect = false;

                foreach (var code in codes)
                {
                    // The row passes if at least one tariff record covers the whole actual period.
                    // An open-ended record, with the null end marker, has no upper bound. When no
                    // record exists for this activity code and tariff, 203029 is reported instead
                    // and the period is not checked.
                    if (actualDateFrom >= code.BeginDate && actualDateTo >= code.BeginDate &&
                        (code.EndDate == BaseDTO.DateTime_NullValue || (actualDateFrom <= code.EndDate && actualDateTo <= code.EndDate)))
                    {
                        isCorrect = true;
                        break;
                    }
                }

                if(!isCorrect)
                {
                    // The order number is left out of the message when the row has none, which is
                    // stored as int.MinValue.
                    errorMessageList.AddMessage(string.Format(ValidationMessages.ActivityTypeCode_Tariff_203030.Text, actualDateFrom.ToShortDateString(), actualDateTo.ToShortDateString(), row.OrderNum == int.MinValue ? null : " №" + row.OrderNum.ToString(), row.Tariff.ToString("f1"), row.ActivityTypeCode), ValidationMessages.ActivityTypeCode_Tariff_203030.Code);
                }
            }
        }

        #endregion

        #region Проверка 205002 - для Dll	
        private void CheckReportInspections()
        {
            // This method is not marked ValidationRule, so reflection does not run it.
            if (validationLocation == ValidationLocation.SERVER && ReportInspectionDB != null)
            {
                if (row.RowType != RowTypeEnum.DELETE)
                {
                    throw new Exception("payerId is not defined");
                }
            }
        }
        #endregion

        #region CheckGosRegDateAndPayerOrgStatus

        [ValidationRule]
        private void CheckGosRegDateAndPayerOrgStatus()
        {
            if (Payer.DoNotCheckRegAndLiqDates)
                return;

            //Вычислена минимальная возможная дата
            DateTime earliestDate = DateTime.ParseExact("01.01.2009", "dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture);
            DateTime minDate;
            // The expected first status date is the later of 01.01.2009 and the state registration
            // date. Example: registration 15.05.2005 gives 01.01.2009, and registration 20.02.2011
            // gives 20.02.2011.
            if (Payer.GosRegDate < earliestDate)
                minDate = earliestDate;
            else
                minDate = Payer.GosRegDate;

            //Первый статус плательщика
            PayerStatus firstStatus = Payer.GetFirstStatus();
            //Первый статус, дата начала которого не равна минимально возможной дате выбрасывает ошибку
            if (firstStatus.BeginDate.Date != minDate.Date)
                errorMessageList.AddMessage(
                    string.Format(
                        ValidationMessages.Message_203031.Text,
                        firstStatus.BeginDate.ToShortDateString(),
                        Payer.GosRegDate.Date.ToShortDateString()),
                    ValidationMessages.Message_203031.Code);
        }

        #endregion

        #region Проверка отчета

        private void CheckReportPayerDocDate(VELLABEXReportDTO vellabexReport)
        {
            // A document date later than the current local time is rejected. The comparison
            // includes the time of day.
            if (vellabexReport.PayerDocDate > DateTime.Now)
                errorMessageList.AddMessage(
                        String.Format(ValidationMessages.RuleReportPayerDocDate_201015.Text, vellabexReport.PayerDocDate.ToShortDateString(), DateTime.Now.ToShortDateString()),
                        ValidationMessages.RuleReportPayerDocDate_201015.Code);

            // Document dates before 01.01.2004 are rejected. 01.01.2004 itself passes.
            if (vellabexReport.PayerDocDate < new DateTime(2004, 1, 1))
                errorMessageList.AddMessage(
                        String.Format(ValidationMessages.RuleReportPayerDocDate_201018.Text, vellabexReport.PayerDocDate.ToShortDateString()),
                        ValidationMessages.RuleReportPayerDocDate_201018.Code);
            
        }
        #endregion

        #region Проверка перезаключения договора

        /// <summary>
        /// Проверка смежных дат
        /// </summary>
        /// <returns></returns>
        private bool RenewRule(VELLABEXRowDTO oldRow, VELLABEXRowDTO newRow)
        {
            // Renewal requires the new period to begin on the day right after the old one ends.
            // Example: old end 31.12.2013 requires a new report start of 01.01.2014. Any gap or
            // overlap fails.
            if (oldRow.EndDate.Date.AddDays(1) != newRow.ReportStartDate.Date)
            {
                errorMessageList.AddMessage(
                    String.Format(ValidationMessages.RenewRule.Text, newRow.ReportStartDate.ToShortDateString(), oldRow.EndDate.ToShortDateString()),
                    ValidationMessages.RenewRule.Code);

                return false;
            }

            return true;
        }

        #endregion

        /// <summary>
        /// Проверяет, действует ли должность (профессия) на дату отчетного периода
        /// </summary>
        private void CheckProfessionExistence()
        {
            DateTime beginDate = ProfessionDB.GetProfessionBeginDate(row.ProfessionId, row.IsOKRBProfession);
            DateTime endDate = ProfessionDB.GetProfessionEndDate(row.ProfessionId, row.IsOKRBProfession);

            // A profession counts as gone only when it has an end date and the report start is
            // after that date. An open-ended profession always exists.
            if (endDate != BaseDTO.DateTime_NullValue && reportStartDate > endDate)
            {
                var message = String.Format(ValidationMessages.ProfessionDoesNotExist_203001.Text,
                                            row.IsOKRBProfession ? "ОКРБ" : "Должности и профессии для целей ППС");
                errorMessageList.AddMessage(message, ValidationMessages.ProfessionDoesNotExist_203001.Code);
                // Clearing the flag here suppresses every later profession-period rule for this
                // row. For that reason CheckProfessionExistence must run before
                // CallValidationRulesWithReflection.
                professionExists = false;
            }
        }

		/// <summary>
		/// Возвращает  CancelDate для текущей строки. Если не указана, или NULL то возвращается DateTime.MaxValue.
		/// </summary>
		private DateTime GetCancelDate()
		{
			var cancelDate = row.CancelDate.Date;
			// Two values mean "no cancel date": DateTime.MinValue and the DTO null marker. Both
			// are mapped to DateTime.MaxValue, so callers test for one sentinel only. Rules 3, 15,
			// 26 and 51 return early on MaxValue, which means a row without a cancel date passes
			// them.
			if (row.CancelDate == DateTime.MinValue || row.CancelDate.Date == BaseDTO.DateTime_NullValue.Date)
				cancelDate = DateTime.MaxValue;

			// The returned value is always date-only or MaxValue.
			return cancelDate;
		}

        /// <summary>
        /// Проверяет не нарушено ли правило смежной даты, используется, когда мы еще не подобрали сотрудника и учреждения. 
        /// Проверки на соответствие правилам должны быть осуществлены после того, как данные будут подобраны.
        /// </summary>
        /// <returns></returns>
        public static string ValidateRenew(VELLABEXRowDTO oldRow, VELLABEXRowDTO newRow)
        {
            // This is the same adjacency test as RenewRule. It returns the message text, or ""
            // when the dates are adjacent, so it can run before a validator has been set up.
            if (oldRow.EndDate.Date.AddDays(1) != newRow.ReportStartDate.Date)
                return ValidationMessages.ValidateRenew.Text;
            else
                return "";
        }

        /// <summary>
        /// Проверка строки, имеющий записи с закрытыми датами (inspection) указанными в таблице ReportInspection.
        /// 1) Если в таблице ReportInspection содержится запись об отмене проверки, то проверка не проводится.
        /// 2) Если в таблице ReportInspection содержится запись о приостановке проверки, то проверка проводится только для части Для организации, то проверка проводится для всех частей строки, в которых они имеются, за исключением части
        /// </summary>
        /// <param name="insp"></param>

        private void CheckRowWithInspection(ReportInspection insp)
        {
            //Проверка осуществляется в том случае, если Отчетный период пересекается с периодом действия проверки.
            if (insp.PeriodFrom <= actualDateTo && insp.PeriodTo >= actualDateFrom)
            {
                // Only the overlap is checked. Example: row 01.01–31.12 and inspection 01.06–30.09
                // give 01.06–30.09.
                Period checkingPeriod = new Period(
                                            Period.Max(actualDateFrom, insp.PeriodFrom),
                                            Period.Min(actualDateTo, insp.PeriodTo));

                foreach (Period exceptionPeriod in insp.Periods)
                {
                    // If any exception period fully contains the overlap, no message is produced.
                    // Partial cover by several exception periods still produces the message.
                    if (exceptionPeriod.Contains(checkingPeriod)) return;
                }

                errorMessageList.AddMessage(string.Format(ValidationMessages.RuleInspection_206001.Text, insp.ActDate.ToShortDateString(), insp.ActNumber), ValidationMessages.RuleInspection_206001.Code);
            }
        }
    }
}

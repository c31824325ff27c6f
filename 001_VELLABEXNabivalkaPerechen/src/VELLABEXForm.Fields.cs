using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing.Printing;
using System.Resources;
using System.Windows.Forms;
using Ionic.Zip;
using log4net;
using VELLABEX.Domain.Base;
using VELLABEX.Domain.Perechen.DTO;
using VELLABEX.Nabivalka.Common.VELLABEXDictionary;
using VELLABEX.Nabivalka.Common.Printing;
using VELLABEX.Nabivalka.Common.Printing.DataGridViewPrint.DotNet2.Tools;
using VELLABEX.Nabivalka.Common.CustomPrintModule;
using VELLABEX.Nabivalka.Perechen.BLL;
using VELLABEX.Nabivalka.Perechen.DAL.SQLite;
using VELLABEX.Nabivalka.Perechen.Utilities;
using VELLABEX.Nabivalka.Perechen.DAL;
using VELLABEX.Nabivalka.Helpers;
using VELLABEX.Domain.Perechen;

namespace VELLABEX.Nabivalka.Perechen
{
	public partial class VELLABEXForm : Form, IFormStateHandler
	{
		#region Классы для ComboBox и DataGridView

		/// <summary>
		/// Combo box item that shows DisplayText, since a ComboBox with no DisplayMember lists
		/// items by ToString, and carries Id as the value behind it.
		/// </summary>
		private class CbDisplayItem
		{
			public int Id { get; set; }
			public string DisplayText { get; set; }

			public override string ToString()
			{
				return DisplayText;
			}
		}
		/* Класс для ComboBox */
		private class ComboBoxItem
		{
			public string Text { get; set; }

			public object Value { get; set; }

			public override string ToString()
			{
				return Text;
			}
		}
		/* Класс для DataGridView */
		private class DgvDisplayItem
		{
			public DgvDisplayItem()
			{ }

			/// <summary>
			/// Turns one report row into display strings. Each BaseDTO null sentinel becomes null
			/// or "" so the grid cell stays empty instead of showing the sentinel value.
			/// </summary>
			public DgvDisplayItem(VELLABEXRow row, bool isClosedReport, DateTime reportStartDate)
			{
				RowId = row.ReportRowId;
				OrderNum = row.OrderNum;
				Reason = row.Reason;
				// An empty profession code is stored as null, the same as other missing values.
				ProfessionCode = (row.DisplayProfessionCode != "") ? row.DisplayProfessionCode : null;
				ProfessionName = row.VELLABEXProfessionName;

				// формируем текст для отображения в DataGrid
				// добавление подробностей Профессии
				if (row.ProfessionDetailId != BaseDTO.Int_NullValue)
				{
					var profDetailDb = new ProfessionDetailDB();
					ProfessionName += string.Format(" ({0})", profDetailDb.GetProfessionDetailById(row.ProfessionDetailId).ProfessionDetailName);
				}
				// добавление подразделения и должности
				if (row.ComplexDoctorCode != BaseDTO.Int_NullValue)
				{
					var doctorDB = new ComplexDoctorDB();
					var doctor = doctorDB.GetComplexDoctorCode(row.ComplexDoctorCode);
					// If no doctor is found, the profession name is left without post and
					// department.
					if (doctor != null)
						ProfessionName = string.Format("{0} {1} ({2})", ProfessionName, doctor.DoctorPost, doctor.DoctorDepartment);
				}

				SubDivCode = row.DepartmentCode;
				SubDivName = row.DepartmentName;
				SpecialMark = row.SpecialMark;
				// The second special mark goes on a new line, so the cell must wrap to show both.
				if (!string.IsNullOrEmpty(row.SpecialMark2))
					SpecialMark += "\r\n" + row.SpecialMark2;
				ActivityTypeCodeName = row.ActivityTypeCode;
				// One decimal place in the current culture, so 7 shows as "7.0" or "7,0".
				Tariff = (row.Tariff != BaseDTO.Decimal_NullValue) ? row.Tariff.ToString("F1") : null;
				WorkplacesAmount = (row.WorkplacesAmount != BaseDTO.Int_NullValue) ? row.WorkplacesAmount.ToString() : null;
				BeginDate = (row.BeginDate != BaseDTO.DateTime_NullValue) ? row.BeginDate.ToShortDateString() : null;
				EndDate = (row.EndDate != BaseDTO.DateTime_NullValue) ? row.EndDate.ToShortDateString() : null;

				RowType = row.RowType;
				IsUnloaded = row.IsUnloaded;

				// A missing cancel date gives null, while the actual-date and deleted-by fields
				// below use "" for missing.
				CancelDate = (row.CancelDate != BaseDTO.DateTime_NullValue) ? row.CancelDate.ToShortDateString() : null;
				ReportID = row.ReportId;
				ActualDateFrom = (row.ActualDateFrom == BaseDTO.DateTime_NullValue) ? "" : row.ActualDateFrom.ToShortDateString();
				ActualDateTo = (row.ActualDateTo == BaseDTO.DateTime_NullValue) ? "" : row.ActualDateTo.ToShortDateString();
				DeletedByRowNum = (row.DeletedByRowNum == BaseDTO.Int_NullValue) ? "" : row.DeletedByRowNum.ToString();
				// A report number of 0 is treated as missing, the same as the null sentinel.
				DeletedByReportNum = (row.DeletedByReportNum == BaseDTO.Int_NullValue || row.DeletedByReportNum == 0) ? "" : row.DeletedByReportNum.ToString();
				ReportStartDate = (row.StartDate == BaseDTO.DateTime_NullValue) ? "" : row.StartDate.ToShortDateString();

				// Shown only when both the order date and number are present, as "№ <number> от
				// <short date>". Otherwise it is "".
				CertificationOrder = ((row.CertificationOrderDate != BaseDTO.DateTime_NullValue)
																	&& (!string.IsNullOrEmpty(row.CertificationOrderNum)))
																			 ? "№ " + row.CertificationOrderNum + " от " + row.CertificationOrderDate.ToShortDateString()
																			 : "";
			}

			public int RowId { get; set; }
			public int OrderNum { get; set; }
			public string Reason { get; set; }
			public string ProfessionCode { get; set; }
			public string ProfessionName { get; set; }
			public string SubDivName { get; set; }
			public string SubDivCode { get; set; }
			public string SpecialMark { get; set; }
			public string ActivityTypeCodeName { get; set; }
			public string Tariff { get; set; }
			public string WorkplacesAmount { get; set; }
			public string BeginDate { get; set; }
			public string EndDate { get; set; }
			public string CancelDate { get; set; }
			public Boolean IsUnloaded { get; set; }
			public RowTypeEnum RowType { get; set; }
			public int ReportID { get; set; }

			public string ActualDateFrom { get; set; }
			public string ActualDateTo { get; set; }

			public string DeletedByRowNum { get; set; }
			public string DeletedByReportNum { get; set; }

			public string ReportStartDate { get; set; }
			public string CertificationOrder { get; set; }
		}

		#endregion
		#region Открытие и создание приложения

		#region Перечисления

		// Режим разработки / Выпуск приложения
		private enum Mode
		{
			Debug,
			Release
		}

		private enum PrintType
		{
			All,
			Selected
		}

		#endregion

		// Кэш для всплывающих окон
		private static Dictionary<string, int> dictCbReasonFilter = new Dictionary<string, int>();
		/// <summary>
		/// These caches are static, so every instance of the form shares them and they live as long
		/// as the process does.
		/// </summary>
		private static Dictionary<string, int> dictCbTariffFilter = new Dictionary<string, int>();
		private static Dictionary<string, int> dictCbActivityTypeCodeFilter = new Dictionary<string, int>();
		private static Dictionary<string, int> dictCbActivityTypeCodeFilterInFormation = new Dictionary<string, int>();
		private static Dictionary<string, int> dictCbReasonFilterInFormation = new Dictionary<string, int>();

		private static readonly ILog _log = LogManager.GetLogger(typeof(VELLABEXForm));
#if DEBUG
		private readonly Mode mode = Mode.Debug;
#else
		private readonly Mode mode = Mode.Release;
#endif
		private PrintType printType;
		private PrintingDataGridViewProvider printProvider;
		private readonly BindingSource _bindingSource = new BindingSource();
		private System.Drawing.Bitmap addRowIcon;
		private System.Drawing.Bitmap updateRowIcon;
		private System.Drawing.Bitmap renewRowIcon;
		private System.Drawing.Bitmap delRowIcon;

		private VELLABEXReport report;
		private readonly FormState formState = new FormState();
		private readonly FormStateDict formStateDict = new FormStateDict();

		public VELLABEXForm()
		{
			InitializeComponent();
			formState.setHandler(this);
		}

		private void Form1_Load(object sender, EventArgs e)
		{
			// Загрузить архив данных calls this again while the grid holds the report's rows; they are
			// unbound first, or re-adding the columns rebinds them and a selected row's SelectionChanged
			// reads a column not added yet.
			dgvReport.DataSource = null;
			InitReportGridView();
		}

		/// <summary>
		/// Enables the menu items, the edit buttons and the filter groups that FormStateDict gives
		/// for the new state; a combination the tables do not hold leaves them as they are.
		/// </summary>
		public void OnFormStateChanged(FormState state)
		{
			MenuItemsEnabled menu;
			if (formStateDict.menu.TryGetValue(new FormStateMenu(state), out menu))
			{
				mnItmNewReport.Enabled = menu.newReport;
				mnItmDeleteReport.Enabled = menu.deleteReport;
				mnItmSaveToXML.Enabled = menu.unloadReport;
				mnItmLoadXML.Enabled = menu.loadReply;
				mnItmReportData.Enabled = menu.reportParameters;
				mnItmPrint.Enabled = mnItmPrintSelected.Enabled = menu.printReport;
			}
			bool makeActual;
			if (formStateDict.makeActualReport.TryGetValue(new FormStateMakeActualReport(state), out makeActual))
				gbFormPeriod.Enabled = makeActual;
			EditButtonsEnabled buttons;
			if (formStateDict.editTabButtons.TryGetValue(new FormStateEditTabButtons(state), out buttons))
			{
				btnAddRow.Enabled = buttons.add;
				btnDeleteRow.Enabled = buttons.delete;
				btnRestoreRow.Enabled = buttons.undo;
				btnEditWorkPlaces.Enabled = buttons.update;
				btnEditPeriods.Enabled = buttons.editDates;
				btnExtendPeriod.Enabled = buttons.renew;
				btnDeleteChainLink.Enabled = buttons.deleteChain;
				btnDeleteAllChain.Enabled = buttons.deleteAllChain;
				btnCutPeriod.Enabled = buttons.cutPeriod;
			}
			bool enabled;
			if (formStateDict.viewChainsSelector.TryGetValue(new FormStateViewChainsSelector(state), out enabled))
				gbChain.Enabled = enabled;
			if (formStateDict.editTabFilter.TryGetValue(new FormStateEditTabFilter(state), out enabled))
				gbEditFilters.Enabled = enabled;
		}

		#endregion
	}
}

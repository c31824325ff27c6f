using System.Collections.Generic;
using System.Linq;

namespace VELLABEX.Nabivalka.Perechen.Utilities
{
    /// <summary>
    /// Представляет состояние формы, в котором должен быть менеджер меню
    /// </summary>
    public class FormStateDict
    {
        /// <summary>
        /// Keyed by the four-part menu state; every combination of HasCurrentReport, HasReply,
        /// ReportSelectorState and TabState shown is added once, so a lookup for any of those
        /// combinations finds an entry. Adding the same combination twice makes Dictionary.Add
        /// throw.
        /// </summary>
        public Dictionary<FormStateMenu, MenuItemsEnabled> menu = new Dictionary<FormStateMenu, MenuItemsEnabled>();
        /// <summary>
        /// Keyed only by ReportSelectorState; all four selector values are registered, and only
        /// Actual maps to true.
        /// </summary>
        public Dictionary<FormStateMakeActualReport, bool> makeActualReport = new Dictionary<FormStateMakeActualReport, bool>();
        /// <summary>
        /// Keyed by HasCurrentReport and SelectedRowState; the nine flags of each value follow the
        /// EditButtonsEnabled constructor order: add, delete, undo, update, editDates, renew,
        /// deleteChain, deleteAllChain, cutPeriod.
        /// </summary>
        public Dictionary<FormStateEditTabButtons, EditButtonsEnabled> editTabButtons = new Dictionary<FormStateEditTabButtons, EditButtonsEnabled>();
        /// <summary>
        /// The chains selector is enabled exactly when the grid has any rows.
        /// </summary>
        public Dictionary<FormStateViewChainsSelector, bool> viewChainsSelector = new Dictionary<FormStateViewChainsSelector, bool>();
        /// <summary>
        /// The filter is enabled only for HasAnyRows.True together with EditChainMode.Plain; Chain
        /// mode disables it whether or not there are rows.
        /// </summary>
        public Dictionary<FormStateEditTabFilter, bool> editTabFilter = new Dictionary<FormStateEditTabFilter, bool>();

        /// <summary>
        /// Fills every lookup table once. The keys are built with their property setters, but no
        /// handler has been set on them yet, so building the table triggers no state change
        /// notification.
        /// </summary>
        public FormStateDict()
        {
            #region menu 

            // У нас есть текущий отчет, есть справка
            // Реагирует на изменения ReportSelectorState и TabState
            menu.Add(new FormStateMenu(
							HasCurrentReport.True, 
							HasReply.True, 
							ReportSelectorState.Actual, TabState.View), 
							new MenuItemsEnabled(true, false, false, false, false, true));
            // The six flags of each menu value follow the MenuItemsEnabled constructor order:
            // newReport, deleteReport, unloadReport, loadReply, reportParameters, printReport.
            // Current and N differ from Actual and All only in enabling unloadReport and
            // reportParameters.
            menu.Add(new FormStateMenu(
							HasCurrentReport.True, 
							HasReply.True, 
							ReportSelectorState.Current, TabState.View), 
							new MenuItemsEnabled(true, false, true, false, true, true));
            menu.Add(new FormStateMenu(
							HasCurrentReport.True, 
							HasReply.True, 
							ReportSelectorState.N, TabState.View), 
							new MenuItemsEnabled(true, false, true, false, true, true));
            menu.Add(new FormStateMenu(
							HasCurrentReport.True, 
							HasReply.True, 
							ReportSelectorState.All, TabState.View), 
							new MenuItemsEnabled(true, false, false, false, false, true));

            // On the Edit tab printing is disabled in every combination, and unloading and report
            // parameters are off too; only newReport follows HasReply.
            menu.Add(new FormStateMenu(
							HasCurrentReport.True, 
							HasReply.True, 
							ReportSelectorState.Actual, 
							TabState.Edit), 
							new MenuItemsEnabled(true, false, false, false, false, false));
            menu.Add(new FormStateMenu(
							HasCurrentReport.True, 
							HasReply.True, 
							ReportSelectorState.Current, 
							TabState.Edit), 
							new MenuItemsEnabled(true, false, false, false, false, false));
            menu.Add(new FormStateMenu(
							HasCurrentReport.True, 
							HasReply.True, 
							ReportSelectorState.N, 
							TabState.Edit), 
							new MenuItemsEnabled(true, false, false, false, false, false));
            menu.Add(new FormStateMenu(
							HasCurrentReport.True, 
							HasReply.True, 
							ReportSelectorState.All, 
							TabState.Edit), 
							new MenuItemsEnabled(true, false, false, false, false, false));

            // У нас есть текущий отчет, нет справки
            menu.Add(new FormStateMenu(
							HasCurrentReport.True, 
							HasReply.False, 
							ReportSelectorState.Actual, TabState.View), 
							new MenuItemsEnabled(false, true, false, false, false, true));
            menu.Add(new FormStateMenu(
							HasCurrentReport.True, 
							HasReply.False, 
							ReportSelectorState.Current, TabState.View), 
							new MenuItemsEnabled(false, true, true, false, true, true));
            menu.Add(new FormStateMenu(
							HasCurrentReport.True, 
							HasReply.False, 
							ReportSelectorState.N, TabState.View), 
							new MenuItemsEnabled(false, true, true, false, true, true));
            menu.Add(new FormStateMenu(
							HasCurrentReport.True, 
							HasReply.False, 
							ReportSelectorState.All, TabState.View), 
							new MenuItemsEnabled(false, true, false, false, false, true));

            // Without a reply, the Edit tab disables every menu item, including newReport, which
            // the View tab disables as well in this group.
            menu.Add(new FormStateMenu(
							HasCurrentReport.True, 
							HasReply.False, 
							ReportSelectorState.Actual, 
							TabState.Edit), 
							new MenuItemsEnabled(false, false, false, false, false, false));
            menu.Add(new FormStateMenu(
							HasCurrentReport.True, 
							HasReply.False, 
							ReportSelectorState.Current, 
							TabState.Edit), 
							new MenuItemsEnabled(false, false, false, false, false, false));
            menu.Add(new FormStateMenu(
							HasCurrentReport.True, 
							HasReply.False, 
							ReportSelectorState.N, 
							TabState.Edit), 
							new MenuItemsEnabled(false, false, false, false, false, false));
            menu.Add(new FormStateMenu(
							HasCurrentReport.True, 
							HasReply.False, 
							ReportSelectorState.All, 
							TabState.Edit), 
							new MenuItemsEnabled(false, false, false, false, false, false));

            // Нет текущего отчета, есть справка
            menu.Add(new FormStateMenu(
							HasCurrentReport.False, 
							HasReply.True, 
							ReportSelectorState.Actual, TabState.View), 
							new MenuItemsEnabled(true, false, false, false, false, true));
            menu.Add(new FormStateMenu(
							HasCurrentReport.False, 
							HasReply.True, 
							ReportSelectorState.Current, TabState.View), 
							new MenuItemsEnabled(true, false, true, false, true, true));
            menu.Add(new FormStateMenu(
							HasCurrentReport.False, 
							HasReply.True, 
							ReportSelectorState.N, TabState.View), 
							new MenuItemsEnabled(true, false, true, false, true, true));
            menu.Add(new FormStateMenu(
							HasCurrentReport.False, 
							HasReply.True, 
							ReportSelectorState.All, TabState.View), 
							new MenuItemsEnabled(true, false, false, false, false, true));

            // The same rows apply with and without a current report when a reply exists, so
            // HasCurrentReport makes no difference to the menu while HasReply is True.
            menu.Add(new FormStateMenu(
							HasCurrentReport.False, 
							HasReply.True, 
							ReportSelectorState.Actual, TabState.Edit), 
							new MenuItemsEnabled(true, false, false, false, false, false));
            menu.Add(new FormStateMenu(
							HasCurrentReport.False, 
							HasReply.True, 
							ReportSelectorState.Current, TabState.Edit), 
							new MenuItemsEnabled(true, false, false, false, false, false));
            menu.Add(new FormStateMenu(
							HasCurrentReport.False, 
							HasReply.True, 
							ReportSelectorState.N, TabState.Edit), 
							new MenuItemsEnabled(true, false, false, false, false, false));
            menu.Add(new FormStateMenu(
							HasCurrentReport.False, 
							HasReply.True, 
							ReportSelectorState.All, TabState.Edit), 
							new MenuItemsEnabled(true, false, false, false, false, false));

            // Нет текущего отчета, нет справки
            menu.Add(new FormStateMenu(
							HasCurrentReport.False, 
							HasReply.False, 
							ReportSelectorState.Actual, TabState.View), 
							new MenuItemsEnabled(false, false, false, true, false, true));
            // With neither a current report nor a reply, loadReply is the only item enabled on
            // both tabs, besides the selector and print flags on View.
            menu.Add(new FormStateMenu(
							HasCurrentReport.False, 
							HasReply.False, 
							ReportSelectorState.Current, TabState.View), 
							new MenuItemsEnabled(false, false, true, true, true, true));
            menu.Add(new FormStateMenu(
							HasCurrentReport.False, 
							HasReply.False, 
							ReportSelectorState.N, TabState.View), 
							new MenuItemsEnabled(false, false, true, true, true, true));
            menu.Add(new FormStateMenu(
							HasCurrentReport.False, 
							HasReply.False, 
							ReportSelectorState.All, TabState.View), 
							new MenuItemsEnabled(false, false, false, true, false, true));

            menu.Add(new FormStateMenu(
							HasCurrentReport.False, 
							HasReply.False, 
							ReportSelectorState.Actual, TabState.Edit), 
							new MenuItemsEnabled(false, false, false, true, false, false));
            menu.Add(new FormStateMenu(
							HasCurrentReport.False, 
							HasReply.False, 
							ReportSelectorState.Current, TabState.Edit), 
							new MenuItemsEnabled(false, false, false, true, false, false));
            menu.Add(new FormStateMenu(
							HasCurrentReport.False, 
							HasReply.False, 
							ReportSelectorState.N, TabState.Edit), 
							new MenuItemsEnabled(false, false, false, true, false, false));
            menu.Add(new FormStateMenu(
							HasCurrentReport.False, 
							HasReply.False, 
							ReportSelectorState.All, TabState.Edit), 
							new MenuItemsEnabled(false, false, false, true, false, false));

			// У нас нет отчетов вообще
			menu.Add(new FormStateMenu(
						HasCurrentReport.NoReportsAtAll,
						HasReply.True,
						ReportSelectorState.Actual, TabState.View),
						new MenuItemsEnabled(true, false, false, false, false, false));
			// When there are no reports at all, only newReport is enabled, regardless of reply,
			// selector and tab; print stays off even on the View tab.
			menu.Add(new FormStateMenu(
						HasCurrentReport.NoReportsAtAll,
						HasReply.True,
						ReportSelectorState.Current, TabState.View),
						new MenuItemsEnabled(true, false, false, false, false, false));
			menu.Add(new FormStateMenu(
						HasCurrentReport.NoReportsAtAll,
						HasReply.True,
						ReportSelectorState.N, TabState.View),
						new MenuItemsEnabled(true, false, false, false, false, false));
			menu.Add(new FormStateMenu(
						HasCurrentReport.NoReportsAtAll,
						HasReply.True,
						ReportSelectorState.All, TabState.View),
						new MenuItemsEnabled(true, false, false, false, false, false));

			menu.Add(new FormStateMenu(
						HasCurrentReport.NoReportsAtAll,
						HasReply.True,
						ReportSelectorState.Actual,
						TabState.Edit),
						new MenuItemsEnabled(true, false, false, false, false, false));
			menu.Add(new FormStateMenu(
						HasCurrentReport.NoReportsAtAll,
						HasReply.True,
						ReportSelectorState.Current,
						TabState.Edit),
						new MenuItemsEnabled(true, false, false, false, false, false));
			menu.Add(new FormStateMenu(
						HasCurrentReport.NoReportsAtAll,
						HasReply.True,
						ReportSelectorState.N,
						TabState.Edit),
						new MenuItemsEnabled(true, false, false, false, false, false));
			menu.Add(new FormStateMenu(
						HasCurrentReport.NoReportsAtAll,
						HasReply.True,
						ReportSelectorState.All,
						TabState.Edit),
						new MenuItemsEnabled(true, false, false, false, false, false));
			// This case enables newReport even without a reply, unlike the HasCurrentReport.True
			// and False groups, where newReport needs a reply.
			menu.Add(new FormStateMenu(
			   HasCurrentReport.NoReportsAtAll,
			   HasReply.False,
			   ReportSelectorState.Actual, TabState.View),
			   new MenuItemsEnabled(true, false, false, false, false, false));
			menu.Add(new FormStateMenu(
						HasCurrentReport.NoReportsAtAll,
						HasReply.False,
						ReportSelectorState.Current, TabState.View),
						new MenuItemsEnabled(true, false, false, false, false, false));
			menu.Add(new FormStateMenu(
						HasCurrentReport.NoReportsAtAll,
						HasReply.False,
						ReportSelectorState.N, TabState.View),
						new MenuItemsEnabled(true, false, false, false, false, false));
			menu.Add(new FormStateMenu(
						HasCurrentReport.NoReportsAtAll,
						HasReply.False,
						ReportSelectorState.All, TabState.View),
						new MenuItemsEnabled(true, false, false, false, false, false));

			menu.Add(new FormStateMenu(
						HasCurrentReport.NoReportsAtAll,
						HasReply.False,
						ReportSelectorState.Actual,
						TabState.Edit),
						new MenuItemsEnabled(true, false, false, false, false, false));
			menu.Add(new FormStateMenu(
						HasCurrentReport.NoReportsAtAll,
						HasReply.False,
						ReportSelectorState.Current,
						TabState.Edit),
						new MenuItemsEnabled(true, false, false, false, false, false));
			menu.Add(new FormStateMenu(
						HasCurrentReport.NoReportsAtAll,
						HasReply.False,
						ReportSelectorState.N,
						TabState.Edit),
						new MenuItemsEnabled(true, false, false, false, false, false));
			menu.Add(new FormStateMenu(
						HasCurrentReport.NoReportsAtAll,
						HasReply.False,
						ReportSelectorState.All,
						TabState.Edit),
						new MenuItemsEnabled(true, false, false, false, false, false));
			#endregion

			#region editTabButtons

			// У нас есть текущий отчет
			// Какая - то строка выбрана
			// Строка новая и актуальная
			editTabButtons.Add(new FormStateEditTabButtons(
						HasCurrentReport.True,
						SelectedRowState.NewN), 
						new EditButtonsEnabled(true, true, false, true, true, false, false, false, false));

			// У нас есть текущий отчет
			// Какая - то строка выбрана
			// Строка новая и изменена
			editTabButtons.Add(new FormStateEditTabButtons(
						HasCurrentReport.True,
						SelectedRowState.NewU), 
						new EditButtonsEnabled(true, false, true, false, false, false, false, false, false));

			// У нас есть текущий отчет
			// Какая - то строка выбрана
			// Строка новая и восстановлена
			editTabButtons.Add(new FormStateEditTabButtons(
						HasCurrentReport.True,
						SelectedRowState.NewR), 
						new EditButtonsEnabled(true, false, true, false, false, false, false, false, false));

			// У нас есть текущий отчет
			// Какая - то строка выбрана
			// Строка новая и удалена
			editTabButtons.Add(new FormStateEditTabButtons(
						HasCurrentReport.True,
						SelectedRowState.NewD), 
						new EditButtonsEnabled(true, false, true, false, false, false, false, false, false));

			// У нас есть текущий отчет
			// Какая - то строка выбрана
			// Строка старая и актуальная
			editTabButtons.Add(new FormStateEditTabButtons(
						HasCurrentReport.True,
						SelectedRowState.OldN), 
						new EditButtonsEnabled(true, true, false, true, false, true, false, false, true));

			// У нас есть текущий отчет
			// Какая - то строка выбрана
			// Строка старая и изменена
			editTabButtons.Add(new FormStateEditTabButtons(
						HasCurrentReport.True,
						SelectedRowState.OldU), 
						new EditButtonsEnabled(true, true, false, true, false, true, false, false, true));

			// У нас есть текущий отчет
			// Какая - то строка выбрана
			// Строка старая и восстановлена
			editTabButtons.Add(new FormStateEditTabButtons(
						HasCurrentReport.True, 
						SelectedRowState.OldR), 
						new EditButtonsEnabled(true, true, false, true, false, true, false, false, true));

			// У нас есть текущий отчет
			// Какая - то строка выбрана
			// Строка старая и удалена
			editTabButtons.Add(new FormStateEditTabButtons(
						HasCurrentReport.True, 
						SelectedRowState.OldD), 
						new EditButtonsEnabled(true, false, false, false, false, false, false, false, false));

			// У нас есть текущий отчет
			// Какая - то строка выбрана
			// Строка старая и актуальная, и с цепочкой
			editTabButtons.Add(new FormStateEditTabButtons(
						HasCurrentReport.True,
						SelectedRowState.OldNChain),
						new EditButtonsEnabled(true, false, false, false, false, false, true, true, true));

			// У нас есть текущий отчет
			// Какая - то строка выбрана
			// Строка старая и изменена, и с цепочкой
			editTabButtons.Add(new FormStateEditTabButtons(
						HasCurrentReport.True,
						SelectedRowState.OldUChain),
						new EditButtonsEnabled(true, false, false, false, false, false, true, true, true));

			// У нас есть текущий отчет
			// Какая - то строка выбрана
			// Строка старая и восстановлена, и с цепочкой
			editTabButtons.Add(new FormStateEditTabButtons(
						HasCurrentReport.True,
						SelectedRowState.OldRChain),
						new EditButtonsEnabled(true, false, false, false, false, false, true, true, true));

			// У нас есть текущий отчет
			// Какая - то строка выбрана
			// Строка старая и удалена, и с цепочкой
			editTabButtons.Add(new FormStateEditTabButtons(
						HasCurrentReport.True,
						SelectedRowState.OldDChain),
						new EditButtonsEnabled(true, false, false, false, false, false, false, false, false));

			// У нас есть текущий отчет
			// Какая - то строка выбрана
			// Строка старая и актуальная, и отменена
			editTabButtons.Add(new FormStateEditTabButtons(
						HasCurrentReport.True,
						SelectedRowState.OldNCancelled),
						new EditButtonsEnabled(true, false, false, false, false, false, false, false, false));

			// У нас есть текущий отчет
			// Какая - то строка выбрана
			// Строка старая и изменена, и отменена
			editTabButtons.Add(new FormStateEditTabButtons(
						HasCurrentReport.True,
						SelectedRowState.OldUCancelled),
						new EditButtonsEnabled(true, false, false, false, false, false, false, false, false));

			// У нас есть текущий отчет
			// Какая - то строка выбрана
			// Строка старая и восстановлена, и отменена
			editTabButtons.Add(new FormStateEditTabButtons(
						HasCurrentReport.True,
						SelectedRowState.OldRCancelled),
						new EditButtonsEnabled(true, false, false, false, false, false, false, false, false));

			// У нас есть текущий отчет
			// Какая - то строка выбрана
			// Строка старая и актуальная, с цепочкой и отменена
			editTabButtons.Add(new FormStateEditTabButtons(
						HasCurrentReport.True,
						SelectedRowState.OldNChainCancelled),
						new EditButtonsEnabled(true, false, false, false, false, false, false, false, false));

			// У нас есть текущий отчет
			// Какая - то строка выбрана
			// Строка старая и изменена, с цепочкой и отменена
			editTabButtons.Add(new FormStateEditTabButtons(
						HasCurrentReport.True,
						SelectedRowState.OldUChainCancelled),
						new EditButtonsEnabled(true, false, false, false, false, false, false, false, false));

			// У нас есть текущий отчет
			// Какая - то строка выбрана
			// Строка старая и восстановлена, с цепочкой и отменена
			editTabButtons.Add(new FormStateEditTabButtons(
						HasCurrentReport.True,
						SelectedRowState.OldRChainCancelled),
						new EditButtonsEnabled(true, false, false, false, false, false, false, false, false));

			// У нас есть текущий отчет
			// Никакая строка не выбрана
			editTabButtons.Add(new FormStateEditTabButtons(
						HasCurrentReport.True,
						SelectedRowState.Nothing),
						new EditButtonsEnabled(true, false, false, false, false, false, false, false, false));
			// У нас НЕТ текущего отчета 

			// Какая - то строка выбрана
			// Строка новая и актуальная
			editTabButtons.Add(new FormStateEditTabButtons(
						HasCurrentReport.False,
						SelectedRowState.NewN),
						new EditButtonsEnabled(
						false, false, false, false, false, false, false, false, false));

			// У нас НЕТ текущего отчета
			// Какая - то строка выбрана
			// Строка новая и изменена
			editTabButtons.Add(new FormStateEditTabButtons(
			   HasCurrentReport.False,
			   SelectedRowState.NewU),
			   new EditButtonsEnabled(
			   false, false, false, false, false, false, false, false, false));

			// У нас НЕТ текущего отчета
			// Какая - то строка выбрана
			// Строка новая и восстановлена
			editTabButtons.Add(new FormStateEditTabButtons(
						HasCurrentReport.False,
						SelectedRowState.NewR),
						new EditButtonsEnabled(
						false, false, false, false, false, false, false, false, false));

			// У нас НЕТ текущего отчета
			// Какая - то строка выбрана
			// Строка новая и удалена
			editTabButtons.Add(new FormStateEditTabButtons(
						HasCurrentReport.False,
						SelectedRowState.NewD),
						new EditButtonsEnabled(
						false, false, false, false, false, false, false, false, false));

			// У нас НЕТ текущего отчета
			// Какая - то строка выбрана
			// Строка старая и актуальная
			editTabButtons.Add(new FormStateEditTabButtons(
						HasCurrentReport.False,
						SelectedRowState.OldN),
						new EditButtonsEnabled(
						false, false, false, false, false, false, false, false, false));

			// У нас НЕТ текущего отчета
			// Какая - то строка выбрана
			// Строка старая и изменена
			editTabButtons.Add(new FormStateEditTabButtons(
						HasCurrentReport.False,
						SelectedRowState.OldU),
						new EditButtonsEnabled(
						false, false, false, false, false, false, false, false, false));

			// У нас НЕТ текущего отчета
			// Какая - то строка выбрана
			// Строка старая и восстановлена
			editTabButtons.Add(new FormStateEditTabButtons(
						HasCurrentReport.False,
						SelectedRowState.OldR),
						new EditButtonsEnabled(
						false, false, false, false, false, false, false, false, false));

			// У нас НЕТ текущего отчета
			// Какая - то строка выбрана
			// Строка старая и удалена
			editTabButtons.Add(new FormStateEditTabButtons(
						HasCurrentReport.False,
						SelectedRowState.OldD),
						new EditButtonsEnabled(
						false, false, false, false, false, false, false, false, false));

			// У нас НЕТ текущего отчета
			// Какая - то строка выбрана
			// Строка старая и актуальная, и с цепочкой
			editTabButtons.Add(new FormStateEditTabButtons(
						HasCurrentReport.False,
						SelectedRowState.OldNChain),
						new EditButtonsEnabled(
						false, false, false, false, false, false, false, false, false));

			// У нас НЕТ текущего отчета
			// Какая - то строка выбрана
			// Строка старая и изменена, и с цепочкой
			editTabButtons.Add(new FormStateEditTabButtons(
						HasCurrentReport.False,
						SelectedRowState.OldUChain),
						new EditButtonsEnabled(
						false, false, false, false, false, false, false, false, false));

			// У нас НЕТ текущего отчета
			// Какая - то строка выбрана
			// Строка старая и восстановлена, и с цепочкой
			editTabButtons.Add(new FormStateEditTabButtons(
						HasCurrentReport.False,
						SelectedRowState.OldRChain),
						new EditButtonsEnabled(
						false, false, false, false, false, false, false, false, false));

			// У нас НЕТ текущего отчета
			// Какая - то строка выбрана
			// Строка старая и удалена, и с цепочкой
			editTabButtons.Add(new FormStateEditTabButtons(
						HasCurrentReport.False,
						SelectedRowState.OldDChain),
						new EditButtonsEnabled(
						false, false, false, false, false, false, false, false, false));

			// У нас НЕТ текущего отчета
			// Какая - то строка выбрана
			// Строка старая и актуальная, и отменена
			editTabButtons.Add(new FormStateEditTabButtons(
						HasCurrentReport.False,
						SelectedRowState.OldNCancelled),
						new EditButtonsEnabled(
						false, false, false, false, false, false, false, false, false));

			// У нас НЕТ текущего отчета
			// Какая - то строка выбрана
			// Строка старая и изменена, и отменена
			editTabButtons.Add(new FormStateEditTabButtons(
						HasCurrentReport.False,
						SelectedRowState.OldUCancelled),
						new EditButtonsEnabled(
						false, false, false, false, false, false, false, false, false));

			// У нас НЕТ текущего отчета
			// Какая - то строка выбрана
			// Строка старая и восстановлена, и отменена
			editTabButtons.Add(new FormStateEditTabButtons(
						HasCurrentReport.False,
						SelectedRowState.OldRCancelled),
						new EditButtonsEnabled(
						false, false, false, false, false, false, false, false, false));

			// У нас НЕТ текущего отчета
			// Какая - то строка выбрана
			// Строка старая и актуальная, с цепочкой и отменена
			editTabButtons.Add(new FormStateEditTabButtons(
						HasCurrentReport.False,
						SelectedRowState.OldNChainCancelled),
						new EditButtonsEnabled(
						false, false, false, false, false, false, false, false, false));

			// У нас НЕТ текущего отчета
			// Какая - то строка выбрана
			// Строка старая и изменена, с цепочкой и отменена
			editTabButtons.Add(new FormStateEditTabButtons(
						HasCurrentReport.False,
						SelectedRowState.OldUChainCancelled),
						new EditButtonsEnabled(
						false, false, false, false, false, false, false, false, false));

			// У нас НЕТ текущего отчета
			// Какая - то строка выбрана
			// Строка старая и восстановлена, с цепочкой и отменена
			editTabButtons.Add(new FormStateEditTabButtons(
						HasCurrentReport.False,
						SelectedRowState.OldRChainCancelled),
						new EditButtonsEnabled(
						false, false, false, false, false, false, false, false, false));

			// У нас НЕТ текущего отчета
			// Никакая строка не выбрана
			editTabButtons.Add(new FormStateEditTabButtons(
						HasCurrentReport.False,
						SelectedRowState.Nothing),
						new EditButtonsEnabled(
						false, false, false, false, false, false, false, false, false));
			// У нас совсем нет отчетов

			// Какая - то строка выбрана
			// Строка новая и актуальная
			editTabButtons.Add(new FormStateEditTabButtons(
						HasCurrentReport.NoReportsAtAll,
						SelectedRowState.NewN),
						new EditButtonsEnabled(
						false, false, false, false, false, false, false, false, false));

			// У нас совсем нет отчетов
			// Какая - то строка выбрана
			// Строка новая и изменена
			editTabButtons.Add(new FormStateEditTabButtons(
						HasCurrentReport.NoReportsAtAll,
						SelectedRowState.NewU),
						new EditButtonsEnabled(
						false, false, false, false, false, false, false, false, false));

			// У нас совсем нет отчетов
			// Какая - то строка выбрана
			// Строка новая и восстановлена
			editTabButtons.Add(new FormStateEditTabButtons(
						HasCurrentReport.NoReportsAtAll,
						SelectedRowState.NewR),
						new EditButtonsEnabled(
						false, false, false, false, false, false, false, false, false));

			// У нас совсем нет отчетов
			// Какая - то строка выбрана
			// Строка новая и удалена
			editTabButtons.Add(new FormStateEditTabButtons(
						HasCurrentReport.NoReportsAtAll,
						SelectedRowState.NewD),
						new EditButtonsEnabled(
						false, false, false, false, false, false, false, false, false));

			// У нас совсем нет отчетов
			// Какая - то строка выбрана
			// Строка старая и актуальная
			editTabButtons.Add(new FormStateEditTabButtons(
						HasCurrentReport.NoReportsAtAll,
						SelectedRowState.OldN),
						new EditButtonsEnabled(
						false, false, false, false, false, false, false, false, false));

			// У нас совсем нет отчетов
			// Какая - то строка выбрана
			// Строка старая и изменена
			editTabButtons.Add(new FormStateEditTabButtons(
						HasCurrentReport.NoReportsAtAll,
						SelectedRowState.OldU),
						new EditButtonsEnabled(
						false, false, false, false, false, false, false, false, false));

			// У нас совсем нет отчетов
			// Какая - то строка выбрана
			// Строка старая и восстановлена
			editTabButtons.Add(new FormStateEditTabButtons(
						HasCurrentReport.NoReportsAtAll,
						SelectedRowState.OldR),
						new EditButtonsEnabled(
						false, false, false, false, false, false, false, false, false));

			// У нас совсем нет отчетов
			// Какая - то строка выбрана
			// Строка старая и удалена
			editTabButtons.Add(new FormStateEditTabButtons(
						HasCurrentReport.NoReportsAtAll,
						SelectedRowState.OldD),
						new EditButtonsEnabled(
						false, false, false, false, false, false, false, false, false));

			// У нас совсем нет отчетов
			// Какая - то строка выбрана
			// Строка старая и актуальная, и с цепочкой
			editTabButtons.Add(new FormStateEditTabButtons(
						HasCurrentReport.NoReportsAtAll,
						SelectedRowState.OldNChain),
						new EditButtonsEnabled(
						false, false, false, false, false, false, false, false, false));

			// У нас совсем нет отчетов
			// Какая - то строка выбрана
			// Строка старая и изменена, и с цепочкой
			editTabButtons.Add(new FormStateEditTabButtons(
						HasCurrentReport.NoReportsAtAll,
						SelectedRowState.OldUChain),
						new EditButtonsEnabled(
						false, false, false, false, false, false, false, false, false));

			// У нас совсем нет отчетов
			// Какая - то строка выбрана
			// Строка старая и восстановлена, и с цепочкой
			editTabButtons.Add(new FormStateEditTabButtons(
						HasCurrentReport.NoReportsAtAll,
						SelectedRowState.OldRChain),
						new EditButtonsEnabled(
						false, false, false, false, false, false, false, false, false));

			// У нас совсем нет отчетов
			// Какая - то строка выбрана
			// Строка старая и удалена, и с цепочкой
			editTabButtons.Add(new FormStateEditTabButtons(
						HasCurrentReport.NoReportsAtAll,
						SelectedRowState.OldDChain),
						new EditButtonsEnabled(
						false, false, false, false, false, false, false, false, false));

			// У нас совсем нет отчетов
			// Какая - то строка выбрана
			// Строка старая и актуальная, и отменена
			editTabButtons.Add(new FormStateEditTabButtons(
						HasCurrentReport.NoReportsAtAll,
						SelectedRowState.OldNCancelled),
						new EditButtonsEnabled(
						false, false, false, false, false, false, false, false, false));

			// У нас совсем нет отчетов
			// Какая - то строка выбрана
			// Строка старая и изменена, и отменена
			editTabButtons.Add(new FormStateEditTabButtons(
						HasCurrentReport.NoReportsAtAll,
						SelectedRowState.OldUCancelled),
						new EditButtonsEnabled(
						false, false, false, false, false, false, false, false, false));

			// У нас совсем нет отчетов
			// Какая - то строка выбрана
			// Строка старая и восстановлена, и отменена
			editTabButtons.Add(new FormStateEditTabButtons(
						HasCurrentReport.NoReportsAtAll,
						SelectedRowState.OldRCancelled),
						new EditButtonsEnabled(
						false, false, false, false, false, false, false, false, false));

			// У нас совсем нет отчетов
			// Какая - то строка выбрана
			// Строка старая и актуальная, с цепочкой и отменена
			editTabButtons.Add(new FormStateEditTabButtons(
						HasCurrentReport.NoReportsAtAll,
						SelectedRowState.OldNChainCancelled),
						new EditButtonsEnabled(
						false, false, false, false, false, false, false, false, false));

			// У нас совсем нет отчетов
			// Какая - то строка выбрана
			// Строка старая и изменена, с цепочкой и отменена
			editTabButtons.Add(new FormStateEditTabButtons(
						HasCurrentReport.NoReportsAtAll,
						SelectedRowState.OldUChainCancelled),
						new EditButtonsEnabled(
						false, false, false, false, false, false, false, false, false));

			// У нас совсем нет отчетов
			// Какая - то строка выбрана
			// Строка старая и восстановлена, с цепочкой и отменена
			editTabButtons.Add(new FormStateEditTabButtons(
						HasCurrentReport.NoReportsAtAll,
						SelectedRowState.OldRChainCancelled),
						new EditButtonsEnabled(
						false, false, false, false, false, false, false, false, false));

			// У нас совсем нет отчетов
			// Никакая строка не выбрана
			editTabButtons.Add(new FormStateEditTabButtons(
						HasCurrentReport.NoReportsAtAll,
						SelectedRowState.Nothing),
						new EditButtonsEnabled(
						false, false, false, false, false, false, false, false, false));
			#endregion
			#region makeActualReport

            // Only the Actual selector marks the printed report as actual; the other three
            // selectors map to false.
            makeActualReport.Add(new FormStateMakeActualReport(
							ReportSelectorState.Actual), 
							true);
            makeActualReport.Add(new FormStateMakeActualReport(
							ReportSelectorState.All), 
							false);
            makeActualReport.Add(new FormStateMakeActualReport(
							ReportSelectorState.Current), 
							false);
            makeActualReport.Add(new FormStateMakeActualReport(
							ReportSelectorState.N), 
							false);

			#endregion

			#region viewChainsSelector
			// Both HasAnyRows values are present, so a lookup by HasAnyRows always finds an entry.
			viewChainsSelector.Add(new FormStateViewChainsSelector(
							HasAnyRows.True), 
							true);
            viewChainsSelector.Add(new FormStateViewChainsSelector(
							HasAnyRows.False), 
							false);
			#endregion

			#region editTabFilter
			// All four combinations of HasAnyRows and EditChainMode are listed, so a lookup here
			// always finds an entry.
			editTabFilter.Add(new FormStateEditTabFilter(
							HasAnyRows.True, 
							EditChainMode.Plain), 
							true);
            editTabFilter.Add(new FormStateEditTabFilter(
							HasAnyRows.False, 
							EditChainMode.Plain), 
							false);
            editTabFilter.Add(new FormStateEditTabFilter(
							HasAnyRows.True, 
							EditChainMode.Chain), 
							false);
            editTabFilter.Add(new FormStateEditTabFilter(
							HasAnyRows.False, 
							EditChainMode.Chain), 
							false);
			#endregion
		}
    }

    /// <summary>
    /// Состояние MenuStrip и ContextMenuStrip, определяющее их внешний вид в текущем состоянии формы
    /// </summary>
    public class MenuItemsEnabled
    {
        /// <summary>
        /// Fields are public and set once by the constructor; the table values are shared entries,
        /// so changing a field alters that entry for every later lookup.
        /// </summary>
        public bool newReport;
        public bool deleteReport;
        public bool unloadReport;
        public bool loadReply;
        public bool reportParameters;
        public bool printReport;
        /// <summary>
        /// Argument order must match the field order used in every FormStateDict row; swapping two
        /// parameters silently remaps the whole menu table.
        /// </summary>
        public MenuItemsEnabled(bool newReport, 
                                bool deleteReport, 
                                bool unloadReport, 
                                bool loadReply, 
                                bool reportParameters, 
                                bool printReport)
        {
            this.newReport = newReport;
            this.deleteReport = deleteReport;
            this.unloadReport = unloadReport;
            this.loadReply = loadReply;
            this.reportParameters = reportParameters;
            this.printReport = printReport;
        }
    }

	/// <summary>
	/// Состояние кнопок на вкладке Edit, определяющее их внешний вид в текущем состоянии формы
	/// </summary>
	public class EditButtonsEnabled
	{
		/// <summary>
		/// Add is enabled for every row state whenever a current report exists, and never
		/// otherwise.
		/// </summary>
		public bool add;
		public bool delete;
		public bool undo;
		public bool update;
		public bool editDates;
		public bool renew;
		public bool deleteChain;
		public bool deleteAllChain;
		public bool cutPeriod;
		/// <summary>
		/// Argument order must match the nine-flag tuples in FormStateDict; for example (true,
		/// true, false, true, false, true, false, false, true) for OldN enables add, delete,
		/// update, renew and cutPeriod.
		/// </summary>
		public EditButtonsEnabled(bool add, bool delete, bool undo, bool update, bool editDates, bool renew, bool deleteChain, bool deleteAllChain, bool cutPeriod)
		{
			this.add = add;
			this.delete = delete;
			this.undo = undo;
			this.update = update;
			this.editDates = editDates;
			this.renew = renew;
			this.deleteChain = deleteChain;
			this.deleteAllChain = deleteAllChain;
			this.cutPeriod = cutPeriod;
		}
	}


    /// <summary>
    /// Класс FormState, определяющий, при каких действиях с элементами формы/состояниями формы, переактивировать меню
    /// </summary>
    public class FormStateMenu : FormState
    {
        /// <summary>
        /// Copies only the four fields that form the menu key, so a full FormState can be projected
        /// onto the menu table's key.
        /// </summary>
        public FormStateMenu(FormState fs)
        {
            this.HasCurrentReport = fs.HasCurrentReport;
            this.HasReply = fs.HasReply;
            this.ReportSelectorState = fs.ReportSelectorState;
            this.TabState = fs.TabState;
        }
        public FormStateMenu(HasCurrentReport hasCurrentReport,
                         HasReply hasReply,
						 ReportSelectorState reportSelectorState,
						 TabState tabState)
        {
            this.HasCurrentReport = hasCurrentReport;
            this.HasReply = hasReply;
            this.ReportSelectorState = reportSelectorState;
            this.TabState = tabState;
        }
        /// <summary>
        /// Compares only the four menu fields; other FormState fields such as SelectedRowState do
        /// not affect the match.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType()) 
                return false;

            FormStateMenu other = (FormStateMenu)obj;
            return 
                 this.HasCurrentReport == other.HasCurrentReport
               && this.HasReply == other.HasReply
               && this.ReportSelectorState == other.ReportSelectorState
               && this.TabState == other.TabState
                 ;
        }
        /// <summary>
        /// Hashes on ReportSelectorState alone, which is consistent with Equals because that field
        /// is part of the equality check; entries with the same selector share a hash and are told
        /// apart by Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return this.ReportSelectorState.GetHashCode();
        }
    }


	/// <summary>
	/// Класс FormState, определяющий, при каких действиях с элементами формы/состояниями формы, выставлять актуальность печатаемого отчета
	/// </summary>
	public class FormStateMakeActualReport : FormState
	{
		/// <summary>
		/// Copies only ReportSelectorState, the single field that makes up this key.
		/// </summary>
		public FormStateMakeActualReport(FormState fs)
		{
			this.ReportSelectorState = fs.ReportSelectorState;
		}
		public FormStateMakeActualReport(
					 ReportSelectorState reportSelectorState)
		{
			this.ReportSelectorState = reportSelectorState;
		}
		public override bool Equals(object obj)
		{
			if (obj == null || GetType() != obj.GetType()) 
				return false;

			FormStateMakeActualReport other = (FormStateMakeActualReport)obj;
			return
				 this.ReportSelectorState == other.ReportSelectorState;
		}
		public override int GetHashCode()
		{
			return this.ReportSelectorState.GetHashCode();
		}
	}
    

    /// <summary>
    /// Класс FormState, определяющий, при каких действиях с элементами формы/состояниями формы, переактивировать элементы управления на вкладке Edit
    /// </summary>
    public class FormStateEditTabButtons : FormState
    {
        /// <summary>
        /// Copies only HasCurrentReport and SelectedRowState, the two fields of the edit-buttons
        /// key.
        /// </summary>
        public FormStateEditTabButtons(FormState fs)
        {
            this.HasCurrentReport = fs.HasCurrentReport;
            this.SelectedRowState = fs.SelectedRowState;
        }
        public FormStateEditTabButtons(HasCurrentReport hasCurrentReport,
									SelectedRowState selectedRowState)
        {
            this.HasCurrentReport = hasCurrentReport;
            this.SelectedRowState = selectedRowState;
        }
        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType()) 
                return false;

            FormStateEditTabButtons other = (FormStateEditTabButtons)obj;
            return 
                this.HasCurrentReport == other.HasCurrentReport
                     && this.SelectedRowState == other.SelectedRowState
                 ;
        }
        /// <summary>
        /// Hashes on SelectedRowState alone; rows that differ only in HasCurrentReport collide and
        /// are separated by Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return this.SelectedRowState.GetHashCode();
        }
    }


    /// <summary>
    /// Класс FormState, определяющий, при каких действиях с элементами формы/состояниями формы, переактивировать ViewChainsSelector
    /// </summary>
    public class FormStateViewChainsSelector : FormState
    {
        /// <summary>
        /// Copies only HasAnyRows, the single field of this key.
        /// </summary>
        public FormStateViewChainsSelector(FormState fs)
        {
            this.HasAnyRows = fs.HasAnyRows;
        }

        public FormStateViewChainsSelector(HasAnyRows hasAnyRows)
        {
            this.HasAnyRows = hasAnyRows;
        }

        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType()) 
                return false;

            FormStateViewChainsSelector other = (FormStateViewChainsSelector)obj;
            return 
                this.HasAnyRows == other.HasAnyRows;
        }
        public override int GetHashCode()
        {
            return this.HasAnyRows.GetHashCode();
        }
    }

	/// <summary>
	/// Класс FormState, определяющий, при каких действиях с элементами формы/состояниями формы, переактивировать EditTabFilter
	/// </summary>
	public class FormStateEditTabFilter : FormState
	{
		/// <summary>
		/// Copies HasAnyRows and EditChainMode, the two fields of the filter key.
		/// </summary>
		public FormStateEditTabFilter(FormState fs)
		{
			this.HasAnyRows = fs.HasAnyRows;
			this.EditChainMode = fs.EditChainMode;
		}
		public FormStateEditTabFilter(HasAnyRows hasAnyRows, EditChainMode editChainMode)
		{
			this.HasAnyRows = hasAnyRows;
			this.EditChainMode = editChainMode;
		}
		public override bool Equals(object obj)
		{
			if (obj == null || GetType() != obj.GetType()) 
				return false;

			FormStateEditTabFilter other = (FormStateEditTabFilter)obj;
			return 
				this.HasAnyRows == other.HasAnyRows &&
				this.EditChainMode == other.EditChainMode;
		}
		/// <summary>
		/// Hashes on HasAnyRows only; the Plain and Chain entries with the same row flag collide
		/// and are told apart by Equals.
		/// </summary>
		public override int GetHashCode()
		{
			return this.HasAnyRows.GetHashCode();
		}
	}

	/// <summary>
	/// Класс для регулирования состояния элементов формы при различных действиях с формой.
	/// На данный момент реализовано переключение кнопок ContextMenu и MainMenuStrip. 
	/// </summary>
	public class FormState
    {
        #region private attributes

        private HasCurrentReport hasCurrentReport;
        private HasAnyRows hasAnyRows;
        private HasReply hasReply;
		private ReportSelectorState reportSelectorState;
		private TabState tabState;
		private SelectedRowState selectedRowState;
		private EditChainMode editChainMode;
        /// <summary>
        /// Static, so it is shared by all instances and holds the copy from whichever instance with
        /// a handler changed last.
        /// </summary>
        private static FormState lastStateChange;
		private IFormStateHandler stateHandler;
        #endregion

        #region properties
        public HasCurrentReport HasCurrentReport
        {
            get { return this.hasCurrentReport; }
            // Each setter notifies the handler, so setting several properties one after another
            // raises one notification per property, each seeing a partly updated state.
            set { this.hasCurrentReport = value; OnFormStateChanged(); }
        }
        public HasAnyRows HasAnyRows
        {
            get { return this.hasAnyRows; }
            set { this.hasAnyRows = value; OnFormStateChanged(); }
        }
        public HasReply HasReply
        {
            get { return this.hasReply; }
            set { this.hasReply = value; OnFormStateChanged(); }
        }
        public ReportSelectorState ReportSelectorState
        {
            get { return this.reportSelectorState; }
            set { this.reportSelectorState = value; OnFormStateChanged(); }
        }
        public TabState TabState
        {
            get { return this.tabState; }
            set { this.tabState = value; OnFormStateChanged(); }
        }
        public SelectedRowState SelectedRowState
        {
            get { return this.selectedRowState; }
            set { this.selectedRowState = value; OnFormStateChanged(); }
        }
        public EditChainMode EditChainMode
        {
            get { return this.editChainMode; }
            set { this.editChainMode = value; OnFormStateChanged(); }
        }
        #endregion

        #region public methods

        /// <summary>
        /// Does nothing until a handler is set. The handler is called before the snapshot is taken,
        /// so during the callback lastStateChange still holds the previous state.
        /// </summary>
        private void OnFormStateChanged()
        {
            if (stateHandler != null)
            {
                stateHandler.OnFormStateChanged(this);
                // MemberwiseClone makes a shallow copy; the snapshot shares the same stateHandler
                // reference.
                lastStateChange = (FormState)MemberwiseClone();
            }
        }

		/// <summary>
		/// Setting the handler does not raise a notification itself; the next property change will.
		/// </summary>
		public void setHandler(IFormStateHandler stateHandler)
        {
            this.stateHandler = stateHandler;
        }

        /// <summary>
        /// Compares every state field; the type check means a FormState never equals one of its key
        /// subclasses and vice versa.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType()) 
                return false;

            FormState other = (FormState)obj;
            return this.HasCurrentReport == other.HasCurrentReport
                                     && this.HasAnyRows == other.HasAnyRows
                                     && this.EditChainMode == other.EditChainMode
                                     && this.HasReply == other.HasReply
                                     && this.ReportSelectorState == other.ReportSelectorState
                                     && this.TabState == other.TabState
                                     && this.SelectedRowState == other.SelectedRowState
                                     && this.EditChainMode == other.EditChainMode
                                     ;
        }

        /// <summary>
        /// A constant hash keeps it consistent with Equals, but every FormState lands in the same
        /// hash bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return 1;
        }
        #endregion
    }

}

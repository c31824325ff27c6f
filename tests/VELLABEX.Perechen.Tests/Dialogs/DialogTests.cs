/*
 * Tests the row dialogs and the dictionary viewer against the shipped database. Each test opens a
 * form, finds its controls by name, and makes the user's choice by setting selections or typing
 * into the date controls. It confirms through the OK button and reads the properties the calling
 * handler would read. The helpers do the finding, typing and confirming, and NurseRow supplies a
 * nursing row that several dialogs start from.
 */
using System;
using System.Data;
using System.Windows.Forms;
using VELLABEX.Nabivalka.Common.VELLABEXDictionary;
using VELLABEX.Nabivalka.Perechen;
using VELLABEX.Nabivalka.Perechen.BLL;
using VELLABEX.Nabivalka.Perechen.ChooseProfession;
using VELLABEX.Nabivalka.Perechen.DAL.SQLite;
using Xunit;

namespace VELLABEX.Perechen.Tests.Dialogs
{
    /// <summary>
    /// The dialogs of Добавить строку and of the row edits on the shipped database: the choice a
    /// user makes, OK, and what the caller reads back.
    /// </summary>
    [Collection("Database")]
    public class DialogTests
    {
        static readonly DateTime ReportStart = new DateTime(2024, 1, 1);

        /// <summary>
        /// The search includes nested controls and takes the first match. A name that is not on the
        /// form throws, which fails the test.
        /// </summary>
        static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        static void Type(InputDateControl control, string digits)
        {
            // The digits go into the date control's first inner control as ddMMyyyy, so "20122023"
            // reads as 2023-12-20.
            control.Controls[0].Text = digits;
        }

        static void ClickOk(Form form)
        {
            // The form is shown first, since PerformClick does nothing on a button that cannot be
            // selected.
            form.Show();
            Find<Button>(form, "btnOk").PerformClick();
            Assert.Equal(DialogResult.OK, form.DialogResult);
        }

        static VELLABEXRow NurseRow()
        {
            // Reason 15 and profession 9, the nurse, are the ids that the department and
            // certification dialogs look up.
            return new VELLABEXRow { ReasonId = 15, ProfessionId = 9, ProfessionCode = 24038, VELLABEXProfessionName = "Медицинская сестра", ActivityTypeCode = "МЕДРАБ" };
        }

        [Fact]
        public void Reason_picked_in_the_list_is_returned()
        {
            using (var form = new fChooseReason())
            {
                var list = Find<ListBox>(form, "lbReasons");
                Assert.Equal(15, list.Items.Count);
                // Index 14 is the last of the 15 reasons, whose id is 15.
                list.SelectedIndex = 14;
                ClickOk(form);
                Assert.Equal(15, form.ReasonId);
            }
        }

        [Fact]
        public void Detail_of_the_professions_OKRB_type_is_returned()
        {
            // profession 4: OKRB 19756, a worker's profession (type 1): "не указывать", Бригадир, Старший
            using (var form = new fChooseProfessionDetail(4))
            {
                var details = Find<ComboBox>(form, "cbProfessionDetail");
                Assert.Equal(3, details.Items.Count);
                // The third item, Старший, has detail id 2.
                details.SelectedIndex = 2;
                ClickOk(form);
                Assert.Equal(2, form.ProfessionDetailId);
            }
        }

        [Fact]
        public void Department_of_the_profession_and_mark_is_returned()
        {
            using (var form = new fProfDepartments(3, NurseRow(), 9))
            {
                var departments = Find<ComboBox>(form, "cbDepartments");
                // DepartmentId is Int32.MinValue until a department has been chosen and confirmed.
                Assert.Equal(Int32.MinValue, form.DepartmentId);
                departments.SelectedIndex = 2;
                ClickOk(form);
                Assert.Equal(12, form.DepartmentId);
                Assert.Equal("Отделение анестезиологии и реанимации", form.DepartmentText);
            }
        }

        [Fact]
        public void Certification_order_typed_is_returned()
        {
            using (var form = new fUnlockReason(NurseRow(), ReportStart, null))
            {
                // The surrounding spaces show that the order number comes back trimmed.
                Find<TextBox>(form, "txtOrderNum").Text = " 15-а ";
                Type(Find<InputDateControl>(form, "dtOrderDate"), "20122023");
                ClickOk(form);
                Assert.Equal("15-а", form.CertificationOrderNum);
                Assert.Equal(new DateTime(2023, 12, 20), form.CertificationOrderDate);
            }
        }

        [Fact]
        public void Period_and_workplaces_typed_are_returned_and_an_edit_starts_from_the_rows_own()
        {
            using (var form = new fVELLABEXRowDetails(NurseRow(), ReportStart))
            {
                Type(Find<InputDateControl>(form, "dtDateFrom"), "01012020");
                Type(Find<InputDateControl>(form, "dtDateTo"), "31122024");
                form.nudWorkPlacesAmount.Value = 4;
                ClickOk(form);
                Assert.Equal(new DateTime(2020, 1, 1), form.DateFrom);
                Assert.Equal(new DateTime(2024, 12, 31), form.DateTo);
                Assert.Equal(4, form.WorkplacesAmount);
            }

            VELLABEXRow row = NurseRow();
            row.BeginDate = new DateTime(2019, 5, 1);
            row.EndDate = new DateTime(2025, 4, 30);
            row.WorkplacesAmount = 7;
            using (var form = new fVELLABEXRowDetails(row, ReportStart))
            {
                // For a row being edited, the dialog starts from the row's own period and
                // workplaces, not from the report's start.
                form.DisabledDateFields();
                Assert.Equal(row.BeginDate, form.DateFrom);
                Assert.Equal(row.EndDate, form.DateTo);
                Assert.Equal(7, form.WorkplacesAmount);
            }
        }

        [Fact]
        public void Complex_doctor_post_and_a_department_without_a_code_for_them_give_code_0()
        {
            using (var form = new fComplexDoctor())
            {
                form.Show();
                Find<ComboBox>(form, "cbDoctorPosts").SelectedItem = "Врач-хирург";
                Find<ComboBox>(form, "cbDoctorDepartments").SelectedItem = "Терапевтическое отделение";
                // This dialog confirms with btnSubmit, not btnOk, so ClickOk is not used.
                Find<Button>(form, "btnSubmit").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal(0, form.ComplexDoctorCode);
                Assert.Equal("Терапевтическое отделение", form.DoctorDepartment);
            }
        }

        [Fact]
        public void Profession_and_mark_chosen_are_read_after_the_dialog_has_closed()
        {
            // Добавить строку reads the choice once ShowDialog has returned and the tree's handle is gone.
            using (var form = new fChooseProfession(2, ReportStart))
            {
                form.Shown += (sender, e) =>
                {
                    var tree = Find<TreeView>(form, "tvDoc");
                    tree.ExpandAll();
                    // The first leaf of the expanded tree and the second profession in the grid
                    // give special mark 3 and profession 3.
                    tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes[0];
                    Find<DataGridView>(form, "dgvProfession").Rows[1].Selected = true;
                    Find<Button>(form, "btnAdd").PerformClick();
                };
                Assert.Equal(DialogResult.OK, form.ShowDialog());
                Assert.Equal(3, form.SpecialMarkId);
                Assert.Equal(3, form.ProfessionId);
                Assert.False(form.IsOKRBProfession);
            }
        }

        [Fact]
        public void Every_dictionary_of_the_menu_opens_with_its_rows()
        {
            // The fixture payer is stored first. The menu item name is the assertion message, so a
            // failure names the dictionary that came up empty.
            TestDatabase.AddPayer();
            foreach (string menuItem in new[] { "mnItmVellabexProf", "mnItmActivityTypes", "mnItmOkrb", "mnItmSpecialMarks", "mnItmOrgSubType",
                "mnItmProfDet", "mnItmOrgStatus", "mnItmOKRBOfficialDoc2017", "mnItmStatusHistory" })
            {
                using (var form = new fDictionary(menuItem, BaseDB.ConnectionString))
                {
                    var table = (DataTable)Find<DataGridView>(form, "dgvDictionary").DataSource;
                    Assert.True(table.Rows.Count > 0, menuItem);
                }
            }
        }
    }
}

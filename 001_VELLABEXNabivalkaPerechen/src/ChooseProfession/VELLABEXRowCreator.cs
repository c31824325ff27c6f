/*
 * Creates a new report row by walking the user through a chain of modal dialogs and data lookups.
 * CreateVELLABEXRow picks the flow: reason 15 has its own flow, mode 1 uses the profession dialog
 * followed by FillProfessionData, and any other mode uses the reverse profession dialog. Each
 * dialog fills more fields of one VELLABEXRow, and cancelling any dialog, or failing the checks at
 * the end of the reason-15 flow, yields null. The report passed in supplies the start date used
 * for every lookup and the ReportId given to the row.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using VELLABEX.Domain.Base;
using VELLABEX.Domain.Perechen.BLL;
using VELLABEX.Domain.Perechen.DTO;
using VELLABEX.Nabivalka.Perechen.BLL;
using VELLABEX.Nabivalka.Perechen.DAL.SQLite;

namespace VELLABEX.Nabivalka.Perechen.ChooseProfession
{
    public class VELLABEXRowCreator
    {
        /// <summary>
        /// Only StartDate and ReportId are read from it.
        /// </summary>
        private readonly VELLABEXReportDTO _report;
        private readonly int _reasonId;
        private readonly int _mode;

        public VELLABEXRowCreator(int reasonId, VELLABEXReportDTO report, int mode)
        {
            _report = report;
            _mode = mode;
            _reasonId = reasonId;
        }

        public VELLABEXRow CreateVELLABEXRow()
        {
            VELLABEXRow rowData = null;
            // Reason 15 is checked before the mode, so the mode does not matter for it.
            if (_reasonId == 15)
                rowData = CreateVELLABEXRowAlg15();
            else
            {
                if (_mode == 1)
                {
                    // In mode 1, a reason id not listed here leaves rowData null, so no row is
                    // created.
                    switch (_reasonId)
                    {
                        case 1:
                            rowData = CreateVELLABEXRowAlg1();
                            break;
                        case 2:
                            rowData = CreateVELLABEXRowAlg2();
                            break;
                        case 3:
                            rowData = CreateVELLABEXRowAlg3();
                            break;
                        case 4:
                            rowData = CreateVELLABEXRowAlg4();
                            break;
                        case 5:
                            rowData = CreateVELLABEXRowAlg5();
                            break;
                        case 6:
                            rowData = CreateVELLABEXRowAlg6();
                            break;
                        case 7:
                            rowData = CreateVELLABEXRowAlg7();
                            break;
                        case 8:
                            rowData = CreateVELLABEXRowAlg8();
                            break;
                        case 9:
                            rowData = CreateVELLABEXRowAlg9();
                            break;
                        case 10:
                            rowData = CreateVELLABEXRowAlg10();
                            break;
                        case 11:
                            rowData = CreateVELLABEXRowAlg11();
                            break;
                        case 12:
                            rowData = CreateVELLABEXRowAlg12();
                            break;
                        case 13:
                            rowData = CreateVELLABEXRowAlg13();
                            break;
                        case 14:
                            rowData = CreateVELLABEXRowAlg14();
                            break;
                    }
                }
                else
                    rowData = CreateVELLABEXRowReverseAlg();
            }

            return rowData;
        }

        /// <summary>
        /// Leaves the reason id and mode at zero, so CreateVELLABEXRow from this instance goes to the
        /// reverse flow with reason 0.
        /// </summary>
        public VELLABEXRowCreator(VELLABEXReportDTO report)
        {
            _report = report;
        }

        /// <summary>
        /// Any dialog result other than Cancel continues, whereas the mode-1 flow needs OK. When
        /// FillProfessionData returns null, the half-filled row is discarded.
        /// </summary>
        private VELLABEXRow CreateVELLABEXRowReverseAlg()
        {
            VELLABEXRow rowData;
            using (var form = new fChooseProfession2(_reasonId, _report.StartDate))
            {
                if (form.ShowDialog() == DialogResult.Cancel)
                    return null;

                rowData = new VELLABEXRow();
                if (FillProfessionData(form.ProfessionId, form.IsOKRBProfession, form.SpecialMarkId, rowData) == null)
                    rowData = null;
            }
            return rowData;
        }

        /// <summary>
        /// Fills the given row and returns it, or returns null as soon as a dialog is cancelled,
        /// leaving the row partly filled. The department comes from the payer's current
        /// organisation status and the payer's short name. Tariff and activity type are looked up
        /// by special mark, reason and report start date. The optional dialogs then run in a fixed
        /// order, with the period details dialog last.
        /// </summary>
        private VELLABEXRow FillProfessionData(int professionId, bool isOKRBProfession, int specialMarkId, VELLABEXRow vellabexRowData)
        {
            PayerSubdivisionDB payerSubdivisionDB = new PayerSubdivisionDB();
            vellabexRowData.DepartmentCode = payerSubdivisionDB.GetSubdivisionCode(GetCurrentOrgStatusID());
            vellabexRowData.DepartmentName = (new VELLABEXPayerDB()).GetPayer().ShortName;
            vellabexRowData.ReportId = _report.ReportId;

            // The details form is built here with the row, but it is shown only after the lookups
            // and the optional dialogs below.
            using (fVELLABEXRowDetails rowDetailsForm = new fVELLABEXRowDetails(vellabexRowData, _report.StartDate))
            {
                ProfessionDB professionDB = new ProfessionDB();
                ProfessionDetailDB professionDetailDB = new ProfessionDetailDB();
                SpecialMarkDB specialMarkDB = new SpecialMarkDB();
                ActivityTypeCodeDB activityTypeDB = new ActivityTypeCodeDB();

                vellabexRowData.Reason = VELLABEXRowDB.GetReason(_reasonId);
                vellabexRowData.ReasonId = _reasonId;
                vellabexRowData.ProfessionId = professionId;

                // For reports starting before 2018-01-01, an OKRB pick is loaded and named from
                // the OKRB classifier; from 2018 on the VELLABEX name is used.
                ProfessionDTO prof = professionDB.GetProfessionById(professionId, isOKRBProfession && _report.StartDate < new DateTime(2018, 1, 1));
                vellabexRowData.ProfessionCode = prof.OKRBCode;
                vellabexRowData.ProfessionSubCode = prof.Subcode;
                vellabexRowData.IsOKRBProfession = prof.IsOKRBProfession;
                vellabexRowData.IsProfessionByUse = prof.ByUse;

                vellabexRowData.VELLABEXProfessionName = (isOKRBProfession && _report.StartDate < new DateTime(2018, 1, 1)) ? prof.OKRBName : prof.VELLABEXName;
                vellabexRowData.SpecialMark = specialMarkDB.GetSpecialMarkById(specialMarkId).SpecialMarkCode;
                // The activity-type lookup runs twice with the same arguments, once for the tariff
                // and once for the short name.
                vellabexRowData.Tariff = activityTypeDB.GetActivityTypeCode(specialMarkId, _reasonId, _report.StartDate).Tariff;
                vellabexRowData.ActivityTypeCode = activityTypeDB.GetActivityTypeCode(specialMarkId, _reasonId, _report.StartDate).ActivityTypeCodeShortName;

                // Only applies when the special mark does not start with the literal prefix "2/9".
                // Yes opens the awards dialog; No keeps the values already filled in; Cancel
                // abandons the row.
                if (_reasonId == 14 && vellabexRowData.SpecialMark != null && !vellabexRowData.SpecialMark.StartsWith("2/9"))
                {
                    DialogResult result = MessageBox.Show("Входит в национальную сборную?", string.Empty, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                    if (result == DialogResult.Yes)
                    {
                        using (var formChooseSportAwards = new fChooseSportAwards())
                        {
                            if (formChooseSportAwards.ShowDialog() == DialogResult.OK)
                            {
                                // A chosen award replaces the activity type and tariff that came
                                // from the profession's special mark, and its own code becomes
                                // SpecialMark2.
                                ActivityTypeCodeDTO activityType = activityTypeDB.GetActivityTypeCode(formChooseSportAwards.SpecialMark.SpecialMarkId, _reasonId, _report.StartDate);
                                vellabexRowData.ActivityTypeCode = activityType.ActivityTypeCodeShortName;
                                vellabexRowData.Tariff = activityType.Tariff;

                                vellabexRowData.SpecialMark2 = specialMarkDB.GetSpecialMarkById(formChooseSportAwards.SpecialMark.SpecialMarkId).SpecialMarkCode;
                            }
                            else
                                return null;
                        }
                    }
                    else if (result == DialogResult.Cancel)
                        return null;
                }

                if (_reasonId == 7)
                {
                    // SpecialMark2 takes the code of a mark from the same document with a
                    // different paragraph number. If several match, the last one in the list wins;
                    // if none does, SpecialMark2 stays as it was.
                    SpecialMarkDTO specialMark = specialMarkDB.GetSpecialMarkById(specialMarkId);
                    List<SpecialMarkDTO> specialMarks = new SpecialMarkDB().GetSpecialMarks(specialMark.DocNum);
                    foreach (var specMark in specialMarks)
                    {
                        if (specMark.ParagraphNum != specialMark.ParagraphNum)
                            vellabexRowData.SpecialMark2 = specMark.SpecialMarkCode;
                    }
                }


                // The same date condition as the profession lookup above: a detail choice is
                // required only when the OKRB name was used.
                if (isOKRBProfession && _report.StartDate < new DateTime(2018, 1, 1))
                {
                    using (fChooseProfessionDetail professionDetailForm = new fChooseProfessionDetail(vellabexRowData.ProfessionId))
                    {
                        if (professionDetailForm.ShowDialog() == DialogResult.OK)
                        {
                            vellabexRowData.ProfessionDetailId = professionDetailForm.ProfessionDetailId;
                            // A detail id of Int_NullValue means no detail was picked, and it maps
                            // straight to a null detail code without a lookup.
                            vellabexRowData.ProfessionDetailCode = vellabexRowData.ProfessionDetailId == BaseDTO.Int_NullValue ?
                                BaseDTO.Int_NullValue : professionDetailDB.GetProfessionDetailById(vellabexRowData.ProfessionDetailId).ProfessionDetailCode;
                        }
                        else
                            return null;
                    }
                }


                // The last dialog supplies the period and the number of workplaces; cancelling it
                // drops everything entered before.
                if (rowDetailsForm.ShowDialog() == DialogResult.OK)
                {
                    vellabexRowData.BeginDate = rowDetailsForm.DateFrom;
                    vellabexRowData.EndDate = rowDetailsForm.DateTo;
                    vellabexRowData.WorkplacesAmount = rowDetailsForm.WorkplacesAmount;
                }
                else
                    return null;
            }
            return vellabexRowData;
        }

        private VELLABEXRow CreateVELLABEXRowAlg1()
        {
            // Mode-1 flow: the row exists before any dialog so that FillProfessionData can fill
            // it, and it is returned only when the profession dialog ends with OK and the fill
            // succeeds.
            VELLABEXRow rowData = new VELLABEXRow { ReasonId = _reasonId };
            using (var form = new fChooseProfession(_reasonId, _report.StartDate))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    if (FillProfessionData(form.ProfessionId, form.IsOKRBProfession, form.SpecialMarkId, rowData) != null)
                        return rowData;
                }
            }
            return null;
        }

        private VELLABEXRow CreateVELLABEXRowAlg2() 
        {
            // Reasons 2 to 14 reuse the same flow; _reasonId still carries the actual reason into
            // the dialogs and lookups.
            return CreateVELLABEXRowAlg1();
        }

        private VELLABEXRow CreateVELLABEXRowAlg3()
        {
            return CreateVELLABEXRowAlg1();
        }

        private VELLABEXRow CreateVELLABEXRowAlg4()
        {
            return CreateVELLABEXRowAlg1();
        }

        private VELLABEXRow CreateVELLABEXRowAlg5()
        {
            return CreateVELLABEXRowAlg1();
        }

        private VELLABEXRow CreateVELLABEXRowAlg6()
        {
            return CreateVELLABEXRowAlg1();
        }

        private VELLABEXRow CreateVELLABEXRowAlg7()
        {
            return CreateVELLABEXRowAlg1();
        }

        private VELLABEXRow CreateVELLABEXRowAlg8()
        {
            return CreateVELLABEXRowAlg1();
        }

        private VELLABEXRow CreateVELLABEXRowAlg9()
        {
            return CreateVELLABEXRowAlg1();
        }

        private VELLABEXRow CreateVELLABEXRowAlg10()
        {
            return CreateVELLABEXRowAlg1();
        }

        private VELLABEXRow CreateVELLABEXRowAlg11()
        {
            return CreateVELLABEXRowAlg1();
        }

        private VELLABEXRow CreateVELLABEXRowAlg12()
        {
            return CreateVELLABEXRowAlg1();
        }

        private VELLABEXRow CreateVELLABEXRowAlg13()
        {
            return CreateVELLABEXRowAlg1();
        }

        private VELLABEXRow CreateVELLABEXRowAlg14()
        {
            return CreateVELLABEXRowAlg1();
        }

        private VELLABEXRow CreateVELLABEXRowAlg15()
        {
            // Professions whose code is in this list also require the complex-doctor dialog
            // further down.
            List<int> complexDoctorProfCodes = new List<int>(); 
            complexDoctorProfCodes.Add(20425);
            complexDoctorProfCodes.Add(21127);
            VELLABEXRow rowData = new VELLABEXRow { ReasonId = _reasonId };

            var profDB = new ProfessionDB();
            var specialMarkDB = new SpecialMarkDB();
            var activityTypeDB = new ActivityTypeCodeDB();
            // Starts as the payer's status on the report start date, or -1 when the payer has
            // none. A chosen subdivision replaces it with its own status, and that status drives
            // the profession list and the special mark lookup.
            var orgStatusID = GetCurrentOrgStatusID();

            // выбор подразделения
            using (var formChooseSubDivision = new fChooseSubdivision(_report.StartDate))
            {
                if (formChooseSubDivision.ShowDialog() == DialogResult.OK)
                {
                    int subDivId = formChooseSubDivision.PayerSubdivisionId;
                    rowData.PayerSubdivisionId = subDivId;
                    PayerSubdivisionDB payerSubDB = new PayerSubdivisionDB();

                    // Int_NullValue means no subdivision was chosen, so the department falls back
                    // to the payer's status and short name.
                    if (subDivId != BaseDTO.Int_NullValue)
                    {
                        PayerSubdivisionDTO payerSub =
                            payerSubDB.GetPayerSubdivisionById(subDivId);
                        rowData.DepartmentName = payerSub.PayerSubdivisionName;
                        orgStatusID = payerSub.VELLABEXOrgStatusId;
                        rowData.DepartmentCode = payerSubDB.GetSubdivisionCode(orgStatusID);
                    }
                    else if (_reasonId == 15)
                    {
                        rowData.DepartmentCode = payerSubDB.GetSubdivisionCode(orgStatusID);
                        rowData.DepartmentName = (new VELLABEXPayerDB()).GetPayer().ShortName;
                    }
                }
                else
                    return null;
            }

            // выбор профессии
            using (var form = new fChoosePedMedProfession(orgStatusID, _report.StartDate))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // Set to 0 here and overwritten with the report's id before the details dialog
                    // opens.
                    rowData.ReportId = 0;
                    rowData.Reason = VELLABEXRowDB.GetReason(_reasonId);

                    rowData.ProfessionId = form.ProfessionId;
                    ProfessionDTO prof = profDB.GetProfessionById(form.ProfessionId, false);
                    rowData.ProfessionCode = prof.OKRBCode;
                    rowData.ProfessionSubCode = prof.Subcode;
                    rowData.IsOKRBProfession = prof.IsOKRBProfession;

                    // Here the special mark is not picked by the user; it is derived from the
                    // organisation status, the profession and the report start date.
                    SpecialMarkDTO specialMark = specialMarkDB.GetSpecialMark(orgStatusID, form.ProfessionId,_report.StartDate);
                    rowData.ActivityTypeCode = activityTypeDB.GetActivityTypeCode(specialMark.SpecialMarkId, _reasonId, _report.StartDate).ActivityTypeCodeShortName;
                    rowData.VELLABEXProfessionName = profDB.GetProfessionById(form.ProfessionId, false).VELLABEXName;
                    rowData.SpecialMark = specialMark.SpecialMarkCode;
                    rowData.Tariff = activityTypeDB.GetActivityTypeCode(specialMark.SpecialMarkId, _reasonId, _report.StartDate).Tariff;

                    // A positive count means the profession needs a department picked in the
                    // departments dialog below.
                    int countDeps = profDB.CheckIsDepartmentNeccesary(rowData.ProfessionId, specialMark.SpecialMarkId);

                    if (complexDoctorProfCodes.Contains(rowData.ProfessionCode))
                    {
                        using (fComplexDoctor complexDoctorForm = new fComplexDoctor())
                        if (complexDoctorForm.ShowDialog() == DialogResult.OK)
                        {
                            rowData.ComplexDoctorCode = complexDoctorForm.ComplexDoctorCode;
                        }
                        else return null;
                    }

                    if (countDeps > 0)
                    {
                        using (fProfDepartments departmentsForm = new fProfDepartments(countDeps, rowData, specialMark.SpecialMarkId))
                        if (departmentsForm.ShowDialog() == DialogResult.OK)
                        {
                            // Int32.MinValue means no department was picked, and the row keeps its
                            // code and name. Otherwise the department id is merged into the code
                            // and its text appended, so "Clinic" with "Therapy" becomes "Clinic
                            // (Therapy)".
                            if (departmentsForm.DepartmentId != Int32.MinValue)
                            {
                                rowData.DepartmentCode = Factories.SpecialMark().ParseDepartmentCode(rowData.DepartmentCode, departmentsForm.DepartmentId.ToString(CultureInfo.InvariantCulture));
                                rowData.DepartmentName += " (" + departmentsForm.DepartmentText + ")";
                            }
                        }
                        else return null;
                    }

                }
                else return null;
            }

            rowData.ReportId = _report.ReportId;
            using (fVELLABEXRowDetails rowDetailsForm = new fVELLABEXRowDetails(rowData, _report.StartDate))
            {
                if (rowDetailsForm.ShowDialog() == DialogResult.OK)
                {
                    rowData.BeginDate = rowDetailsForm.DateFrom;
                    rowData.EndDate = rowDetailsForm.DateTo;
                    rowData.WorkplacesAmount = rowDetailsForm.WorkplacesAmount;
                }
                else return null;
            }

            // ВременноеПравило2020_Ф-15
            if (rowData.EndDate != BaseDTO.DateTime_NullValue && rowData.EndDate >= Validator.CertificateOrderDateForMEDRAB
                && rowData.ActivityTypeCode == "МЕДРАБ")
            {
                if (rowData.ActualDateFrom >= Validator.CertificateOrderDateForMEDRAB)
                {
                    using (fUnlockReason unlockReasonForm = new fUnlockReason(rowData, _report.StartDate, null))
                    {
                        if (unlockReasonForm.ShowDialog() == DialogResult.OK)
                        {
                            rowData.CertificationOrderDate = unlockReasonForm.CertificationOrderDate;
                            rowData.CertificationOrderNum = unlockReasonForm.CertificationOrderNum;
                        }
                        else
                        {
                            return null;
                        }
                    }
                }
                else
                {
                    MessageBox.Show(ValidationMessages.TempRule_202015.Text, "Ошибка",MessageBoxButtons.OK,MessageBoxIcon.Error);
                    return null;
                }
            }

            // The report is loaded only to pass its PayerDocNum to the row validation. A failed
            // check shows the validator's message and returns null.
            VELLABEXReport vellabexReport = VELLABEXReportDB.LoadFromDB(rowData.ReportId);
            Validator validator = ValidatorFactory.ForPerechen();
            if (!validator.IsRowValidFromNabivalka(rowData, _report.StartDate, vellabexReport.PayerDocNum, -1))
            {
                MessageBox.Show(validator.GetErrorMessage(), "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            return rowData;
        }

        private int GetCurrentOrgStatusID()
        {
            // Takes the payer's status on the report start date and returns -1 when there is none.
            PayerStatus payerStatus = new VELLABEXPayerDB().GetPayer().GetStatus(_report.StartDate);
            return ((payerStatus != null) ? payerStatus.VELLABEXOrgStatusID : -1);
        }
    }

}

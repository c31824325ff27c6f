namespace VELLABEX.Nabivalka.Perechen
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	public partial class VELLABEXForm : Form, Utilities.IFormStateHandler
	{
		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			this.tabReportPage = new System.Windows.Forms.TabPage();
			this.gbFormPeriod = new System.Windows.Forms.GroupBox();
			this.btnFormDate = new System.Windows.Forms.Button();
			this.lblEndFormDate = new System.Windows.Forms.Label();
			this.dtEndFormPeriod = new InputDateControl();
			this.lblStartFormDate = new System.Windows.Forms.Label();
			this.dtStartFormPeriod = new InputDateControl();
			this.gbFilters = new System.Windows.Forms.GroupBox();
			this.lblOrgSubType = new System.Windows.Forms.Label();
			this.cbTariffFilter = new System.Windows.Forms.ComboBox();
			this.txtProfCodeFillter = new System.Windows.Forms.TextBox();
			this.cbActivityTypeCodeFilter = new System.Windows.Forms.ComboBox();
			this.dtStartDateFilter = new InputDateControl();
			this.cbOrgSubTypeFilter = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.cbReasonFilter = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.btnFilter = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.btnFilterReset = new System.Windows.Forms.Button();
			this.cbReports = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.dgvReport = new System.Windows.Forms.DataGridView();
			this.tabMain = new System.Windows.Forms.TabControl();
			this.tabEditPage = new System.Windows.Forms.TabPage();
			this.btnDeleteAllChain = new System.Windows.Forms.Button();
			this.btnCutPeriod = new System.Windows.Forms.Button();
			this.lbReportStartDate = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.gbChain = new System.Windows.Forms.GroupBox();
			this.rdbAllRec = new System.Windows.Forms.RadioButton();
			this.rdbChainRec = new System.Windows.Forms.RadioButton();
			this.gbEditFilters = new System.Windows.Forms.GroupBox();
			this.label16 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.dtFilterActualPeriodEnd = new InputDateControl();
			this.dtFilterActualPeriodStart = new InputDateControl();
			this.cbReasonFilterInFormation = new System.Windows.Forms.ComboBox();
			this.cbActivityTypeCodeFilterInFormation = new System.Windows.Forms.ComboBox();
			this.txtProfCodeFilterInFormation = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.cbRowTypeFilter = new System.Windows.Forms.ComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.checkBoxActualRowFilter = new System.Windows.Forms.CheckBox();
			this.txtRowNum = new System.Windows.Forms.TextBox();
			this.txtReportFilter = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.btnEditFilter = new System.Windows.Forms.Button();
			this.label10 = new System.Windows.Forms.Label();
			this.btnResetEditFilter = new System.Windows.Forms.Button();
			this.btnDeleteChainLink = new System.Windows.Forms.Button();
			this.btnExtendPeriod = new System.Windows.Forms.Button();
			this.btnRestoreRow = new System.Windows.Forms.Button();
			this.btnEditPeriods = new System.Windows.Forms.Button();
			this.btnDeleteRow = new System.Windows.Forms.Button();
			this.btnEditWorkPlaces = new System.Windows.Forms.Button();
			this.btnAddRow = new System.Windows.Forms.Button();
			this.tabPage9 = new System.Windows.Forms.TabPage();
			this.grdOrgKind = new System.Windows.Forms.DataGridView();
			this.oRGSUBTYPEIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.oRGSUBTYPENAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tabPage8 = new System.Windows.Forms.TabPage();
			this.grdProfDet = new System.Windows.Forms.DataGridView();
			this.pROFESSIONDETAILCODEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.pROFESSIONDETAILNAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.pROFESSIONDETAILTYPEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tBLPROFESSIONDETAILBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this.tabPage7 = new System.Windows.Forms.TabPage();
			this.drdSpesicalMark = new System.Windows.Forms.DataGridView();
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.pARAGRAPHNUMDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.pARAGRAPHNAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.sUBPARAGRAPHNUMDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.sUBPARAGRAPHNAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tabPage6 = new System.Windows.Forms.TabPage();
			this.grdStatus = new System.Windows.Forms.DataGridView();
			this.pPSORGKINDNUMDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.pPSORGKINDNAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.pPSORGDEPARTMENTKINDNUMDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.pPSORGDEPARTMENTKINDNAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.pPSORGSUBKINDNUMDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.pPSORGSUBKINDNAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.pPSORGTYPENUMDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.pPSORGTYPENAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.grdVellabexProf = new System.Windows.Forms.DataGridView();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.grdKindActivities = new System.Windows.Forms.DataGridView();
			this.pPSACTIVITYTYPECODESHORTNAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.pPSACTIVITYTYPECODEFULLNAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.bEGINDATEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.rECEXPIREDATEDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tARIFFDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.dgrOKRB = new System.Windows.Forms.DataGridView();
			this.oKRBCODEDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.oKRBNAMEDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.rECEXPIREDATEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.bEGINDATEDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tabPage10 = new System.Windows.Forms.TabPage();
			this.grdPayersOrgStruct = new System.Windows.Forms.DataGridView();
			this.sUBDIVISIONCODEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.pAYERSUBDIVISIONDICTNAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.pAYERSUBDIVISIONNAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.aDDRESSDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.rEGDATEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.rEGREASONDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.lIQUIDATIONDATEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.lIQUIDATIONREASONDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.sUBDIVISIONSTATENAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.pAYERSUBDIVISIONIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.reportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnItmNewReport = new System.Windows.Forms.ToolStripMenuItem();
			this.mnItmDeleteReport = new System.Windows.Forms.ToolStripMenuItem();
			this.mnItmSaveToXML = new System.Windows.Forms.ToolStripMenuItem();
			this.mnItmLoadXML = new System.Windows.Forms.ToolStripMenuItem();
			this.mnItmReportData = new System.Windows.Forms.ToolStripMenuItem();
			this.mnItmPrint = new System.Windows.Forms.ToolStripMenuItem();
			this.mnItmPrintSelected = new System.Windows.Forms.ToolStripMenuItem();
			this.mnItmClearDB = new System.Windows.Forms.ToolStripMenuItem();
			this.mnItmSetPeriodProfession = new System.Windows.Forms.ToolStripMenuItem();
			this.mnItmDictionary = new System.Windows.Forms.ToolStripMenuItem();
			this.mnItmVellabexProf = new System.Windows.Forms.ToolStripMenuItem();
			this.mnItmActivityTypes = new System.Windows.Forms.ToolStripMenuItem();
			this.mnItmOkrb = new System.Windows.Forms.ToolStripMenuItem();
			this.mnItmSpecialMarks = new System.Windows.Forms.ToolStripMenuItem();
			this.mnItmOrgSubType = new System.Windows.Forms.ToolStripMenuItem();
			this.mnItmProfDet = new System.Windows.Forms.ToolStripMenuItem();
			this.mnItmOrgStatus = new System.Windows.Forms.ToolStripMenuItem();
			this.mnItmOKRBOfficialDoc2017 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnItmStatusHistory = new System.Windows.Forms.ToolStripMenuItem();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.файлToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.LoadDataFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.payerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.страховательToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnItmMode1 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnItmMode2 = new System.Windows.Forms.ToolStripMenuItem();
			this.HelpGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.HelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
			this.printDocument = new System.Drawing.Printing.PrintDocument();
			this.printDialog = new System.Windows.Forms.PrintDialog();
			this.OrderNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ReportID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.RowId = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Reason = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ProfessionCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ProfessionName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SubDivName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SubDivCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SpecialMark = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ActivityTypeCodeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tariff = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.WorkplacesAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.BeginDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.CancelDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.EndDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.RowType = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.RowTypeIcon = new System.Windows.Forms.DataGridViewImageColumn();
			this.ActualDateFrom = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ActualDateTo = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DeletedByReportNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DeletedByRowNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.IsUnloaded = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ParentID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ReportStartDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.CertificationOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tabReportPage.SuspendLayout();
			this.gbFormPeriod.SuspendLayout();
			this.gbFilters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvReport)).BeginInit();
			this.tabMain.SuspendLayout();
			this.tabEditPage.SuspendLayout();
			this.gbChain.SuspendLayout();
			this.gbEditFilters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdOrgKind)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdProfDet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tBLPROFESSIONDETAILBindingSource1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.drdSpesicalMark)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdStatus)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdVellabexProf)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdKindActivities)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgrOKRB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdPayersOrgStruct)).BeginInit();
			this.menuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabReportPage
			// 
			this.tabReportPage.Controls.Add(this.gbFormPeriod);
			this.tabReportPage.Controls.Add(this.gbFilters);
			this.tabReportPage.Controls.Add(this.cbReports);
			this.tabReportPage.Controls.Add(this.label2);
			this.tabReportPage.Location = new System.Drawing.Point(4, 22);
			this.tabReportPage.Name = "tabReportPage";
			this.tabReportPage.Padding = new System.Windows.Forms.Padding(3);
			this.tabReportPage.Size = new System.Drawing.Size(1176, 156);
			this.tabReportPage.TabIndex = 0;
			this.tabReportPage.Text = "Просмотр";
			this.tabReportPage.UseVisualStyleBackColor = true;
			// 
			// gbFormPeriod
			// 
			this.gbFormPeriod.Controls.Add(this.btnFormDate);
			this.gbFormPeriod.Controls.Add(this.lblEndFormDate);
			this.gbFormPeriod.Controls.Add(this.dtEndFormPeriod);
			this.gbFormPeriod.Controls.Add(this.lblStartFormDate);
			this.gbFormPeriod.Controls.Add(this.dtStartFormPeriod);
			this.gbFormPeriod.Location = new System.Drawing.Point(171, 6);
			this.gbFormPeriod.Name = "gbFormPeriod";
			this.gbFormPeriod.Size = new System.Drawing.Size(229, 94);
			this.gbFormPeriod.TabIndex = 22;
			this.gbFormPeriod.TabStop = false;
			this.gbFormPeriod.Text = "Формирование актуального перечня";
			// 
			// btnFormDate
			// 
			this.btnFormDate.Location = new System.Drawing.Point(122, 31);
			this.btnFormDate.Name = "btnFormDate";
			this.btnFormDate.Size = new System.Drawing.Size(91, 32);
			this.btnFormDate.TabIndex = 18;
			this.btnFormDate.Text = "Сформировать";
			this.btnFormDate.UseVisualStyleBackColor = true;
			this.btnFormDate.Click += new System.EventHandler(this.btnGetActualReport_Click);
			// 
			// lblEndFormDate
			// 
			this.lblEndFormDate.AutoSize = true;
			this.lblEndFormDate.Location = new System.Drawing.Point(9, 57);
			this.lblEndFormDate.Name = "lblEndFormDate";
			this.lblEndFormDate.Size = new System.Drawing.Size(22, 13);
			this.lblEndFormDate.TabIndex = 16;
			this.lblEndFormDate.Text = "по:";
			// 
			// dtEndFormPeriod
			// 
			this.dtEndFormPeriod.Location = new System.Drawing.Point(34, 53);
			this.dtEndFormPeriod.Name = "dtEndFormPeriod";
			this.dtEndFormPeriod.Size = new System.Drawing.Size(82, 20);
			this.dtEndFormPeriod.TabIndex = 15;
			this.dtEndFormPeriod.Value = new System.DateTime(((long)(0)));
			// 
			// lblStartFormDate
			// 
			this.lblStartFormDate.AutoSize = true;
			this.lblStartFormDate.Location = new System.Drawing.Point(15, 31);
			this.lblStartFormDate.Name = "lblStartFormDate";
			this.lblStartFormDate.Size = new System.Drawing.Size(16, 13);
			this.lblStartFormDate.TabIndex = 14;
			this.lblStartFormDate.Text = "с:";
			// 
			// dtStartFormPeriod
			// 
			this.dtStartFormPeriod.Location = new System.Drawing.Point(34, 27);
			this.dtStartFormPeriod.Name = "dtStartFormPeriod";
			this.dtStartFormPeriod.Size = new System.Drawing.Size(82, 20);
			this.dtStartFormPeriod.TabIndex = 13;
			this.dtStartFormPeriod.Value = new System.DateTime(((long)(0)));
			this.dtStartFormPeriod.ValueChanged += new System.EventHandler(this.dtStartFormPeriod_ValueChanged);
			// 
			// gbFilters
			// 
			this.gbFilters.Controls.Add(this.lblOrgSubType);
			this.gbFilters.Controls.Add(this.cbTariffFilter);
			this.gbFilters.Controls.Add(this.txtProfCodeFillter);
			this.gbFilters.Controls.Add(this.cbActivityTypeCodeFilter);
			this.gbFilters.Controls.Add(this.dtStartDateFilter);
			this.gbFilters.Controls.Add(this.cbOrgSubTypeFilter);
			this.gbFilters.Controls.Add(this.label1);
			this.gbFilters.Controls.Add(this.cbReasonFilter);
			this.gbFilters.Controls.Add(this.label6);
			this.gbFilters.Controls.Add(this.label5);
			this.gbFilters.Controls.Add(this.label4);
			this.gbFilters.Controls.Add(this.btnFilter);
			this.gbFilters.Controls.Add(this.label3);
			this.gbFilters.Controls.Add(this.btnFilterReset);
			this.gbFilters.Location = new System.Drawing.Point(453, 7);
			this.gbFilters.Name = "gbFilters";
			this.gbFilters.Size = new System.Drawing.Size(684, 95);
			this.gbFilters.TabIndex = 21;
			this.gbFilters.TabStop = false;
			this.gbFilters.Text = "Фильтр";
			// 
			// lblOrgSubType
			// 
			this.lblOrgSubType.AutoSize = true;
			this.lblOrgSubType.Location = new System.Drawing.Point(8, 17);
			this.lblOrgSubType.Name = "lblOrgSubType";
			this.lblOrgSubType.Size = new System.Drawing.Size(154, 13);
			this.lblOrgSubType.TabIndex = 32;
			this.lblOrgSubType.Text = "Структурное подразделение:";
			// 
			// cbTariffFilter
			// 
			this.cbTariffFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbTariffFilter.FormattingEnabled = true;
			this.cbTariffFilter.Location = new System.Drawing.Point(563, 39);
			this.cbTariffFilter.Name = "cbTariffFilter";
			this.cbTariffFilter.Size = new System.Drawing.Size(99, 21);
			this.cbTariffFilter.TabIndex = 31;
			// 
			// txtProfCodeFillter
			// 
			this.txtProfCodeFillter.Location = new System.Drawing.Point(161, 68);
			this.txtProfCodeFillter.Name = "txtProfCodeFillter";
			this.txtProfCodeFillter.Size = new System.Drawing.Size(100, 20);
			this.txtProfCodeFillter.TabIndex = 30;
			// 
			// cbActivityTypeCodeFilter
			// 
			this.cbActivityTypeCodeFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbActivityTypeCodeFilter.FormattingEnabled = true;
			this.cbActivityTypeCodeFilter.Location = new System.Drawing.Point(161, 41);
			this.cbActivityTypeCodeFilter.Name = "cbActivityTypeCodeFilter";
			this.cbActivityTypeCodeFilter.Size = new System.Drawing.Size(100, 21);
			this.cbActivityTypeCodeFilter.TabIndex = 28;
			// 
			// dtStartDateFilter
			// 
			this.dtStartDateFilter.Location = new System.Drawing.Point(368, 41);
			this.dtStartDateFilter.Name = "dtStartDateFilter";
			this.dtStartDateFilter.Size = new System.Drawing.Size(100, 20);
			this.dtStartDateFilter.TabIndex = 13;
			this.dtStartDateFilter.Value = new System.DateTime(((long)(0)));
			this.dtStartDateFilter.ValueChanged += new System.EventHandler(this.dtStartFormPeriod_ValueChanged);
			// 
			// cbOrgSubTypeFilter
			// 
			this.cbOrgSubTypeFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbOrgSubTypeFilter.FormattingEnabled = true;
			this.cbOrgSubTypeFilter.Location = new System.Drawing.Point(162, 13);
			this.cbOrgSubTypeFilter.Name = "cbOrgSubTypeFilter";
			this.cbOrgSubTypeFilter.Size = new System.Drawing.Size(516, 21);
			this.cbOrgSubTypeFilter.TabIndex = 26;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(282, 44);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(87, 13);
			this.label1.TabIndex = 25;
			this.label1.Text = "Дата введения:";
			// 
			// cbReasonFilter
			// 
			this.cbReasonFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbReasonFilter.FormattingEnabled = true;
			this.cbReasonFilter.Location = new System.Drawing.Point(368, 68);
			this.cbReasonFilter.Name = "cbReasonFilter";
			this.cbReasonFilter.Size = new System.Drawing.Size(100, 21);
			this.cbReasonFilter.TabIndex = 26;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(303, 71);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(66, 13);
			this.label6.TabIndex = 25;
			this.label6.Text = "Основание:";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(521, 43);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(43, 13);
			this.label5.TabIndex = 24;
			this.label5.Text = "Тариф:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(10, 70);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(152, 13);
			this.label4.TabIndex = 23;
			this.label4.Text = "Код профессии (должности):";
			// 
			// btnFilter
			// 
			this.btnFilter.Location = new System.Drawing.Point(505, 66);
			this.btnFilter.Name = "btnFilter";
			this.btnFilter.Size = new System.Drawing.Size(87, 23);
			this.btnFilter.TabIndex = 22;
			this.btnFilter.Text = "Фильтровать";
			this.btnFilter.UseVisualStyleBackColor = true;
			this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(32, 44);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(129, 13);
			this.label3.TabIndex = 21;
			this.label3.Text = "Код вида деятельности:";
			// 
			// btnFilterReset
			// 
			this.btnFilterReset.Location = new System.Drawing.Point(598, 66);
			this.btnFilterReset.Name = "btnFilterReset";
			this.btnFilterReset.Size = new System.Drawing.Size(64, 23);
			this.btnFilterReset.TabIndex = 20;
			this.btnFilterReset.Text = "Сбросить";
			this.btnFilterReset.UseVisualStyleBackColor = true;
			this.btnFilterReset.Click += new System.EventHandler(this.btnFilterReset_Click);
			// 
			// cbReports
			// 
			this.cbReports.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbReports.FormattingEnabled = true;
			this.cbReports.Location = new System.Drawing.Point(9, 23);
			this.cbReports.Name = "cbReports";
			this.cbReports.Size = new System.Drawing.Size(149, 21);
			this.cbReports.TabIndex = 11;
			this.cbReports.SelectedIndexChanged += new System.EventHandler(this.cbReports_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(8, 7);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(62, 13);
			this.label2.TabIndex = 10;
			this.label2.Text = "Перечень: ";
			// 
			// dgvReport
			// 
			this.dgvReport.AllowUserToAddRows = false;
			this.dgvReport.AllowUserToDeleteRows = false;
			this.dgvReport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top 
            | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dgvReport.BackgroundColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Gold;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvReport.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dgvReport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvReport.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dgvReport.Location = new System.Drawing.Point(4, 205);
			this.dgvReport.Name = "dgvReport";
			this.dgvReport.ReadOnly = true;
			this.dgvReport.RowHeadersVisible = false;
			this.dgvReport.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvReport.Size = new System.Drawing.Size(1180, 475);
			this.dgvReport.TabIndex = 0;
			this.dgvReport.CellToolTipTextNeeded += new System.Windows.Forms.DataGridViewCellToolTipTextNeededEventHandler(this.dgvReport_CellToolTipTextNeeded);
			this.dgvReport.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgvReport_RowPostPaint);
			this.dgvReport.SelectionChanged += new System.EventHandler(this.dgvReport_SelectionChanged);
			this.dgvReport.Sorted += new System.EventHandler(this.dgvReport_Sorted);
			// 
			// tabMain
			// 
			this.tabMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tabMain.Controls.Add(this.tabReportPage);
			this.tabMain.Controls.Add(this.tabEditPage);
			this.tabMain.Location = new System.Drawing.Point(0, 24);
			this.tabMain.Name = "tabMain";
			this.tabMain.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.tabMain.SelectedIndex = 0;
			this.tabMain.Size = new System.Drawing.Size(1184, 182);
			this.tabMain.TabIndex = 2;
			this.tabMain.SelectedIndexChanged += new System.EventHandler(this.tabMain_SelectedIndexChanged);
			// 
			// tabEditPage
			// 
			this.tabEditPage.Controls.Add(this.btnDeleteAllChain);
			this.tabEditPage.Controls.Add(this.btnCutPeriod);
			this.tabEditPage.Controls.Add(this.lbReportStartDate);
			this.tabEditPage.Controls.Add(this.label7);
			this.tabEditPage.Controls.Add(this.gbChain);
			this.tabEditPage.Controls.Add(this.gbEditFilters);
			this.tabEditPage.Controls.Add(this.btnDeleteChainLink);
			this.tabEditPage.Controls.Add(this.btnExtendPeriod);
			this.tabEditPage.Controls.Add(this.btnRestoreRow);
			this.tabEditPage.Controls.Add(this.btnEditPeriods);
			this.tabEditPage.Controls.Add(this.btnDeleteRow);
			this.tabEditPage.Controls.Add(this.btnEditWorkPlaces);
			this.tabEditPage.Controls.Add(this.btnAddRow);
			this.tabEditPage.Location = new System.Drawing.Point(4, 22);
			this.tabEditPage.Name = "tabEditPage";
			this.tabEditPage.Padding = new System.Windows.Forms.Padding(3);
			this.tabEditPage.Size = new System.Drawing.Size(1176, 156);
			this.tabEditPage.TabIndex = 1;
			this.tabEditPage.Text = "Формирование";
			this.tabEditPage.UseVisualStyleBackColor = true;
			// 
			// btnDeleteAllChain
			// 
			this.btnDeleteAllChain.Enabled = false;
			this.btnDeleteAllChain.Image = VELLABEX.Nabivalka.Helpers.BitmapUtils.Load( "Images/page_no_all_chain.png");
			this.btnDeleteAllChain.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnDeleteAllChain.Location = new System.Drawing.Point(188, 84);
			this.btnDeleteAllChain.Name = "btnDeleteAllChain";
			this.btnDeleteAllChain.Size = new System.Drawing.Size(100, 66);
			this.btnDeleteAllChain.TabIndex = 32;
			this.btnDeleteAllChain.Text = "Удалить цепочку";
			this.btnDeleteAllChain.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnDeleteAllChain.UseVisualStyleBackColor = true;
			this.btnDeleteAllChain.Click += new System.EventHandler(this.btnDeleteAllChain_Click);
			// 
			// btnCutPeriod
			// 
			this.btnCutPeriod.Enabled = false;
			this.btnCutPeriod.Image = VELLABEX.Nabivalka.Helpers.BitmapUtils.Load( "Images/page_white_men.png");
			this.btnCutPeriod.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnCutPeriod.Location = new System.Drawing.Point(294, 84);
			this.btnCutPeriod.Name = "btnCutPeriod";
			this.btnCutPeriod.Size = new System.Drawing.Size(70, 66);
			this.btnCutPeriod.TabIndex = 26;
			this.btnCutPeriod.Text = "Сократить период";
			this.btnCutPeriod.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnCutPeriod.UseVisualStyleBackColor = true;
			this.btnCutPeriod.Click += new System.EventHandler(this.btnCutPeriod_Click);
			// 
			// lbReportStartDate
			// 
			this.lbReportStartDate.Location = new System.Drawing.Point(426, 130);
			this.lbReportStartDate.Name = "lbReportStartDate";
			this.lbReportStartDate.Size = new System.Drawing.Size(74, 23);
			this.lbReportStartDate.TabIndex = 31;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(426, 88);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(110, 47);
			this.label7.TabIndex = 30;
			this.label7.Text = "Дата введения формируемого перечня в действие:";
			// 
			// gbChain
			// 
			this.gbChain.Controls.Add(this.rdbAllRec);
			this.gbChain.Controls.Add(this.rdbChainRec);
			this.gbChain.Location = new System.Drawing.Point(446, 6);
			this.gbChain.Name = "gbChain";
			this.gbChain.Size = new System.Drawing.Size(94, 75);
			this.gbChain.TabIndex = 29;
			this.gbChain.TabStop = false;
			this.gbChain.Text = "Режим просмотра";
			// 
			// rdbAllRec
			// 
			this.rdbAllRec.AutoSize = true;
			this.rdbAllRec.Checked = true;
			this.rdbAllRec.Location = new System.Drawing.Point(7, 54);
			this.rdbAllRec.Name = "rdbAllRec";
			this.rdbAllRec.Size = new System.Drawing.Size(82, 17);
			this.rdbAllRec.TabIndex = 30;
			this.rdbAllRec.TabStop = true;
			this.rdbAllRec.Text = "Все строки";
			this.rdbAllRec.UseVisualStyleBackColor = true;
			// 
			// rdbChainRec
			// 
			this.rdbChainRec.AutoSize = true;
			this.rdbChainRec.Location = new System.Drawing.Point(6, 32);
			this.rdbChainRec.Name = "rdbChainRec";
			this.rdbChainRec.Size = new System.Drawing.Size(68, 17);
			this.rdbChainRec.TabIndex = 29;
			this.rdbChainRec.Text = "Цепочка";
			this.rdbChainRec.UseVisualStyleBackColor = true;
			this.rdbChainRec.CheckedChanged += new System.EventHandler(this.rdbChainRec_CheckedChanged);
			// 
			// gbEditFilters
			// 
			this.gbEditFilters.Controls.Add(this.label16);
			this.gbEditFilters.Controls.Add(this.label15);
			this.gbEditFilters.Controls.Add(this.label14);
			this.gbEditFilters.Controls.Add(this.dtFilterActualPeriodEnd);
			this.gbEditFilters.Controls.Add(this.dtFilterActualPeriodStart);
			this.gbEditFilters.Controls.Add(this.cbReasonFilterInFormation);
			this.gbEditFilters.Controls.Add(this.cbActivityTypeCodeFilterInFormation);
			this.gbEditFilters.Controls.Add(this.txtProfCodeFilterInFormation);
			this.gbEditFilters.Controls.Add(this.label13);
			this.gbEditFilters.Controls.Add(this.label12);
			this.gbEditFilters.Controls.Add(this.label11);
			this.gbEditFilters.Controls.Add(this.cbRowTypeFilter);
			this.gbEditFilters.Controls.Add(this.label9);
			this.gbEditFilters.Controls.Add(this.checkBoxActualRowFilter);
			this.gbEditFilters.Controls.Add(this.txtRowNum);
			this.gbEditFilters.Controls.Add(this.txtReportFilter);
			this.gbEditFilters.Controls.Add(this.label8);
			this.gbEditFilters.Controls.Add(this.btnEditFilter);
			this.gbEditFilters.Controls.Add(this.label10);
			this.gbEditFilters.Controls.Add(this.btnResetEditFilter);
			this.gbEditFilters.Location = new System.Drawing.Point(546, 6);
			this.gbEditFilters.Name = "gbEditFilters";
			this.gbEditFilters.Size = new System.Drawing.Size(622, 144);
			this.gbEditFilters.TabIndex = 28;
			this.gbEditFilters.TabStop = false;
			this.gbEditFilters.Text = "Фильтр";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(489, 72);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(19, 13);
			this.label16.TabIndex = 43;
			this.label16.Text = "по";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(489, 42);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(13, 13);
			this.label15.TabIndex = 42;
			this.label15.Text = "с";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(489, 12);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(107, 13);
			this.label14.TabIndex = 41;
			this.label14.Text = "Актуальный период";
			// 
			// dtFilterActualPeriodEnd
			// 
			this.dtFilterActualPeriodEnd.Location = new System.Drawing.Point(514, 67);
			this.dtFilterActualPeriodEnd.Name = "dtFilterActualPeriodEnd";
			this.dtFilterActualPeriodEnd.Size = new System.Drawing.Size(82, 20);
			this.dtFilterActualPeriodEnd.TabIndex = 40;
			this.dtFilterActualPeriodEnd.Value = new System.DateTime(((long)(0)));
			// 
			// dtFilterActualPeriodStart
			// 
			this.dtFilterActualPeriodStart.Location = new System.Drawing.Point(514, 35);
			this.dtFilterActualPeriodStart.Name = "dtFilterActualPeriodStart";
			this.dtFilterActualPeriodStart.Size = new System.Drawing.Size(82, 20);
			this.dtFilterActualPeriodStart.TabIndex = 39;
			this.dtFilterActualPeriodStart.Value = new System.DateTime(((long)(0)));
			// 
			// cbReasonFilterInFormation
			// 
			this.cbReasonFilterInFormation.FormattingEnabled = true;
			this.cbReasonFilterInFormation.Location = new System.Drawing.Point(349, 64);
			this.cbReasonFilterInFormation.Name = "cbReasonFilterInFormation";
			this.cbReasonFilterInFormation.Size = new System.Drawing.Size(120, 21);
			this.cbReasonFilterInFormation.TabIndex = 38;
			// 
			// cbActivityTypeCodeFilterInFormation
			// 
			this.cbActivityTypeCodeFilterInFormation.FormattingEnabled = true;
			this.cbActivityTypeCodeFilterInFormation.Location = new System.Drawing.Point(349, 12);
			this.cbActivityTypeCodeFilterInFormation.Name = "cbActivityTypeCodeFilterInFormation";
			this.cbActivityTypeCodeFilterInFormation.Size = new System.Drawing.Size(119, 21);
			this.cbActivityTypeCodeFilterInFormation.TabIndex = 37;
			// 
			// txtProfCodeFilterInFormation
			// 
			this.txtProfCodeFilterInFormation.Location = new System.Drawing.Point(349, 39);
			this.txtProfCodeFilterInFormation.Name = "txtProfCodeFilterInFormation";
			this.txtProfCodeFilterInFormation.Size = new System.Drawing.Size(119, 20);
			this.txtProfCodeFilterInFormation.TabIndex = 36;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(285, 67);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(66, 13);
			this.label13.TabIndex = 35;
			this.label13.Text = "Основание:";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(199, 42);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(152, 13);
			this.label12.TabIndex = 34;
			this.label12.Text = "Код профессии (должности):";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(221, 16);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(129, 13);
			this.label11.TabIndex = 33;
			this.label11.Text = "Код вида деятельности:";
			// 
			// cbRowTypeFilter
			// 
			this.cbRowTypeFilter.FormattingEnabled = true;
			this.cbRowTypeFilter.Location = new System.Drawing.Point(82, 64);
			this.cbRowTypeFilter.Name = "cbRowTypeFilter";
			this.cbRowTypeFilter.Size = new System.Drawing.Size(116, 21);
			this.cbRowTypeFilter.TabIndex = 32;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(17, 67);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(67, 13);
			this.label9.TabIndex = 31;
			this.label9.Text = "Тип строки:";
			// 
			// checkBoxActualRowFilter
			// 
			this.checkBoxActualRowFilter.AutoSize = true;
			this.checkBoxActualRowFilter.Location = new System.Drawing.Point(21, 88);
			this.checkBoxActualRowFilter.Name = "checkBoxActualRowFilter";
			this.checkBoxActualRowFilter.Size = new System.Drawing.Size(190, 17);
			this.checkBoxActualRowFilter.TabIndex = 30;
			this.checkBoxActualRowFilter.Text = "Показывать актуальные строки";
			this.checkBoxActualRowFilter.UseVisualStyleBackColor = true;
			// 
			// txtRowNum
			// 
			this.txtRowNum.Location = new System.Drawing.Point(102, 12);
			this.txtRowNum.Name = "txtRowNum";
			this.txtRowNum.Size = new System.Drawing.Size(96, 20);
			this.txtRowNum.TabIndex = 29;
			// 
			// txtReportFilter
			// 
			this.txtReportFilter.Location = new System.Drawing.Point(102, 39);
			this.txtReportFilter.Name = "txtReportFilter";
			this.txtReportFilter.Size = new System.Drawing.Size(96, 20);
			this.txtReportFilter.TabIndex = 28;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(14, 15);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(82, 13);
			this.label8.TabIndex = 24;
			this.label8.Text = "Номер строки:";
			// 
			// btnEditFilter
			// 
			this.btnEditFilter.Location = new System.Drawing.Point(128, 115);
			this.btnEditFilter.Name = "btnEditFilter";
			this.btnEditFilter.Size = new System.Drawing.Size(104, 23);
			this.btnEditFilter.TabIndex = 22;
			this.btnEditFilter.Text = "Фильтровать";
			this.btnEditFilter.UseVisualStyleBackColor = true;
			this.btnEditFilter.Click += new System.EventHandler(this.btnEditFilter_Click);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(37, 42);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(59, 13);
			this.label10.TabIndex = 21;
			this.label10.Text = "Перечень:";
			// 
			// btnResetEditFilter
			// 
			this.btnResetEditFilter.Location = new System.Drawing.Point(258, 114);
			this.btnResetEditFilter.Name = "btnResetEditFilter";
			this.btnResetEditFilter.Size = new System.Drawing.Size(72, 24);
			this.btnResetEditFilter.TabIndex = 20;
			this.btnResetEditFilter.Text = "Сбросить";
			this.btnResetEditFilter.UseVisualStyleBackColor = true;
			this.btnResetEditFilter.Click += new System.EventHandler(this.btnResetEditFilter_Click);
			// 
			// btnDeleteChainLink
			// 
			this.btnDeleteChainLink.Enabled = false;
			this.btnDeleteChainLink.Image = VELLABEX.Nabivalka.Helpers.BitmapUtils.Load( "Images/page_no_chain.png");
			this.btnDeleteChainLink.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnDeleteChainLink.Location = new System.Drawing.Point(84, 84);
			this.btnDeleteChainLink.Name = "btnDeleteChainLink";
			this.btnDeleteChainLink.Size = new System.Drawing.Size(98, 66);
			this.btnDeleteChainLink.TabIndex = 27;
			this.btnDeleteChainLink.Text = "Удалить строку в цепочке";
			this.btnDeleteChainLink.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnDeleteChainLink.UseVisualStyleBackColor = true;
			this.btnDeleteChainLink.Click += new System.EventHandler(this.btnDeleteChainLink_Click);
			// 
			// btnExtendPeriod
			// 
			this.btnExtendPeriod.Enabled = false;
			this.btnExtendPeriod.Image = VELLABEX.Nabivalka.Helpers.BitmapUtils.Load( "Images/page_white_more.png");
			this.btnExtendPeriod.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnExtendPeriod.Location = new System.Drawing.Point(294, 15);
			this.btnExtendPeriod.Name = "btnExtendPeriod";
			this.btnExtendPeriod.Size = new System.Drawing.Size(70, 66);
			this.btnExtendPeriod.TabIndex = 27;
			this.btnExtendPeriod.Text = "Продлить период";
			this.btnExtendPeriod.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnExtendPeriod.UseVisualStyleBackColor = true;
			this.btnExtendPeriod.Click += new System.EventHandler(this.btnExtendPeriod_Click);
			// 
			// btnRestoreRow
			// 
			this.btnRestoreRow.Image = VELLABEX.Nabivalka.Helpers.BitmapUtils.Load( "Images/page_white_rest.png");
			this.btnRestoreRow.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnRestoreRow.Location = new System.Drawing.Point(84, 15);
			this.btnRestoreRow.Name = "btnRestoreRow";
			this.btnRestoreRow.Size = new System.Drawing.Size(70, 66);
			this.btnRestoreRow.TabIndex = 25;
			this.btnRestoreRow.Text = "Отменить  ";
			this.btnRestoreRow.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnRestoreRow.UseVisualStyleBackColor = true;
			this.btnRestoreRow.Click += new System.EventHandler(this.btnRestoreRow_Click);
			// 
			// btnEditPeriods
			// 
			this.btnEditPeriods.Image = VELLABEX.Nabivalka.Helpers.BitmapUtils.Load( "Images/page_white_date.png");
			this.btnEditPeriods.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnEditPeriods.Location = new System.Drawing.Point(370, 15);
			this.btnEditPeriods.Name = "btnEditPeriods";
			this.btnEditPeriods.Size = new System.Drawing.Size(70, 66);
			this.btnEditPeriods.TabIndex = 24;
			this.btnEditPeriods.Text = "Изменить период";
			this.btnEditPeriods.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnEditPeriods.UseVisualStyleBackColor = true;
			this.btnEditPeriods.Click += new System.EventHandler(this.btnEditPeriods_Click);
			// 
			// btnDeleteRow
			// 
			this.btnDeleteRow.Image = VELLABEX.Nabivalka.Helpers.BitmapUtils.Load( "Images/page_white_del.png");
			this.btnDeleteRow.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnDeleteRow.Location = new System.Drawing.Point(8, 84);
			this.btnDeleteRow.Name = "btnDeleteRow";
			this.btnDeleteRow.Size = new System.Drawing.Size(70, 66);
			this.btnDeleteRow.TabIndex = 23;
			this.btnDeleteRow.Text = "Удалить строку";
			this.btnDeleteRow.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnDeleteRow.UseVisualStyleBackColor = true;
			this.btnDeleteRow.Click += new System.EventHandler(this.btnDeleteRow_Click);
			// 
			// btnEditWorkPlaces
			// 
			this.btnEditWorkPlaces.Image = VELLABEX.Nabivalka.Helpers.BitmapUtils.Load( "Images/page_white_numb.png");
			this.btnEditWorkPlaces.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnEditWorkPlaces.Location = new System.Drawing.Point(160, 15);
			this.btnEditWorkPlaces.Name = "btnEditWorkPlaces";
			this.btnEditWorkPlaces.Size = new System.Drawing.Size(128, 66);
			this.btnEditWorkPlaces.TabIndex = 22;
			this.btnEditWorkPlaces.Text = "Изменить количество рабочих мест";
			this.btnEditWorkPlaces.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnEditWorkPlaces.UseVisualStyleBackColor = true;
			this.btnEditWorkPlaces.Click += new System.EventHandler(this.btnEditWorkPlaces_Click);
			// 
			// btnAddRow
			// 
			this.btnAddRow.Image = VELLABEX.Nabivalka.Helpers.BitmapUtils.Load( "Images/page_white_add.png");
			this.btnAddRow.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnAddRow.Location = new System.Drawing.Point(8, 15);
			this.btnAddRow.Name = "btnAddRow";
			this.btnAddRow.Size = new System.Drawing.Size(70, 66);
			this.btnAddRow.TabIndex = 21;
			this.btnAddRow.Text = "Добавить строку";
			this.btnAddRow.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnAddRow.UseVisualStyleBackColor = true;
			this.btnAddRow.Click += new System.EventHandler(this.btnAddRow_Click);
			// 
			// tabPage9
			// 
			this.tabPage9.Location = new System.Drawing.Point(4, 40);
			this.tabPage9.Name = "tabPage9";
			this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage9.Size = new System.Drawing.Size(1017, 516);
			this.tabPage9.TabIndex = 6;
			this.tabPage9.Text = "Подтипы структурных подразделений";
			this.tabPage9.UseVisualStyleBackColor = true;
			// 
			// grdOrgKind
			// 
			this.grdOrgKind.AllowUserToAddRows = false;
			this.grdOrgKind.AllowUserToDeleteRows = false;
			this.grdOrgKind.BackgroundColor = System.Drawing.SystemColors.Control;
			this.grdOrgKind.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grdOrgKind.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.oRGSUBTYPEIDDataGridViewTextBoxColumn,
            this.oRGSUBTYPENAMEDataGridViewTextBoxColumn});
			this.grdOrgKind.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdOrgKind.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.grdOrgKind.Location = new System.Drawing.Point(3, 3);
			this.grdOrgKind.Name = "grdOrgKind";
			this.grdOrgKind.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.grdOrgKind.Size = new System.Drawing.Size(1011, 486);
			this.grdOrgKind.TabIndex = 0;
			// 
			// oRGSUBTYPEIDDataGridViewTextBoxColumn
			// 
			this.oRGSUBTYPEIDDataGridViewTextBoxColumn.DataPropertyName = "ORGSUBTYPEID";
			this.oRGSUBTYPEIDDataGridViewTextBoxColumn.HeaderText = "Номер подтипа структурного подразделения";
			this.oRGSUBTYPEIDDataGridViewTextBoxColumn.Name = "oRGSUBTYPEIDDataGridViewTextBoxColumn";
			// 
			// oRGSUBTYPENAMEDataGridViewTextBoxColumn
			// 
			this.oRGSUBTYPENAMEDataGridViewTextBoxColumn.DataPropertyName = "ORGSUBTYPENAME";
			this.oRGSUBTYPENAMEDataGridViewTextBoxColumn.HeaderText = "Наименование подтипа структурного подразделения";
			this.oRGSUBTYPENAMEDataGridViewTextBoxColumn.Name = "oRGSUBTYPENAMEDataGridViewTextBoxColumn";
			// 
			// tabPage8
			// 
			this.tabPage8.Location = new System.Drawing.Point(4, 40);
			this.tabPage8.Name = "tabPage8";
			this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage8.Size = new System.Drawing.Size(1017, 516);
			this.tabPage8.TabIndex = 5;
			this.tabPage8.Text = "Производные должности/профессии";
			this.tabPage8.UseVisualStyleBackColor = true;
			// 
			// grdProfDet
			// 
			this.grdProfDet.AllowUserToAddRows = false;
			this.grdProfDet.AllowUserToDeleteRows = false;
			this.grdProfDet.AutoGenerateColumns = false;
			this.grdProfDet.BackgroundColor = System.Drawing.SystemColors.Control;
			this.grdProfDet.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grdProfDet.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.pROFESSIONDETAILCODEDataGridViewTextBoxColumn,
            this.pROFESSIONDETAILNAMEDataGridViewTextBoxColumn,
            this.pROFESSIONDETAILTYPEDataGridViewTextBoxColumn});
			this.grdProfDet.DataSource = this.tBLPROFESSIONDETAILBindingSource1;
			this.grdProfDet.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdProfDet.Location = new System.Drawing.Point(3, 3);
			this.grdProfDet.Name = "grdProfDet";
			this.grdProfDet.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.grdProfDet.Size = new System.Drawing.Size(1011, 486);
			this.grdProfDet.TabIndex = 0;
			// 
			// pROFESSIONDETAILCODEDataGridViewTextBoxColumn
			// 
			this.pROFESSIONDETAILCODEDataGridViewTextBoxColumn.DataPropertyName = "PROFESSIONDETAILCODE";
			this.pROFESSIONDETAILCODEDataGridViewTextBoxColumn.HeaderText = "Код";
			this.pROFESSIONDETAILCODEDataGridViewTextBoxColumn.Name = "pROFESSIONDETAILCODEDataGridViewTextBoxColumn";
			// 
			// pROFESSIONDETAILNAMEDataGridViewTextBoxColumn
			// 
			this.pROFESSIONDETAILNAMEDataGridViewTextBoxColumn.DataPropertyName = "PROFESSIONDETAILNAME";
			this.pROFESSIONDETAILNAMEDataGridViewTextBoxColumn.HeaderText = "Наименование производной должности";
			this.pROFESSIONDETAILNAMEDataGridViewTextBoxColumn.Name = "pROFESSIONDETAILNAMEDataGridViewTextBoxColumn";
			// 
			// pROFESSIONDETAILTYPEDataGridViewTextBoxColumn
			// 
			this.pROFESSIONDETAILTYPEDataGridViewTextBoxColumn.DataPropertyName = "PROFESSIONDETAILTYPE";
			this.pROFESSIONDETAILTYPEDataGridViewTextBoxColumn.HeaderText = "Признак принадлежности к профессии/должности";
			this.pROFESSIONDETAILTYPEDataGridViewTextBoxColumn.Name = "pROFESSIONDETAILTYPEDataGridViewTextBoxColumn";
			// 
			// tBLPROFESSIONDETAILBindingSource1
			// 
			this.tBLPROFESSIONDETAILBindingSource1.DataMember = "TBLPROFESSIONDETAIL";
			// 
			// tabPage7
			// 
			this.tabPage7.Location = new System.Drawing.Point(4, 40);
			this.tabPage7.Name = "tabPage7";
			this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage7.Size = new System.Drawing.Size(1017, 516);
			this.tabPage7.TabIndex = 4;
			this.tabPage7.Text = "Особые показатели";
			this.tabPage7.UseVisualStyleBackColor = true;
			// 
			// drdSpesicalMark
			// 
			this.drdSpesicalMark.AllowUserToAddRows = false;
			this.drdSpesicalMark.AllowUserToDeleteRows = false;
			this.drdSpesicalMark.BackgroundColor = System.Drawing.SystemColors.Control;
			this.drdSpesicalMark.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.drdSpesicalMark.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.pARAGRAPHNUMDataGridViewTextBoxColumn,
            this.pARAGRAPHNAMEDataGridViewTextBoxColumn,
            this.sUBPARAGRAPHNUMDataGridViewTextBoxColumn,
            this.sUBPARAGRAPHNAMEDataGridViewTextBoxColumn,
            this.dataGridViewTextBoxColumn6,
            this.dataGridViewTextBoxColumn7,
            this.dataGridViewTextBoxColumn5});
			this.drdSpesicalMark.Dock = System.Windows.Forms.DockStyle.Fill;
			this.drdSpesicalMark.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.drdSpesicalMark.Location = new System.Drawing.Point(3, 3);
			this.drdSpesicalMark.Name = "drdSpesicalMark";
			this.drdSpesicalMark.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.drdSpesicalMark.Size = new System.Drawing.Size(1011, 486);
			this.drdSpesicalMark.TabIndex = 0;
			// 
			// dataGridViewTextBoxColumn1
			// 
			this.dataGridViewTextBoxColumn1.DataPropertyName = "SECTIONNUM";
			this.dataGridViewTextBoxColumn1.HeaderText = "№";
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.Width = 30;
			// 
			// dataGridViewTextBoxColumn2
			// 
			this.dataGridViewTextBoxColumn2.DataPropertyName = "SECTIONNAME";
			this.dataGridViewTextBoxColumn2.HeaderText = "Наименование раздела";
			this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
			// 
			// dataGridViewTextBoxColumn3
			// 
			this.dataGridViewTextBoxColumn3.DataPropertyName = "SUBSECTIONNUM";
			this.dataGridViewTextBoxColumn3.HeaderText = "№";
			this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
			this.dataGridViewTextBoxColumn3.Width = 30;
			// 
			// dataGridViewTextBoxColumn4
			// 
			this.dataGridViewTextBoxColumn4.DataPropertyName = "SUBSECTIONNAME";
			this.dataGridViewTextBoxColumn4.HeaderText = "Наименование подраздела (главы)";
			this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
			this.dataGridViewTextBoxColumn4.Width = 120;
			// 
			// pARAGRAPHNUMDataGridViewTextBoxColumn
			// 
			this.pARAGRAPHNUMDataGridViewTextBoxColumn.DataPropertyName = "PARAGRAPHNUM";
			this.pARAGRAPHNUMDataGridViewTextBoxColumn.HeaderText = "№";
			this.pARAGRAPHNUMDataGridViewTextBoxColumn.Name = "pARAGRAPHNUMDataGridViewTextBoxColumn";
			this.pARAGRAPHNUMDataGridViewTextBoxColumn.Width = 30;
			// 
			// pARAGRAPHNAMEDataGridViewTextBoxColumn
			// 
			this.pARAGRAPHNAMEDataGridViewTextBoxColumn.DataPropertyName = "PARAGRAPHNAME";
			this.pARAGRAPHNAMEDataGridViewTextBoxColumn.HeaderText = "Наименование пункта";
			this.pARAGRAPHNAMEDataGridViewTextBoxColumn.Name = "pARAGRAPHNAMEDataGridViewTextBoxColumn";
			// 
			// sUBPARAGRAPHNUMDataGridViewTextBoxColumn
			// 
			this.sUBPARAGRAPHNUMDataGridViewTextBoxColumn.DataPropertyName = "SUBPARAGRAPHNUM";
			this.sUBPARAGRAPHNUMDataGridViewTextBoxColumn.HeaderText = "№";
			this.sUBPARAGRAPHNUMDataGridViewTextBoxColumn.Name = "sUBPARAGRAPHNUMDataGridViewTextBoxColumn";
			this.sUBPARAGRAPHNUMDataGridViewTextBoxColumn.Width = 30;
			// 
			// sUBPARAGRAPHNAMEDataGridViewTextBoxColumn
			// 
			this.sUBPARAGRAPHNAMEDataGridViewTextBoxColumn.DataPropertyName = "SUBPARAGRAPHNAME";
			this.sUBPARAGRAPHNAMEDataGridViewTextBoxColumn.HeaderText = "Наименование подпункта";
			this.sUBPARAGRAPHNAMEDataGridViewTextBoxColumn.Name = "sUBPARAGRAPHNAMEDataGridViewTextBoxColumn";
			// 
			// dataGridViewTextBoxColumn6
			// 
			this.dataGridViewTextBoxColumn6.DataPropertyName = "POSITIONNUM";
			this.dataGridViewTextBoxColumn6.HeaderText = "№";
			this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
			this.dataGridViewTextBoxColumn6.Width = 30;
			// 
			// dataGridViewTextBoxColumn7
			// 
			this.dataGridViewTextBoxColumn7.DataPropertyName = "POSITIONNAME";
			this.dataGridViewTextBoxColumn7.HeaderText = "Наименование позиции";
			this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
			// 
			// dataGridViewTextBoxColumn5
			// 
			this.dataGridViewTextBoxColumn5.DataPropertyName = "IMPLEMENTATIONDATE";
			this.dataGridViewTextBoxColumn5.HeaderText = "Дата введения";
			this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
			// 
			// tabPage6
			// 
			this.tabPage6.Location = new System.Drawing.Point(4, 40);
			this.tabPage6.Name = "tabPage6";
			this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage6.Size = new System.Drawing.Size(1017, 516);
			this.tabPage6.TabIndex = 3;
			this.tabPage6.Text = "Статусы";
			this.tabPage6.UseVisualStyleBackColor = true;
			// 
			// grdStatus
			// 
			this.grdStatus.AllowUserToAddRows = false;
			this.grdStatus.AllowUserToDeleteRows = false;
			this.grdStatus.BackgroundColor = System.Drawing.SystemColors.Control;
			this.grdStatus.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grdStatus.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.pPSORGKINDNUMDataGridViewTextBoxColumn,
            this.pPSORGKINDNAMEDataGridViewTextBoxColumn,
            this.pPSORGDEPARTMENTKINDNUMDataGridViewTextBoxColumn,
            this.pPSORGDEPARTMENTKINDNAMEDataGridViewTextBoxColumn,
            this.pPSORGSUBKINDNUMDataGridViewTextBoxColumn,
            this.pPSORGSUBKINDNAMEDataGridViewTextBoxColumn,
            this.pPSORGTYPENUMDataGridViewTextBoxColumn,
            this.pPSORGTYPENAMEDataGridViewTextBoxColumn});
			this.grdStatus.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdStatus.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.grdStatus.Location = new System.Drawing.Point(3, 3);
			this.grdStatus.Name = "grdStatus";
			this.grdStatus.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.grdStatus.Size = new System.Drawing.Size(1011, 486);
			this.grdStatus.TabIndex = 0;
			// 
			// pPSORGKINDNUMDataGridViewTextBoxColumn
			// 
			this.pPSORGKINDNUMDataGridViewTextBoxColumn.DataPropertyName = "PPSORGKINDNUM";
			this.pPSORGKINDNUMDataGridViewTextBoxColumn.HeaderText = "№ организации";
			this.pPSORGKINDNUMDataGridViewTextBoxColumn.Name = "pPSORGKINDNUMDataGridViewTextBoxColumn";
			// 
			// pPSORGKINDNAMEDataGridViewTextBoxColumn
			// 
			this.pPSORGKINDNAMEDataGridViewTextBoxColumn.DataPropertyName = "PPSORGKINDNAME";
			this.pPSORGKINDNAMEDataGridViewTextBoxColumn.HeaderText = "Наименование вида организации";
			this.pPSORGKINDNAMEDataGridViewTextBoxColumn.Name = "pPSORGKINDNAMEDataGridViewTextBoxColumn";
			// 
			// pPSORGDEPARTMENTKINDNUMDataGridViewTextBoxColumn
			// 
			this.pPSORGDEPARTMENTKINDNUMDataGridViewTextBoxColumn.DataPropertyName = "PPSORGDEPARTMENTKINDNUM";
			this.pPSORGDEPARTMENTKINDNUMDataGridViewTextBoxColumn.HeaderText = "№ подразделения";
			this.pPSORGDEPARTMENTKINDNUMDataGridViewTextBoxColumn.Name = "pPSORGDEPARTMENTKINDNUMDataGridViewTextBoxColumn";
			this.pPSORGDEPARTMENTKINDNUMDataGridViewTextBoxColumn.Width = 30;
			// 
			// pPSORGDEPARTMENTKINDNAMEDataGridViewTextBoxColumn
			// 
			this.pPSORGDEPARTMENTKINDNAMEDataGridViewTextBoxColumn.DataPropertyName = "PPSORGDEPARTMENTKINDNAME";
			this.pPSORGDEPARTMENTKINDNAMEDataGridViewTextBoxColumn.HeaderText = "Наименование вида структурного подразделения";
			this.pPSORGDEPARTMENTKINDNAMEDataGridViewTextBoxColumn.Name = "pPSORGDEPARTMENTKINDNAMEDataGridViewTextBoxColumn";
			// 
			// pPSORGSUBKINDNUMDataGridViewTextBoxColumn
			// 
			this.pPSORGSUBKINDNUMDataGridViewTextBoxColumn.DataPropertyName = "PPSORGSUBKINDNUM";
			this.pPSORGSUBKINDNUMDataGridViewTextBoxColumn.HeaderText = "№ подвида организации";
			this.pPSORGSUBKINDNUMDataGridViewTextBoxColumn.Name = "pPSORGSUBKINDNUMDataGridViewTextBoxColumn";
			this.pPSORGSUBKINDNUMDataGridViewTextBoxColumn.Width = 30;
			// 
			// pPSORGSUBKINDNAMEDataGridViewTextBoxColumn
			// 
			this.pPSORGSUBKINDNAMEDataGridViewTextBoxColumn.DataPropertyName = "PPSORGSUBKINDNAME";
			this.pPSORGSUBKINDNAMEDataGridViewTextBoxColumn.HeaderText = "Наименование подвида организации";
			this.pPSORGSUBKINDNAMEDataGridViewTextBoxColumn.Name = "pPSORGSUBKINDNAMEDataGridViewTextBoxColumn";
			// 
			// pPSORGTYPENUMDataGridViewTextBoxColumn
			// 
			this.pPSORGTYPENUMDataGridViewTextBoxColumn.DataPropertyName = "PPSORGTYPENUM";
			this.pPSORGTYPENUMDataGridViewTextBoxColumn.HeaderText = "№ типа организации";
			this.pPSORGTYPENUMDataGridViewTextBoxColumn.Name = "pPSORGTYPENUMDataGridViewTextBoxColumn";
			this.pPSORGTYPENUMDataGridViewTextBoxColumn.Width = 30;
			// 
			// pPSORGTYPENAMEDataGridViewTextBoxColumn
			// 
			this.pPSORGTYPENAMEDataGridViewTextBoxColumn.DataPropertyName = "PPSORGTYPENAME";
			this.pPSORGTYPENAMEDataGridViewTextBoxColumn.HeaderText = "Наименование типа организации";
			this.pPSORGTYPENAMEDataGridViewTextBoxColumn.Name = "pPSORGTYPENAMEDataGridViewTextBoxColumn";
			// 
			// tabPage5
			// 
			this.tabPage5.Location = new System.Drawing.Point(4, 40);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage5.Size = new System.Drawing.Size(1017, 516);
			this.tabPage5.TabIndex = 2;
			this.tabPage5.Text = "Должности и профессии для целей ППС";
			this.tabPage5.UseVisualStyleBackColor = true;
			// 
			// grdVellabexProf
			// 
			this.grdVellabexProf.AllowUserToAddRows = false;
			this.grdVellabexProf.AllowUserToDeleteRows = false;
			this.grdVellabexProf.BackgroundColor = System.Drawing.SystemColors.Control;
			this.grdVellabexProf.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grdVellabexProf.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdVellabexProf.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.grdVellabexProf.Location = new System.Drawing.Point(3, 3);
			this.grdVellabexProf.Name = "grdVellabexProf";
			this.grdVellabexProf.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.grdVellabexProf.Size = new System.Drawing.Size(1011, 486);
			this.grdVellabexProf.TabIndex = 0;
			// 
			// tabPage4
			// 
			this.tabPage4.Location = new System.Drawing.Point(4, 40);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage4.Size = new System.Drawing.Size(1017, 516);
			this.tabPage4.TabIndex = 1;
			this.tabPage4.Text = "Коды видов деятельности и тарифы ППС";
			this.tabPage4.UseVisualStyleBackColor = true;
			// 
			// grdKindActivities
			// 
			this.grdKindActivities.AllowUserToAddRows = false;
			this.grdKindActivities.AllowUserToDeleteRows = false;
			this.grdKindActivities.BackgroundColor = System.Drawing.SystemColors.Control;
			this.grdKindActivities.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grdKindActivities.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.pPSACTIVITYTYPECODESHORTNAMEDataGridViewTextBoxColumn,
            this.pPSACTIVITYTYPECODEFULLNAMEDataGridViewTextBoxColumn,
            this.bEGINDATEDataGridViewTextBoxColumn,
            this.rECEXPIREDATEDataGridViewTextBoxColumn1,
            this.tARIFFDataGridViewTextBoxColumn});
			this.grdKindActivities.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdKindActivities.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.grdKindActivities.Location = new System.Drawing.Point(3, 3);
			this.grdKindActivities.Name = "grdKindActivities";
			this.grdKindActivities.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.grdKindActivities.Size = new System.Drawing.Size(1011, 486);
			this.grdKindActivities.TabIndex = 0;
			// 
			// pPSACTIVITYTYPECODESHORTNAMEDataGridViewTextBoxColumn
			// 
			this.pPSACTIVITYTYPECODESHORTNAMEDataGridViewTextBoxColumn.DataPropertyName = "PPSACTIVITYTYPECODESHORTNAME";
			this.pPSACTIVITYTYPECODESHORTNAMEDataGridViewTextBoxColumn.HeaderText = "Код";
			this.pPSACTIVITYTYPECODESHORTNAMEDataGridViewTextBoxColumn.Name = "pPSACTIVITYTYPECODESHORTNAMEDataGridViewTextBoxColumn";
			// 
			// pPSACTIVITYTYPECODEFULLNAMEDataGridViewTextBoxColumn
			// 
			this.pPSACTIVITYTYPECODEFULLNAMEDataGridViewTextBoxColumn.DataPropertyName = "PPSACTIVITYTYPECODEFULLNAME";
			this.pPSACTIVITYTYPECODEFULLNAMEDataGridViewTextBoxColumn.HeaderText = "Вид деятельности";
			this.pPSACTIVITYTYPECODEFULLNAMEDataGridViewTextBoxColumn.Name = "pPSACTIVITYTYPECODEFULLNAMEDataGridViewTextBoxColumn";
			// 
			// bEGINDATEDataGridViewTextBoxColumn
			// 
			this.bEGINDATEDataGridViewTextBoxColumn.DataPropertyName = "BEGINDATE";
			this.bEGINDATEDataGridViewTextBoxColumn.HeaderText = "Период с ";
			this.bEGINDATEDataGridViewTextBoxColumn.Name = "bEGINDATEDataGridViewTextBoxColumn";
			// 
			// rECEXPIREDATEDataGridViewTextBoxColumn1
			// 
			this.rECEXPIREDATEDataGridViewTextBoxColumn1.DataPropertyName = "RECEXPIREDATE";
			this.rECEXPIREDATEDataGridViewTextBoxColumn1.HeaderText = "Период по";
			this.rECEXPIREDATEDataGridViewTextBoxColumn1.Name = "rECEXPIREDATEDataGridViewTextBoxColumn1";
			// 
			// tARIFFDataGridViewTextBoxColumn
			// 
			this.tARIFFDataGridViewTextBoxColumn.DataPropertyName = "TARIFF";
			this.tARIFFDataGridViewTextBoxColumn.HeaderText = "Тариф";
			this.tARIFFDataGridViewTextBoxColumn.Name = "tARIFFDataGridViewTextBoxColumn";
			// 
			// tabPage3
			// 
			this.tabPage3.Location = new System.Drawing.Point(4, 40);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage3.Size = new System.Drawing.Size(1017, 516);
			this.tabPage3.TabIndex = 0;
			this.tabPage3.Text = "ОКРБ";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// dgrOKRB
			// 
			this.dgrOKRB.AllowUserToAddRows = false;
			this.dgrOKRB.AllowUserToDeleteRows = false;
			this.dgrOKRB.BackgroundColor = System.Drawing.SystemColors.Control;
			this.dgrOKRB.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgrOKRB.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.oKRBCODEDataGridViewTextBoxColumn1,
            this.oKRBNAMEDataGridViewTextBoxColumn1,
            this.rECEXPIREDATEDataGridViewTextBoxColumn,
            this.bEGINDATEDataGridViewTextBoxColumn2});
			this.dgrOKRB.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgrOKRB.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dgrOKRB.Location = new System.Drawing.Point(3, 3);
			this.dgrOKRB.Name = "dgrOKRB";
			this.dgrOKRB.ReadOnly = true;
			this.dgrOKRB.Size = new System.Drawing.Size(1011, 486);
			this.dgrOKRB.TabIndex = 0;
			// 
			// oKRBCODEDataGridViewTextBoxColumn1
			// 
			this.oKRBCODEDataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
			this.oKRBCODEDataGridViewTextBoxColumn1.DataPropertyName = "OKRBCODE";
			this.oKRBCODEDataGridViewTextBoxColumn1.HeaderText = "Код профессии";
			this.oKRBCODEDataGridViewTextBoxColumn1.Name = "oKRBCODEDataGridViewTextBoxColumn1";
			this.oKRBCODEDataGridViewTextBoxColumn1.ReadOnly = true;
			// 
			// oKRBNAMEDataGridViewTextBoxColumn1
			// 
			this.oKRBNAMEDataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
			this.oKRBNAMEDataGridViewTextBoxColumn1.DataPropertyName = "OKRBNAME";
			this.oKRBNAMEDataGridViewTextBoxColumn1.HeaderText = "Наименование профессии/должности";
			this.oKRBNAMEDataGridViewTextBoxColumn1.Name = "oKRBNAMEDataGridViewTextBoxColumn1";
			this.oKRBNAMEDataGridViewTextBoxColumn1.ReadOnly = true;
			// 
			// rECEXPIREDATEDataGridViewTextBoxColumn
			// 
			this.rECEXPIREDATEDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
			this.rECEXPIREDATEDataGridViewTextBoxColumn.DataPropertyName = "RECEXPIREDATE";
			this.rECEXPIREDATEDataGridViewTextBoxColumn.HeaderText = "Период действия с";
			this.rECEXPIREDATEDataGridViewTextBoxColumn.Name = "rECEXPIREDATEDataGridViewTextBoxColumn";
			this.rECEXPIREDATEDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// bEGINDATEDataGridViewTextBoxColumn2
			// 
			this.bEGINDATEDataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
			this.bEGINDATEDataGridViewTextBoxColumn2.DataPropertyName = "BEGINDATE";
			this.bEGINDATEDataGridViewTextBoxColumn2.HeaderText = "Период действия по";
			this.bEGINDATEDataGridViewTextBoxColumn2.Name = "bEGINDATEDataGridViewTextBoxColumn2";
			this.bEGINDATEDataGridViewTextBoxColumn2.ReadOnly = true;
			// 
			// tabPage10
			// 
			this.tabPage10.Location = new System.Drawing.Point(4, 40);
			this.tabPage10.Name = "tabPage10";
			this.tabPage10.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage10.Size = new System.Drawing.Size(1017, 516);
			this.tabPage10.TabIndex = 7;
			this.tabPage10.Text = "Организационная структура страхователя";
			this.tabPage10.UseVisualStyleBackColor = true;
			// 
			// grdPayersOrgStruct
			// 
			this.grdPayersOrgStruct.AllowUserToAddRows = false;
			this.grdPayersOrgStruct.AllowUserToDeleteRows = false;
			this.grdPayersOrgStruct.BackgroundColor = System.Drawing.SystemColors.Control;
			this.grdPayersOrgStruct.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grdPayersOrgStruct.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sUBDIVISIONCODEDataGridViewTextBoxColumn,
            this.pAYERSUBDIVISIONDICTNAMEDataGridViewTextBoxColumn,
            this.pAYERSUBDIVISIONNAMEDataGridViewTextBoxColumn,
            this.aDDRESSDataGridViewTextBoxColumn,
            this.rEGDATEDataGridViewTextBoxColumn,
            this.rEGREASONDataGridViewTextBoxColumn,
            this.lIQUIDATIONDATEDataGridViewTextBoxColumn,
            this.lIQUIDATIONREASONDataGridViewTextBoxColumn,
            this.sUBDIVISIONSTATENAMEDataGridViewTextBoxColumn,
            this.pAYERSUBDIVISIONIDDataGridViewTextBoxColumn});
			this.grdPayersOrgStruct.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdPayersOrgStruct.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.grdPayersOrgStruct.Location = new System.Drawing.Point(3, 3);
			this.grdPayersOrgStruct.Name = "grdPayersOrgStruct";
			this.grdPayersOrgStruct.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.grdPayersOrgStruct.Size = new System.Drawing.Size(1011, 486);
			this.grdPayersOrgStruct.TabIndex = 0;
			// 
			// sUBDIVISIONCODEDataGridViewTextBoxColumn
			// 
			this.sUBDIVISIONCODEDataGridViewTextBoxColumn.DataPropertyName = "SUBDIVISIONCODE";
			this.sUBDIVISIONCODEDataGridViewTextBoxColumn.HeaderText = "Код структурного подразделения";
			this.sUBDIVISIONCODEDataGridViewTextBoxColumn.Name = "sUBDIVISIONCODEDataGridViewTextBoxColumn";
			// 
			// pAYERSUBDIVISIONDICTNAMEDataGridViewTextBoxColumn
			// 
			this.pAYERSUBDIVISIONDICTNAMEDataGridViewTextBoxColumn.DataPropertyName = "PAYERSUBDIVISIONDICTNAME";
			this.pAYERSUBDIVISIONDICTNAMEDataGridViewTextBoxColumn.HeaderText = "Вид,подвид и тип структурного подразделения";
			this.pAYERSUBDIVISIONDICTNAMEDataGridViewTextBoxColumn.Name = "pAYERSUBDIVISIONDICTNAMEDataGridViewTextBoxColumn";
			// 
			// pAYERSUBDIVISIONNAMEDataGridViewTextBoxColumn
			// 
			this.pAYERSUBDIVISIONNAMEDataGridViewTextBoxColumn.DataPropertyName = "PAYERSUBDIVISIONNAME";
			this.pAYERSUBDIVISIONNAMEDataGridViewTextBoxColumn.HeaderText = "Наименование структурного подразделения";
			this.pAYERSUBDIVISIONNAMEDataGridViewTextBoxColumn.Name = "pAYERSUBDIVISIONNAMEDataGridViewTextBoxColumn";
			// 
			// aDDRESSDataGridViewTextBoxColumn
			// 
			this.aDDRESSDataGridViewTextBoxColumn.DataPropertyName = "ADDRESS";
			this.aDDRESSDataGridViewTextBoxColumn.HeaderText = "Адрес структурного подразделения";
			this.aDDRESSDataGridViewTextBoxColumn.Name = "aDDRESSDataGridViewTextBoxColumn";
			// 
			// rEGDATEDataGridViewTextBoxColumn
			// 
			this.rEGDATEDataGridViewTextBoxColumn.DataPropertyName = "REGDATE";
			this.rEGDATEDataGridViewTextBoxColumn.HeaderText = "Дата создания структурного подразделения";
			this.rEGDATEDataGridViewTextBoxColumn.Name = "rEGDATEDataGridViewTextBoxColumn";
			// 
			// rEGREASONDataGridViewTextBoxColumn
			// 
			this.rEGREASONDataGridViewTextBoxColumn.DataPropertyName = "REGREASON";
			this.rEGREASONDataGridViewTextBoxColumn.HeaderText = "Основание для создания структурного подразделения";
			this.rEGREASONDataGridViewTextBoxColumn.Name = "rEGREASONDataGridViewTextBoxColumn";
			// 
			// lIQUIDATIONDATEDataGridViewTextBoxColumn
			// 
			this.lIQUIDATIONDATEDataGridViewTextBoxColumn.DataPropertyName = "LIQUIDATIONDATE";
			this.lIQUIDATIONDATEDataGridViewTextBoxColumn.HeaderText = "Дата ликвидации структурного подразделения";
			this.lIQUIDATIONDATEDataGridViewTextBoxColumn.Name = "lIQUIDATIONDATEDataGridViewTextBoxColumn";
			// 
			// lIQUIDATIONREASONDataGridViewTextBoxColumn
			// 
			this.lIQUIDATIONREASONDataGridViewTextBoxColumn.DataPropertyName = "LIQUIDATIONREASON";
			this.lIQUIDATIONREASONDataGridViewTextBoxColumn.HeaderText = "Основание для ликвидации структурного подразделения";
			this.lIQUIDATIONREASONDataGridViewTextBoxColumn.Name = "lIQUIDATIONREASONDataGridViewTextBoxColumn";
			// 
			// sUBDIVISIONSTATENAMEDataGridViewTextBoxColumn
			// 
			this.sUBDIVISIONSTATENAMEDataGridViewTextBoxColumn.DataPropertyName = "SUBDIVISIONSTATENAME";
			this.sUBDIVISIONSTATENAMEDataGridViewTextBoxColumn.HeaderText = "Статус";
			this.sUBDIVISIONSTATENAMEDataGridViewTextBoxColumn.Name = "sUBDIVISIONSTATENAMEDataGridViewTextBoxColumn";
			// 
			// pAYERSUBDIVISIONIDDataGridViewTextBoxColumn
			// 
			this.pAYERSUBDIVISIONIDDataGridViewTextBoxColumn.DataPropertyName = "PAYERSUBDIVISIONID";
			this.pAYERSUBDIVISIONIDDataGridViewTextBoxColumn.HeaderText = "Номер структурного подразделения";
			this.pAYERSUBDIVISIONIDDataGridViewTextBoxColumn.Name = "pAYERSUBDIVISIONIDDataGridViewTextBoxColumn";
			// 
			// reportToolStripMenuItem
			// 
			this.reportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnItmNewReport,
            this.mnItmDeleteReport,
            this.mnItmSaveToXML,
            this.mnItmLoadXML,
            this.mnItmReportData,
            this.mnItmPrint,
            this.mnItmPrintSelected});
			this.reportToolStripMenuItem.Name = "reportToolStripMenuItem";
			this.reportToolStripMenuItem.Size = new System.Drawing.Size(73, 20);
			this.reportToolStripMenuItem.Text = "Перечень";
			// 
			// mnItmNewReport
			// 
			this.mnItmNewReport.Name = "mnItmNewReport";
			this.mnItmNewReport.Size = new System.Drawing.Size(252, 22);
			this.mnItmNewReport.Text = "Создать новый перечень";
			this.mnItmNewReport.Click += new System.EventHandler(this.mnItmNewReport_Click);
			// 
			// mnItmDeleteReport
			// 
			this.mnItmDeleteReport.Name = "mnItmDeleteReport";
			this.mnItmDeleteReport.Size = new System.Drawing.Size(252, 22);
			this.mnItmDeleteReport.Text = "Удалить текущий перечень";
			this.mnItmDeleteReport.Click += new System.EventHandler(this.mnItmDeleteReport_Click);
			// 
			// mnItmSaveToXML
			// 
			this.mnItmSaveToXML.Name = "mnItmSaveToXML";
			this.mnItmSaveToXML.Size = new System.Drawing.Size(252, 22);
			this.mnItmSaveToXML.Text = "Выгрузить перечень";
			this.mnItmSaveToXML.Click += new System.EventHandler(this.mnItmSaveToXML_Click);
			// 
			// mnItmLoadXML
			// 
			this.mnItmLoadXML.Name = "mnItmLoadXML";
			this.mnItmLoadXML.Size = new System.Drawing.Size(252, 22);
			this.mnItmLoadXML.Text = "Загрузить файл ответа";
			this.mnItmLoadXML.Click += new System.EventHandler(this.mnItmLoadXML_Click);
			// 
			// mnItmReportData
			// 
			this.mnItmReportData.Name = "mnItmReportData";
			this.mnItmReportData.Size = new System.Drawing.Size(252, 22);
			this.mnItmReportData.Text = "Параметры перечня";
			this.mnItmReportData.Click += new System.EventHandler(this.mnItmChangeOrgData_Click);
			// 
			// mnItmPrint
			// 
			this.mnItmPrint.Name = "mnItmPrint";
			this.mnItmPrint.Size = new System.Drawing.Size(252, 22);
			this.mnItmPrint.Text = "Печать";
			this.mnItmPrint.Click += new System.EventHandler(this.mnItmPrint_Click);
			// 
			// mnItmPrintSelected
			// 
			this.mnItmPrintSelected.Name = "mnItmPrintSelected";
			this.mnItmPrintSelected.Size = new System.Drawing.Size(252, 22);
			this.mnItmPrintSelected.Text = "Печать выделенного фрагмента";
			this.mnItmPrintSelected.Click += new System.EventHandler(this.mnItmPrintSelected_Click);
			// 
			// mnItmClearDB
			// 
			this.mnItmClearDB.Name = "mnItmClearDB";
			this.mnItmClearDB.Size = new System.Drawing.Size(69, 20);
			this.mnItmClearDB.Text = "очистить";
			this.mnItmClearDB.Click += new System.EventHandler(this.mnItmClearDB_Click);
			// 
			// mnItmSetPeriodProfession
			// 
			this.mnItmSetPeriodProfession.Name = "mnItmSetPeriodProfession";
			this.mnItmSetPeriodProfession.Size = new System.Drawing.Size(124, 20);
			this.mnItmSetPeriodProfession.Text = "SetPeriodProfession";
			this.mnItmSetPeriodProfession.Visible = false;
			this.mnItmSetPeriodProfession.Click += new System.EventHandler(this.mnItmSetPeriodProfession_Click);
			// 
			// mnItmDictionary
			// 
			this.mnItmDictionary.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnItmVellabexProf,
            this.mnItmActivityTypes,
            this.mnItmOkrb,
            this.mnItmSpecialMarks,
            this.mnItmOrgSubType,
            this.mnItmProfDet,
            this.mnItmOrgStatus,
            this.mnItmOKRBOfficialDoc2017});
			this.mnItmDictionary.Name = "mnItmDictionary";
			this.mnItmDictionary.Size = new System.Drawing.Size(94, 20);
			this.mnItmDictionary.Text = "Справочники";
			// 
			// mnItmVellabexProf
			// 
			this.mnItmVellabexProf.Name = "mnItmVellabexProf";
			this.mnItmVellabexProf.Size = new System.Drawing.Size(826, 22);
			this.mnItmVellabexProf.Text = "Должности и профессии для целей ППС";
			this.mnItmVellabexProf.Click += new System.EventHandler(this.Dictionary_Click);
			// 
			// mnItmActivityTypes
			// 
			this.mnItmActivityTypes.Name = "mnItmActivityTypes";
			this.mnItmActivityTypes.Size = new System.Drawing.Size(826, 22);
			this.mnItmActivityTypes.Text = "Коды видов деятельности и тарифы ППС ";
			this.mnItmActivityTypes.Click += new System.EventHandler(this.Dictionary_Click);
			// 
			// mnItmOkrb
			// 
			this.mnItmOkrb.Name = "mnItmOkrb";
			this.mnItmOkrb.Size = new System.Drawing.Size(826, 22);
			this.mnItmOkrb.Text = "ОКРБ-2009";
			this.mnItmOkrb.Click += new System.EventHandler(this.Dictionary_Click);
			// 
			// mnItmSpecialMarks
			// 
			this.mnItmSpecialMarks.Name = "mnItmSpecialMarks";
			this.mnItmSpecialMarks.Size = new System.Drawing.Size(826, 22);
			this.mnItmSpecialMarks.Text = "Особые показатели";
			this.mnItmSpecialMarks.Click += new System.EventHandler(this.Dictionary_Click);
			// 
			// mnItmOrgSubType
			// 
			this.mnItmOrgSubType.Name = "mnItmOrgSubType";
			this.mnItmOrgSubType.Size = new System.Drawing.Size(826, 22);
			this.mnItmOrgSubType.Text = "Подтипы структурных подразделений";
			this.mnItmOrgSubType.Click += new System.EventHandler(this.Dictionary_Click);
			// 
			// mnItmProfDet
			// 
			this.mnItmProfDet.Name = "mnItmProfDet";
			this.mnItmProfDet.Size = new System.Drawing.Size(826, 22);
			this.mnItmProfDet.Text = "Производные должности/профессии";
			this.mnItmProfDet.Click += new System.EventHandler(this.Dictionary_Click);
			// 
			// mnItmOrgStatus
			// 
			this.mnItmOrgStatus.Name = "mnItmOrgStatus";
			this.mnItmOrgStatus.Size = new System.Drawing.Size(826, 22);
			this.mnItmOrgStatus.Text = "Коды  страхователя";
			this.mnItmOrgStatus.Click += new System.EventHandler(this.Dictionary_Click);
			// 
			// mnItmOKRBOfficialDoc2017
			// 
			this.mnItmOKRBOfficialDoc2017.Name = "mnItmOKRBOfficialDoc2017";
			this.mnItmOKRBOfficialDoc2017.Size = new System.Drawing.Size(826, 22);
			this.mnItmOKRBOfficialDoc2017.Text = "Таблица соответствий справочников «Должности и профессии для целей профессиональн" +
    "ого пенсионного страхования» и ОКРБ-2017";
			this.mnItmOKRBOfficialDoc2017.Click += new System.EventHandler(this.Dictionary_Click);
			// 
			// mnItmStatusHistory
			// 
			this.mnItmStatusHistory.Name = "mnItmStatusHistory";
			this.mnItmStatusHistory.Size = new System.Drawing.Size(231, 22);
			this.mnItmStatusHistory.Text = "История кодов страхователя";
			this.mnItmStatusHistory.Click += new System.EventHandler(this.Dictionary_Click);
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.файлToolStripMenuItem,
            this.reportToolStripMenuItem,
            this.payerToolStripMenuItem,
            this.mnItmDictionary,
            this.settingsToolStripMenuItem,
            this.HelpGroupToolStripMenuItem,
            this.exitToolStripMenuItem,
            this.mnItmClearDB,
            this.mnItmSetPeriodProfession});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(1196, 24);
			this.menuStrip1.TabIndex = 3;
			this.menuStrip1.Text = "mnMain";
			// 
			// файлToolStripMenuItem
			// 
			this.файлToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LoadDataFileToolStripMenuItem});
			this.файлToolStripMenuItem.Name = "файлToolStripMenuItem";
			this.файлToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
			this.файлToolStripMenuItem.Text = "Файл";
			// 
			// LoadDataFileToolStripMenuItem
			// 
			this.LoadDataFileToolStripMenuItem.Name = "LoadDataFileToolStripMenuItem";
			this.LoadDataFileToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
			this.LoadDataFileToolStripMenuItem.Text = "Загрузить архив данных";
			this.LoadDataFileToolStripMenuItem.Click += new System.EventHandler(this.LoadDataFileToolStripMenuItem_Click);
			// 
			// payerToolStripMenuItem
			// 
			this.payerToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.страховательToolStripMenuItem,
            this.mnItmStatusHistory});
			this.payerToolStripMenuItem.Name = "payerToolStripMenuItem";
			this.payerToolStripMenuItem.Size = new System.Drawing.Size(93, 20);
			this.payerToolStripMenuItem.Text = "Страхователь";
			// 
			// страховательToolStripMenuItem
			// 
			this.страховательToolStripMenuItem.Name = "страховательToolStripMenuItem";
			this.страховательToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
			this.страховательToolStripMenuItem.Text = "Страхователь";
			this.страховательToolStripMenuItem.Click += new System.EventHandler(this.payerToolStripMenuItem_Click);
			// 
			// settingsToolStripMenuItem
			// 
			this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnItmMode1,
            this.mnItmMode2});
			this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
			this.settingsToolStripMenuItem.Size = new System.Drawing.Size(79, 20);
			this.settingsToolStripMenuItem.Text = "Настройки";
			// 
			// mnItmMode1
			// 
			this.mnItmMode1.Checked = true;
			this.mnItmMode1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mnItmMode1.Name = "mnItmMode1";
			this.mnItmMode1.Size = new System.Drawing.Size(381, 22);
			this.mnItmMode1.Text = "Режим 1 (основание - особый показатель - профессия)";
			this.mnItmMode1.Click += new System.EventHandler(this.mnItmMode1_Click);
			// 
			// mnItmMode2
			// 
			this.mnItmMode2.Name = "mnItmMode2";
			this.mnItmMode2.Size = new System.Drawing.Size(381, 22);
			this.mnItmMode2.Text = "Режим 2 (основание - профессия - особый показатель)";
			this.mnItmMode2.Click += new System.EventHandler(this.mnItmMode2_Click);
			// 
			// HelpGroupToolStripMenuItem
			// 
			this.HelpGroupToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.HelpToolStripMenuItem,
            this.aboutToolStripMenuItem});
			this.HelpGroupToolStripMenuItem.Name = "HelpGroupToolStripMenuItem";
			this.HelpGroupToolStripMenuItem.Size = new System.Drawing.Size(94, 20);
			this.HelpGroupToolStripMenuItem.Text = "О программе";
			// 
			// HelpToolStripMenuItem
			// 
			this.HelpToolStripMenuItem.Name = "HelpToolStripMenuItem";
			this.HelpToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
			this.HelpToolStripMenuItem.Text = "Помощь";
			this.HelpToolStripMenuItem.Click += new System.EventHandler(this.HelpToolStripMenuItem_Click);
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
			this.aboutToolStripMenuItem.Text = "О программе";
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(53, 20);
			this.exitToolStripMenuItem.Text = "Выход";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.mnItmExit_Click);
			// 
			// printPreviewDialog
			// 
			this.printPreviewDialog.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.printPreviewDialog.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.printPreviewDialog.ClientSize = new System.Drawing.Size(400, 300);
			this.printPreviewDialog.Enabled = true;
			this.printPreviewDialog.Icon = VELLABEX.Nabivalka.Helpers.BitmapUtils.LoadIcon( "Images/printPreviewDialog.ico");
			this.printPreviewDialog.Name = "printPreviewDialog";
			this.printPreviewDialog.Visible = false;
			// 
			// printDialog
			// 
			this.printDialog.Document = this.printDocument;
			this.printDialog.UseEXDialog = true;
			// 
			// OrderNum
			// 
			this.OrderNum.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
			this.OrderNum.DataPropertyName = "OrderNum";
			this.OrderNum.HeaderText = "№ п.п.";
			this.OrderNum.Name = "OrderNum";
			this.OrderNum.ReadOnly = true;
			// 
			// ReportID
			// 
			this.ReportID.Name = "ReportID";
			// 
			// RowId
			// 
			this.RowId.Name = "RowId";
			// 
			// Reason
			// 
			this.Reason.Name = "Reason";
			// 
			// ProfessionCode
			// 
			this.ProfessionCode.Name = "ProfessionCode";
			// 
			// ProfessionName
			// 
			this.ProfessionName.Name = "ProfessionName";
			// 
			// SubDivName
			// 
			this.SubDivName.Name = "SubDivName";
			// 
			// SubDivCode
			// 
			this.SubDivCode.Name = "SubDivCode";
			// 
			// SpecialMark
			// 
			this.SpecialMark.Name = "SpecialMark";
			// 
			// ActivityTypeCodeName
			// 
			this.ActivityTypeCodeName.Name = "ActivityTypeCodeName";
			// 
			// Tariff
			// 
			this.Tariff.Name = "Tariff";
			// 
			// WorkplacesAmount
			// 
			this.WorkplacesAmount.Name = "WorkplacesAmount";
			// 
			// BeginDate
			// 
			this.BeginDate.Name = "BeginDate";
			// 
			// CancelDate
			// 
			this.CancelDate.Name = "CancelDate";
			// 
			// EndDate
			// 
			this.EndDate.Name = "EndDate";
			// 
			// RowType
			// 
			this.RowType.Name = "RowType";
			// 
			// RowTypeIcon
			// 
			this.RowTypeIcon.Name = "RowTypeIcon";
			// 
			// ActualDateFrom
			// 
			this.ActualDateFrom.Name = "ActualDateFrom";
			// 
			// ActualDateTo
			// 
			this.ActualDateTo.Name = "ActualDateTo";
			// 
			// DeletedByReportNum
			// 
			this.DeletedByReportNum.Name = "DeletedByReportNum";
			// 
			// DeletedByRowNum
			// 
			this.DeletedByRowNum.Name = "DeletedByRowNum";
			// 
			// IsUnloaded
			// 
			this.IsUnloaded.Name = "IsUnloaded";
			// 
			// ParentID
			// 
			this.ParentID.Name = "ParentID";
			// 
			// ReportStartDate
			// 
			this.ReportStartDate.Name = "ReportStartDate";
			// 
			// CertificationOrder
			// 
			this.CertificationOrder.Name = "CertificationOrder";
			// 
			// VELLABEXForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1196, 692);
			this.Controls.Add(this.dgvReport);
			this.Controls.Add(this.tabMain);
			this.Controls.Add(this.menuStrip1);
			this.Icon = VELLABEX.Nabivalka.Helpers.BitmapUtils.LoadIcon( "Images/this.icon.ico");
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "VELLABEXForm";
			this.Text = "Формирование Перечня ППС";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VELLABEXForm_FormClosing);
			this.Load += new System.EventHandler(this.Form1_Load);
			this.Shown += new System.EventHandler(this.VELLABEXForm_Shown);
			this.tabReportPage.ResumeLayout(false);
			this.tabReportPage.PerformLayout();
			this.gbFormPeriod.ResumeLayout(false);
			this.gbFormPeriod.PerformLayout();
			this.gbFilters.ResumeLayout(false);
			this.gbFilters.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvReport)).EndInit();
			this.tabMain.ResumeLayout(false);
			this.tabEditPage.ResumeLayout(false);
			this.gbChain.ResumeLayout(false);
			this.gbChain.PerformLayout();
			this.gbEditFilters.ResumeLayout(false);
			this.gbEditFilters.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdOrgKind)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdProfDet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tBLPROFESSIONDETAILBindingSource1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.drdSpesicalMark)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdStatus)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdVellabexProf)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdKindActivities)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgrOKRB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdPayersOrgStruct)).EndInit();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TabPage tabReportPage;
		private System.Windows.Forms.GroupBox gbFormPeriod;
		private System.Windows.Forms.Button btnFormDate;
		private System.Windows.Forms.Label lblEndFormDate;
		private InputDateControl dtEndFormPeriod;
		private System.Windows.Forms.Label lblStartFormDate;
		private InputDateControl dtStartFormPeriod;
		private System.Windows.Forms.GroupBox gbFilters;
		private System.Windows.Forms.Label lblOrgSubType;
		private System.Windows.Forms.ComboBox cbTariffFilter;
		private System.Windows.Forms.TextBox txtProfCodeFillter;
		private System.Windows.Forms.ComboBox cbActivityTypeCodeFilter;
		private InputDateControl dtStartDateFilter;
		private System.Windows.Forms.ComboBox cbOrgSubTypeFilter;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cbReasonFilter;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button btnFilter;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btnFilterReset;
		private System.Windows.Forms.ComboBox cbReports;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.DataGridView dgvReport;
		private System.Windows.Forms.TabControl tabMain;
		private System.Windows.Forms.TabPage tabEditPage;
		private System.Windows.Forms.Button btnDeleteAllChain;
		private System.Windows.Forms.Button btnCutPeriod;
		private System.Windows.Forms.Label lbReportStartDate;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.GroupBox gbChain;
		private System.Windows.Forms.RadioButton rdbAllRec;
		private System.Windows.Forms.RadioButton rdbChainRec;
		private System.Windows.Forms.GroupBox gbEditFilters;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label14;
		private InputDateControl dtFilterActualPeriodEnd;
		private InputDateControl dtFilterActualPeriodStart;
		private System.Windows.Forms.ComboBox cbReasonFilterInFormation;
		private System.Windows.Forms.ComboBox cbActivityTypeCodeFilterInFormation;
		private System.Windows.Forms.TextBox txtProfCodeFilterInFormation;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.ComboBox cbRowTypeFilter;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.CheckBox checkBoxActualRowFilter;
		private System.Windows.Forms.TextBox txtRowNum;
		private System.Windows.Forms.TextBox txtReportFilter;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Button btnEditFilter;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Button btnResetEditFilter;
		private System.Windows.Forms.Button btnDeleteChainLink;
		private System.Windows.Forms.Button btnExtendPeriod;
		private System.Windows.Forms.Button btnRestoreRow;
		private System.Windows.Forms.Button btnEditPeriods;
		private System.Windows.Forms.Button btnDeleteRow;
		private System.Windows.Forms.Button btnEditWorkPlaces;
		private System.Windows.Forms.Button btnAddRow;
		private System.Windows.Forms.TabPage tabPage9;
		private System.Windows.Forms.DataGridView grdOrgKind;
		private System.Windows.Forms.DataGridViewTextBoxColumn oRGSUBTYPEIDDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn oRGSUBTYPENAMEDataGridViewTextBoxColumn;
		private System.Windows.Forms.TabPage tabPage8;
		private System.Windows.Forms.DataGridView grdProfDet;
		private System.Windows.Forms.DataGridViewTextBoxColumn pROFESSIONDETAILCODEDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn pROFESSIONDETAILNAMEDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn pROFESSIONDETAILTYPEDataGridViewTextBoxColumn;
		private System.Windows.Forms.BindingSource tBLPROFESSIONDETAILBindingSource1;
		private System.Windows.Forms.TabPage tabPage7;
		private System.Windows.Forms.DataGridView drdSpesicalMark;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
		private System.Windows.Forms.DataGridViewTextBoxColumn pARAGRAPHNUMDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn pARAGRAPHNAMEDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn sUBPARAGRAPHNUMDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn sUBPARAGRAPHNAMEDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
		private System.Windows.Forms.TabPage tabPage6;
		private System.Windows.Forms.DataGridView grdStatus;
		private System.Windows.Forms.DataGridViewTextBoxColumn pPSORGKINDNUMDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn pPSORGKINDNAMEDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn pPSORGDEPARTMENTKINDNUMDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn pPSORGDEPARTMENTKINDNAMEDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn pPSORGSUBKINDNUMDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn pPSORGSUBKINDNAMEDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn pPSORGTYPENUMDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn pPSORGTYPENAMEDataGridViewTextBoxColumn;
		private System.Windows.Forms.TabPage tabPage5;
		private System.Windows.Forms.DataGridView grdVellabexProf;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.DataGridView grdKindActivities;
		private System.Windows.Forms.DataGridViewTextBoxColumn pPSACTIVITYTYPECODESHORTNAMEDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn pPSACTIVITYTYPECODEFULLNAMEDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn bEGINDATEDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn rECEXPIREDATEDataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn tARIFFDataGridViewTextBoxColumn;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.DataGridView dgrOKRB;
		private System.Windows.Forms.DataGridViewTextBoxColumn oKRBCODEDataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn oKRBNAMEDataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn rECEXPIREDATEDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn bEGINDATEDataGridViewTextBoxColumn2;
		private System.Windows.Forms.TabPage tabPage10;
		private System.Windows.Forms.DataGridView grdPayersOrgStruct;
		private System.Windows.Forms.DataGridViewTextBoxColumn sUBDIVISIONCODEDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn pAYERSUBDIVISIONDICTNAMEDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn pAYERSUBDIVISIONNAMEDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn aDDRESSDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn rEGDATEDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn rEGREASONDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn lIQUIDATIONDATEDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn lIQUIDATIONREASONDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn sUBDIVISIONSTATENAMEDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn pAYERSUBDIVISIONIDDataGridViewTextBoxColumn;
		private System.Windows.Forms.ToolStripMenuItem reportToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem mnItmNewReport;
		private System.Windows.Forms.ToolStripMenuItem mnItmDeleteReport;
		private System.Windows.Forms.ToolStripMenuItem mnItmSaveToXML;
		private System.Windows.Forms.ToolStripMenuItem mnItmLoadXML;
		private System.Windows.Forms.ToolStripMenuItem mnItmReportData;
		private System.Windows.Forms.ToolStripMenuItem mnItmPrint;
		private System.Windows.Forms.ToolStripMenuItem mnItmPrintSelected;
		private System.Windows.Forms.ToolStripMenuItem mnItmClearDB;
		private System.Windows.Forms.ToolStripMenuItem mnItmSetPeriodProfession;
		private System.Windows.Forms.ToolStripMenuItem mnItmDictionary;
		private System.Windows.Forms.ToolStripMenuItem mnItmVellabexProf;
		private System.Windows.Forms.ToolStripMenuItem mnItmActivityTypes;
		private System.Windows.Forms.ToolStripMenuItem mnItmOkrb;
		private System.Windows.Forms.ToolStripMenuItem mnItmSpecialMarks;
		private System.Windows.Forms.ToolStripMenuItem mnItmOrgSubType;
		private System.Windows.Forms.ToolStripMenuItem mnItmProfDet;
		private System.Windows.Forms.ToolStripMenuItem mnItmOrgStatus;
		private System.Windows.Forms.ToolStripMenuItem mnItmOKRBOfficialDoc2017;
		private System.Windows.Forms.ToolStripMenuItem mnItmStatusHistory;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem LoadDataFileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem payerToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem mnItmMode1;
		private System.Windows.Forms.ToolStripMenuItem mnItmMode2;
		private System.Windows.Forms.ToolStripMenuItem HelpGroupToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem HelpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.PrintPreviewDialog printPreviewDialog;
		private System.Drawing.Printing.PrintDocument printDocument;
		private System.Windows.Forms.PrintDialog printDialog;
		private System.Windows.Forms.DataGridViewTextBoxColumn OrderNum;
		private System.Windows.Forms.DataGridViewTextBoxColumn ReportID;
		private System.Windows.Forms.DataGridViewTextBoxColumn RowId;
		private System.Windows.Forms.DataGridViewTextBoxColumn Reason;
		private System.Windows.Forms.DataGridViewTextBoxColumn ProfessionCode;
		private System.Windows.Forms.DataGridViewTextBoxColumn ProfessionName;
		private System.Windows.Forms.DataGridViewTextBoxColumn SubDivName;
		private System.Windows.Forms.DataGridViewTextBoxColumn SubDivCode;
		private System.Windows.Forms.DataGridViewTextBoxColumn SpecialMark;
		private System.Windows.Forms.DataGridViewTextBoxColumn ActivityTypeCodeName;
		private System.Windows.Forms.DataGridViewTextBoxColumn Tariff;
		private System.Windows.Forms.DataGridViewTextBoxColumn WorkplacesAmount;
		private System.Windows.Forms.DataGridViewTextBoxColumn BeginDate;
		private System.Windows.Forms.DataGridViewTextBoxColumn CancelDate;
		private System.Windows.Forms.DataGridViewTextBoxColumn EndDate;
		private System.Windows.Forms.DataGridViewTextBoxColumn RowType;
		private System.Windows.Forms.DataGridViewImageColumn RowTypeIcon;
		private System.Windows.Forms.DataGridViewTextBoxColumn ActualDateFrom;
		private System.Windows.Forms.DataGridViewTextBoxColumn ActualDateTo;
		private System.Windows.Forms.DataGridViewTextBoxColumn DeletedByReportNum;
		private System.Windows.Forms.DataGridViewTextBoxColumn DeletedByRowNum;
		private System.Windows.Forms.DataGridViewTextBoxColumn IsUnloaded;
		private System.Windows.Forms.DataGridViewTextBoxColumn ParentID;
		private System.Windows.Forms.DataGridViewTextBoxColumn ReportStartDate;
		private System.Windows.Forms.DataGridViewTextBoxColumn CertificationOrder;
		private System.Windows.Forms.ToolStripMenuItem файлToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem страховательToolStripMenuItem;
	}
}

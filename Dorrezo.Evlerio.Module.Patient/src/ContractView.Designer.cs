using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Beo;
using Infragistics.Win.UltraWinGrid;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Services.Legacy.Patient.Contract;
using Infragistics.Win.Misc;

namespace Dorrezo.Evlerio.Module.Patient
{
   public partial class ContractView : SubView
   {
      #region InitializeComponent

      private void InitializeComponent()
      {
         Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
         Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("PatientParticipationDisplay", -1);
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ContractName");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ParticipationRequest");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ParticipationFrom", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Descending, false);
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ParticipationUntil");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("HandedOver");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Received");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CareProviderName");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CareProviderID");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CareProviderParticipationId");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IdentifyingContractName");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ValidityStatus");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ValidityBitmap");
         Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PatientParticipationId");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Participation");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ParticipationCanceledBy");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TypeOfParticipation");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EventTemplateId");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EventTemplateVersionNr");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TemplateType");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PhysicianAlternation");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LastChange");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsDETE");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SortOrderDesc");
         Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
         Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
         Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
         Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
         Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("PatientParticipationDisplay", -1);
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ContractName");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ParticipationRequest");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ParticipationFrom");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ParticipationUntil");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("HandedOver");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Received");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn43 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CareProviderName");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CareProviderID");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn45 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CareProviderParticipationId");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn46 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IdentifyingContractName");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn47 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ValidityStatus");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn48 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ValidityBitmap");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn49 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PatientParticipationId");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn50 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Participation");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn51 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ParticipationCanceledBy");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn52 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TypeOfParticipation");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn53 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EventTemplateId");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn54 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EventTemplateVersionNr");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn55 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TemplateType");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn56 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PhysicianAlternation");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn57 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LastChange");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn58 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsDETE");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn59 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SortOrderDesc");
         Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
         Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
         Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
         Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("DeniedContract", -1);
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn68 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PatientId");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn69 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IdentifyingContractName");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn70 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DateOfDenial");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn71 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CostCenterId");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn72 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TypeOfParticipation");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn73 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name", 0);
         Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
         Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();

         this._gbPatientContract = new GroupBox();
         this._ugExistingPatientContracts = new Infragistics.Win.UltraWinGrid.UltraGrid();
         this._bsExistingPatientContracts = new BindingSource();
         this._bsPotentialPatientContracts = new BindingSource();
         this.panel1 = new Panel();
         this._btDETESend = new Button();
         this._btDETESendConfirmation = new Button();
         this._btDETEGetState = new Button();
         this._cbPatientSignature = new CheckBox();
         this._btApplyForPhysicianAlternation = new Button();
         this._btCancelContract = new Button();

         this._ugPatientContracts = new Infragistics.Win.UltraWinGrid.UltraGrid();
         this._btAddContract = new System.Windows.Forms.Button();
         this._ugDeniedContracts = new Infragistics.Win.UltraWinGrid.UltraGrid();
         this._ubAddToDeniedContracts = new Infragistics.Win.Misc.UltraButton();
         this._ubAddAllToDeniedContracts = new Infragistics.Win.Misc.UltraButton();
         this._ubRemoveFromDeniedContracts = new Infragistics.Win.Misc.UltraButton();
         this._ubRemoveAllFromDeniedContracts = new Infragistics.Win.Misc.UltraButton();
         this._bsDeniedPatientContracts = new BindingSource();
         this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
         this.panel2 = new System.Windows.Forms.Panel();
         this.panel3 = new System.Windows.Forms.Panel();
         this._btActivateContract = new System.Windows.Forms.Button();
         this._lblKVKError = new System.Windows.Forms.Label();
         this.groupBox1 = new System.Windows.Forms.GroupBox();
         this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
         this.toolTip1 = new System.Windows.Forms.ToolTip();

         this._gbPatientContract.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this._ugExistingPatientContracts)).BeginInit();
         this.panel1.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this._ugPatientContracts)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this._ugDeniedContracts)).BeginInit();
         this.tableLayoutPanel1.SuspendLayout();
         this.panel2.SuspendLayout();
         this.panel3.SuspendLayout();
         this.groupBox1.SuspendLayout();
         this.tableLayoutPanel2.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this._bsDeniedPatientContracts)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this._bsExistingPatientContracts)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this._bsPotentialPatientContracts)).BeginInit();
         this.SuspendLayout();
         // 
         // _gbPatientContract
         // 
         this._gbPatientContract.AutoSize = true;
         this._gbPatientContract.Controls.Add(this._ugExistingPatientContracts);
         this._gbPatientContract.Controls.Add(this.panel1);
         this._gbPatientContract.Dock = DockStyle.Fill;
         this._gbPatientContract.Location = new System.Drawing.Point(4, 4);
         this._gbPatientContract.MinimumSize = new System.Drawing.Size(200, 50);
         this._gbPatientContract.Name = "_gbPatientContract";
         this._gbPatientContract.Size = new System.Drawing.Size(771, 241);
         this._gbPatientContract.TabIndex = 0;
         this._gbPatientContract.TabStop = false;
         this._gbPatientContract.Text = "Bestehende Verträge";
         //
         // _ugExistingPatientContracts
         // 
         ultraGridBand1.CardSettings.AutoFit = true;
         ultraGridColumn1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
         ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
         ultraGridColumn1.Header.Caption = "Vertrag";
         ultraGridColumn1.Header.VisiblePosition = 1;
         ultraGridColumn1.LockedWidth = true;
         ultraGridColumn1.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(185, 16);
         ultraGridColumn1.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(185, 24);
         ultraGridColumn1.Width = 190;
         ultraGridColumn2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
         ultraGridColumn2.Format = "dd.MM.yyyy";
         ultraGridColumn2.Header.Caption = "beantragt am";
         ultraGridColumn2.Header.VisiblePosition = 2;
         ultraGridColumn2.Width = 100;
         ultraGridColumn3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
         ultraGridColumn3.AutoSizeEdit = Infragistics.Win.DefaultableBoolean.False;
         ultraGridColumn3.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.None;
         ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
         ultraGridColumn3.Format = "dd.MM.yyyy";
         ultraGridColumn3.Header.Caption = "Teilnahme ab";
         ultraGridColumn3.Header.Fixed = true;
         ultraGridColumn3.Header.VisiblePosition = 3;
         ultraGridColumn3.LockedWidth = true;
         ultraGridColumn3.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(198, 16);
         ultraGridColumn3.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(197, 24);
         ultraGridColumn3.Width = 96;
         ultraGridColumn4.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
         ultraGridColumn4.AutoSizeEdit = Infragistics.Win.DefaultableBoolean.False;
         ultraGridColumn4.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.None;
         ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
         ultraGridColumn4.Format = "dd.MM.yyyy";
         ultraGridColumn4.Header.Caption = "Teilnahme bis";
         ultraGridColumn4.Header.Fixed = true;
         ultraGridColumn4.Header.VisiblePosition = 4;
         ultraGridColumn4.LockedWidth = true;
         ultraGridColumn4.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(190, 16);
         ultraGridColumn4.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(189, 24);
         ultraGridColumn4.Width = 86;
         ultraGridColumn5.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
         ultraGridColumn5.AutoSizeEdit = Infragistics.Win.DefaultableBoolean.False;
         ultraGridColumn5.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.None;
         ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
         ultraGridColumn5.Format = "dd.MM.yyyy";
         ultraGridColumn5.Header.Caption = "Ausgehändigt";
         ultraGridColumn5.Header.VisiblePosition = 5;
         ultraGridColumn5.Width = 76;
         ultraGridColumn6.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
         ultraGridColumn6.AutoSizeEdit = Infragistics.Win.DefaultableBoolean.False;
         ultraGridColumn6.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.None;
         ultraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
         ultraGridColumn6.Format = "dd.MM.yyyy";
         ultraGridColumn6.Header.Caption = "Eingegangen";
         ultraGridColumn6.Header.VisiblePosition = 6;
         ultraGridColumn6.Width = 76;
         ultraGridColumn7.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
         ultraGridColumn7.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
         ultraGridColumn7.Header.Caption = "Behandler";
         ultraGridColumn7.Header.VisiblePosition = 7;
         ultraGridColumn7.Hidden = true;
         ultraGridColumn7.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(191, 16);
         ultraGridColumn7.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(190, 24);
         ultraGridColumn7.Width = 183;
         ultraGridColumn8.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
         ultraGridColumn8.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
         ultraGridColumn8.Header.VisiblePosition = 11;
         ultraGridColumn8.Hidden = true;
         ultraGridColumn9.Header.VisiblePosition = 8;
         ultraGridColumn9.Hidden = true;
         ultraGridColumn9.Width = 115;
         ultraGridColumn10.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
         ultraGridColumn10.Header.VisiblePosition = 13;
         ultraGridColumn10.Hidden = true;
         ultraGridColumn10.Width = 124;
         ultraGridColumn11.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
         ultraGridColumn11.Header.VisiblePosition = 10;
         ultraGridColumn11.Hidden = true;
         ultraGridColumn11.Width = 73;
         ultraGridColumn12.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
         ultraGridColumn12.AutoSizeEdit = Infragistics.Win.DefaultableBoolean.False;
         ultraGridColumn12.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.None;
         ultraGridColumn12.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
         appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
         appearance1.ImageVAlign = Infragistics.Win.VAlign.Middle;
         ultraGridColumn12.CellAppearance = appearance1;
         ultraGridColumn12.Header.Caption = " Status";
         ultraGridColumn12.Header.Fixed = true;
         ultraGridColumn12.Header.VisiblePosition = 0;
         ultraGridColumn12.LockedWidth = true;
         ultraGridColumn12.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
         ultraGridColumn12.Width = 9;
         ultraGridColumn20.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
         ultraGridColumn20.Header.Caption = "bearbeiten";
         ultraGridColumn20.Header.VisiblePosition = 14;
         ultraGridColumn20.Hidden = true;
         ultraGridColumn20.Width = 71;
         ultraGridColumn21.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
         ultraGridColumn21.Header.VisiblePosition = 9;
         ultraGridColumn21.Hidden = true;
         ultraGridColumn21.Width = 77;
         ultraGridColumn22.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
         ultraGridColumn22.AutoSizeEdit = Infragistics.Win.DefaultableBoolean.False;
         ultraGridColumn22.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.None;
         ultraGridColumn22.Header.Caption = "Bemerkung";
         ultraGridColumn22.Header.Fixed = true;
         ultraGridColumn22.Header.VisiblePosition = 12;
         ultraGridColumn22.LockedWidth = true;
         ultraGridColumn22.Width = 130;
         ultraGridColumn23.Header.VisiblePosition = 15;
         ultraGridColumn23.Hidden = true;
         ultraGridColumn23.Width = 101;
         ultraGridColumn24.Header.VisiblePosition = 16;
         ultraGridColumn24.Hidden = true;
         ultraGridColumn24.Width = 90;
         ultraGridColumn25.Header.VisiblePosition = 17;
         ultraGridColumn25.Hidden = true;
         ultraGridColumn25.Width = 107;
         ultraGridColumn26.Header.VisiblePosition = 18;
         ultraGridColumn26.Hidden = true;
         ultraGridColumn26.Width = 104;
         ultraGridColumn27.Header.VisiblePosition = 20;
         ultraGridColumn27.Hidden = true;
         ultraGridColumn27.Width = 103;
         ultraGridColumn28.Header.VisiblePosition = 19;
         ultraGridColumn28.Hidden = true;
         ultraGridColumn28.Width = 82;
         ultraGridColumn29.Header.VisiblePosition = 21;
         ultraGridColumn29.Hidden = true;
         ultraGridColumn29.Width = 52;
         ultraGridColumn30.Header.VisiblePosition = 22;
         ultraGridColumn30.Hidden = true;
         ultraGridColumn30.Width = 89;
         ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25,
            ultraGridColumn26,
            ultraGridColumn27,
            ultraGridColumn28,
            ultraGridColumn29,
            ultraGridColumn30});
         ultraGridBand1.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
         ultraGridBand1.Override.HeaderPlacement = Infragistics.Win.UltraWinGrid.HeaderPlacement.FixedOnTop;
         ultraGridBand1.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
         this._ugExistingPatientContracts.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
         this._ugExistingPatientContracts.DataSource = _bsExistingPatientContracts;
         appearance3.BackColor = System.Drawing.SystemColors.Window;
         appearance3.BorderColor = System.Drawing.Color.Silver;
         this._ugExistingPatientContracts.DisplayLayout.Appearance = appearance3;
         this._ugExistingPatientContracts.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
         this._ugExistingPatientContracts.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
         this._ugExistingPatientContracts.DisplayLayout.GroupByBox.Hidden = true;
         this._ugExistingPatientContracts.DisplayLayout.MaxColScrollRegions = 1;
         this._ugExistingPatientContracts.DisplayLayout.MaxRowScrollRegions = 1;
         appearance4.BackColor = System.Drawing.SystemColors.Highlight;
         appearance4.ForeColor = System.Drawing.SystemColors.HighlightText;
         this._ugExistingPatientContracts.DisplayLayout.Override.ActiveRowAppearance = appearance4;
         this._ugExistingPatientContracts.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
         this._ugExistingPatientContracts.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
         this._ugExistingPatientContracts.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
         appearance5.BackColor = System.Drawing.Color.Transparent;
         appearance5.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
         appearance5.BorderAlpha = Infragistics.Win.Alpha.Transparent;
         appearance5.BorderColor3DBase = System.Drawing.Color.Transparent;
         appearance5.ForeColor = System.Drawing.Color.Transparent;
         appearance5.ForeColorDisabled = System.Drawing.Color.Transparent;
         appearance5.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
         this._ugExistingPatientContracts.DisplayLayout.Override.CellButtonAppearance = appearance5;
         this._ugExistingPatientContracts.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
         this._ugExistingPatientContracts.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;

         appearance6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(231)))), ((int)(((byte)(245)))));
         this._ugExistingPatientContracts.DisplayLayout.Override.RowAlternateAppearance = appearance6;
         this._ugExistingPatientContracts.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
         this._ugExistingPatientContracts.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
         this._ugExistingPatientContracts.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
         this._ugExistingPatientContracts.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
         this._ugExistingPatientContracts.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.False;
         this._ugExistingPatientContracts.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
         this._ugExistingPatientContracts.Dock = DockStyle.Fill;
         this._ugExistingPatientContracts.Location = new System.Drawing.Point(3, 16);
         this._ugExistingPatientContracts.MinimumSize = new System.Drawing.Size(100, 50);
         this._ugExistingPatientContracts.Name = "_ugExistingPatientContracts";
         this._ugExistingPatientContracts.Size = new System.Drawing.Size(765, 188);
         this._ugExistingPatientContracts.TabIndex = 0;
         this._ugExistingPatientContracts.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnCellChangeOrLostFocus;
         this._ugExistingPatientContracts.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this._ugExistingPatientContracts_AfterSelectChange);
         this._ugExistingPatientContracts.MouseUp += new System.Windows.Forms.MouseEventHandler(this._UltraGrid_MouseUp);
         // 
         // panel1
         // 
         this.panel1.AutoSize = true;
         this.panel1.Controls.Add(this._btDETESend);
         this.panel1.Controls.Add(this._btDETESendConfirmation);
         this.panel1.Controls.Add(this._btDETEGetState);
         this.panel1.Controls.Add(this._cbPatientSignature);
         this.panel1.Controls.Add(this._btApplyForPhysicianAlternation);
         this.panel1.Controls.Add(this._btCancelContract);
         this.panel1.Dock = DockStyle.Bottom;
         this.panel1.Location = new System.Drawing.Point(3, 204);
         this.panel1.Name = "panel1";
         this.panel1.Size = new System.Drawing.Size(765, 34);
         this.panel1.TabIndex = 6;
         //
         // _btDETESend
         // 
         this._btDETESend.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
         this._btDETESend.ImeMode = System.Windows.Forms.ImeMode.NoControl;
         this._btDETESend.Location = new System.Drawing.Point(364, 8);
         this._btDETESend.Name = "_btDETESend";
         this._btDETESend.Size = new System.Drawing.Size(113, 23);
         this._btDETESend.TabIndex = 16;
         this._btDETESend.Text = "Senden";
         this._btDETESend.UseVisualStyleBackColor = true;
         this._btDETESend.Click += new System.EventHandler(this._btDETESend_Click_1);
         // 
         // _btDETESendConfirmation
         // 
         this._btDETESendConfirmation.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
         this._btDETESendConfirmation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
         this._btDETESendConfirmation.Location = new System.Drawing.Point(245, 8);
         this._btDETESendConfirmation.Name = "_btDETESendConfirmation";
         this._btDETESendConfirmation.Size = new System.Drawing.Size(113, 23);
         this._btDETESendConfirmation.TabIndex = 15;
         this._btDETESendConfirmation.Text = "Bestätigung senden";
         this._btDETESendConfirmation.UseVisualStyleBackColor = true;
         this._btDETESendConfirmation.Click += new System.EventHandler(this._btDETESendConfirmation_Click_1);
         // 
         // _btDETEGetState
         // 
         this._btDETEGetState.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
         this._btDETEGetState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
         this._btDETEGetState.Location = new System.Drawing.Point(483, 8);
         this._btDETEGetState.Name = "_btDETEGetState";
         this._btDETEGetState.Size = new System.Drawing.Size(113, 23);
         this._btDETEGetState.TabIndex = 14;
         this._btDETEGetState.Text = "Status aktualisieren";
         this._btDETEGetState.UseVisualStyleBackColor = true;
         this._btDETEGetState.Click += new System.EventHandler(this._btDETEGetState_Click_1);
         // 
         // _cbPatientSignature
         // 
         this._cbPatientSignature.AutoSize = true;
         this._cbPatientSignature.Location = new System.Drawing.Point(4, 8);
         this._cbPatientSignature.Name = "_cbPatientSignature";
         this._cbPatientSignature.Size = new System.Drawing.Size(165, 17);
         this._cbPatientSignature.TabIndex = 7;
         this._cbPatientSignature.Text = "Patientenunterschrift geleistet";
         this._cbPatientSignature.UseVisualStyleBackColor = true;
         this._cbPatientSignature.CheckedChanged += new System.EventHandler(this._cbPatientSignature_CheckedChanged);
         // 
         // _btApplyForPhysicianAlternation
         // 
         this._btApplyForPhysicianAlternation.Anchor = AnchorStyles.Top | AnchorStyles.Right;
         this._btApplyForPhysicianAlternation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
         this._btApplyForPhysicianAlternation.Location = new System.Drawing.Point(436, 8);
         this._btApplyForPhysicianAlternation.Name = "_btApplyForPhysicianAlternation";
         this._btApplyForPhysicianAlternation.Size = new System.Drawing.Size(160, 23);
         this._btApplyForPhysicianAlternation.TabIndex = 6;
         this._btApplyForPhysicianAlternation.Text = "Behandlerwechsel beantragen";
         this._btApplyForPhysicianAlternation.UseVisualStyleBackColor = true;
         this._btApplyForPhysicianAlternation.Click += new System.EventHandler(this._btApplyForPhysicianAlternationClick);
         // 
         // _btCancelContract
         // 
         this._btCancelContract.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
         this._btCancelContract.ImeMode = System.Windows.Forms.ImeMode.NoControl;
         this._btCancelContract.Location = new System.Drawing.Point(602, 8);
         this._btCancelContract.Name = "_btCancelContract";
         this._btCancelContract.Size = new System.Drawing.Size(160, 23);
         this._btCancelContract.TabIndex = 2;
         this._btCancelContract.Text = "Teilnahme beenden";
         this._btCancelContract.UseVisualStyleBackColor = true;
         this._btCancelContract.Click += new System.EventHandler(_btCancelContract_Click);
         // 
         // _ugPatientContracts
         // 
         ultraGridBand2.CardSettings.AutoFit = true;
         ultraGridColumn37.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
         ultraGridColumn37.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
         ultraGridColumn37.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
         ultraGridColumn37.Header.Caption = "vorgeschlagene Verträge";
         ultraGridColumn37.Header.VisiblePosition = 0;
         ultraGridColumn37.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(185, 16);
         ultraGridColumn37.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(185, 24);
         ultraGridColumn37.Width = 363;
         ultraGridColumn38.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
         ultraGridColumn38.Header.VisiblePosition = 1;
         ultraGridColumn38.Hidden = true;
         ultraGridColumn38.Width = 91;
         ultraGridColumn39.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
         ultraGridColumn39.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
         ultraGridColumn39.Header.Caption = "Teilnahme von";
         ultraGridColumn39.Header.VisiblePosition = 2;
         ultraGridColumn39.Hidden = true;
         ultraGridColumn39.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(198, 16);
         ultraGridColumn39.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(197, 24);
         ultraGridColumn39.Width = 247;
         ultraGridColumn40.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
         ultraGridColumn40.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
         ultraGridColumn40.Format = "dd.MM.yyyy";
         ultraGridColumn40.Header.Caption = "Teilnahme bis";
         ultraGridColumn40.Header.VisiblePosition = 3;
         ultraGridColumn40.Hidden = true;
         ultraGridColumn40.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(190, 16);
         ultraGridColumn40.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(189, 24);
         ultraGridColumn40.Width = 158;
         ultraGridColumn41.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
         ultraGridColumn41.Header.VisiblePosition = 4;
         ultraGridColumn41.Hidden = true;
         ultraGridColumn41.Width = 58;
         ultraGridColumn42.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
         ultraGridColumn42.Header.VisiblePosition = 6;
         ultraGridColumn42.Hidden = true;
         ultraGridColumn42.Width = 55;
         ultraGridColumn43.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
         ultraGridColumn43.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
         ultraGridColumn43.Header.Caption = "Behandler";
         ultraGridColumn43.Header.VisiblePosition = 5;
         ultraGridColumn43.Hidden = true;
         ultraGridColumn43.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(191, 16);
         ultraGridColumn43.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(190, 24);
         ultraGridColumn43.Width = 152;
         ultraGridColumn44.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
         ultraGridColumn44.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
         ultraGridColumn44.Header.VisiblePosition = 12;
         ultraGridColumn44.Hidden = true;
         ultraGridColumn45.Header.VisiblePosition = 8;
         ultraGridColumn45.Hidden = true;
         ultraGridColumn45.Width = 86;
         ultraGridColumn46.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
         ultraGridColumn46.Header.VisiblePosition = 14;
         ultraGridColumn46.Hidden = true;
         ultraGridColumn46.Width = 232;
         ultraGridColumn47.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
         ultraGridColumn47.Header.VisiblePosition = 10;
         ultraGridColumn47.Hidden = true;
         ultraGridColumn47.Width = 82;
         ultraGridColumn48.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
         ultraGridColumn48.Header.VisiblePosition = 11;
         ultraGridColumn48.Hidden = true;
         ultraGridColumn48.Width = 84;
         ultraGridColumn49.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
         ultraGridColumn49.Header.VisiblePosition = 9;
         ultraGridColumn49.Hidden = true;
         ultraGridColumn49.Width = 111;
         ultraGridColumn50.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
         ultraGridColumn50.Header.VisiblePosition = 7;
         ultraGridColumn50.Hidden = true;
         ultraGridColumn50.Width = 77;
         ultraGridColumn51.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
         ultraGridColumn51.Header.VisiblePosition = 13;
         ultraGridColumn51.Hidden = true;
         ultraGridColumn51.Width = 101;
         ultraGridColumn52.Header.VisiblePosition = 15;
         ultraGridColumn52.Hidden = true;
         ultraGridColumn52.Width = 88;
         ultraGridColumn53.Header.VisiblePosition = 16;
         ultraGridColumn53.Hidden = true;
         ultraGridColumn53.Width = 80;
         ultraGridColumn54.Header.VisiblePosition = 17;
         ultraGridColumn54.Hidden = true;
         ultraGridColumn54.Width = 84;
         ultraGridColumn55.Header.VisiblePosition = 18;
         ultraGridColumn55.Hidden = true;
         ultraGridColumn55.Width = 104;
         ultraGridColumn56.Header.VisiblePosition = 20;
         ultraGridColumn56.Hidden = true;
         ultraGridColumn56.Width = 92;
         ultraGridColumn57.Header.VisiblePosition = 19;
         ultraGridColumn57.Hidden = true;
         ultraGridColumn57.Width = 73;
         ultraGridColumn58.Header.VisiblePosition = 21;
         ultraGridColumn58.Hidden = true;
         ultraGridColumn58.Width = 48;
         ultraGridColumn59.Header.VisiblePosition = 22;
         ultraGridColumn59.Hidden = true;
         ultraGridColumn59.Width = 79;
         ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn37,
            ultraGridColumn38,
            ultraGridColumn39,
            ultraGridColumn40,
            ultraGridColumn41,
            ultraGridColumn42,
            ultraGridColumn43,
            ultraGridColumn44,
            ultraGridColumn45,
            ultraGridColumn46,
            ultraGridColumn47,
            ultraGridColumn48,
            ultraGridColumn49,
            ultraGridColumn50,
            ultraGridColumn51,
            ultraGridColumn52,
            ultraGridColumn53,
            ultraGridColumn54,
            ultraGridColumn55,
            ultraGridColumn56,
            ultraGridColumn57,
            ultraGridColumn58,
            ultraGridColumn59});
         ultraGridBand2.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
         this._ugPatientContracts.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
         this._ugPatientContracts.DataSource = this._bsPotentialPatientContracts;
         appearance7.BackColor = System.Drawing.SystemColors.Window;
         appearance7.BorderColor = System.Drawing.Color.Silver;
         this._ugPatientContracts.DisplayLayout.Appearance = appearance7;
         this._ugPatientContracts.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
         this._ugPatientContracts.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
         this._ugPatientContracts.DisplayLayout.GroupByBox.Hidden = true;
         this._ugPatientContracts.DisplayLayout.MaxColScrollRegions = 1;
         this._ugPatientContracts.DisplayLayout.MaxRowScrollRegions = 1;
         appearance8.BackColor = System.Drawing.SystemColors.Highlight;
         appearance8.ForeColor = System.Drawing.SystemColors.HighlightText;
         this._ugPatientContracts.DisplayLayout.Override.ActiveRowAppearance = appearance8;
         this._ugPatientContracts.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
         this._ugPatientContracts.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
         this._ugPatientContracts.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
         this._ugPatientContracts.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;

         appearance9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(231)))), ((int)(((byte)(245)))));
         this._ugPatientContracts.DisplayLayout.Override.RowAlternateAppearance = appearance9;
         this._ugPatientContracts.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
         this._ugPatientContracts.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
         this._ugPatientContracts.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
         this._ugPatientContracts.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
         this._ugPatientContracts.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
         this._ugPatientContracts.Dock = DockStyle.Fill;
         this._ugPatientContracts.Location = new System.Drawing.Point(3, 3);
         this._ugPatientContracts.Name = "_ugPatientContracts";
         this._ugPatientContracts.Size = new System.Drawing.Size(365, 177);
         this._ugPatientContracts.TabIndex = 0;
         this._ugPatientContracts.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnCellChangeOrLostFocus;
         this._ugPatientContracts.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this._ugPatientContracts_AfterSelectChange);
         this._ugPatientContracts.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this._ugPatientContracts_DoubleClickRow);
         this._ugPatientContracts.MouseUp += new System.Windows.Forms.MouseEventHandler(this._UltraGrid_MouseUp);
         // 
         // _btAddContract
         // 
         this._btAddContract.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this._btAddContract.ImeMode = System.Windows.Forms.ImeMode.NoControl;
         this._btAddContract.Location = new System.Drawing.Point(244, 1);
         this._btAddContract.Name = "_btAddContract";
         this._btAddContract.Size = new System.Drawing.Size(121, 24);
         this._btAddContract.TabIndex = 0;
         this._btAddContract.Text = "Teilnahme beantragen";
         this._btAddContract.UseVisualStyleBackColor = true;
         this._btAddContract.Click += new System.EventHandler(_btAddContract_Click);
         // 
         // _ugDeniedContracts
         // 
         ultraGridBand3.CardSettings.AutoFit = true;
         ultraGridColumn68.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
         ultraGridColumn68.Header.VisiblePosition = 1;
         ultraGridColumn68.Hidden = true;
         ultraGridColumn68.Width = 152;
         ultraGridColumn69.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
         ultraGridColumn69.Header.VisiblePosition = 2;
         ultraGridColumn69.Hidden = true;
         ultraGridColumn69.Width = 232;
         ultraGridColumn70.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
         ultraGridColumn70.Header.VisiblePosition = 0;
         ultraGridColumn70.Hidden = true;
         ultraGridColumn70.Width = 326;
         ultraGridColumn71.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
         ultraGridColumn71.Header.VisiblePosition = 3;
         ultraGridColumn71.Hidden = true;
         ultraGridColumn71.Width = 96;
         ultraGridColumn72.Header.VisiblePosition = 4;
         ultraGridColumn72.Hidden = true;
         ultraGridColumn72.Width = 86;
         ultraGridColumn73.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
         ultraGridColumn73.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
         ultraGridColumn73.Header.Caption = "nicht mehr als Vertrag vorschlagen";
         ultraGridColumn73.Header.VisiblePosition = 5;
         ultraGridColumn73.Width = 336;
         ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn68,
            ultraGridColumn69,
            ultraGridColumn70,
            ultraGridColumn71,
            ultraGridColumn72,
            ultraGridColumn73});
         this._ugDeniedContracts.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
         this._ugDeniedContracts.DataSource = _bsDeniedPatientContracts;
         appearance2.BackColor = System.Drawing.SystemColors.Window;
         appearance2.BorderColor = System.Drawing.Color.Silver;
         this._ugDeniedContracts.DisplayLayout.Appearance = appearance2;
         this._ugDeniedContracts.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
         this._ugDeniedContracts.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
         this._ugDeniedContracts.DisplayLayout.GroupByBox.Hidden = true;
         this._ugDeniedContracts.DisplayLayout.MaxColScrollRegions = 1;
         this._ugDeniedContracts.DisplayLayout.MaxRowScrollRegions = 1;
         appearance10.BackColor = System.Drawing.SystemColors.Highlight;
         appearance10.ForeColor = System.Drawing.SystemColors.HighlightText;
         this._ugDeniedContracts.DisplayLayout.Override.ActiveRowAppearance = appearance10;
         this._ugDeniedContracts.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
         this._ugDeniedContracts.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
         this._ugDeniedContracts.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
         this._ugDeniedContracts.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;

         appearance11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(231)))), ((int)(((byte)(245)))));
         this._ugDeniedContracts.DisplayLayout.Override.RowAlternateAppearance = appearance11;
         this._ugDeniedContracts.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
         this._ugDeniedContracts.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
         this._ugDeniedContracts.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
         this._ugDeniedContracts.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
         this._ugDeniedContracts.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
         this._ugDeniedContracts.Dock = System.Windows.Forms.DockStyle.Fill;
         this._ugDeniedContracts.Location = new System.Drawing.Point(424, 3);
         this._ugDeniedContracts.Name = "_ugDeniedContracts";
         this._ugDeniedContracts.Size = new System.Drawing.Size(338, 177);
         this._ugDeniedContracts.TabIndex = 2;
         this._ugDeniedContracts.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnCellChangeOrLostFocus;
         this._ugDeniedContracts.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this._ugDeniedContracts_AfterSelectChange);
         this._ugDeniedContracts.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this._ugDeniedContracts_DoubleClickRow);
         this._ugDeniedContracts.MouseUp += new System.Windows.Forms.MouseEventHandler(this._UltraGrid_MouseUp);
         // 
         // _ubAddToDeniedContracts
         // 
         this._ubAddToDeniedContracts.Location = new System.Drawing.Point(3, 25);
         this._ubAddToDeniedContracts.Name = "_ubAddToDeniedContracts";
         this._ubAddToDeniedContracts.Size = new System.Drawing.Size(37, 23);
         this._ubAddToDeniedContracts.TabIndex = 0;
         this._ubAddToDeniedContracts.Text = ">";
         this._ubAddToDeniedContracts.Click += new System.EventHandler(this._ubAddToDeniedContracts_Click);
         // 
         // _ubAddAllToDeniedContracts
         // 
         this._ubAddAllToDeniedContracts.Location = new System.Drawing.Point(3, 54);
         this._ubAddAllToDeniedContracts.Name = "_ubAddAllToDeniedContracts";
         this._ubAddAllToDeniedContracts.Size = new System.Drawing.Size(37, 23);
         this._ubAddAllToDeniedContracts.TabIndex = 1;
         this._ubAddAllToDeniedContracts.Text = ">>";
         this._ubAddAllToDeniedContracts.Click += new System.EventHandler(this._ubAddAllToDeniedContracts_Click);
         // 
         // _ubRemoveFromDeniedContracts
         // 
         this._ubRemoveFromDeniedContracts.Location = new System.Drawing.Point(3, 98);
         this._ubRemoveFromDeniedContracts.Name = "_ubRemoveFromDeniedContracts";
         this._ubRemoveFromDeniedContracts.Size = new System.Drawing.Size(37, 23);
         this._ubRemoveFromDeniedContracts.TabIndex = 2;
         this._ubRemoveFromDeniedContracts.Text = "<";
         this._ubRemoveFromDeniedContracts.Click += new System.EventHandler(this._ubRemoveFromDeniedContracts_Click);
         // 
         // _ubRemoveAllFromDeniedContracts
         // 
         this._ubRemoveAllFromDeniedContracts.Location = new System.Drawing.Point(3, 127);
         this._ubRemoveAllFromDeniedContracts.Name = "_ubRemoveAllFromDeniedContracts";
         this._ubRemoveAllFromDeniedContracts.Size = new System.Drawing.Size(37, 23);
         this._ubRemoveAllFromDeniedContracts.TabIndex = 3;
         this._ubRemoveAllFromDeniedContracts.Text = "<<";
         this._ubRemoveAllFromDeniedContracts.Click += new System.EventHandler(this._ubRemoveAllFromDeniedContracts_Click);
         // 
         // tableLayoutPanel1
         // 
         this.tableLayoutPanel1.AutoSize = true;
         this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
         this.tableLayoutPanel1.ColumnCount = 3;
         this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 52F));
         this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
         this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 48F));
         this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 0);
         this.tableLayoutPanel1.Controls.Add(this._ugDeniedContracts, 2, 0);
         this.tableLayoutPanel1.Controls.Add(this._ugPatientContracts, 0, 0);
         this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 1);
         this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
         this.tableLayoutPanel1.Name = "tableLayoutPanel1";
         this.tableLayoutPanel1.RowCount = 2;
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
         this.tableLayoutPanel1.Size = new System.Drawing.Size(765, 223);
         this.tableLayoutPanel1.TabIndex = 0;
         // 
         // panel2
         // 
         this.panel2.Controls.Add(this._ubRemoveAllFromDeniedContracts);
         this.panel2.Controls.Add(this._ubRemoveFromDeniedContracts);
         this.panel2.Controls.Add(this._ubAddAllToDeniedContracts);
         this.panel2.Controls.Add(this._ubAddToDeniedContracts);
         this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
         this.panel2.Location = new System.Drawing.Point(374, 3);
         this.panel2.Name = "panel2";
         this.panel2.Size = new System.Drawing.Size(44, 177);
         this.panel2.TabIndex = 1;
         // 
         // panel3
         // 
         this.panel3.AutoSize = true;
         this.panel3.Controls.Add(this._btActivateContract);
         this.panel3.Controls.Add(this._btAddContract);
         this.panel3.Controls.Add(this._lblKVKError);
         this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
         this.panel3.Location = new System.Drawing.Point(3, 186);
         this.panel3.Name = "panel3";
         this.panel3.Size = new System.Drawing.Size(365, 34);
         this.panel3.TabIndex = 4;
         // 
         // _btActivateContract
         // 
         this._btActivateContract.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this._btActivateContract.Enabled = false;
         this._btActivateContract.ImeMode = System.Windows.Forms.ImeMode.NoControl;
         this._btActivateContract.Location = new System.Drawing.Point(112, 1);
         this._btActivateContract.Name = "_btActivateContract";
         this._btActivateContract.Size = new System.Drawing.Size(126, 24);
         this._btActivateContract.TabIndex = 2;
         this._btActivateContract.Text = "Teilnahme aktivieren";
         this._btActivateContract.UseVisualStyleBackColor = true;
         this._btActivateContract.Click += new System.EventHandler(_btActivateContract_Click);
         // 
         // _lblKVKError
         // 
         this._lblKVKError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
         this._lblKVKError.ForeColor = System.Drawing.Color.Red;
         this._lblKVKError.Location = new System.Drawing.Point(-3, 1);
         this._lblKVKError.Name = "_lblKVKError";
         this._lblKVKError.Size = new System.Drawing.Size(135, 36);
         this._lblKVKError.TabIndex = 1;
         this._lblKVKError.Text = "Es liegt kein gültiger Versicherungsnachweis vor. Eine Teilnahme ist nicht möglic" +
    "h.";
         this._lblKVKError.Visible = false;
         // 
         // groupBox1
         // 
         this.groupBox1.AutoSize = true;
         this.groupBox1.Controls.Add(this.tableLayoutPanel1);
         this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.groupBox1.Location = new System.Drawing.Point(4, 251);
         this.groupBox1.Name = "groupBox1";
         this.groupBox1.Size = new System.Drawing.Size(771, 242);
         this.groupBox1.TabIndex = 1;
         this.groupBox1.TabStop = false;
         this.groupBox1.Text = "Mögliche Verträge";
         // 
         // tableLayoutPanel2
         // 
         this.tableLayoutPanel2.ColumnCount = 1;
         this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
         this.tableLayoutPanel2.Controls.Add(this._gbPatientContract, 0, 0);
         this.tableLayoutPanel2.Controls.Add(this.groupBox1, 0, 1);
         this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
         this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
         this.tableLayoutPanel2.Name = "tableLayoutPanel2";
         this.tableLayoutPanel2.Padding = new System.Windows.Forms.Padding(1);
         this.tableLayoutPanel2.RowCount = 2;
         this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
         this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
         this.tableLayoutPanel2.Size = new System.Drawing.Size(779, 497);
         this.tableLayoutPanel2.TabIndex = 2;
         // 
         // _bsDeniedPatientContracts
         // 
         this._bsDeniedPatientContracts.DataSource = typeof(Dorrezo.Evlerio.Beo.HausarztPlus.DeniedContract);
         // 
         // _bsExistingPatientContracts
         // 
         this._bsExistingPatientContracts.DataSource = typeof(Dorrezo.Evlerio.Module.Patient.HausarztPlus.PatientParticipationDisplay);
         // 
         // _bsPotentialPatientContracts
         // 
         this._bsPotentialPatientContracts.DataSource = typeof(Dorrezo.Evlerio.Module.Patient.HausarztPlus.PatientParticipationDisplay);
         // 
         // ContractView
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.tableLayoutPanel2);
         this.Name = "ContractView";
         this.Size = new System.Drawing.Size(779, 497);
         this._gbPatientContract.ResumeLayout(false);
         this._gbPatientContract.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this._ugExistingPatientContracts)).EndInit();
         this.panel1.ResumeLayout(false);
         this.panel1.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this._ugPatientContracts)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this._ugDeniedContracts)).EndInit();
         this.tableLayoutPanel1.ResumeLayout(false);
         this.tableLayoutPanel1.PerformLayout();
         this.panel2.ResumeLayout(false);
         this.panel3.ResumeLayout(false);
         this.groupBox1.ResumeLayout(false);
         this.groupBox1.PerformLayout();
         this.tableLayoutPanel2.ResumeLayout(false);
         this.tableLayoutPanel2.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this._bsDeniedPatientContracts)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this._bsExistingPatientContracts)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this._bsPotentialPatientContracts)).EndInit();
         this.ResumeLayout(false);

      }

      #endregion
   }
}

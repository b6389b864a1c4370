namespace Dorrezo.Evlerio.Module.Medication.TakingPlan.MarcumarPlan
{
   partial class MarcumarPlanView
   {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code

      /// <summary>
      /// Required method for Designer support.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
         Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("TakingPlanBand", -1);
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DateColumn");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("QuickColumn");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("INRColumn");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MondayColumn");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TuesdayColumn");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("WednesdayColumn");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ThursdayColumn");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FridayColumn");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SaturdayColumn");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SundayColumn");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TotalColumn");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NotesColumn");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ContainerColumn");
         Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup1 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup0", 1300804172);
         Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("DateColumn");
         Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("QuickColumn");
         Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("INRColumn");
         Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("MondayColumn");
         Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("TuesdayColumn");
         Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("WednesdayColumn");
         Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ThursdayColumn");
         Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("FridayColumn");
         Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("SaturdayColumn");
         Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("SundayColumn");
         Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("TotalColumn");
         Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("NotesColumn");
         Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ContainerColumn");
         Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
         Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
         Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
         Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
         Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
         Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
         Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
         Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
         Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
         this.TakingPlanViewGB = new System.Windows.Forms.GroupBox();
         this.ugData = new Infragistics.Win.UltraWinGrid.UltraGrid();
         this.marcumarPlanDataSource = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
         this.panelCriteria = new System.Windows.Forms.Panel();
         this.btnShow = new System.Windows.Forms.Button();
         this.dtpStartDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
         this.dtpMaxDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
         this.lblShowMonthsCombo = new System.Windows.Forms.Label();
         this.cmbTimeRange = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
         this.TakingPlanViewGB.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.ugData)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.marcumarPlanDataSource)).BeginInit();
         this.panelCriteria.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.dtpStartDate)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.dtpMaxDate)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.cmbTimeRange)).BeginInit();
         this.SuspendLayout();
         // 
         // TakingPlanViewGB
         // 
         this.TakingPlanViewGB.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
         this.TakingPlanViewGB.BackColor = System.Drawing.SystemColors.Window;
         this.TakingPlanViewGB.Controls.Add(this.ugData);
         this.TakingPlanViewGB.Location = new System.Drawing.Point(0, 35);
         this.TakingPlanViewGB.Name = "TakingPlanViewGB";
         this.TakingPlanViewGB.Size = new System.Drawing.Size(871, 367);
         this.TakingPlanViewGB.TabIndex = 0;
         this.TakingPlanViewGB.TabStop = false;
         this.TakingPlanViewGB.Text = "Marcumarplan";
         // 
         // ugData
         // 
         this.ugData.DataSource = this.marcumarPlanDataSource;
         appearance1.BackColor = System.Drawing.SystemColors.Window;
         this.ugData.DisplayLayout.Appearance = appearance1;
         this.ugData.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
         ultraGridBand1.AddButtonCaption = "MarcumarPlanBand";
         ultraGridColumn1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
         ultraGridColumn1.Header.Fixed = true;
         ultraGridColumn1.Header.VisiblePosition = 0;
         ultraGridColumn1.RowLayoutColumnInfo.OriginX = 0;
         ultraGridColumn1.RowLayoutColumnInfo.OriginY = 0;
         ultraGridColumn1.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(108, 0);
         ultraGridColumn1.RowLayoutColumnInfo.SpanX = 1;
         ultraGridColumn1.RowLayoutColumnInfo.SpanY = 1;
         ultraGridColumn1.TabStop = false;
         ultraGridColumn1.Width = 100;
         ultraGridColumn2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
         ultraGridColumn2.Header.Fixed = true;
         ultraGridColumn2.Header.VisiblePosition = 1;
         ultraGridColumn2.MaxLength = 160;
         ultraGridColumn2.RowLayoutColumnInfo.OriginX = 1;
         ultraGridColumn2.RowLayoutColumnInfo.OriginY = 0;
         ultraGridColumn2.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(57, 0);
         ultraGridColumn2.RowLayoutColumnInfo.SpanX = 1;
         ultraGridColumn2.RowLayoutColumnInfo.SpanY = 1;
         ultraGridColumn2.Width = 80;
         ultraGridColumn3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
         ultraGridColumn3.Header.Fixed = true;
         ultraGridColumn3.Header.VisiblePosition = 2;
         ultraGridColumn3.MaxLength = 5;
         ultraGridColumn3.RegexPattern = "^([1-9]{1}\\d{0,2}[\\/]\\d+)$|^(\\d+|\\d{1,3}([\\,\\.]\\d{1,2}){0,1})$";
         ultraGridColumn3.RowLayoutColumnInfo.OriginX = 2;
         ultraGridColumn3.RowLayoutColumnInfo.OriginY = 0;
         ultraGridColumn3.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(56, 0);
         ultraGridColumn3.RowLayoutColumnInfo.SpanX = 1;
         ultraGridColumn3.RowLayoutColumnInfo.SpanY = 1;
         ultraGridColumn3.Width = 80;
         ultraGridColumn4.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
         ultraGridColumn4.Header.Fixed = true;
         ultraGridColumn4.Header.VisiblePosition = 3;
         ultraGridColumn4.MaxLength = 5;
         ultraGridColumn4.RegexPattern = "^([1-9]{1}\\d{0,2}[\\/]\\d+)$|^(\\d+|\\d{1,3}([\\,\\.]\\d{1,2}){0,1})$";
         ultraGridColumn4.RowLayoutColumnInfo.OriginX = 3;
         ultraGridColumn4.RowLayoutColumnInfo.OriginY = 0;
         ultraGridColumn4.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(80, 0);
         ultraGridColumn4.RowLayoutColumnInfo.SpanX = 1;
         ultraGridColumn4.RowLayoutColumnInfo.SpanY = 1;
         ultraGridColumn4.Width = 70;
         ultraGridColumn5.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
         ultraGridColumn5.Header.VisiblePosition = 4;
         ultraGridColumn5.MaxLength = 5;
         ultraGridColumn5.RegexPattern = "^([1-9]{1}\\d{0,2}[\\/]\\d+)$|^(\\d+|\\d{1,3}([\\,\\.]\\d{1,2}){0,1})$";
         ultraGridColumn5.RowLayoutColumnInfo.OriginX = 4;
         ultraGridColumn5.RowLayoutColumnInfo.OriginY = 0;
         ultraGridColumn5.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(80, 0);
         ultraGridColumn5.RowLayoutColumnInfo.SpanX = 1;
         ultraGridColumn5.RowLayoutColumnInfo.SpanY = 1;
         ultraGridColumn5.Width = 70;
         ultraGridColumn6.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
         ultraGridColumn6.Header.VisiblePosition = 5;
         ultraGridColumn6.MaxLength = 5;
         ultraGridColumn6.RegexPattern = "^([1-9]{1}\\d{0,2}[\\/]\\d+)$|^(\\d+|\\d{1,3}([\\,\\.]\\d{1,2}){0,1})$";
         ultraGridColumn6.RowLayoutColumnInfo.OriginX = 5;
         ultraGridColumn6.RowLayoutColumnInfo.OriginY = 0;
         ultraGridColumn6.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(80, 0);
         ultraGridColumn6.RowLayoutColumnInfo.SpanX = 1;
         ultraGridColumn6.RowLayoutColumnInfo.SpanY = 1;
         ultraGridColumn6.Width = 70;
         ultraGridColumn7.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
         ultraGridColumn7.Header.VisiblePosition = 12;
         ultraGridColumn7.RowLayoutColumnInfo.OriginX = 6;
         ultraGridColumn7.RowLayoutColumnInfo.OriginY = 0;
         ultraGridColumn7.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(79, 0);
         ultraGridColumn7.RowLayoutColumnInfo.SpanX = 2;
         ultraGridColumn7.RowLayoutColumnInfo.SpanY = 1;
         ultraGridColumn7.Width = 70;
         ultraGridColumn8.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
         ultraGridColumn8.Header.VisiblePosition = 6;
         ultraGridColumn8.RowLayoutColumnInfo.OriginX = 8;
         ultraGridColumn8.RowLayoutColumnInfo.OriginY = 0;
         ultraGridColumn8.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(80, 0);
         ultraGridColumn8.RowLayoutColumnInfo.SpanX = 1;
         ultraGridColumn8.RowLayoutColumnInfo.SpanY = 1;
         ultraGridColumn8.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
         ultraGridColumn8.Width = 70;
         ultraGridColumn9.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
         ultraGridColumn9.Header.VisiblePosition = 7;
         ultraGridColumn9.RowLayoutColumnInfo.OriginX = 9;
         ultraGridColumn9.RowLayoutColumnInfo.OriginY = 0;
         ultraGridColumn9.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(80, 0);
         ultraGridColumn9.RowLayoutColumnInfo.SpanX = 1;
         ultraGridColumn9.RowLayoutColumnInfo.SpanY = 1;
         ultraGridColumn9.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
         ultraGridColumn9.Width = 70;
         ultraGridColumn10.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
         ultraGridColumn10.Header.VisiblePosition = 8;
         ultraGridColumn10.RowLayoutColumnInfo.OriginX = 10;
         ultraGridColumn10.RowLayoutColumnInfo.OriginY = 0;
         ultraGridColumn10.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(81, 0);
         ultraGridColumn10.RowLayoutColumnInfo.SpanX = 1;
         ultraGridColumn10.RowLayoutColumnInfo.SpanY = 1;
         ultraGridColumn10.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
         ultraGridColumn10.Width = 70;
         ultraGridColumn11.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
         ultraGridColumn11.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
         ultraGridColumn11.Header.VisiblePosition = 9;
         ultraGridColumn11.RowLayoutColumnInfo.OriginX = 11;
         ultraGridColumn11.RowLayoutColumnInfo.OriginY = 0;
         ultraGridColumn11.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(79, 0);
         ultraGridColumn11.RowLayoutColumnInfo.SpanX = 1;
         ultraGridColumn11.RowLayoutColumnInfo.SpanY = 1;
         ultraGridColumn11.Width = 70;
         ultraGridColumn12.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
         ultraGridColumn12.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
         ultraGridColumn12.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
         ultraGridColumn12.Header.VisiblePosition = 10;
         ultraGridColumn12.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.None;
         ultraGridColumn12.RowLayoutColumnInfo.OriginX = 1;
         ultraGridColumn12.RowLayoutColumnInfo.OriginY = 2;
         ultraGridColumn12.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(592, 0);
         ultraGridColumn12.RowLayoutColumnInfo.SpanX = 9;
         ultraGridColumn12.RowLayoutColumnInfo.SpanY = 1;
         ultraGridColumn12.Width = 150;
         ultraGridColumn13.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
         ultraGridColumn13.Header.VisiblePosition = 11;
         ultraGridColumn13.Hidden = true;
         ultraGridColumn13.RowLayoutColumnInfo.OriginX = 10;
         ultraGridColumn13.RowLayoutColumnInfo.OriginY = 0;
         ultraGridColumn13.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 18);
         ultraGridColumn13.RowLayoutColumnInfo.SpanX = 2;
         ultraGridColumn13.RowLayoutColumnInfo.SpanY = 1;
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
            ultraGridColumn13});
         ultraGridBand1.GroupHeadersVisible = false;
         ultraGridGroup1.Header.Caption = "TakingPlanGroup";
         ultraGridGroup1.Key = "NewGroup0";
         ultraGridGroup1.RowLayoutGroupInfo.LabelSpan = 1;
         ultraGridGroup1.RowLayoutGroupInfo.OriginX = 0;
         ultraGridGroup1.RowLayoutGroupInfo.OriginY = 0;
         ultraGridGroup1.RowLayoutGroupInfo.SpanX = 2;
         ultraGridGroup1.RowLayoutGroupInfo.SpanY = 2;
         ultraGridBand1.Groups.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridGroup[] {
            ultraGridGroup1});
         ultraGridBand1.LevelCount = 2;
         ultraGridBand1.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom;
         ultraGridBand1.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
         ultraGridBand1.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
         ultraGridBand1.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
         ultraGridBand1.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
         ultraGridBand1.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.GroupLayout;
         this.ugData.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
         this.ugData.DisplayLayout.MaxColScrollRegions = 1;
         this.ugData.DisplayLayout.MaxRowScrollRegions = 1;
         this.ugData.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom;
         this.ugData.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
         this.ugData.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Synchronized;
         this.ugData.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
         this.ugData.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
         this.ugData.DisplayLayout.Override.ColumnSizingArea = Infragistics.Win.UltraWinGrid.ColumnSizingArea.HeadersOnly;
         this.ugData.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
         this.ugData.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
         this.ugData.DisplayLayout.Override.RowSizingArea = Infragistics.Win.UltraWinGrid.RowSizingArea.EntireRow;
         this.ugData.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
         this.ugData.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
         this.ugData.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
         this.ugData.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.False;
         this.ugData.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
         this.ugData.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
         this.ugData.Dock = System.Windows.Forms.DockStyle.Fill;
         this.ugData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.ugData.Location = new System.Drawing.Point(3, 16);
         this.ugData.Name = "ugData";
         this.ugData.RowUpdateCancelAction = Infragistics.Win.UltraWinGrid.RowUpdateCancelAction.RetainDataAndActivation;
         this.ugData.Size = new System.Drawing.Size(865, 348);
         this.ugData.TabIndex = 0;
         this.ugData.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugData_AfterCellUpdate);
         this.ugData.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugData_InitializeLayout);
         this.ugData.AfterRowsDeleted += new System.EventHandler(this.ugData_AfterRowsDeleted);
         this.ugData.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.ugData_AfterRowInsert);
         this.ugData.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugData_CellChange);
         this.ugData.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.ugData_AfterSelectChange);
         this.ugData.BeforeSelectChange += new Infragistics.Win.UltraWinGrid.BeforeSelectChangeEventHandler(this.ugData_BeforeSelectChange);
         this.ugData.BeforeExitEditMode += new Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventHandler(this.ugData_BeforeExitEditMode);
         this.ugData.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.ugData_BeforeCellUpdate);
         this.ugData.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.ugData_BeforeRowsDeleted);
         this.ugData.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.ugData_CellDataError);
         this.ugData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ugData_KeyDown);
         this.ugData.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ugData_KeyUp);
         // 
         // marcumarPlanDataSource
         // 
         ultraDataColumn1.AllowDBNull = Infragistics.Win.DefaultableBoolean.False;
         ultraDataColumn1.DataType = typeof(System.DateTime);
         ultraDataColumn13.DataType = typeof(object);
         this.marcumarPlanDataSource.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6,
            ultraDataColumn7,
            ultraDataColumn8,
            ultraDataColumn9,
            ultraDataColumn10,
            ultraDataColumn11,
            ultraDataColumn12,
            ultraDataColumn13});
         this.marcumarPlanDataSource.Band.Key = "TakingPlanBand";
         // 
         // panelCriteria
         // 
         this.panelCriteria.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
         this.panelCriteria.Controls.Add(this.btnShow);
         this.panelCriteria.Controls.Add(this.dtpStartDate);
         this.panelCriteria.Controls.Add(this.dtpMaxDate);
         this.panelCriteria.Controls.Add(this.lblShowMonthsCombo);
         this.panelCriteria.Controls.Add(this.cmbTimeRange);
         this.panelCriteria.Location = new System.Drawing.Point(0, 0);
         this.panelCriteria.Name = "panelCriteria";
         this.panelCriteria.Size = new System.Drawing.Size(874, 29);
         this.panelCriteria.TabIndex = 1;
         // 
         // btnShow
         // 
         this.btnShow.Location = new System.Drawing.Point(471, 2);
         this.btnShow.Name = "btnShow";
         this.btnShow.Size = new System.Drawing.Size(75, 23);
         this.btnShow.TabIndex = 45;
         this.btnShow.Text = "Anzeigen";
         this.btnShow.UseVisualStyleBackColor = true;
         this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
         // 
         // dtpStartDate
         // 
         this.dtpStartDate.Location = new System.Drawing.Point(238, 3);
         this.dtpStartDate.Name = "dtpStartDate";
         this.dtpStartDate.Size = new System.Drawing.Size(110, 21);
         this.dtpStartDate.TabIndex = 43;
         this.dtpStartDate.ValueChanged += new System.EventHandler(this.dtpStartDate_ValueChanged);
         // 
         // dtpMaxDate
         // 
         this.dtpMaxDate.Location = new System.Drawing.Point(354, 3);
         this.dtpMaxDate.Name = "dtpMaxDate";
         this.dtpMaxDate.Size = new System.Drawing.Size(110, 21);
         this.dtpMaxDate.TabIndex = 44;
         this.dtpMaxDate.ValueChanged += new System.EventHandler(this.dtpMaxDate_ValueChanged);
         // 
         // lblShowMonthsCombo
         // 
         this.lblShowMonthsCombo.AutoSize = true;
         this.lblShowMonthsCombo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
         this.lblShowMonthsCombo.Location = new System.Drawing.Point(3, 7);
         this.lblShowMonthsCombo.Name = "lblShowMonthsCombo";
         this.lblShowMonthsCombo.Size = new System.Drawing.Size(34, 13);
         this.lblShowMonthsCombo.TabIndex = 42;
         this.lblShowMonthsCombo.Text = "Zeige";
         // 
         // cmbTimeRange
         // 
         this.cmbTimeRange.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
         valueListItem1.DataValue = 6;
         valueListItem1.DisplayText = "die letzten 6 Monate";
         valueListItem2.DataValue = 12;
         valueListItem2.DisplayText = "die letzten 12 Monate";
         valueListItem3.DataValue = 24;
         valueListItem3.DisplayText = "die letzten 24 Monate";
         valueListItem4.DataValue = 36;
         valueListItem4.DisplayText = "die letzten 3 Jahre";
         valueListItem5.DataValue = 48;
         valueListItem5.DisplayText = "die letzten 4 Jahre";
         valueListItem6.DataValue = 60;
         valueListItem6.DisplayText = "die letzten 5 Jahre";
         valueListItem7.DataValue = 72;
         valueListItem7.DisplayText = "die letzten 6 Jahre";
         valueListItem8.DataValue = 84;
         valueListItem8.DisplayText = "die letzten 7 Jahre";
         valueListItem9.DataValue = 240;
         valueListItem9.DisplayText = "Alles";
         this.cmbTimeRange.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6,
            valueListItem7,
            valueListItem8,
            valueListItem9});
         this.cmbTimeRange.Location = new System.Drawing.Point(43, 3);
         this.cmbTimeRange.Name = "cmbTimeRange";
         this.cmbTimeRange.Size = new System.Drawing.Size(189, 21);
         this.cmbTimeRange.TabIndex = 41;
         this.cmbTimeRange.SelectionChangeCommitted += new System.EventHandler(this.cmbTimeRange_SelectionChangeCommitted);
         // 
         // MarcumarPlanView
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.panelCriteria);
         this.Controls.Add(this.TakingPlanViewGB);
         this.Name = "MarcumarPlanView";
         this.Size = new System.Drawing.Size(874, 405);
         this.TakingPlanViewGB.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.ugData)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.marcumarPlanDataSource)).EndInit();
         this.panelCriteria.ResumeLayout(false);
         this.panelCriteria.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.dtpStartDate)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.dtpMaxDate)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.cmbTimeRange)).EndInit();
         this.ResumeLayout(false);

      }

      #endregion

      private System.Windows.Forms.GroupBox TakingPlanViewGB;
      private Infragistics.Win.UltraWinGrid.UltraGrid ugData;
      private Infragistics.Win.UltraWinDataSource.UltraDataSource marcumarPlanDataSource;
      private System.Windows.Forms.Panel panelCriteria;
      private System.Windows.Forms.Button btnShow;
      private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpStartDate;
      private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpMaxDate;
      private System.Windows.Forms.Label lblShowMonthsCombo;
      private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbTimeRange;
   }
}

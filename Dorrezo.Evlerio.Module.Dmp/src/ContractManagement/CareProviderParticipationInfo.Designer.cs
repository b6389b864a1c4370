namespace Dorrezo.Evlerio.Module.Dmp.ContractManagement
{
    partial class CareProviderParticipationInfo
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand6 = new Infragistics.Win.UltraWinGrid.UltraGridBand("CareProviderParticipation", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn53 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CareProviderParticipationId");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn54 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IdentifyingContractName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn55 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FeeAnnexIdentifyingName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn56 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RequestDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn57 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ParticipationFrom");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn58 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ParticipationUntil");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn59 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CancellationFormCompleted");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn60 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CauseOfCancellation");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn61 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CareProviderId");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn62 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DefaultDispatchType");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn63 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsDeleted");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn64 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Deleted");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn65 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CostCenterID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn66 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LANR");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn67 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TypeOfParticipation");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn68 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Group");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn69 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ParticipationStatusBitmap", 0);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn70 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Sort", 1);
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand7 = new Infragistics.Win.UltraWinGrid.UltraGridBand("CareProviderDocument", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn71 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DynFormRowId");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn72 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CareProviderId");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn73 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IdentifyingContractName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn74 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IcfName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn75 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ContractDocumentName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn76 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreationDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn77 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IcfValidFrom");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn78 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CareProviderParticipationID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn79 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Deleted");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this._utpHistory = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this._ugCareProviderParticipationHistory = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this._ugCareProviderDocument = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this._ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this._bsCareProviderParticipationHistory = new System.Windows.Forms.BindingSource(this.components);
            this._bsCareProviderDocument = new System.Windows.Forms.BindingSource(this.components);
            this._utpHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ugCareProviderParticipationHistory)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ugCareProviderDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTabControl1)).BeginInit();
            this._ultraTabControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsCareProviderParticipationHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bsCareProviderDocument)).BeginInit();
            this.SuspendLayout();
            // 
            // _utpHistory
            // 
            this._utpHistory.Controls.Add(this._ugCareProviderParticipationHistory);
            this._utpHistory.Location = new System.Drawing.Point(1, 23);
            this._utpHistory.Name = "_utpHistory";
            this._utpHistory.Size = new System.Drawing.Size(436, 414);
            // 
            // _ugCareProviderParticipationHistory
            // 
            this._ugCareProviderParticipationHistory.DataSource = this._bsCareProviderParticipationHistory;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.Color.Silver;
            this._ugCareProviderParticipationHistory.DisplayLayout.Appearance = appearance1;
            this._ugCareProviderParticipationHistory.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn53.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn53.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            ultraGridColumn53.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance4.BackColor = System.Drawing.Color.Transparent;
            appearance4.BackColor2 = System.Drawing.Color.Transparent;
            appearance4.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance4.ImageBackgroundOrigin = Infragistics.Win.ImageBackgroundOrigin.Item;
            appearance4.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            appearance4.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance4.ImageVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn53.CellButtonAppearance = appearance4;
            ultraGridColumn53.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn53.Header.Caption = "Bearbeiten";
            ultraGridColumn53.Header.ToolTipText = "Bearbeiten der Teilnahmeinformationen";
            ultraGridColumn53.Header.VisiblePosition = 10;
            ultraGridColumn53.ShowInkButton = Infragistics.Win.ShowInkButton.Always;
            ultraGridColumn53.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn53.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            ultraGridColumn53.Width = 66;
            ultraGridColumn54.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn54.Header.VisiblePosition = 0;
            ultraGridColumn54.Hidden = true;
            ultraGridColumn55.Header.VisiblePosition = 2;
            ultraGridColumn55.Hidden = true;
            ultraGridColumn56.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn56.Format = "dd.MM.yyyy";
            ultraGridColumn56.Header.Caption = "beantragt am";
            ultraGridColumn56.Header.VisiblePosition = 6;
            ultraGridColumn56.Hidden = true;
            ultraGridColumn56.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn56.Width = 83;
            ultraGridColumn57.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn57.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn57.Format = "dd.MM.yyyy";
            ultraGridColumn57.Header.Caption = "Teilnahme von";
            ultraGridColumn57.Header.ToolTipText = "Beginn der Teilnahme";
            ultraGridColumn57.Header.VisiblePosition = 7;
            ultraGridColumn57.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn57.Width = 121;
            ultraGridColumn58.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn58.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn58.Format = "dd.MM.yyyy";
            ultraGridColumn58.Header.Caption = "Teilnahme bis";
            ultraGridColumn58.Header.ToolTipText = "Ende der Teilnahme";
            ultraGridColumn58.Header.VisiblePosition = 9;
            ultraGridColumn58.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn58.Width = 124;
            ultraGridColumn59.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn59.Header.VisiblePosition = 1;
            ultraGridColumn59.Hidden = true;
            ultraGridColumn60.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn60.Header.VisiblePosition = 12;
            ultraGridColumn60.Hidden = true;
            ultraGridColumn61.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn61.Header.VisiblePosition = 3;
            ultraGridColumn61.Hidden = true;
            ultraGridColumn62.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn62.Header.VisiblePosition = 13;
            ultraGridColumn62.Hidden = true;
            ultraGridColumn63.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn63.Header.VisiblePosition = 11;
            ultraGridColumn63.Hidden = true;
            ultraGridColumn64.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn64.Header.VisiblePosition = 8;
            ultraGridColumn64.Hidden = true;
            ultraGridColumn65.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn65.Header.VisiblePosition = 4;
            ultraGridColumn65.Hidden = true;
            ultraGridColumn66.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn66.Header.VisiblePosition = 14;
            ultraGridColumn66.Hidden = true;
            ultraGridColumn67.Header.VisiblePosition = 15;
            ultraGridColumn67.Hidden = true;
            ultraGridColumn68.Header.VisiblePosition = 16;
            ultraGridColumn68.Hidden = true;
            ultraGridColumn69.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
            ultraGridColumn69.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn69.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance2.ImageVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn69.CellAppearance = appearance2;
            ultraGridColumn69.DataType = typeof(System.Drawing.Bitmap);
            ultraGridColumn69.Header.Caption = " ";
            ultraGridColumn69.Header.ToolTipText = "Zeigt den Teilnahme-Status";
            ultraGridColumn69.Header.VisiblePosition = 5;
            ultraGridColumn69.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn69.Width = 30;
            ultraGridColumn70.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn70.Header.VisiblePosition = 17;
            ultraGridColumn70.Hidden = true;
            ultraGridBand6.Columns.AddRange(new object[] {
            ultraGridColumn53,
            ultraGridColumn54,
            ultraGridColumn55,
            ultraGridColumn56,
            ultraGridColumn57,
            ultraGridColumn58,
            ultraGridColumn59,
            ultraGridColumn60,
            ultraGridColumn61,
            ultraGridColumn62,
            ultraGridColumn63,
            ultraGridColumn64,
            ultraGridColumn65,
            ultraGridColumn66,
            ultraGridColumn67,
            ultraGridColumn68,
            ultraGridColumn69,
            ultraGridColumn70});
            appearance3.BackColor = System.Drawing.SystemColors.Window;
            appearance3.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance3.BackHatchStyle = Infragistics.Win.BackHatchStyle.None;
            ultraGridBand6.Override.CellButtonAppearance = appearance3;
            ultraGridBand6.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            ultraGridBand6.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.False;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            ultraGridBand6.Override.RowAppearance = appearance5;
            this._ugCareProviderParticipationHistory.DisplayLayout.BandsSerializer.Add(ultraGridBand6);
            this._ugCareProviderParticipationHistory.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ugCareProviderParticipationHistory.DisplayLayout.MaxColScrollRegions = 1;
            this._ugCareProviderParticipationHistory.DisplayLayout.MaxRowScrollRegions = 1;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this._ugCareProviderParticipationHistory.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this._ugCareProviderParticipationHistory.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this._ugCareProviderParticipationHistory.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this._ugCareProviderParticipationHistory.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this._ugCareProviderParticipationHistory.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this._ugCareProviderParticipationHistory.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this._ugCareProviderParticipationHistory.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            appearance7.BackColor = System.Drawing.Color.Transparent;
            appearance7.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance7.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance7.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance7.ForeColor = System.Drawing.Color.Transparent;
            appearance7.ForeColorDisabled = System.Drawing.Color.Transparent;
            appearance7.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this._ugCareProviderParticipationHistory.DisplayLayout.Override.CellButtonAppearance = appearance7;
            this._ugCareProviderParticipationHistory.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this._ugCareProviderParticipationHistory.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            appearance8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(231)))), ((int)(((byte)(245)))));
            this._ugCareProviderParticipationHistory.DisplayLayout.Override.RowAlternateAppearance = appearance8;
            this._ugCareProviderParticipationHistory.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this._ugCareProviderParticipationHistory.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this._ugCareProviderParticipationHistory.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this._ugCareProviderParticipationHistory.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this._ugCareProviderParticipationHistory.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this._ugCareProviderParticipationHistory.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this._ugCareProviderParticipationHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this._ugCareProviderParticipationHistory.Location = new System.Drawing.Point(0, 0);
            this._ugCareProviderParticipationHistory.Name = "_ugCareProviderParticipationHistory";
            this._ugCareProviderParticipationHistory.Size = new System.Drawing.Size(436, 414);
            this._ugCareProviderParticipationHistory.TabIndex = 13;
            this._ugCareProviderParticipationHistory.Tag = "begin";
            this._ugCareProviderParticipationHistory.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this._ugCareProviderParticipationHistory_InitializeRow);
            this._ugCareProviderParticipationHistory.AfterRowActivate += new System.EventHandler(this._ugCareProviderParticipationHistory_AfterRowActivate);
            this._ugCareProviderParticipationHistory.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this._ugCareProviderParticipationHistory_ClickCellButton);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this._ugCareProviderDocument);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(436, 414);
            // 
            // _ugCareProviderDocument
            // 
            this._ugCareProviderDocument.DataSource = this._bsCareProviderDocument;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            this._ugCareProviderDocument.DisplayLayout.Appearance = appearance9;
            this._ugCareProviderDocument.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn71.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn71.Header.VisiblePosition = 4;
            ultraGridColumn71.Hidden = true;
            ultraGridColumn72.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn72.Header.VisiblePosition = 5;
            ultraGridColumn72.Hidden = true;
            ultraGridColumn73.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn73.Header.Caption = "Dokumente";
            ultraGridColumn73.Header.VisiblePosition = 0;
            ultraGridColumn73.Hidden = true;
            ultraGridColumn73.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn73.Width = 217;
            ultraGridColumn74.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn74.Header.VisiblePosition = 6;
            ultraGridColumn74.Hidden = true;
            ultraGridColumn75.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn75.Header.Caption = "Dokumente";
            ultraGridColumn75.Header.VisiblePosition = 1;
            ultraGridColumn75.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn75.Width = 290;
            ultraGridColumn76.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn76.Format = "dd.MM.yyyy";
            ultraGridColumn76.Header.Caption = "Datum";
            ultraGridColumn76.Header.VisiblePosition = 2;
            ultraGridColumn76.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn77.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn77.Header.VisiblePosition = 3;
            ultraGridColumn77.Hidden = true;
            ultraGridColumn78.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn78.Header.VisiblePosition = 7;
            ultraGridColumn78.Hidden = true;
            ultraGridColumn79.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn79.Header.VisiblePosition = 8;
            ultraGridColumn79.Hidden = true;
            ultraGridBand7.Columns.AddRange(new object[] {
            ultraGridColumn71,
            ultraGridColumn72,
            ultraGridColumn73,
            ultraGridColumn74,
            ultraGridColumn75,
            ultraGridColumn76,
            ultraGridColumn77,
            ultraGridColumn78,
            ultraGridColumn79});
            ultraGridBand7.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridBand7.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.False;
            this._ugCareProviderDocument.DisplayLayout.BandsSerializer.Add(ultraGridBand7);
            this._ugCareProviderDocument.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ugCareProviderDocument.DisplayLayout.MaxColScrollRegions = 1;
            this._ugCareProviderDocument.DisplayLayout.MaxRowScrollRegions = 1;
            appearance10.BackColor = System.Drawing.SystemColors.Highlight;
            appearance10.ForeColor = System.Drawing.SystemColors.HighlightText;
            this._ugCareProviderDocument.DisplayLayout.Override.ActiveCellAppearance = appearance10;
            this._ugCareProviderDocument.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this._ugCareProviderDocument.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this._ugCareProviderDocument.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this._ugCareProviderDocument.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this._ugCareProviderDocument.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this._ugCareProviderDocument.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this._ugCareProviderDocument.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this._ugCareProviderDocument.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            appearance11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(231)))), ((int)(((byte)(245)))));
            this._ugCareProviderDocument.DisplayLayout.Override.RowAlternateAppearance = appearance11;
            this._ugCareProviderDocument.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this._ugCareProviderDocument.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this._ugCareProviderDocument.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this._ugCareProviderDocument.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this._ugCareProviderDocument.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this._ugCareProviderDocument.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this._ugCareProviderDocument.Dock = System.Windows.Forms.DockStyle.Fill;
            this._ugCareProviderDocument.Location = new System.Drawing.Point(0, 0);
            this._ugCareProviderDocument.Name = "_ugCareProviderDocument";
            this._ugCareProviderDocument.Size = new System.Drawing.Size(436, 414);
            this._ugCareProviderDocument.TabIndex = 14;
            this._ugCareProviderDocument.Tag = "begin";
            this._ugCareProviderDocument.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this._ugCareProviderDocument_DoubleClickRow);
            this._ugCareProviderDocument.MouseUp += new System.Windows.Forms.MouseEventHandler(this._UltraGrid_MouseUp);
            // 
            // _ultraTabControl1
            // 
            this._ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this._ultraTabControl1.Controls.Add(this._utpHistory);
            this._ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
            this._ultraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this._ultraTabControl1.Location = new System.Drawing.Point(0, 0);
            this._ultraTabControl1.Name = "_ultraTabControl1";
            this._ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this._ultraTabControl1.Size = new System.Drawing.Size(440, 440);
            this._ultraTabControl1.TabIndex = 15;
            ultraTab1.TabPage = this._utpHistory;
            ultraTab1.Text = "Teilnahmeinformationen";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Meine Vertragsdokumente";
            ultraTab2.Visible = false;
            this._ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            this._ultraTabControl1.MouseUp += new System.Windows.Forms.MouseEventHandler(this._UltraGrid_MouseUp);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(436, 414);
            // 
            // _bsCareProviderParticipationHistory
            // 
            this._bsCareProviderParticipationHistory.DataSource = typeof(Dorrezo.Evlerio.Security.Wrapper.CareProviderParticipation);
            // 
            // _bsCareProviderDocument
            // 
            this._bsCareProviderDocument.DataSource = typeof(Dorrezo.Evlerio.Beo.ContractManagement.CareProviderDocument);
            // 
            // CareProviderParticipationInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ultraTabControl1);
            this.Name = "CareProviderParticipationInfo";
            this.Size = new System.Drawing.Size(440, 440);
            this._utpHistory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ugCareProviderParticipationHistory)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ugCareProviderDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTabControl1)).EndInit();
            this._ultraTabControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._bsCareProviderParticipationHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bsCareProviderDocument)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinTabControl.UltraTabControl _ultraTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl _utpHistory;
        private Infragistics.Win.UltraWinGrid.UltraGrid _ugCareProviderParticipationHistory;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinGrid.UltraGrid _ugCareProviderDocument;
        private System.Windows.Forms.BindingSource _bsCareProviderParticipationHistory;
        private System.Windows.Forms.BindingSource _bsCareProviderDocument;
    }
}

namespace Dorrezo.Evlerio.Module.HausarztPlus.ContractManagement
{
    public partial class IntegratedCareView : Dorrezo.Evlerio.Client.DocumentView.SubView
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IntegratedCareView));
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand _ugDocuments_DisplayLayout_Band0 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ContractDocument", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn _ugDocuments_DisplayLayout_Band0_Column1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DocumentId");
            Infragistics.Win.UltraWinGrid.UltraGridColumn _ugDocuments_DisplayLayout_Band0_Column2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
            Infragistics.Win.UltraWinGrid.UltraGridColumn _ugDocuments_DisplayLayout_Band0_Column3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Type");
            Infragistics.Win.UltraWinGrid.UltraGridColumn _ugDocuments_DisplayLayout_Band0_Column4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CareProviderDocument");
            Infragistics.Win.UltraWinGrid.UltraGridColumn _ugDocuments_DisplayLayout_Band0_Column5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CareProviderSortNumber");
            Infragistics.Win.UltraWinGrid.UltraGridColumn _ugDocuments_DisplayLayout_Band0_Column6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PatientDocument");
            Infragistics.Win.UltraWinGrid.UltraGridColumn _ugDocuments_DisplayLayout_Band0_Column7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PatientSortNumber");
            Infragistics.Win.UltraWinGrid.UltraGridColumn _ugDocuments_DisplayLayout_Band0_Column8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IcfName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn _ugDocuments_DisplayLayout_Band0_Column9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IcfValidFrom");
            Infragistics.Win.UltraWinGrid.UltraGridColumn _ugDocuments_DisplayLayout_Band0_Column10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PDFFileName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn _ugDocuments_DisplayLayout_Band0_Column11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Visible");
            Infragistics.Win.UltraWinGrid.UltraGridColumn _ugDocuments_DisplayLayout_Band0_Column12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OKV");
            Infragistics.Win.UltraWinGrid.UltraGridColumn _ugDocuments_DisplayLayout_Band0_Column13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IdentifyingName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn _ugDocuments_DisplayLayout_Band0_Column14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsIcf");
            Infragistics.Win.UltraWinGrid.UltraGridColumn _ugDocuments_DisplayLayout_Band0_Column15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsPdf");
            Infragistics.Win.UltraWinGrid.UltraGridColumn _ugDocuments_DisplayLayout_Band0_Column16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsURL");
            Infragistics.Win.UltraWinGrid.UltraGridColumn _ugDocuments_DisplayLayout_Band0_Column17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsEinschreibeBeleg");
            Infragistics.Win.UltraWinGrid.UltraGridColumn _ugDocuments_DisplayLayout_Band0_Column18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsTeilnahmeErklaerung");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            System.Windows.Forms.Label DETEIntervallLabel;
            System.Windows.Forms.Label contractOfferEndLabel;
            System.Windows.Forms.Label descriptionParticipatingHealthInsurancesLabel;
            System.Windows.Forms.Label contractOfferStartLabel;
            System.Windows.Forms.Label patientAgeMinimumLabel;
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand Band0 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ID = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn Name = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn Checked = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Checked", 2);
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand Band1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ID1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn Name1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn Checked1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Checked", 2);
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand Band2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ID2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn Name2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn Checked2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Checked", 2);
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            this.splitContainerMainHorizontal = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanelTop = new System.Windows.Forms.TableLayoutPanel();
            this._gbContracts = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this._ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this._utpHistory = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this._ugCareProviderParticipationHistory = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this._ugCareProviderDocument = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this._ugContracts = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btShowAllContracts = new System.Windows.Forms.Button();
            this._cbCareProvider = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btVHOK = new System.Windows.Forms.Button();
            this.gbDETE = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.nudDETEInterval = new System.Windows.Forms.NumericUpDown();
            this.cbDETEAll = new System.Windows.Forms.CheckBox();
            this.btCareProviderContractParticipations = new System.Windows.Forms.Button();
            this.btChangeTransmissionPath = new System.Windows.Forms.Button();
            this.lblTransmissionPath = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this._gbContractDocuments = new Infragistics.Win.Misc.UltraGroupBox();
            this._ugDocuments = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this._bsContractDocument = new System.Windows.Forms.BindingSource(this.components);
            this._gpContractDetails = new Infragistics.Win.Misc.UltraGroupBox();
            this.tableLayoutPanelDetailInfo = new System.Windows.Forms.TableLayoutPanel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.contractOfferEndTextBox = new System.Windows.Forms.TextBox();
            this.contractOfferStartTextBox = new System.Windows.Forms.TextBox();
            this.descriptionParticipatingHealthInsurancesTextBox = new System.Windows.Forms.TextBox();
            this.patientAgeMinimumTextBox = new System.Windows.Forms.TextBox();
            this.slpitDETE = new System.Windows.Forms.SplitContainer();
            this.cbDETEContract = new System.Windows.Forms.CheckBox();
            this.cmbDETEBelegType = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cmbDETEContractBeleg = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cmbDETEContractSend = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            DETEIntervallLabel = new System.Windows.Forms.Label();
            contractOfferEndLabel = new System.Windows.Forms.Label();
            descriptionParticipatingHealthInsurancesLabel = new System.Windows.Forms.Label();
            contractOfferStartLabel = new System.Windows.Forms.Label();
            patientAgeMinimumLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMainHorizontal)).BeginInit();
            this.splitContainerMainHorizontal.Panel1.SuspendLayout();
            this.splitContainerMainHorizontal.Panel2.SuspendLayout();
            this.splitContainerMainHorizontal.SuspendLayout();
            this.tableLayoutPanelTop.SuspendLayout();
            this._gbContracts.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTabControl1)).BeginInit();
            this._ultraTabControl1.SuspendLayout();
            this._utpHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ugCareProviderParticipationHistory)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ugCareProviderDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ugContracts)).BeginInit();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gbDETE.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDETEInterval)).BeginInit();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._gbContractDocuments)).BeginInit();
            this._gbContractDocuments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ugDocuments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bsContractDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gpContractDetails)).BeginInit();
            this._gpContractDetails.SuspendLayout();
            this.tableLayoutPanelDetailInfo.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.slpitDETE)).BeginInit();
            this.slpitDETE.Panel1.SuspendLayout();
            this.slpitDETE.Panel2.SuspendLayout();
            this.slpitDETE.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDETEBelegType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDETEContractBeleg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDETEContractSend)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerMainHorizontal
            // 
            resources.ApplyResources(this.splitContainerMainHorizontal, "splitContainerMainHorizontal");
            this.splitContainerMainHorizontal.Name = "splitContainerMainHorizontal";
            // 
            // splitContainerMainHorizontal.Panel1
            // 
            this.splitContainerMainHorizontal.Panel1.Controls.Add(this.tableLayoutPanelTop);
            resources.ApplyResources(this.splitContainerMainHorizontal.Panel1, "splitContainerMainHorizontal.Panel1");
            // 
            // splitContainerMainHorizontal.Panel2
            // 
            this.splitContainerMainHorizontal.Panel2.Controls.Add(this.panel1);
            resources.ApplyResources(this.splitContainerMainHorizontal.Panel2, "splitContainerMainHorizontal.Panel2");
            // 
            // tableLayoutPanelTop
            // 
            resources.ApplyResources(this.tableLayoutPanelTop, "tableLayoutPanelTop");
            this.tableLayoutPanelTop.Controls.Add(this._gbContracts, 0, 1);
            this.tableLayoutPanelTop.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanelTop.Name = "tableLayoutPanelTop";
            // 
            // _gbContracts
            // 
            resources.ApplyResources(this._gbContracts, "_gbContracts");
            this._gbContracts.Controls.Add(this.tableLayoutPanel2);
            this._gbContracts.Controls.Add(this.panel2);
            this._gbContracts.Name = "_gbContracts";
            this._gbContracts.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this._ultraTabControl1, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this._ugContracts, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // _ultraTabControl1
            // 
            this._ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this._ultraTabControl1.Controls.Add(this._utpHistory);
            this._ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
            resources.ApplyResources(this._ultraTabControl1, "_ultraTabControl1");
            this._ultraTabControl1.Name = "_ultraTabControl1";
            this._ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            ultraTab1.TabPage = this._utpHistory;
            resources.ApplyResources(ultraTab1, "ultraTab1");
            ultraTab2.TabPage = this.ultraTabPageControl2;
            resources.ApplyResources(ultraTab2, "ultraTab2");
            this._ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            resources.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            // 
            // _utpHistory
            // 
            this._utpHistory.Controls.Add(this._ugCareProviderParticipationHistory);
            resources.ApplyResources(this._utpHistory, "_utpHistory");
            this._utpHistory.Name = "_utpHistory";
            // 
            // _ugCareProviderParticipationHistory
            // 
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            appearance4.BorderColor = System.Drawing.Color.Silver;
            this._ugCareProviderParticipationHistory.DisplayLayout.Appearance = appearance4;
            this._ugCareProviderParticipationHistory.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this._ugCareProviderParticipationHistory.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ugCareProviderParticipationHistory.DisplayLayout.MaxColScrollRegions = 1;
            this._ugCareProviderParticipationHistory.DisplayLayout.MaxRowScrollRegions = 1;
            appearance1.BackColor = System.Drawing.SystemColors.Highlight;
            appearance1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this._ugCareProviderParticipationHistory.DisplayLayout.Override.ActiveRowAppearance = appearance1;
            this._ugCareProviderParticipationHistory.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this._ugCareProviderParticipationHistory.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this._ugCareProviderParticipationHistory.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this._ugCareProviderParticipationHistory.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this._ugCareProviderParticipationHistory.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this._ugCareProviderParticipationHistory.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            appearance14.BackColor = System.Drawing.Color.Transparent;
            appearance14.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance14.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance14.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance14.ForeColor = System.Drawing.Color.Transparent;
            appearance14.ForeColorDisabled = System.Drawing.Color.Transparent;
            appearance14.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this._ugCareProviderParticipationHistory.DisplayLayout.Override.CellButtonAppearance = appearance14;
            this._ugCareProviderParticipationHistory.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this._ugCareProviderParticipationHistory.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            appearance15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(231)))), ((int)(((byte)(245)))));
            this._ugCareProviderParticipationHistory.DisplayLayout.Override.RowAlternateAppearance = appearance15;
            this._ugCareProviderParticipationHistory.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this._ugCareProviderParticipationHistory.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this._ugCareProviderParticipationHistory.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this._ugCareProviderParticipationHistory.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this._ugCareProviderParticipationHistory.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this._ugCareProviderParticipationHistory.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            resources.ApplyResources(this._ugCareProviderParticipationHistory, "_ugCareProviderParticipationHistory");
            this._ugCareProviderParticipationHistory.Name = "_ugCareProviderParticipationHistory";
            this._ugCareProviderParticipationHistory.Tag = "begin";
            this._ugCareProviderParticipationHistory.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this._ugCareProviderParticipationHistory_InitializeLayout);
            this._ugCareProviderParticipationHistory.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this._ugCareProviderParticipationHistory_InitializeRow);
            this._ugCareProviderParticipationHistory.AfterRowActivate += new System.EventHandler(this._ugCareProviderParticipationHistory_AfterRowActivate);
            this._ugCareProviderParticipationHistory.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this._ugCareProviderParticipationHistory_ClickCellButton);
            this._ugCareProviderParticipationHistory.MouseUp += new System.Windows.Forms.MouseEventHandler(this._UltraGrid_MouseUp);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this._ugCareProviderDocument);
            resources.ApplyResources(this.ultraTabPageControl2, "ultraTabPageControl2");
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            // 
            // _ugCareProviderDocument
            // 
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.BorderColor = System.Drawing.Color.Silver;
            this._ugCareProviderDocument.DisplayLayout.Appearance = appearance2;
            this._ugCareProviderDocument.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this._ugCareProviderDocument.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ugCareProviderDocument.DisplayLayout.MaxColScrollRegions = 1;
            this._ugCareProviderDocument.DisplayLayout.MaxRowScrollRegions = 1;
            appearance3.BackColor = System.Drawing.SystemColors.Highlight;
            appearance3.ForeColor = System.Drawing.SystemColors.HighlightText;
            this._ugCareProviderDocument.DisplayLayout.Override.ActiveCellAppearance = appearance3;
            this._ugCareProviderDocument.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this._ugCareProviderDocument.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this._ugCareProviderDocument.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this._ugCareProviderDocument.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this._ugCareProviderDocument.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this._ugCareProviderDocument.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this._ugCareProviderDocument.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this._ugCareProviderDocument.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(231)))), ((int)(((byte)(245)))));
            this._ugCareProviderDocument.DisplayLayout.Override.RowAlternateAppearance = appearance5;
            this._ugCareProviderDocument.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this._ugCareProviderDocument.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this._ugCareProviderDocument.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this._ugCareProviderDocument.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this._ugCareProviderDocument.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this._ugCareProviderDocument.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            resources.ApplyResources(this._ugCareProviderDocument, "_ugCareProviderDocument");
            this._ugCareProviderDocument.Name = "_ugCareProviderDocument";
            this._ugCareProviderDocument.Tag = "begin";
            this._ugCareProviderDocument.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this._ugCareProviderDocument_InitializeLayout);
            this._ugCareProviderDocument.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this._ugCareProviderDocument_DoubleClickRow);
            this._ugCareProviderDocument.MouseUp += new System.Windows.Forms.MouseEventHandler(this._UltraGrid_MouseUp);
            // 
            // _ugContracts
            // 
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            appearance6.BorderColor = System.Drawing.Color.Silver;
            this._ugContracts.DisplayLayout.Appearance = appearance6;
            this._ugContracts.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this._ugContracts.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ugContracts.DisplayLayout.MaxColScrollRegions = 1;
            this._ugContracts.DisplayLayout.MaxRowScrollRegions = 1;
            appearance7.BackColor = System.Drawing.SystemColors.Highlight;
            appearance7.ForeColor = System.Drawing.SystemColors.HighlightText;
            this._ugContracts.DisplayLayout.Override.ActiveRowAppearance = appearance7;
            this._ugContracts.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this._ugContracts.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this._ugContracts.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(231)))), ((int)(((byte)(245)))));
            this._ugContracts.DisplayLayout.Override.RowAlternateAppearance = appearance12;
            appearance13.BackColor = System.Drawing.Color.Transparent;
            this._ugContracts.DisplayLayout.Override.RowSelectorAppearance = appearance13;
            this._ugContracts.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this._ugContracts.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this._ugContracts.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this._ugContracts.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this._ugContracts.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this._ugContracts.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            resources.ApplyResources(this._ugContracts, "_ugContracts");
            this._ugContracts.Name = "_ugContracts";
            this._ugContracts.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this._ugContracts_InitializeLayout);
            this._ugContracts.AfterRowActivate += new System.EventHandler(this._ugContracts_AfterRowActivate);
            this._ugContracts.MouseHover += new System.EventHandler(this._ugContracts_MouseHover);
            this._ugContracts.MouseUp += new System.Windows.Forms.MouseEventHandler(this._UltraGrid_MouseUp);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btShowAllContracts);
            this.panel2.Controls.Add(this._cbCareProvider);
            this.panel2.Controls.Add(this.label2);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // btShowAllContracts
            // 
            resources.ApplyResources(this.btShowAllContracts, "btShowAllContracts");
            this.btShowAllContracts.Name = "btShowAllContracts";
            this.btShowAllContracts.UseVisualStyleBackColor = true;
            this.btShowAllContracts.Click += new System.EventHandler(this.btShowAllContracts_Click);
            // 
            // _cbCareProvider
            // 
            this._cbCareProvider.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this._cbCareProvider, "_cbCareProvider");
            this._cbCareProvider.Name = "_cbCareProvider";
            this._cbCareProvider.SelectedIndexChanged += new System.EventHandler(this._cbCareProvider_SelectedIndexChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Name = "label2";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.btVHOK);
            this.groupBox1.Controls.Add(this.gbDETE);
            this.groupBox1.Controls.Add(this.btCareProviderContractParticipations);
            this.groupBox1.Controls.Add(this.btChangeTransmissionPath);
            this.groupBox1.Controls.Add(this.lblTransmissionPath);
            this.groupBox1.Controls.Add(this.lblVersion);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btVHOK
            // 
            resources.ApplyResources(this.btVHOK, "btVHOK");
            this.btVHOK.Name = "btVHOK";
            this.toolTip.SetToolTip(this.btVHOK, resources.GetString("btVHOK.ToolTip"));
            this.btVHOK.UseVisualStyleBackColor = true;
            this.btVHOK.Click += new System.EventHandler(this.btVHOK_Click);
            // 
            // gbDETE
            // 
            this.gbDETE.Controls.Add(this.label6);
            this.gbDETE.Controls.Add(this.label5);
            this.gbDETE.Controls.Add(this.nudDETEInterval);
            this.gbDETE.Controls.Add(this.cbDETEAll);
            resources.ApplyResources(this.gbDETE, "gbDETE");
            this.gbDETE.Name = "gbDETE";
            this.gbDETE.TabStop = false;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // nudDETEInterval
            // 
            resources.ApplyResources(this.nudDETEInterval, "nudDETEInterval");
            this.nudDETEInterval.Maximum = new decimal(new int[] {
            240,
            0,
            0,
            0});
            this.nudDETEInterval.Name = "nudDETEInterval";
            this.nudDETEInterval.ValueChanged += new System.EventHandler(this.nudDETEInterval_ValueChanged);
            // 
            // cbDETEAll
            // 
            resources.ApplyResources(this.cbDETEAll, "cbDETEAll");
            this.cbDETEAll.Name = "cbDETEAll";
            this.cbDETEAll.UseVisualStyleBackColor = true;
            this.cbDETEAll.CheckedChanged += new System.EventHandler(this.cbDETEAll_CheckedChanged);
            // 
            // btCareProviderContractParticipations
            // 
            resources.ApplyResources(this.btCareProviderContractParticipations, "btCareProviderContractParticipations");
            this.btCareProviderContractParticipations.Name = "btCareProviderContractParticipations";
            this.toolTip.SetToolTip(this.btCareProviderContractParticipations, resources.GetString("btCareProviderContractParticipations.ToolTip"));
            this.btCareProviderContractParticipations.UseVisualStyleBackColor = true;
            this.btCareProviderContractParticipations.Click += new System.EventHandler(this.btCareProviderContractParticipations_Click);
            // 
            // btChangeTransmissionPath
            // 
            resources.ApplyResources(this.btChangeTransmissionPath, "btChangeTransmissionPath");
            this.btChangeTransmissionPath.Name = "btChangeTransmissionPath";
            this.btChangeTransmissionPath.UseVisualStyleBackColor = true;
            this.btChangeTransmissionPath.Click += new System.EventHandler(this.btChangeTransmissionPath_Click);
            // 
            // lblTransmissionPath
            // 
            resources.ApplyResources(this.lblTransmissionPath, "lblTransmissionPath");
            this.lblTransmissionPath.Name = "lblTransmissionPath";
            // 
            // lblVersion
            // 
            resources.ApplyResources(this.lblVersion, "lblVersion");
            this.lblVersion.Name = "lblVersion";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this._gbContractDocuments, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this._gpContractDetails, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // _gbContractDocuments
            // 
            this._gbContractDocuments.Controls.Add(this._ugDocuments);
            resources.ApplyResources(this._gbContractDocuments, "_gbContractDocuments");
            this._gbContractDocuments.Name = "_gbContractDocuments";
            // 
            // _ugDocuments
            // 
            this._ugDocuments.DataSource = this._bsContractDocument;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            this._ugDocuments.DisplayLayout.Appearance = appearance9;
            this._ugDocuments.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            _ugDocuments_DisplayLayout_Band0_Column1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            _ugDocuments_DisplayLayout_Band0_Column1.Header.VisiblePosition = 0;
            _ugDocuments_DisplayLayout_Band0_Column1.Hidden = true;
            _ugDocuments_DisplayLayout_Band0_Column2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            _ugDocuments_DisplayLayout_Band0_Column2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            _ugDocuments_DisplayLayout_Band0_Column2.Header.VisiblePosition = 5;
            _ugDocuments_DisplayLayout_Band0_Column2.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            _ugDocuments_DisplayLayout_Band0_Column2.Width = 213;
            _ugDocuments_DisplayLayout_Band0_Column3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            _ugDocuments_DisplayLayout_Band0_Column3.Header.VisiblePosition = 2;
            _ugDocuments_DisplayLayout_Band0_Column3.Hidden = true;
            _ugDocuments_DisplayLayout_Band0_Column4.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            _ugDocuments_DisplayLayout_Band0_Column4.Header.VisiblePosition = 1;
            _ugDocuments_DisplayLayout_Band0_Column4.Hidden = true;
            _ugDocuments_DisplayLayout_Band0_Column5.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            _ugDocuments_DisplayLayout_Band0_Column5.Header.VisiblePosition = 3;
            _ugDocuments_DisplayLayout_Band0_Column5.Hidden = true;
            _ugDocuments_DisplayLayout_Band0_Column6.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            _ugDocuments_DisplayLayout_Band0_Column6.Header.VisiblePosition = 7;
            _ugDocuments_DisplayLayout_Band0_Column6.Hidden = true;
            _ugDocuments_DisplayLayout_Band0_Column7.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            _ugDocuments_DisplayLayout_Band0_Column7.Header.VisiblePosition = 6;
            _ugDocuments_DisplayLayout_Band0_Column7.Hidden = true;
            _ugDocuments_DisplayLayout_Band0_Column8.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            _ugDocuments_DisplayLayout_Band0_Column8.Header.VisiblePosition = 8;
            _ugDocuments_DisplayLayout_Band0_Column8.Hidden = true;
            _ugDocuments_DisplayLayout_Band0_Column9.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            _ugDocuments_DisplayLayout_Band0_Column9.Header.VisiblePosition = 4;
            _ugDocuments_DisplayLayout_Band0_Column9.Hidden = true;
            _ugDocuments_DisplayLayout_Band0_Column10.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            _ugDocuments_DisplayLayout_Band0_Column10.Header.VisiblePosition = 10;
            _ugDocuments_DisplayLayout_Band0_Column10.Hidden = true;
            _ugDocuments_DisplayLayout_Band0_Column11.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            _ugDocuments_DisplayLayout_Band0_Column11.Header.VisiblePosition = 11;
            _ugDocuments_DisplayLayout_Band0_Column11.Hidden = true;
            _ugDocuments_DisplayLayout_Band0_Column12.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            _ugDocuments_DisplayLayout_Band0_Column12.Header.VisiblePosition = 9;
            _ugDocuments_DisplayLayout_Band0_Column12.Hidden = true;
            _ugDocuments_DisplayLayout_Band0_Column13.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            _ugDocuments_DisplayLayout_Band0_Column13.Header.VisiblePosition = 12;
            _ugDocuments_DisplayLayout_Band0_Column13.Hidden = true;
            _ugDocuments_DisplayLayout_Band0_Column14.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            _ugDocuments_DisplayLayout_Band0_Column14.Header.VisiblePosition = 13;
            _ugDocuments_DisplayLayout_Band0_Column14.Hidden = true;
            _ugDocuments_DisplayLayout_Band0_Column15.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            _ugDocuments_DisplayLayout_Band0_Column15.Header.VisiblePosition = 14;
            _ugDocuments_DisplayLayout_Band0_Column15.Hidden = true;
            _ugDocuments_DisplayLayout_Band0_Column16.Header.VisiblePosition = 15;
            _ugDocuments_DisplayLayout_Band0_Column16.Hidden = true;
            _ugDocuments_DisplayLayout_Band0_Column17.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            _ugDocuments_DisplayLayout_Band0_Column17.Header.VisiblePosition = 16;
            _ugDocuments_DisplayLayout_Band0_Column17.Hidden = true;
            _ugDocuments_DisplayLayout_Band0_Column18.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            _ugDocuments_DisplayLayout_Band0_Column18.Header.VisiblePosition = 17;
            _ugDocuments_DisplayLayout_Band0_Column18.Hidden = true;
            _ugDocuments_DisplayLayout_Band0.Columns.AddRange(new object[] {
            _ugDocuments_DisplayLayout_Band0_Column1,
            _ugDocuments_DisplayLayout_Band0_Column2,
            _ugDocuments_DisplayLayout_Band0_Column3,
            _ugDocuments_DisplayLayout_Band0_Column4,
            _ugDocuments_DisplayLayout_Band0_Column5,
            _ugDocuments_DisplayLayout_Band0_Column6,
            _ugDocuments_DisplayLayout_Band0_Column7,
            _ugDocuments_DisplayLayout_Band0_Column8,
            _ugDocuments_DisplayLayout_Band0_Column9,
            _ugDocuments_DisplayLayout_Band0_Column10,
            _ugDocuments_DisplayLayout_Band0_Column11,
            _ugDocuments_DisplayLayout_Band0_Column12,
            _ugDocuments_DisplayLayout_Band0_Column13,
            _ugDocuments_DisplayLayout_Band0_Column14,
            _ugDocuments_DisplayLayout_Band0_Column15,
            _ugDocuments_DisplayLayout_Band0_Column16,
            _ugDocuments_DisplayLayout_Band0_Column17,
            _ugDocuments_DisplayLayout_Band0_Column18});
            this._ugDocuments.DisplayLayout.BandsSerializer.Add(_ugDocuments_DisplayLayout_Band0);
            this._ugDocuments.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ugDocuments.DisplayLayout.MaxColScrollRegions = 1;
            this._ugDocuments.DisplayLayout.MaxRowScrollRegions = 1;
            appearance17.BackColor = System.Drawing.SystemColors.Highlight;
            appearance17.ForeColor = System.Drawing.SystemColors.HighlightText;
            this._ugDocuments.DisplayLayout.Override.ActiveRowAppearance = appearance17;
            this._ugDocuments.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this._ugDocuments.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this._ugDocuments.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this._ugDocuments.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this._ugDocuments.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this._ugDocuments.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this._ugDocuments.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this._ugDocuments.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            appearance30.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(231)))), ((int)(((byte)(245)))));
            this._ugDocuments.DisplayLayout.Override.RowAlternateAppearance = appearance30;
            this._ugDocuments.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this._ugDocuments.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this._ugDocuments.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this._ugDocuments.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this._ugDocuments.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this._ugDocuments.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            resources.ApplyResources(this._ugDocuments, "_ugDocuments");
            this._ugDocuments.Name = "_ugDocuments";
            this._ugDocuments.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this._ugDocuments_DoubleClickRow);
            this._ugDocuments.MouseUp += new System.Windows.Forms.MouseEventHandler(this._UltraGrid_MouseUp);
            // 
            // _bsContractDocument
            // 
            this._bsContractDocument.DataSource = typeof(Dorrezo.Evlerio.Security.Wrapper.ContractDocument);
            // 
            // _gpContractDetails
            // 
            this._gpContractDetails.Controls.Add(this.tableLayoutPanelDetailInfo);
            resources.ApplyResources(this._gpContractDetails, "_gpContractDetails");
            this._gpContractDetails.Name = "_gpContractDetails";
            // 
            // tableLayoutPanelDetailInfo
            // 
            this.tableLayoutPanelDetailInfo.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tableLayoutPanelDetailInfo, "tableLayoutPanelDetailInfo");
            this.tableLayoutPanelDetailInfo.Controls.Add(DETEIntervallLabel, 0, 3);
            this.tableLayoutPanelDetailInfo.Controls.Add(this.panel5, 1, 1);
            this.tableLayoutPanelDetailInfo.Controls.Add(descriptionParticipatingHealthInsurancesLabel, 0, 0);
            this.tableLayoutPanelDetailInfo.Controls.Add(this.descriptionParticipatingHealthInsurancesTextBox, 1, 0);
            this.tableLayoutPanelDetailInfo.Controls.Add(contractOfferEndLabel, 0, 1);
            this.tableLayoutPanelDetailInfo.Controls.Add(patientAgeMinimumLabel, 0, 2);
            this.tableLayoutPanelDetailInfo.Controls.Add(this.patientAgeMinimumTextBox, 1, 2);
            this.tableLayoutPanelDetailInfo.Controls.Add(this.slpitDETE, 1, 3);
            this.tableLayoutPanelDetailInfo.Name = "tableLayoutPanelDetailInfo";
            // 
            // label4
            // 
            DETEIntervallLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(DETEIntervallLabel, "label4");
            DETEIntervallLabel.Name = "label4";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.panel4);
            this.panel5.Controls.Add(this.contractOfferStartTextBox);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.contractOfferEndTextBox);
            this.panel4.Controls.Add(contractOfferStartLabel);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // contractOfferEndTextBox
            // 
            resources.ApplyResources(this.contractOfferEndTextBox, "contractOfferEndTextBox");
            this.contractOfferEndTextBox.Name = "contractOfferEndTextBox";
            this.contractOfferEndTextBox.ReadOnly = true;
            // 
            // contractOfferStartLabel
            // 
            contractOfferStartLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(contractOfferStartLabel, "contractOfferStartLabel");
            contractOfferStartLabel.Name = "contractOfferStartLabel";
            // 
            // contractOfferStartTextBox
            // 
            resources.ApplyResources(this.contractOfferStartTextBox, "contractOfferStartTextBox");
            this.contractOfferStartTextBox.Name = "contractOfferStartTextBox";
            this.contractOfferStartTextBox.ReadOnly = true;
            // 
            // descriptionParticipatingHealthInsurancesLabel
            // 
            descriptionParticipatingHealthInsurancesLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(descriptionParticipatingHealthInsurancesLabel, "descriptionParticipatingHealthInsurancesLabel");
            descriptionParticipatingHealthInsurancesLabel.Name = "descriptionParticipatingHealthInsurancesLabel";
            // 
            // descriptionParticipatingHealthInsurancesTextBox
            // 
            resources.ApplyResources(this.descriptionParticipatingHealthInsurancesTextBox, "descriptionParticipatingHealthInsurancesTextBox");
            this.descriptionParticipatingHealthInsurancesTextBox.Name = "descriptionParticipatingHealthInsurancesTextBox";
            this.descriptionParticipatingHealthInsurancesTextBox.ReadOnly = true;
            // 
            // contractOfferEndLabel
            // 
            contractOfferEndLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(contractOfferEndLabel, "contractOfferEndLabel");
            contractOfferEndLabel.Name = "contractOfferEndLabel";
            // 
            // patientAgeMinimumLabel
            // 
            patientAgeMinimumLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(patientAgeMinimumLabel, "patientAgeMinimumLabel");
            patientAgeMinimumLabel.Name = "patientAgeMinimumLabel";
            // 
            // patientAgeMinimumTextBox
            // 
            resources.ApplyResources(this.patientAgeMinimumTextBox, "patientAgeMinimumTextBox");
            this.patientAgeMinimumTextBox.Name = "patientAgeMinimumTextBox";
            this.patientAgeMinimumTextBox.ReadOnly = true;
            // 
            // slpitDETE
            // 
            resources.ApplyResources(this.slpitDETE, "slpitDETE");
            this.slpitDETE.Name = "slpitDETE";
            // 
            // slpitDETE.Panel1
            // 
            this.slpitDETE.Panel1.Controls.Add(this.cbDETEContract);
            // 
            // slpitDETE.Panel2
            // 
            this.slpitDETE.Panel2.Controls.Add(this.cmbDETEBelegType);
            this.slpitDETE.Panel2.Controls.Add(this.cmbDETEContractBeleg);
            this.slpitDETE.Panel2.Controls.Add(this.cmbDETEContractSend);
            // 
            // cbDETEContract
            // 
            resources.ApplyResources(this.cbDETEContract, "cbDETEContract");
            this.cbDETEContract.Name = "cbDETEContract";
            this.cbDETEContract.UseVisualStyleBackColor = true;
            this.cbDETEContract.CheckedChanged += new System.EventHandler(this.cbDETEContract_CheckedChanged);
            // 
            // cmbDETEBelegType
            // 
            this.cmbDETEBelegType.CheckedListSettings.ListSeparator = ",";
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            appearance19.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cmbDETEBelegType.DisplayLayout.Appearance = appearance19;
            this.cmbDETEBelegType.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cmbDETEBelegType.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            ID.Header.VisiblePosition = 0;
            ID.Hidden = true;
            Name.Header.VisiblePosition = 1;
            Checked.DataType = typeof(bool);
            Checked.Header.VisiblePosition = 2;
            Band0.Columns.AddRange(new object[] {
            ID,
            Name,
            Checked});
            this.cmbDETEBelegType.DisplayLayout.BandsSerializer.Add(Band0);
            appearance20.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance20.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance20.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance20.BorderColor = System.Drawing.SystemColors.Window;
            this.cmbDETEBelegType.DisplayLayout.GroupByBox.Appearance = appearance20;
            appearance21.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cmbDETEBelegType.DisplayLayout.GroupByBox.BandLabelAppearance = appearance21;
            this.cmbDETEBelegType.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance22.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance22.BackColor2 = System.Drawing.SystemColors.Control;
            appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance22.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cmbDETEBelegType.DisplayLayout.GroupByBox.PromptAppearance = appearance22;
            this.cmbDETEBelegType.DisplayLayout.MaxColScrollRegions = 1;
            this.cmbDETEBelegType.DisplayLayout.MaxRowScrollRegions = 1;
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            appearance23.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmbDETEBelegType.DisplayLayout.Override.ActiveCellAppearance = appearance23;
            appearance24.BackColor = System.Drawing.SystemColors.Highlight;
            appearance24.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmbDETEBelegType.DisplayLayout.Override.ActiveRowAppearance = appearance24;
            this.cmbDETEBelegType.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cmbDETEBelegType.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance26.BackColor = System.Drawing.SystemColors.Window;
            this.cmbDETEBelegType.DisplayLayout.Override.CardAreaAppearance = appearance26;
            appearance27.BorderColor = System.Drawing.Color.Silver;
            appearance27.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cmbDETEBelegType.DisplayLayout.Override.CellAppearance = appearance27;
            this.cmbDETEBelegType.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.cmbDETEBelegType.DisplayLayout.Override.CellPadding = 0;
            appearance29.BackColor = System.Drawing.SystemColors.Control;
            appearance29.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance29.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance29.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance29.BorderColor = System.Drawing.SystemColors.Window;
            this.cmbDETEBelegType.DisplayLayout.Override.GroupByRowAppearance = appearance29;
            this.cmbDETEBelegType.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cmbDETEBelegType.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance33.BackColor = System.Drawing.SystemColors.Window;
            appearance33.BorderColor = System.Drawing.Color.Silver;
            this.cmbDETEBelegType.DisplayLayout.Override.RowAppearance = appearance33;
            this.cmbDETEBelegType.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance34.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cmbDETEBelegType.DisplayLayout.Override.TemplateAddRowAppearance = appearance34;
            this.cmbDETEBelegType.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cmbDETEBelegType.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cmbDETEBelegType.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cmbDETEBelegType.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            resources.ApplyResources(this.cmbDETEBelegType, "cmbDETEBelegType");
            this.cmbDETEBelegType.Name = "cmbDETEBelegType";
            this.toolTip.SetToolTip(this.cmbDETEBelegType, resources.GetString("cmbDETEBelegType.ToolTip"));
            this.cmbDETEBelegType.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cmbDETEBelegType_InitializeLayout);
            this.cmbDETEBelegType.ValueChanged += new System.EventHandler(this.cmbDETEBelegType_ValueChanged);
            // 
            // cmbDETEContractBeleg
            // 
            this.cmbDETEContractBeleg.CheckedListSettings.ListSeparator = ",";
            appearance31.BackColor = System.Drawing.SystemColors.Window;
            appearance31.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cmbDETEContractBeleg.DisplayLayout.Appearance = appearance31;
            this.cmbDETEContractBeleg.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cmbDETEContractBeleg.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            ID1.Header.VisiblePosition = 0;
            ID1.Hidden = true;
            Name1.Header.VisiblePosition = 1;
            Checked1.DataType = typeof(bool);
            Checked1.Header.VisiblePosition = 2;
            Band1.Columns.AddRange(new object[] {
            ID1,
            Name1,
            Checked1});
            this.cmbDETEContractBeleg.DisplayLayout.BandsSerializer.Add(Band1);
            appearance35.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance35.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance35.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance35.BorderColor = System.Drawing.SystemColors.Window;
            this.cmbDETEContractBeleg.DisplayLayout.GroupByBox.Appearance = appearance35;
            appearance36.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cmbDETEContractBeleg.DisplayLayout.GroupByBox.BandLabelAppearance = appearance36;
            this.cmbDETEContractBeleg.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance37.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance37.BackColor2 = System.Drawing.SystemColors.Control;
            appearance37.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance37.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cmbDETEContractBeleg.DisplayLayout.GroupByBox.PromptAppearance = appearance37;
            this.cmbDETEContractBeleg.DisplayLayout.MaxColScrollRegions = 1;
            this.cmbDETEContractBeleg.DisplayLayout.MaxRowScrollRegions = 1;
            appearance38.BackColor = System.Drawing.SystemColors.Window;
            appearance38.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmbDETEContractBeleg.DisplayLayout.Override.ActiveCellAppearance = appearance38;
            appearance39.BackColor = System.Drawing.SystemColors.Highlight;
            appearance39.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmbDETEContractBeleg.DisplayLayout.Override.ActiveRowAppearance = appearance39;
            this.cmbDETEContractBeleg.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cmbDETEContractBeleg.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance40.BackColor = System.Drawing.SystemColors.Window;
            this.cmbDETEContractBeleg.DisplayLayout.Override.CardAreaAppearance = appearance40;
            appearance41.BorderColor = System.Drawing.Color.Silver;
            appearance41.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cmbDETEContractBeleg.DisplayLayout.Override.CellAppearance = appearance41;
            this.cmbDETEContractBeleg.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.cmbDETEContractBeleg.DisplayLayout.Override.CellPadding = 0;
            appearance43.BackColor = System.Drawing.SystemColors.Control;
            appearance43.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance43.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance43.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance43.BorderColor = System.Drawing.SystemColors.Window;
            this.cmbDETEContractBeleg.DisplayLayout.Override.GroupByRowAppearance = appearance43;
            this.cmbDETEContractBeleg.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cmbDETEContractBeleg.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance47.BackColor = System.Drawing.SystemColors.Window;
            appearance47.BorderColor = System.Drawing.Color.Silver;
            this.cmbDETEContractBeleg.DisplayLayout.Override.RowAppearance = appearance47;
            this.cmbDETEContractBeleg.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance48.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cmbDETEContractBeleg.DisplayLayout.Override.TemplateAddRowAppearance = appearance48;
            this.cmbDETEContractBeleg.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cmbDETEContractBeleg.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cmbDETEContractBeleg.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cmbDETEContractBeleg.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            resources.ApplyResources(this.cmbDETEContractBeleg, "cmbDETEContractBeleg");
            this.cmbDETEContractBeleg.Name = "cmbDETEContractBeleg";
            this.toolTip.SetToolTip(this.cmbDETEContractBeleg, resources.GetString("cmbDETEContractBeleg.ToolTip"));
            this.cmbDETEContractBeleg.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cmbContractBelegTE_InitializeLayout);
            this.cmbDETEContractBeleg.ValueChanged += new System.EventHandler(this.cmbContractBelegTE_ValueChanged);
            // 
            // cmbDETEContractSend
            // 
            this.cmbDETEContractSend.CheckedListSettings.ListSeparator = ",";
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            appearance8.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cmbDETEContractSend.DisplayLayout.Appearance = appearance8;
            this.cmbDETEContractSend.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cmbDETEContractSend.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            ID2.Header.VisiblePosition = 0;
            ID2.Hidden = true;
            Name2.Header.VisiblePosition = 1;
            Checked2.DataType = typeof(bool);
            Checked2.Header.VisiblePosition = 2;
            Band2.Columns.AddRange(new object[] {
            ID2,
            Name2,
            Checked2});
            this.cmbDETEContractSend.DisplayLayout.BandsSerializer.Add(Band2);
            appearance42.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance42.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance42.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance42.BorderColor = System.Drawing.SystemColors.Window;
            this.cmbDETEContractSend.DisplayLayout.GroupByBox.Appearance = appearance42;
            appearance44.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cmbDETEContractSend.DisplayLayout.GroupByBox.BandLabelAppearance = appearance44;
            this.cmbDETEContractSend.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance45.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance45.BackColor2 = System.Drawing.SystemColors.Control;
            appearance45.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance45.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cmbDETEContractSend.DisplayLayout.GroupByBox.PromptAppearance = appearance45;
            this.cmbDETEContractSend.DisplayLayout.MaxColScrollRegions = 1;
            this.cmbDETEContractSend.DisplayLayout.MaxRowScrollRegions = 1;
            appearance46.BackColor = System.Drawing.SystemColors.Window;
            appearance46.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmbDETEContractSend.DisplayLayout.Override.ActiveCellAppearance = appearance46;
            appearance49.BackColor = System.Drawing.SystemColors.Highlight;
            appearance49.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmbDETEContractSend.DisplayLayout.Override.ActiveRowAppearance = appearance49;
            this.cmbDETEContractSend.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cmbDETEContractSend.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance50.BackColor = System.Drawing.SystemColors.Window;
            this.cmbDETEContractSend.DisplayLayout.Override.CardAreaAppearance = appearance50;
            appearance51.BorderColor = System.Drawing.Color.Silver;
            appearance51.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cmbDETEContractSend.DisplayLayout.Override.CellAppearance = appearance51;
            this.cmbDETEContractSend.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.cmbDETEContractSend.DisplayLayout.Override.CellPadding = 0;
            appearance25.BackColor = System.Drawing.SystemColors.Control;
            appearance25.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance25.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance25.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance25.BorderColor = System.Drawing.SystemColors.Window;
            this.cmbDETEContractSend.DisplayLayout.Override.GroupByRowAppearance = appearance25;
            this.cmbDETEContractSend.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cmbDETEContractSend.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance28.BackColor = System.Drawing.SystemColors.Window;
            appearance28.BorderColor = System.Drawing.Color.Silver;
            this.cmbDETEContractSend.DisplayLayout.Override.RowAppearance = appearance28;
            this.cmbDETEContractSend.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance32.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cmbDETEContractSend.DisplayLayout.Override.TemplateAddRowAppearance = appearance32;
            this.cmbDETEContractSend.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cmbDETEContractSend.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cmbDETEContractSend.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cmbDETEContractSend.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            resources.ApplyResources(this.cmbDETEContractSend, "cmbDETEContractSend");
            this.cmbDETEContractSend.Name = "cmbDETEContractSend";
            this.toolTip.SetToolTip(this.cmbDETEContractSend, resources.GetString("cmbDETEContractSend.ToolTip"));
            this.cmbDETEContractSend.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cmbDETEContractSend_InitializeLayout);
            this.cmbDETEContractSend.ValueChanged += new System.EventHandler(this.cbContractSendTE_ValueChanged);
            // 
            // IntegratedCareView
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.splitContainerMainHorizontal);
            this.Name = "IntegratedCareView";
            this.splitContainerMainHorizontal.Panel1.ResumeLayout(false);
            this.splitContainerMainHorizontal.Panel1.PerformLayout();
            this.splitContainerMainHorizontal.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMainHorizontal)).EndInit();
            this.splitContainerMainHorizontal.ResumeLayout(false);
            this.tableLayoutPanelTop.ResumeLayout(false);
            this.tableLayoutPanelTop.PerformLayout();
            this._gbContracts.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraTabControl1)).EndInit();
            this._ultraTabControl1.ResumeLayout(false);
            this._utpHistory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ugCareProviderParticipationHistory)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ugCareProviderDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ugContracts)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbDETE.ResumeLayout(false);
            this.gbDETE.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDETEInterval)).EndInit();
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._gbContractDocuments)).EndInit();
            this._gbContractDocuments.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ugDocuments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bsContractDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gpContractDetails)).EndInit();
            this._gpContractDetails.ResumeLayout(false);
            this.tableLayoutPanelDetailInfo.ResumeLayout(false);
            this.tableLayoutPanelDetailInfo.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.slpitDETE.Panel1.ResumeLayout(false);
            this.slpitDETE.Panel1.PerformLayout();
            this.slpitDETE.Panel2.ResumeLayout(false);
            this.slpitDETE.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.slpitDETE)).EndInit();
            this.slpitDETE.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbDETEBelegType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDETEContractBeleg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDETEContractSend)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

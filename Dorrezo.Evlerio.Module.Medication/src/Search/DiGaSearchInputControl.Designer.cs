
namespace Dorrezo.Evlerio.Module.Medication.Search
{
    partial class DiGaSearchInputControl
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiGaSearchInputControl));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("SearchMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolHausliste");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolPatientPackages");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolHausliste");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolPatientPackages");
            this.gbSuchgebiet = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.cbPZN = new System.Windows.Forms.CheckBox();
            this.cbDiGaName = new System.Windows.Forms.CheckBox();
            this.cbHersteller = new System.Windows.Forms.CheckBox();
            this.cbICD = new System.Windows.Forms.CheckBox();
            this.rbFilter = new System.Windows.Forms.RadioButton();
            this.rbSearchAll = new System.Windows.Forms.RadioButton();
            this.gbFilters = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.nudPriceTo = new System.Windows.Forms.NumericUpDown();
            this.lblTo = new System.Windows.Forms.Label();
            this.nudPriceFrom = new System.Windows.Forms.NumericUpDown();
            this.lblPriceFrom = new System.Windows.Forms.Label();
            this.cbPriceRange = new System.Windows.Forms.CheckBox();
            this.cbStatus = new System.Windows.Forms.CheckBox();
            this.cboStatus = new System.Windows.Forms.ComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cbAgeRange = new System.Windows.Forms.CheckBox();
            this.cboAgeRange = new System.Windows.Forms.ComboBox();
            this.ILMedicationSearch = new System.Windows.Forms.ImageList(this.components);
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.rbAND = new System.Windows.Forms.RadioButton();
            this.rbOR = new System.Windows.Forms.RadioButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblRefreshCache = new System.Windows.Forms.Label();
            this.lblListLastUpdate = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.gbSuchgebiet.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.gbFilters.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPriceTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPriceFrom)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxSimpleSearchInput
            // 
            resources.ApplyResources(this.textBoxSimpleSearchInput, "textBoxSimpleSearchInput");
            // 
            // buttonStartSimpleSearch
            // 
            resources.ApplyResources(this.buttonStartSimpleSearch, "buttonStartSimpleSearch");
            this.buttonStartSimpleSearch.Image = SR.Medikation_16;
            this.buttonStartSimpleSearch.Click += new System.EventHandler(this.ButtonStartSimpleSearch_Click);
            // 
            // ultraToolbarsManager
            // 
            appearance1.Image = "Medikation_16.png";
            this.ultraToolbarsManager.Appearance = appearance1;
            this.ultraToolbarsManager.ImageListLarge = this.ILMedicationSearch;
            this.ultraToolbarsManager.ImageListSmall = this.ILMedicationSearch;
            this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
            resources.ApplyResources(popupMenuTool2.SharedPropsInternal, "popupMenuTool2.SharedPropsInternal");
            popupMenuTool2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2});
            popupMenuTool2.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool7.SharedPropsInternal, "buttonTool1.SharedPropsInternal");
            buttonTool7.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool8.SharedPropsInternal, "buttonTool3.SharedPropsInternal");
            buttonTool8.ForceApplyResources = "SharedPropsInternal";
            this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool2,
            buttonTool7,
            buttonTool8});
            // 
            // gbSuchgebiet
            // 
            resources.ApplyResources(this.gbSuchgebiet, "gbSuchgebiet");
            this.gbSuchgebiet.Controls.Add(this.flowLayoutPanel1);
            this.gbSuchgebiet.Controls.Add(this.rbFilter);
            this.gbSuchgebiet.Controls.Add(this.rbSearchAll);
            this.gbSuchgebiet.Name = "gbSuchgebiet";
            this.gbSuchgebiet.TabStop = false;
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(this.cbPZN);
            this.flowLayoutPanel1.Controls.Add(this.cbDiGaName);
            this.flowLayoutPanel1.Controls.Add(this.cbHersteller);
            this.flowLayoutPanel1.Controls.Add(this.cbICD);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // cbPZN
            // 
            resources.ApplyResources(this.cbPZN, "cbPZN");
            this.cbPZN.Name = "cbPZN";
            this.cbPZN.UseVisualStyleBackColor = true;
            // 
            // cbDiGaName
            // 
            resources.ApplyResources(this.cbDiGaName, "cbDiGaName");
            this.cbDiGaName.Checked = true;
            this.cbDiGaName.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbDiGaName.Name = "cbDiGaName";
            this.cbDiGaName.UseVisualStyleBackColor = true;
            // 
            // cbHersteller
            // 
            resources.ApplyResources(this.cbHersteller, "cbHersteller");
            this.cbHersteller.Name = "cbHersteller";
            this.cbHersteller.UseVisualStyleBackColor = true;
            // 
            // cbICD
            // 
            resources.ApplyResources(this.cbICD, "cbICD");
            this.cbICD.Checked = true;
            this.cbICD.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbICD.Name = "cbICD";
            this.cbICD.UseVisualStyleBackColor = true;
            // 
            // rbFilter
            // 
            resources.ApplyResources(this.rbFilter, "rbFilter");
            this.rbFilter.Checked = true;
            this.rbFilter.Name = "rbFilter";
            this.rbFilter.TabStop = true;
            this.rbFilter.UseVisualStyleBackColor = true;
            // 
            // rbSearchAll
            // 
            resources.ApplyResources(this.rbSearchAll, "rbSearchAll");
            this.rbSearchAll.Name = "rbSearchAll";
            this.rbSearchAll.UseVisualStyleBackColor = true;
            // 
            // gbFilters
            // 
            resources.ApplyResources(this.gbFilters, "gbFilters");
            this.gbFilters.Controls.Add(this.panel1);
            this.gbFilters.Controls.Add(this.panel2);
            this.gbFilters.Name = "gbFilters";
            this.gbFilters.TabStop = false;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.cbStatus);
            this.panel1.Controls.Add(this.cboStatus);
            this.panel1.Name = "panel1";
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Controls.Add(this.nudPriceTo);
            this.panel3.Controls.Add(this.lblTo);
            this.panel3.Controls.Add(this.nudPriceFrom);
            this.panel3.Controls.Add(this.lblPriceFrom);
            this.panel3.Controls.Add(this.cbPriceRange);
            this.panel3.Name = "panel3";
            // 
            // nudPriceTo
            // 
            resources.ApplyResources(this.nudPriceTo, "nudPriceTo");
            this.nudPriceTo.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudPriceTo.Name = "nudPriceTo";
            // 
            // lblTo
            // 
            resources.ApplyResources(this.lblTo, "lblTo");
            this.lblTo.Name = "lblTo";
            // 
            // nudPriceFrom
            // 
            resources.ApplyResources(this.nudPriceFrom, "nudPriceFrom");
            this.nudPriceFrom.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudPriceFrom.Name = "nudPriceFrom";
            // 
            // lblPriceFrom
            // 
            resources.ApplyResources(this.lblPriceFrom, "lblPriceFrom");
            this.lblPriceFrom.Name = "lblPriceFrom";
            // 
            // cbPriceRange
            // 
            resources.ApplyResources(this.cbPriceRange, "cbPriceRange");
            this.cbPriceRange.Name = "cbPriceRange";
            this.cbPriceRange.UseVisualStyleBackColor = true;
            // 
            // cbStatus
            // 
            resources.ApplyResources(this.cbStatus, "cbStatus");
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.UseVisualStyleBackColor = true;
            // 
            // cboStatus
            // 
            this.cboStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStatus.FormattingEnabled = true;
            this.cboStatus.Items.AddRange(new object[] {
            resources.GetString("cboStatus.Items"),
            resources.GetString("cboStatus.Items1"),
            resources.GetString("cboStatus.Items2"),
            resources.GetString("cboStatus.Items3")});
            resources.ApplyResources(this.cboStatus, "cboStatus");
            this.cboStatus.Name = "cboStatus";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.cbAgeRange);
            this.panel2.Controls.Add(this.cboAgeRange);
            this.panel2.Name = "panel2";
            // 
            // cbAgeRange
            // 
            resources.ApplyResources(this.cbAgeRange, "cbAgeRange");
            this.cbAgeRange.Name = "cbAgeRange";
            this.cbAgeRange.UseVisualStyleBackColor = true;
            // 
            // cboAgeRange
            // 
            resources.ApplyResources(this.cboAgeRange, "cboAgeRange");
            this.cboAgeRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAgeRange.FormattingEnabled = true;
            this.cboAgeRange.Items.AddRange(new object[] {
            resources.GetString("cboAgeRange.Items"),
            resources.GetString("cboAgeRange.Items1"),
            resources.GetString("cboAgeRange.Items2"),
            resources.GetString("cboAgeRange.Items3"),
            resources.GetString("cboAgeRange.Items4"),
            resources.GetString("cboAgeRange.Items5")});
            this.cboAgeRange.Name = "cboAgeRange";
            // 
            // ILMedicationSearch
            // 
            this.ILMedicationSearch.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ILMedicationSearch.ImageStream")));
            this.ILMedicationSearch.TransparentColor = System.Drawing.Color.Transparent;
            this.ILMedicationSearch.Images.SetKeyName(0, "Medikation_16.png");
            this.ILMedicationSearch.Images.SetKeyName(1, "Pdf_16.png");
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // rbAND
            // 
            resources.ApplyResources(this.rbAND, "rbAND");
            this.rbAND.Name = "rbAND";
            this.toolTip1.SetToolTip(this.rbAND, resources.GetString("rbAND.ToolTip"));
            this.rbAND.UseVisualStyleBackColor = true;
            // 
            // rbOR
            // 
            resources.ApplyResources(this.rbOR, "rbOR");
            this.rbOR.Checked = true;
            this.rbOR.Name = "rbOR";
            this.rbOR.TabStop = true;
            this.toolTip1.SetToolTip(this.rbOR, resources.GetString("rbOR.ToolTip"));
            this.rbOR.UseVisualStyleBackColor = true;
            // 
            // lblRefreshCache
            // 
            resources.ApplyResources(this.lblRefreshCache, "lblRefreshCache");
            this.lblRefreshCache.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRefreshCache.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblRefreshCache.Name = "lblRefreshCache";
            this.toolTip1.SetToolTip(this.lblRefreshCache, resources.GetString("lblRefreshCache.ToolTip"));
            this.lblRefreshCache.Click += new System.EventHandler(this.lblRefreshCache_Click);
            // 
            // lblListLastUpdate
            // 
            resources.ApplyResources(this.lblListLastUpdate, "lblListLastUpdate");
            this.lblListLastUpdate.Name = "lblListLastUpdate";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblRefreshCache);
            this.Controls.Add(this.lblListLastUpdate);
            this.Controls.Add(this.rbOR);
            this.Controls.Add(this.rbAND);
            this.Controls.Add(this.gbFilters);
            this.Controls.Add(this.gbSuchgebiet);
            this.Name = "DiGaSearchInputControl";
            this.Controls.SetChildIndex(this.gbSuchgebiet, 0);
            this.Controls.SetChildIndex(this.gbFilters, 0);
            this.Controls.SetChildIndex(this.buttonStartSimpleSearch, 0);
            this.Controls.SetChildIndex(this.textBoxSimpleSearchInput, 0);
            this.Controls.SetChildIndex(this.rbAND, 0);
            this.Controls.SetChildIndex(this.rbOR, 0);
            this.Controls.SetChildIndex(this.lblListLastUpdate, 0);
            this.Controls.SetChildIndex(this.lblRefreshCache, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.gbSuchgebiet.ResumeLayout(false);
            this.gbSuchgebiet.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.gbFilters.ResumeLayout(false);
            this.gbFilters.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPriceTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPriceFrom)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gbSuchgebiet;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.ImageList ILMedicationSearch;
        private System.Windows.Forms.RadioButton rbFilter;
        private System.Windows.Forms.RadioButton rbSearchAll;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.CheckBox cbPZN;
        private System.Windows.Forms.CheckBox cbDiGaName;
        private System.Windows.Forms.CheckBox cbHersteller;
        private System.Windows.Forms.CheckBox cbICD;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox cbStatus;
        private System.Windows.Forms.ComboBox cboStatus;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.CheckBox cbAgeRange;
        private System.Windows.Forms.ComboBox cboAgeRange;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.NumericUpDown nudPriceTo;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.NumericUpDown nudPriceFrom;
        private System.Windows.Forms.Label lblPriceFrom;
        private System.Windows.Forms.CheckBox cbPriceRange;
        private System.Windows.Forms.RadioButton rbAND;
        private System.Windows.Forms.RadioButton rbOR;
        private System.Windows.Forms.GroupBox gbFilters;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lblListLastUpdate;
        private System.Windows.Forms.Label lblRefreshCache;
    }
}

namespace Dorrezo.Evlerio.Module.Patient.Analyses
{
    partial class PatientCombinedSearchStatisticView
    {
        private System.ComponentModel.IContainer components = null;

        #region Vom Komponenten-Designer generierter Code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PatientCombinedSearchStatisticView));
            this.panel1 = new System.Windows.Forms.Panel();
            this.scCriterias = new System.Windows.Forms.SplitContainer();
            this.gbCriteriaName = new System.Windows.Forms.GroupBox();
            this.tbEntryText = new System.Windows.Forms.TextBox();
            this.cmbEntryType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbCriteriaOrder = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbShowCriteria = new System.Windows.Forms.CheckBox();
            this.cmbCareProviders = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbShowPatientCriteria = new System.Windows.Forms.CheckBox();
            this.btnClearCriteria = new System.Windows.Forms.Button();
            this.cbCheckPatientOpened = new System.Windows.Forms.CheckBox();
            this.btnLoadCriteria = new System.Windows.Forms.Button();
            this.btStart = new System.Windows.Forms.Button();
            this.btnSaveCriteria = new System.Windows.Forms.Button();
            this.gbCriterias = new System.Windows.Forms.GroupBox();
            this.tlpCriterias = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._CountControl = new PagingControl();
            this.ugData = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.cmsContext = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBulkLetter = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPrintAsCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCreateDunning = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRemoveDunning = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCreatePayment = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.scCriteriaData = new System.Windows.Forms.SplitContainer();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scCriterias)).BeginInit();
            this.scCriterias.Panel1.SuspendLayout();
            this.scCriterias.Panel2.SuspendLayout();
            this.scCriterias.SuspendLayout();
            this.gbCriteriaName.SuspendLayout();
            this.gbCriterias.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugData)).BeginInit();
            this.cmsContext.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scCriteriaData)).BeginInit();
            this.scCriteriaData.Panel1.SuspendLayout();
            this.scCriteriaData.Panel2.SuspendLayout();
            this.scCriteriaData.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.scCriterias);
            this.panel1.Controls.Add(this._CountControl);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // scCriterias
            // 
            resources.ApplyResources(this.scCriterias, "scCriterias");
            this.scCriterias.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scCriterias.Name = "scCriterias";
            // 
            // scCriterias.Panel1
            // 
            this.scCriterias.Panel1.Controls.Add(this.gbCriteriaName);
            // 
            // scCriterias.Panel2
            // 
            this.scCriterias.Panel2.Controls.Add(this.gbCriterias);
            this.scCriterias.Panel2.Controls.Add(this.groupBox1);
            // 
            // gbCriteriaName
            // 
            this.gbCriteriaName.Controls.Add(this.tbEntryText);
            this.gbCriteriaName.Controls.Add(this.cmbEntryType);
            this.gbCriteriaName.Controls.Add(this.label3);
            this.gbCriteriaName.Controls.Add(this.tbCriteriaOrder);
            this.gbCriteriaName.Controls.Add(this.label2);
            this.gbCriteriaName.Controls.Add(this.cbShowCriteria);
            this.gbCriteriaName.Controls.Add(this.cmbCareProviders);
            this.gbCriteriaName.Controls.Add(this.label1);
            this.gbCriteriaName.Controls.Add(this.cbShowPatientCriteria);
            this.gbCriteriaName.Controls.Add(this.btnClearCriteria);
            this.gbCriteriaName.Controls.Add(this.cbCheckPatientOpened);
            this.gbCriteriaName.Controls.Add(this.btnLoadCriteria);
            this.gbCriteriaName.Controls.Add(this.btStart);
            this.gbCriteriaName.Controls.Add(this.btnSaveCriteria);
            resources.ApplyResources(this.gbCriteriaName, "gbCriteriaName");
            this.gbCriteriaName.Name = "gbCriteriaName";
            this.gbCriteriaName.TabStop = false;
            // 
            // tbEntryText
            // 
            resources.ApplyResources(this.tbEntryText, "tbEntryText");
            this.tbEntryText.Name = "tbEntryText";
            // 
            // cmbEntryType
            // 
            this.cmbEntryType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEntryType.DropDownWidth = 200;
            this.cmbEntryType.FormattingEnabled = true;
            resources.ApplyResources(this.cmbEntryType, "cmbEntryType");
            this.cmbEntryType.Name = "cmbEntryType";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // tbCriteriaOrder
            // 
            resources.ApplyResources(this.tbCriteriaOrder, "tbCriteriaOrder");
            this.tbCriteriaOrder.Name = "tbCriteriaOrder";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cbShowCriteria
            // 
            resources.ApplyResources(this.cbShowCriteria, "cbShowCriteria");
            this.cbShowCriteria.Checked = true;
            this.cbShowCriteria.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbShowCriteria.Name = "cbShowCriteria";
            this.cbShowCriteria.UseVisualStyleBackColor = true;
            this.cbShowCriteria.CheckedChanged += new System.EventHandler(this.cbShowCriteria_CheckedChanged);
            // 
            // cmbCareProviders
            // 
            resources.ApplyResources(this.cmbCareProviders, "cmbCareProviders");
            this.cmbCareProviders.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCareProviders.FormattingEnabled = true;
            this.cmbCareProviders.Name = "cmbCareProviders";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cbShowPatientCriteria
            // 
            resources.ApplyResources(this.cbShowPatientCriteria, "cbShowPatientCriteria");
            this.cbShowPatientCriteria.Name = "cbShowPatientCriteria";
            this.cbShowPatientCriteria.UseVisualStyleBackColor = true;
            // 
            // btnClearCriteria
            // 
            resources.ApplyResources(this.btnClearCriteria, "btnClearCriteria");
            this.btnClearCriteria.Image = global::Dorrezo.Evlerio.Module.Patient.Properties.Resources.profilenew;
            this.btnClearCriteria.Name = "btnClearCriteria";
            this.btnClearCriteria.UseVisualStyleBackColor = true;
            this.btnClearCriteria.Click += new System.EventHandler(this.btnClearCriteria_Click);
            // 
            // cbCheckPatientOpened
            // 
            resources.ApplyResources(this.cbCheckPatientOpened, "cbCheckPatientOpened");
            this.cbCheckPatientOpened.Name = "cbCheckPatientOpened";
            this.cbCheckPatientOpened.UseVisualStyleBackColor = true;
            // 
            // btnLoadCriteria
            // 
            resources.ApplyResources(this.btnLoadCriteria, "btnLoadCriteria");
            this.btnLoadCriteria.Image = global::Dorrezo.Evlerio.Module.Patient.Properties.Resources.folderopen;
            this.btnLoadCriteria.Name = "btnLoadCriteria";
            this.btnLoadCriteria.UseVisualStyleBackColor = true;
            this.btnLoadCriteria.Click += new System.EventHandler(this.btnLoadCriteria_Click);
            // 
            // btStart
            // 
            resources.ApplyResources(this.btStart, "btStart");
            this.btStart.Name = "btStart";
            this.btStart.UseVisualStyleBackColor = true;
            this.btStart.Click += new System.EventHandler(this.btStart_Click);
            // 
            // btnSaveCriteria
            // 
            resources.ApplyResources(this.btnSaveCriteria, "btnSaveCriteria");
            this.btnSaveCriteria.Image = global::Dorrezo.Evlerio.Module.Patient.Properties.Resources.Save_small;
            this.btnSaveCriteria.Name = "btnSaveCriteria";
            this.btnSaveCriteria.UseVisualStyleBackColor = true;
            this.btnSaveCriteria.Click += new System.EventHandler(this.btnSaveCriteria_Click);
            // 
            // gbCriterias
            // 
            this.gbCriterias.Controls.Add(this.tlpCriterias);
            resources.ApplyResources(this.gbCriterias, "gbCriterias");
            this.gbCriterias.Name = "gbCriterias";
            this.gbCriterias.TabStop = false;
            // 
            // tlpCriterias
            // 
            resources.ApplyResources(this.tlpCriterias, "tlpCriterias");
            this.tlpCriterias.Name = "tlpCriterias";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // _CountControl
            // 
            this._CountControl.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this._CountControl, "_CountControl");
            this._CountControl.Name = "_CountControl";
            this._CountControl.PagingChanged += new System.EventHandler<Dorrezo.Evlerio.Win.PagingChangedEventArgs>(this._CountControl_PagingChanged);
            this._CountControl.CollapseAll += new System.EventHandler(this._CountControl_CollapseAll);
            this._CountControl.ExpandAll += new System.EventHandler(this._CountControl_ExpandAll);
            // 
            // ugData
            // 
            this.ugData.ContextMenuStrip = this.cmsContext;
            this.ugData.DisplayLayout.MaxColScrollRegions = 1;
            this.ugData.DisplayLayout.MaxRowScrollRegions = 1;
            this.ugData.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            resources.ApplyResources(this.ugData, "ugData");
            this.ugData.Name = "ugData";
            this.ugData.AfterCellActivate += new System.EventHandler(this.GridAfterCellActivate);
            this.ugData.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridInitializeLayout);
            this.ugData.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugPatients_InitializeRow);
            this.ugData.AfterRowActivate += new System.EventHandler(this.ugPatients_AfterRowActivate);
            this.ugData.BeforeRowDeactivate += new System.ComponentModel.CancelEventHandler(this.ugPatients_BeforeRowDeactivate);
            this.ugData.Leave += new System.EventHandler(this.ugPatients_Leave);
            this.ugData.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ugPatients_MouseDoubleClick);
            this.ugData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ugPatients_MouseDown);
            this.ugData.Resize += new System.EventHandler(this.GridResize);
            // 
            // cmsContext
            // 
            this.cmsContext.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiPrint,
            this.tsmiBulkLetter});
            this.cmsContext.Name = "cmsInvoices";
            resources.ApplyResources(this.cmsContext, "cmsContext");
            this.cmsContext.Opening += new System.ComponentModel.CancelEventHandler(this.cmsContext_Opening);
            this.cmsContext.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsContext_ItemClicked);
            // 
            // tsmiPrint
            // 
            this.tsmiPrint.Name = "tsmiPrint";
            resources.ApplyResources(this.tsmiPrint, "tsmiPrint");
            // 
            // tsmiBulkLetter
            // 
            this.tsmiBulkLetter.Name = "tsmiBulkLetter";
            resources.ApplyResources(this.tsmiBulkLetter, "tsmiBulkLetter");
            // 
            // tsmiPrintAsCopy
            // 
            this.tsmiPrintAsCopy.Name = "tsmiPrintAsCopy";
            resources.ApplyResources(this.tsmiPrintAsCopy, "tsmiPrintAsCopy");
            // 
            // tsmiCreateDunning
            // 
            this.tsmiCreateDunning.Name = "tsmiCreateDunning";
            resources.ApplyResources(this.tsmiCreateDunning, "tsmiCreateDunning");
            // 
            // tsmiRemoveDunning
            // 
            this.tsmiRemoveDunning.Name = "tsmiRemoveDunning";
            resources.ApplyResources(this.tsmiRemoveDunning, "tsmiRemoveDunning");
            // 
            // tsmiCreatePayment
            // 
            this.tsmiCreatePayment.Name = "tsmiCreatePayment";
            resources.ApplyResources(this.tsmiCreatePayment, "tsmiCreatePayment");
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsmiDelete
            // 
            this.tsmiDelete.Name = "tsmiDelete";
            resources.ApplyResources(this.tsmiDelete, "tsmiDelete");
            // 
            // scCriteriaData
            // 
            resources.ApplyResources(this.scCriteriaData, "scCriteriaData");
            this.scCriteriaData.Name = "scCriteriaData";
            // 
            // scCriteriaData.Panel1
            // 
            this.scCriteriaData.Panel1.Controls.Add(this.panel1);
            // 
            // scCriteriaData.Panel2
            // 
            this.scCriteriaData.Panel2.Controls.Add(this.ugData);
            // 
            // PatientCombinedSearchStatisticView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.scCriteriaData);
            this.Name = "PatientCombinedSearchStatisticView";
            this.panel1.ResumeLayout(false);
            this.scCriterias.Panel1.ResumeLayout(false);
            this.scCriterias.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scCriterias)).EndInit();
            this.scCriterias.ResumeLayout(false);
            this.gbCriteriaName.ResumeLayout(false);
            this.gbCriteriaName.PerformLayout();
            this.gbCriterias.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugData)).EndInit();
            this.cmsContext.ResumeLayout(false);
            this.scCriteriaData.Panel1.ResumeLayout(false);
            this.scCriteriaData.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scCriteriaData)).EndInit();
            this.scCriteriaData.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugData;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cmbCareProviders;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btStart;
        private System.Windows.Forms.ContextMenuStrip cmsContext;
        private System.Windows.Forms.ToolStripMenuItem tsmiPrintAsCopy;
        private System.Windows.Forms.ToolStripMenuItem tsmiCreateDunning;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmiDelete;
        private System.Windows.Forms.ToolStripMenuItem tsmiCreatePayment;
        private System.Windows.Forms.ToolStripMenuItem tsmiPrint;
        private System.Windows.Forms.ToolStripMenuItem tsmiRemoveDunning;
        private PagingControl _CountControl;
        private System.Windows.Forms.TableLayoutPanel tlpCriterias;
        private System.Windows.Forms.Button btnLoadCriteria;
        private System.Windows.Forms.Button btnSaveCriteria;
        private System.Windows.Forms.Button btnClearCriteria;
        private System.Windows.Forms.ToolStripMenuItem tsmiBulkLetter;
        private System.Windows.Forms.SplitContainer scCriteriaData;
        private System.Windows.Forms.SplitContainer scCriterias;
        private System.Windows.Forms.GroupBox gbCriteriaName;
        private System.Windows.Forms.CheckBox cbShowPatientCriteria;
        private System.Windows.Forms.CheckBox cbCheckPatientOpened;
        private System.Windows.Forms.GroupBox gbCriterias;
        private System.Windows.Forms.CheckBox cbShowCriteria;
        private System.Windows.Forms.TextBox tbCriteriaOrder;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbEntryText;
        private System.Windows.Forms.ComboBox cmbEntryType;
        private System.Windows.Forms.Label label3;
    }
}

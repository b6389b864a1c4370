namespace Dorrezo.Evlerio.Module.Patient.Analyses
{
    partial class DailyListView
    {
        /// <summary> 
        /// Required designer variable.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DailyListView));
            this.panel1 = new System.Windows.Forms.Panel();
            this._CountControl = new Dorrezo.Evlerio.Module.Patient.Analyses.PagingControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbFilter = new System.Windows.Forms.ComboBox();
            this._dtpStartDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._dtpMaxDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._lblTime = new System.Windows.Forms.Label();
            this._rbTimeSpan = new System.Windows.Forms.RadioButton();
            this._rbQuarter = new System.Windows.Forms.RadioButton();
            this._cbQuartal = new System.Windows.Forms.ComboBox();
            this.btStart = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.cbAccountingMode = new System.Windows.Forms.ComboBox();
            this.comboBoxCareProviders = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ugPatients = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.cmsDailyList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPrintAsCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCreateDunning = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRemoveDunning = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCreatePayment = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpMaxDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugPatients)).BeginInit();
            this.cmsDailyList.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this._CountControl);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Name = "panel1";
            // 
            // _CountControl
            // 
            resources.ApplyResources(this._CountControl, "_CountControl");
            this._CountControl.BackColor = System.Drawing.Color.Transparent;
            this._CountControl.Name = "_CountControl";
            this._CountControl.PagingChanged += new System.EventHandler<Dorrezo.Evlerio.Win.PagingChangedEventArgs>(this._CountControl_PagingChanged);
            this._CountControl.CollapseAll += new System.EventHandler(this._CountControl_CollapseAll);
            this._CountControl.ExpandAll += new System.EventHandler(this._CountControl_ExpandAll);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cbFilter);
            this.groupBox1.Controls.Add(this._dtpStartDate);
            this.groupBox1.Controls.Add(this._dtpMaxDate);
            this.groupBox1.Controls.Add(this._lblTime);
            this.groupBox1.Controls.Add(this._rbTimeSpan);
            this.groupBox1.Controls.Add(this._rbQuarter);
            this.groupBox1.Controls.Add(this._cbQuartal);
            this.groupBox1.Controls.Add(this.btStart);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cbAccountingMode);
            this.groupBox1.Controls.Add(this.comboBoxCareProviders);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cbFilter
            // 
            resources.ApplyResources(this.cbFilter, "cbFilter");
            this.cbFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFilter.FormattingEnabled = true;
            this.cbFilter.Name = "cbFilter";
            // 
            // _dtpStartDate
            // 
            resources.ApplyResources(this._dtpStartDate, "_dtpStartDate");
            this._dtpStartDate.Name = "_dtpStartDate";
            this._dtpStartDate.Validating += new System.ComponentModel.CancelEventHandler(this._dtpStartDate_Validating);
            // 
            // _dtpMaxDate
            // 
            resources.ApplyResources(this._dtpMaxDate, "_dtpMaxDate");
            this._dtpMaxDate.Name = "_dtpMaxDate";
            this._dtpMaxDate.Validating += new System.ComponentModel.CancelEventHandler(this._dtpMaxDate_Validating);
            // 
            // _lblTime
            // 
            resources.ApplyResources(this._lblTime, "_lblTime");
            this._lblTime.Name = "_lblTime";
            // 
            // _rbTimeSpan
            // 
            resources.ApplyResources(this._rbTimeSpan, "_rbTimeSpan");
            this._rbTimeSpan.Name = "_rbTimeSpan";
            this._rbTimeSpan.TabStop = true;
            this._rbTimeSpan.UseVisualStyleBackColor = true;
            this._rbTimeSpan.CheckedChanged += new System.EventHandler(this._rbTimeSpan_CheckedChanged);
            // 
            // _rbQuarter
            // 
            resources.ApplyResources(this._rbQuarter, "_rbQuarter");
            this._rbQuarter.Name = "_rbQuarter";
            this._rbQuarter.TabStop = true;
            this._rbQuarter.UseVisualStyleBackColor = true;
            this._rbQuarter.CheckedChanged += new System.EventHandler(this._rbQuarter_CheckedChanged);
            // 
            // _cbQuartal
            // 
            resources.ApplyResources(this._cbQuartal, "_cbQuartal");
            this._cbQuartal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbQuartal.FormattingEnabled = true;
            this._cbQuartal.Name = "_cbQuartal";
            // 
            // btStart
            // 
            resources.ApplyResources(this.btStart, "btStart");
            this.btStart.Name = "btStart";
            this.btStart.UseVisualStyleBackColor = true;
            this.btStart.Click += new System.EventHandler(this.btStart_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // cbAccountingMode
            // 
            resources.ApplyResources(this.cbAccountingMode, "cbAccountingMode");
            this.cbAccountingMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAccountingMode.FormattingEnabled = true;
            this.cbAccountingMode.Name = "cbAccountingMode";
            // 
            // comboBoxCareProviders
            // 
            resources.ApplyResources(this.comboBoxCareProviders, "comboBoxCareProviders");
            this.comboBoxCareProviders.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCareProviders.FormattingEnabled = true;
            this.comboBoxCareProviders.Name = "comboBoxCareProviders";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // ugPatients
            // 
            resources.ApplyResources(this.ugPatients, "ugPatients");
            this.ugPatients.ContextMenuStrip = this.cmsDailyList;
            this.ugPatients.DisplayLayout.MaxColScrollRegions = 1;
            this.ugPatients.DisplayLayout.MaxRowScrollRegions = 1;
            this.ugPatients.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.ugPatients.Name = "ugPatients";
            this.ugPatients.AfterCellActivate += new System.EventHandler(this.GridAfterCellActivate);
            this.ugPatients.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridInitializeLayout);
            this.ugPatients.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugPatients_InitializeRow);
            this.ugPatients.AfterRowActivate += new System.EventHandler(this.ugPatients_AfterRowActivate);
            this.ugPatients.BeforeRowDeactivate += new System.ComponentModel.CancelEventHandler(this.ugPatients_BeforeRowDeactivate);
            this.ugPatients.Leave += new System.EventHandler(this.ugPatients_Leave);
            this.ugPatients.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ugPatients_MouseDoubleClick);
            this.ugPatients.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ugPatients_MouseDown);
            this.ugPatients.Resize += new System.EventHandler(this.GridResize);
            // 
            // cmsDailyList
            // 
            this.cmsDailyList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiPrint});
            this.cmsDailyList.Name = "cmsInvoices";
            resources.ApplyResources(this.cmsDailyList, "cmsDailyList");
            this.cmsDailyList.Opening += new System.ComponentModel.CancelEventHandler(this.cmsDailyList_Opening);
            // 
            // tsmiPrint
            // 
            this.tsmiPrint.Name = "tsmiPrint";
            resources.ApplyResources(this.tsmiPrint, "tsmiPrint");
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
            // DailyListView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ugPatients);
            this.Controls.Add(this.panel1);
            this.Name = "DailyListView";
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpMaxDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugPatients)).EndInit();
            this.cmsDailyList.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugPatients;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox comboBoxCareProviders;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbAccountingMode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btStart;
        private System.Windows.Forms.ContextMenuStrip cmsDailyList;
        private System.Windows.Forms.ToolStripMenuItem tsmiPrintAsCopy;
        private System.Windows.Forms.ToolStripMenuItem tsmiCreateDunning;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmiDelete;
        private System.Windows.Forms.ToolStripMenuItem tsmiCreatePayment;
        private System.Windows.Forms.ToolStripMenuItem tsmiPrint;
        private System.Windows.Forms.ToolStripMenuItem tsmiRemoveDunning;
        private string _AnalysesDailyListKey = "/System/DailyListView/";
        private string _PagingKey = "PagingRowCount";
        private bool _Disposed = false;
        private int _PagingMaxRowCount;
        private Beo.Analyses.SmartObjects.DailyList _Data;
        private PagingControl _CountControl;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpStartDate;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpMaxDate;
        private System.Windows.Forms.Label _lblTime;
        private System.Windows.Forms.RadioButton _rbTimeSpan;
        private System.Windows.Forms.RadioButton _rbQuarter;
        private System.Windows.Forms.ComboBox _cbQuartal;
        private System.Windows.Forms.IButtonControl _FormerAcceptButton;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbFilter;
    }
}

using System;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Accounting.KVDT
{
    partial class KVDTAccountingView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            this._Config = null;
            _CostCenter = null;
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KVDTAccountingView));
            this._gbConfiguration = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this._cbQuarter = new Dorrezo.Evlerio.Win.QuarterSelection();
            this.lblAbrechnungen = new System.Windows.Forms.Label();
            this._cbAccountingsInQuarter = new System.Windows.Forms.ComboBox();
            this.llblopenAccountingFolder = new System.Windows.Forms.LinkLabel();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this._rbTestRun = new System.Windows.Forms.RadioButton();
            this._rbNoTestRun = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this._ckbValidSchein = new System.Windows.Forms.CheckBox();
            this._cbWarnings = new System.Windows.Forms.CheckBox();
            this._gbStatistic = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this._ckbSorting = new System.Windows.Forms.CheckBox();
            this._nupBraces = new System.Windows.Forms.NumericUpDown();
            this._ckbErrors = new System.Windows.Forms.CheckBox();
            this._nupErrors = new System.Windows.Forms.NumericUpDown();
            this._lbBraces = new System.Windows.Forms.Label();
            this._nupSorting = new System.Windows.Forms.NumericUpDown();
            this._ckbBraces = new System.Windows.Forms.CheckBox();
            this._lblSorting = new System.Windows.Forms.Label();
            this._lbErrors = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this._ckbScheinAbgabe = new System.Windows.Forms.CheckBox();
            this._lbScheinAbgabe = new System.Windows.Forms.Label();
            this._nupScheinAbgabe = new System.Windows.Forms.NumericUpDown();
            this._cbScheinList = new System.Windows.Forms.CheckBox();
            this._ckbGnrList = new System.Windows.Forms.CheckBox();
            this._ckbDocuments = new System.Windows.Forms.CheckBox();
            this._lbScheinList = new System.Windows.Forms.Label();
            this._lbGnrList = new System.Windows.Forms.Label();
            this._lbDocuments = new System.Windows.Forms.Label();
            this._nupScheinList = new System.Windows.Forms.NumericUpDown();
            this._nupGnrList = new System.Windows.Forms.NumericUpDown();
            this._nupDocuments = new System.Windows.Forms.NumericUpDown();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.label5 = new System.Windows.Forms.Label();
            this._nupCopyCount = new System.Windows.Forms.NumericUpDown();
            this._btnStart = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this._cbQuartalPrint = new System.Windows.Forms.ComboBox();
            this._cbQuartalUndoAccounting = new System.Windows.Forms.ComboBox();
            this._nupPrintDocs = new System.Windows.Forms.NumericUpDown();
            this._nupPrintGnr = new System.Windows.Forms.NumericUpDown();
            this._nupPrintFall = new System.Windows.Forms.NumericUpDown();
            this._lblPrintDocs = new System.Windows.Forms.Label();
            this._lblPrintGnr = new System.Windows.Forms.Label();
            this._lblPrintFall = new System.Windows.Forms.Label();
            this._cbPrintDocs = new System.Windows.Forms.CheckBox();
            this._cbPrintGnr = new System.Windows.Forms.CheckBox();
            this._cbPrintFall = new System.Windows.Forms.CheckBox();
            this._lblPrintErrors = new System.Windows.Forms.Label();
            this._lblPrintSort = new System.Windows.Forms.Label();
            this._cbPrintBraces = new System.Windows.Forms.CheckBox();
            this._nupPrintSort = new System.Windows.Forms.NumericUpDown();
            this._lblPrintBraces = new System.Windows.Forms.Label();
            this._nupPrintErrors = new System.Windows.Forms.NumericUpDown();
            this._cbPrintErrors = new System.Windows.Forms.CheckBox();
            this._nupPrintBraces = new System.Windows.Forms.NumericUpDown();
            this._cbPrintSort = new System.Windows.Forms.CheckBox();
            this._cbUndoAccoutning = new System.Windows.Forms.CheckBox();
            this._cbPrint = new System.Windows.Forms.CheckBox();
            this._cbRedoAccounting = new System.Windows.Forms.CheckBox();
            this._btnUndoAccounting = new System.Windows.Forms.Button();
            this._btnPrint = new System.Windows.Forms.Button();
            this._lblQuarterPrint = new System.Windows.Forms.Label();
            this._lblQuarterRedoAccounting = new System.Windows.Forms.Label();
            this._lblQuartalUndoAccounting = new System.Windows.Forms.Label();
            this._btnRedoAccounting = new System.Windows.Forms.Button();
            this._cbQuartaRedoAccounting = new System.Windows.Forms.ComboBox();
            this._cbPrintScheinAbgabe = new System.Windows.Forms.CheckBox();
            this._lblPrintScheinAbgabe = new System.Windows.Forms.Label();
            this._nupPrintScheinAbgabe = new System.Windows.Forms.NumericUpDown();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this._StorrageMediumSelectionControl = new Dorrezo.Evlerio.Module.Accounting.KVDT.StorrageMediumSelectionControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this._tblpPrint = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this._gbConfiguration.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel5.SuspendLayout();
            this.panel1.SuspendLayout();
            this._gbStatistic.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._nupBraces)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._nupErrors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._nupSorting)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._nupScheinAbgabe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._nupScheinList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._nupGnrList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._nupDocuments)).BeginInit();
            this.tableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._nupCopyCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._nupPrintDocs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._nupPrintGnr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._nupPrintFall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._nupPrintSort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._nupPrintErrors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._nupPrintBraces)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._nupPrintScheinAbgabe)).BeginInit();
            this.tableLayoutPanel10.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this._tblpPrint.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.SuspendLayout();
            // 
            // _gbConfiguration
            // 
            this._gbConfiguration.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this._gbConfiguration, "_gbConfiguration");
            this._gbConfiguration.Name = "_gbConfiguration";
            this._gbConfiguration.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.flowLayoutPanel1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.flowLayoutPanel5, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.panel1, 0, 2);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(this.label1);
            this.flowLayoutPanel1.Controls.Add(this._cbQuarter);
            this.flowLayoutPanel1.Controls.Add(this.lblAbrechnungen);
            this.flowLayoutPanel1.Controls.Add(this._cbAccountingsInQuarter);
            this.flowLayoutPanel1.Controls.Add(this.llblopenAccountingFolder);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.toolTip1.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // _cbQuarter
            // 
            this._cbQuarter.DisplayMember = "Text";
            this._cbQuarter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this._cbQuarter, "_cbQuarter");
            this._cbQuarter.Name = "_cbQuarter";
            this._cbQuarter.ShowEmptyItem = true;
            this.toolTip1.SetToolTip(this._cbQuarter, resources.GetString("_cbQuarter.ToolTip"));
            this._cbQuarter.ValueMember = "Tag";
            this._cbQuarter.SelectedIndexChanged += new System.EventHandler(this._cbQuarter_SelectedIndexChanged);
            // 
            // lblAbrechnungen
            // 
            resources.ApplyResources(this.lblAbrechnungen, "lblAbrechnungen");
            this.lblAbrechnungen.Name = "lblAbrechnungen";
            // 
            // _cbAccountingsInQuarter
            // 
            resources.ApplyResources(this._cbAccountingsInQuarter, "_cbAccountingsInQuarter");
            this._cbAccountingsInQuarter.FormattingEnabled = true;
            this._cbAccountingsInQuarter.Name = "_cbAccountingsInQuarter";
            this.toolTip1.SetToolTip(this._cbAccountingsInQuarter, resources.GetString("_cbAccountingsInQuarter.ToolTip"));
            this._cbAccountingsInQuarter.SelectedIndexChanged += new System.EventHandler(this._cbAccountingsInQuarter_SelectedIndexChanged);
            // 
            // llblopenAccountingFolder
            // 
            resources.ApplyResources(this.llblopenAccountingFolder, "llblopenAccountingFolder");
            this.llblopenAccountingFolder.Name = "llblopenAccountingFolder";
            this.llblopenAccountingFolder.TabStop = true;
            this.toolTip1.SetToolTip(this.llblopenAccountingFolder, resources.GetString("llblopenAccountingFolder.ToolTip"));
            this.llblopenAccountingFolder.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblopenAccountingFolder_LinkClicked);
            // 
            // flowLayoutPanel5
            // 
            resources.ApplyResources(this.flowLayoutPanel5, "flowLayoutPanel5");
            this.flowLayoutPanel5.Controls.Add(this._rbTestRun);
            this.flowLayoutPanel5.Controls.Add(this._rbNoTestRun);
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            // 
            // _rbTestRun
            // 
            resources.ApplyResources(this._rbTestRun, "_rbTestRun");
            this._rbTestRun.Checked = true;
            this._rbTestRun.Name = "_rbTestRun";
            this._rbTestRun.TabStop = true;
            this.toolTip1.SetToolTip(this._rbTestRun, resources.GetString("_rbTestRun.ToolTip"));
            this._rbTestRun.UseVisualStyleBackColor = true;
            this._rbTestRun.CheckedChanged += new System.EventHandler(this._rbTestRun_CheckedChanged);
            // 
            // _rbNoTestRun
            // 
            resources.ApplyResources(this._rbNoTestRun, "_rbNoTestRun");
            this._rbNoTestRun.Name = "_rbNoTestRun";
            this.toolTip1.SetToolTip(this._rbNoTestRun, resources.GetString("_rbNoTestRun.ToolTip"));
            this._rbNoTestRun.UseVisualStyleBackColor = true;
            this._rbNoTestRun.CheckedChanged += new System.EventHandler(this._rbNoTestRun_CheckedChanged);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this._ckbValidSchein);
            this.panel1.Controls.Add(this._cbWarnings);
            this.panel1.Name = "panel1";
            // 
            // _ckbValidSchein
            // 
            resources.ApplyResources(this._ckbValidSchein, "_ckbValidSchein");
            this._ckbValidSchein.Name = "_ckbValidSchein";
            this.toolTip1.SetToolTip(this._ckbValidSchein, resources.GetString("_ckbValidSchein.ToolTip"));
            this._ckbValidSchein.UseVisualStyleBackColor = true;
            // 
            // _cbWarnings
            // 
            resources.ApplyResources(this._cbWarnings, "_cbWarnings");
            this._cbWarnings.Name = "_cbWarnings";
            this.toolTip1.SetToolTip(this._cbWarnings, resources.GetString("_cbWarnings.ToolTip"));
            this._cbWarnings.UseVisualStyleBackColor = true;
            // 
            // _gbStatistic
            // 
            this._gbStatistic.Controls.Add(this.tableLayoutPanel5);
            this._gbStatistic.Controls.Add(this.tableLayoutPanel7);
            resources.ApplyResources(this._gbStatistic, "_gbStatistic");
            this._gbStatistic.Name = "_gbStatistic";
            this._gbStatistic.TabStop = false;
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel2, 2, 0);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this._ckbSorting, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this._nupBraces, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this._ckbErrors, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this._nupErrors, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this._lbBraces, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this._nupSorting, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this._ckbBraces, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this._lblSorting, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this._lbErrors, 1, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // _ckbSorting
            // 
            resources.ApplyResources(this._ckbSorting, "_ckbSorting");
            this._ckbSorting.Name = "_ckbSorting";
            this.toolTip1.SetToolTip(this._ckbSorting, resources.GetString("_ckbSorting.ToolTip"));
            this._ckbSorting.UseVisualStyleBackColor = true;
            this._ckbSorting.CheckedChanged += new System.EventHandler(this._ckbSorting_CheckedChanged);
            // 
            // _nupBraces
            // 
            resources.ApplyResources(this._nupBraces, "_nupBraces");
            this._nupBraces.ForeColor = System.Drawing.SystemColors.WindowText;
            this._nupBraces.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this._nupBraces.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._nupBraces.Name = "_nupBraces";
            this.toolTip1.SetToolTip(this._nupBraces, resources.GetString("_nupBraces.ToolTip"));
            this._nupBraces.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._nupBraces.Leave += new System.EventHandler(this._NumUpDown_Leave);
            // 
            // _ckbErrors
            // 
            resources.ApplyResources(this._ckbErrors, "_ckbErrors");
            this._ckbErrors.Name = "_ckbErrors";
            this.toolTip1.SetToolTip(this._ckbErrors, resources.GetString("_ckbErrors.ToolTip"));
            this._ckbErrors.UseVisualStyleBackColor = true;
            this._ckbErrors.CheckedChanged += new System.EventHandler(this._ckbErrors_CheckedChanged);
            // 
            // _nupErrors
            // 
            resources.ApplyResources(this._nupErrors, "_nupErrors");
            this._nupErrors.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this._nupErrors.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._nupErrors.Name = "_nupErrors";
            this.toolTip1.SetToolTip(this._nupErrors, resources.GetString("_nupErrors.ToolTip"));
            this._nupErrors.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._nupErrors.Leave += new System.EventHandler(this._NumUpDown_Leave);
            // 
            // _lbBraces
            // 
            resources.ApplyResources(this._lbBraces, "_lbBraces");
            this._lbBraces.Name = "_lbBraces";
            this.toolTip1.SetToolTip(this._lbBraces, resources.GetString("_lbBraces.ToolTip"));
            // 
            // _nupSorting
            // 
            resources.ApplyResources(this._nupSorting, "_nupSorting");
            this._nupSorting.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this._nupSorting.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._nupSorting.Name = "_nupSorting";
            this.toolTip1.SetToolTip(this._nupSorting, resources.GetString("_nupSorting.ToolTip"));
            this._nupSorting.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._nupSorting.Leave += new System.EventHandler(this._NumUpDown_Leave);
            // 
            // _ckbBraces
            // 
            resources.ApplyResources(this._ckbBraces, "_ckbBraces");
            this._ckbBraces.Name = "_ckbBraces";
            this.toolTip1.SetToolTip(this._ckbBraces, resources.GetString("_ckbBraces.ToolTip"));
            this._ckbBraces.UseVisualStyleBackColor = true;
            this._ckbBraces.CheckedChanged += new System.EventHandler(this._ckbBraces_CheckedChanged);
            // 
            // _lblSorting
            // 
            resources.ApplyResources(this._lblSorting, "_lblSorting");
            this._lblSorting.Name = "_lblSorting";
            this.toolTip1.SetToolTip(this._lblSorting, resources.GetString("_lblSorting.ToolTip"));
            // 
            // _lbErrors
            // 
            resources.ApplyResources(this._lbErrors, "_lbErrors");
            this._lbErrors.Name = "_lbErrors";
            this.toolTip1.SetToolTip(this._lbErrors, resources.GetString("_lbErrors.ToolTip"));
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this._ckbScheinAbgabe, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this._lbScheinAbgabe, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this._nupScheinAbgabe, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this._cbScheinList, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this._ckbGnrList, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this._ckbDocuments, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this._lbScheinList, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this._lbGnrList, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this._lbDocuments, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this._nupScheinList, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this._nupGnrList, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this._nupDocuments, 2, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // _ckbScheinAbgabe
            // 
            resources.ApplyResources(this._ckbScheinAbgabe, "_ckbScheinAbgabe");
            this._ckbScheinAbgabe.Name = "_ckbScheinAbgabe";
            this.toolTip1.SetToolTip(this._ckbScheinAbgabe, resources.GetString("_ckbScheinAbgabe.ToolTip"));
            this._ckbScheinAbgabe.UseVisualStyleBackColor = true;
            this._ckbScheinAbgabe.CheckedChanged += new System.EventHandler(this._ckbScheinAbgabe_CheckedChanged);
            // 
            // _lbScheinAbgabe
            // 
            resources.ApplyResources(this._lbScheinAbgabe, "_lbScheinAbgabe");
            this._lbScheinAbgabe.Name = "_lbScheinAbgabe";
            this.toolTip1.SetToolTip(this._lbScheinAbgabe, resources.GetString("_lbScheinAbgabe.ToolTip"));
            // 
            // _nupScheinAbgabe
            // 
            resources.ApplyResources(this._nupScheinAbgabe, "_nupScheinAbgabe");
            this._nupScheinAbgabe.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this._nupScheinAbgabe.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._nupScheinAbgabe.Name = "_nupScheinAbgabe";
            this.toolTip1.SetToolTip(this._nupScheinAbgabe, resources.GetString("_nupScheinAbgabe.ToolTip"));
            this._nupScheinAbgabe.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // _cbScheinList
            // 
            resources.ApplyResources(this._cbScheinList, "_cbScheinList");
            this._cbScheinList.Name = "_cbScheinList";
            this.toolTip1.SetToolTip(this._cbScheinList, resources.GetString("_cbScheinList.ToolTip"));
            this._cbScheinList.UseVisualStyleBackColor = true;
            this._cbScheinList.CheckedChanged += new System.EventHandler(this._cbScheinList_CheckedChanged);
            // 
            // _ckbGnrList
            // 
            resources.ApplyResources(this._ckbGnrList, "_ckbGnrList");
            this._ckbGnrList.Name = "_ckbGnrList";
            this.toolTip1.SetToolTip(this._ckbGnrList, resources.GetString("_ckbGnrList.ToolTip"));
            this._ckbGnrList.UseVisualStyleBackColor = true;
            this._ckbGnrList.CheckedChanged += new System.EventHandler(this._ckbGnrList_CheckedChanged);
            // 
            // _ckbDocuments
            // 
            resources.ApplyResources(this._ckbDocuments, "_ckbDocuments");
            this._ckbDocuments.Name = "_ckbDocuments";
            this.toolTip1.SetToolTip(this._ckbDocuments, resources.GetString("_ckbDocuments.ToolTip"));
            this._ckbDocuments.UseVisualStyleBackColor = true;
            this._ckbDocuments.CheckedChanged += new System.EventHandler(this._ckbDocuments_CheckedChanged);
            // 
            // _lbScheinList
            // 
            resources.ApplyResources(this._lbScheinList, "_lbScheinList");
            this._lbScheinList.Name = "_lbScheinList";
            this.toolTip1.SetToolTip(this._lbScheinList, resources.GetString("_lbScheinList.ToolTip"));
            // 
            // _lbGnrList
            // 
            resources.ApplyResources(this._lbGnrList, "_lbGnrList");
            this._lbGnrList.Name = "_lbGnrList";
            this.toolTip1.SetToolTip(this._lbGnrList, resources.GetString("_lbGnrList.ToolTip"));
            // 
            // _lbDocuments
            // 
            resources.ApplyResources(this._lbDocuments, "_lbDocuments");
            this._lbDocuments.Name = "_lbDocuments";
            this.toolTip1.SetToolTip(this._lbDocuments, resources.GetString("_lbDocuments.ToolTip"));
            // 
            // _nupScheinList
            // 
            resources.ApplyResources(this._nupScheinList, "_nupScheinList");
            this._nupScheinList.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this._nupScheinList.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._nupScheinList.Name = "_nupScheinList";
            this.toolTip1.SetToolTip(this._nupScheinList, resources.GetString("_nupScheinList.ToolTip"));
            this._nupScheinList.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._nupScheinList.Leave += new System.EventHandler(this._NumUpDown_Leave);
            // 
            // _nupGnrList
            // 
            resources.ApplyResources(this._nupGnrList, "_nupGnrList");
            this._nupGnrList.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this._nupGnrList.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._nupGnrList.Name = "_nupGnrList";
            this.toolTip1.SetToolTip(this._nupGnrList, resources.GetString("_nupGnrList.ToolTip"));
            this._nupGnrList.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._nupGnrList.Leave += new System.EventHandler(this._NumUpDown_Leave);
            // 
            // _nupDocuments
            // 
            resources.ApplyResources(this._nupDocuments, "_nupDocuments");
            this._nupDocuments.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this._nupDocuments.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._nupDocuments.Name = "_nupDocuments";
            this.toolTip1.SetToolTip(this._nupDocuments, resources.GetString("_nupDocuments.ToolTip"));
            this._nupDocuments.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._nupDocuments.Leave += new System.EventHandler(this._NumUpDown_Leave);
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.Controls.Add(this.label5, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this._nupCopyCount, 1, 0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this.toolTip1.SetToolTip(this.label5, resources.GetString("label5.ToolTip"));
            // 
            // _nupCopyCount
            // 
            resources.ApplyResources(this._nupCopyCount, "_nupCopyCount");
            this._nupCopyCount.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this._nupCopyCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._nupCopyCount.Name = "_nupCopyCount";
            this.toolTip1.SetToolTip(this._nupCopyCount, resources.GetString("_nupCopyCount.ToolTip"));
            this._nupCopyCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._nupCopyCount.Leave += new System.EventHandler(this._NumUpDown_Leave);
            // 
            // _btnStart
            // 
            resources.ApplyResources(this._btnStart, "_btnStart");
            this._btnStart.Name = "_btnStart";
            this._btnStart.UseVisualStyleBackColor = true;
            this._btnStart.Click += new System.EventHandler(this._btnStart_Click);
            // 
            // _cbQuartalPrint
            // 
            this._cbQuartalPrint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this._cbQuartalPrint, "_cbQuartalPrint");
            this._cbQuartalPrint.Name = "_cbQuartalPrint";
            this._cbQuartalPrint.Sorted = true;
            this.toolTip1.SetToolTip(this._cbQuartalPrint, resources.GetString("_cbQuartalPrint.ToolTip"));
            this._cbQuartalPrint.SelectedIndexChanged += new System.EventHandler(this._cbQuartalPrint_SelectedIndexChanged);
            // 
            // _cbQuartalUndoAccounting
            // 
            resources.ApplyResources(this._cbQuartalUndoAccounting, "_cbQuartalUndoAccounting");
            this._cbQuartalUndoAccounting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbQuartalUndoAccounting.Name = "_cbQuartalUndoAccounting";
            this._cbQuartalUndoAccounting.Sorted = true;
            this.toolTip1.SetToolTip(this._cbQuartalUndoAccounting, resources.GetString("_cbQuartalUndoAccounting.ToolTip"));
            this._cbQuartalUndoAccounting.SelectedIndexChanged += new System.EventHandler(this._cbQuartalUndoAccounting_SelectedIndexChanged);
            // 
            // _nupPrintDocs
            // 
            resources.ApplyResources(this._nupPrintDocs, "_nupPrintDocs");
            this._nupPrintDocs.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this._nupPrintDocs.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._nupPrintDocs.Name = "_nupPrintDocs";
            this.toolTip1.SetToolTip(this._nupPrintDocs, resources.GetString("_nupPrintDocs.ToolTip"));
            this._nupPrintDocs.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._nupPrintDocs.Leave += new System.EventHandler(this._NumUpDown_Leave);
            // 
            // _nupPrintGnr
            // 
            resources.ApplyResources(this._nupPrintGnr, "_nupPrintGnr");
            this._nupPrintGnr.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this._nupPrintGnr.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._nupPrintGnr.Name = "_nupPrintGnr";
            this.toolTip1.SetToolTip(this._nupPrintGnr, resources.GetString("_nupPrintGnr.ToolTip"));
            this._nupPrintGnr.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._nupPrintGnr.Leave += new System.EventHandler(this._NumUpDown_Leave);
            // 
            // _nupPrintFall
            // 
            resources.ApplyResources(this._nupPrintFall, "_nupPrintFall");
            this._nupPrintFall.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this._nupPrintFall.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._nupPrintFall.Name = "_nupPrintFall";
            this.toolTip1.SetToolTip(this._nupPrintFall, resources.GetString("_nupPrintFall.ToolTip"));
            this._nupPrintFall.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._nupPrintFall.Leave += new System.EventHandler(this._NumUpDown_Leave);
            // 
            // _lblPrintDocs
            // 
            resources.ApplyResources(this._lblPrintDocs, "_lblPrintDocs");
            this._lblPrintDocs.Name = "_lblPrintDocs";
            this.toolTip1.SetToolTip(this._lblPrintDocs, resources.GetString("_lblPrintDocs.ToolTip"));
            // 
            // _lblPrintGnr
            // 
            resources.ApplyResources(this._lblPrintGnr, "_lblPrintGnr");
            this._lblPrintGnr.Name = "_lblPrintGnr";
            this.toolTip1.SetToolTip(this._lblPrintGnr, resources.GetString("_lblPrintGnr.ToolTip"));
            // 
            // _lblPrintFall
            // 
            resources.ApplyResources(this._lblPrintFall, "_lblPrintFall");
            this._lblPrintFall.Name = "_lblPrintFall";
            this.toolTip1.SetToolTip(this._lblPrintFall, resources.GetString("_lblPrintFall.ToolTip"));
            // 
            // _cbPrintDocs
            // 
            resources.ApplyResources(this._cbPrintDocs, "_cbPrintDocs");
            this._cbPrintDocs.Name = "_cbPrintDocs";
            this.toolTip1.SetToolTip(this._cbPrintDocs, resources.GetString("_cbPrintDocs.ToolTip"));
            this._cbPrintDocs.UseVisualStyleBackColor = true;
            this._cbPrintDocs.CheckedChanged += new System.EventHandler(this._cbPrintDocs_CheckedChanged);
            // 
            // _cbPrintGnr
            // 
            resources.ApplyResources(this._cbPrintGnr, "_cbPrintGnr");
            this._cbPrintGnr.Name = "_cbPrintGnr";
            this.toolTip1.SetToolTip(this._cbPrintGnr, resources.GetString("_cbPrintGnr.ToolTip"));
            this._cbPrintGnr.UseVisualStyleBackColor = true;
            this._cbPrintGnr.CheckedChanged += new System.EventHandler(this._cbPrintGnr_CheckedChanged);
            // 
            // _cbPrintFall
            // 
            resources.ApplyResources(this._cbPrintFall, "_cbPrintFall");
            this._cbPrintFall.Name = "_cbPrintFall";
            this.toolTip1.SetToolTip(this._cbPrintFall, resources.GetString("_cbPrintFall.ToolTip"));
            this._cbPrintFall.UseVisualStyleBackColor = true;
            this._cbPrintFall.CheckedChanged += new System.EventHandler(this._cbPrintFall_CheckedChanged);
            // 
            // _lblPrintErrors
            // 
            resources.ApplyResources(this._lblPrintErrors, "_lblPrintErrors");
            this._lblPrintErrors.Name = "_lblPrintErrors";
            this.toolTip1.SetToolTip(this._lblPrintErrors, resources.GetString("_lblPrintErrors.ToolTip"));
            // 
            // _lblPrintSort
            // 
            resources.ApplyResources(this._lblPrintSort, "_lblPrintSort");
            this._lblPrintSort.Name = "_lblPrintSort";
            this.toolTip1.SetToolTip(this._lblPrintSort, resources.GetString("_lblPrintSort.ToolTip"));
            // 
            // _cbPrintBraces
            // 
            resources.ApplyResources(this._cbPrintBraces, "_cbPrintBraces");
            this._cbPrintBraces.Name = "_cbPrintBraces";
            this.toolTip1.SetToolTip(this._cbPrintBraces, resources.GetString("_cbPrintBraces.ToolTip"));
            this._cbPrintBraces.UseVisualStyleBackColor = true;
            this._cbPrintBraces.CheckedChanged += new System.EventHandler(this._cbPrintBraces_CheckedChanged);
            // 
            // _nupPrintSort
            // 
            resources.ApplyResources(this._nupPrintSort, "_nupPrintSort");
            this._nupPrintSort.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this._nupPrintSort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._nupPrintSort.Name = "_nupPrintSort";
            this.toolTip1.SetToolTip(this._nupPrintSort, resources.GetString("_nupPrintSort.ToolTip"));
            this._nupPrintSort.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._nupPrintSort.Leave += new System.EventHandler(this._NumUpDown_Leave);
            // 
            // _lblPrintBraces
            // 
            resources.ApplyResources(this._lblPrintBraces, "_lblPrintBraces");
            this._lblPrintBraces.Name = "_lblPrintBraces";
            this.toolTip1.SetToolTip(this._lblPrintBraces, resources.GetString("_lblPrintBraces.ToolTip"));
            // 
            // _nupPrintErrors
            // 
            resources.ApplyResources(this._nupPrintErrors, "_nupPrintErrors");
            this._nupPrintErrors.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this._nupPrintErrors.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._nupPrintErrors.Name = "_nupPrintErrors";
            this.toolTip1.SetToolTip(this._nupPrintErrors, resources.GetString("_nupPrintErrors.ToolTip"));
            this._nupPrintErrors.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._nupPrintErrors.Leave += new System.EventHandler(this._NumUpDown_Leave);
            // 
            // _cbPrintErrors
            // 
            resources.ApplyResources(this._cbPrintErrors, "_cbPrintErrors");
            this._cbPrintErrors.Name = "_cbPrintErrors";
            this.toolTip1.SetToolTip(this._cbPrintErrors, resources.GetString("_cbPrintErrors.ToolTip"));
            this._cbPrintErrors.UseVisualStyleBackColor = true;
            this._cbPrintErrors.CheckedChanged += new System.EventHandler(this._cbPrintErrors_CheckedChanged);
            // 
            // _nupPrintBraces
            // 
            resources.ApplyResources(this._nupPrintBraces, "_nupPrintBraces");
            this._nupPrintBraces.ForeColor = System.Drawing.SystemColors.WindowText;
            this._nupPrintBraces.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this._nupPrintBraces.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._nupPrintBraces.Name = "_nupPrintBraces";
            this.toolTip1.SetToolTip(this._nupPrintBraces, resources.GetString("_nupPrintBraces.ToolTip"));
            this._nupPrintBraces.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._nupPrintBraces.Leave += new System.EventHandler(this._NumUpDown_Leave);
            // 
            // _cbPrintSort
            // 
            resources.ApplyResources(this._cbPrintSort, "_cbPrintSort");
            this._cbPrintSort.Name = "_cbPrintSort";
            this.toolTip1.SetToolTip(this._cbPrintSort, resources.GetString("_cbPrintSort.ToolTip"));
            this._cbPrintSort.UseVisualStyleBackColor = true;
            this._cbPrintSort.CheckedChanged += new System.EventHandler(this._cbPrintSort_CheckedChanged);
            // 
            // _cbUndoAccoutning
            // 
            resources.ApplyResources(this._cbUndoAccoutning, "_cbUndoAccoutning");
            this._cbUndoAccoutning.ForeColor = System.Drawing.SystemColors.ControlText;
            this._cbUndoAccoutning.Name = "_cbUndoAccoutning";
            this.toolTip1.SetToolTip(this._cbUndoAccoutning, resources.GetString("_cbUndoAccoutning.ToolTip"));
            this._cbUndoAccoutning.UseVisualStyleBackColor = true;
            this._cbUndoAccoutning.CheckedChanged += new System.EventHandler(this._cbUndoAccoutning_CheckedChanged);
            // 
            // _cbPrint
            // 
            resources.ApplyResources(this._cbPrint, "_cbPrint");
            this._cbPrint.ForeColor = System.Drawing.SystemColors.ControlText;
            this._cbPrint.Name = "_cbPrint";
            this.toolTip1.SetToolTip(this._cbPrint, resources.GetString("_cbPrint.ToolTip"));
            this._cbPrint.UseVisualStyleBackColor = true;
            this._cbPrint.CheckedChanged += new System.EventHandler(this._cbPrint_CheckedChanged);
            // 
            // _cbRedoAccounting
            // 
            resources.ApplyResources(this._cbRedoAccounting, "_cbRedoAccounting");
            this._cbRedoAccounting.ForeColor = System.Drawing.SystemColors.ControlText;
            this._cbRedoAccounting.Name = "_cbRedoAccounting";
            this.toolTip1.SetToolTip(this._cbRedoAccounting, resources.GetString("_cbRedoAccounting.ToolTip"));
            this._cbRedoAccounting.UseVisualStyleBackColor = true;
            this._cbRedoAccounting.CheckedChanged += new System.EventHandler(this._cbRedoAccounting_CheckedChanged);
            // 
            // _btnUndoAccounting
            // 
            resources.ApplyResources(this._btnUndoAccounting, "_btnUndoAccounting");
            this._btnUndoAccounting.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(110)))), ((int)(((byte)(0)))));
            this._btnUndoAccounting.Name = "_btnUndoAccounting";
            this.toolTip1.SetToolTip(this._btnUndoAccounting, resources.GetString("_btnUndoAccounting.ToolTip"));
            this._btnUndoAccounting.UseVisualStyleBackColor = true;
            this._btnUndoAccounting.Click += new System.EventHandler(this._btnUndoAccounting_Click);
            // 
            // _btnPrint
            // 
            resources.ApplyResources(this._btnPrint, "_btnPrint");
            this._btnPrint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(110)))), ((int)(((byte)(0)))));
            this._btnPrint.Name = "_btnPrint";
            this.toolTip1.SetToolTip(this._btnPrint, resources.GetString("_btnPrint.ToolTip"));
            this._btnPrint.UseVisualStyleBackColor = true;
            this._btnPrint.Click += new System.EventHandler(this._btnPrint_Click);
            // 
            // _lblQuarterPrint
            // 
            resources.ApplyResources(this._lblQuarterPrint, "_lblQuarterPrint");
            this._lblQuarterPrint.ForeColor = System.Drawing.SystemColors.ControlText;
            this._lblQuarterPrint.Name = "_lblQuarterPrint";
            this.toolTip1.SetToolTip(this._lblQuarterPrint, resources.GetString("_lblQuarterPrint.ToolTip"));
            // 
            // _lblQuarterRedoAccounting
            // 
            resources.ApplyResources(this._lblQuarterRedoAccounting, "_lblQuarterRedoAccounting");
            this._lblQuarterRedoAccounting.ForeColor = System.Drawing.SystemColors.ControlText;
            this._lblQuarterRedoAccounting.Name = "_lblQuarterRedoAccounting";
            this.toolTip1.SetToolTip(this._lblQuarterRedoAccounting, resources.GetString("_lblQuarterRedoAccounting.ToolTip"));
            // 
            // _lblQuartalUndoAccounting
            // 
            resources.ApplyResources(this._lblQuartalUndoAccounting, "_lblQuartalUndoAccounting");
            this._lblQuartalUndoAccounting.Name = "_lblQuartalUndoAccounting";
            this.toolTip1.SetToolTip(this._lblQuartalUndoAccounting, resources.GetString("_lblQuartalUndoAccounting.ToolTip"));
            // 
            // _btnRedoAccounting
            // 
            resources.ApplyResources(this._btnRedoAccounting, "_btnRedoAccounting");
            this._btnRedoAccounting.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(110)))), ((int)(((byte)(0)))));
            this._btnRedoAccounting.Name = "_btnRedoAccounting";
            this.toolTip1.SetToolTip(this._btnRedoAccounting, resources.GetString("_btnRedoAccounting.ToolTip"));
            this._btnRedoAccounting.UseVisualStyleBackColor = true;
            this._btnRedoAccounting.Click += new System.EventHandler(this._btnRedoAccounting_Click);
            // 
            // _cbQuartaRedoAccounting
            // 
            this._cbQuartaRedoAccounting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this._cbQuartaRedoAccounting, "_cbQuartaRedoAccounting");
            this._cbQuartaRedoAccounting.Name = "_cbQuartaRedoAccounting";
            this._cbQuartaRedoAccounting.Sorted = true;
            this.toolTip1.SetToolTip(this._cbQuartaRedoAccounting, resources.GetString("_cbQuartaRedoAccounting.ToolTip"));
            this._cbQuartaRedoAccounting.SelectedIndexChanged += new System.EventHandler(this._cbQuartaRedoAccounting_SelectedIndexChanged);
            // 
            // _cbPrintScheinAbgabe
            // 
            resources.ApplyResources(this._cbPrintScheinAbgabe, "_cbPrintScheinAbgabe");
            this._cbPrintScheinAbgabe.Name = "_cbPrintScheinAbgabe";
            this.toolTip1.SetToolTip(this._cbPrintScheinAbgabe, resources.GetString("_cbPrintScheinAbgabe.ToolTip"));
            this._cbPrintScheinAbgabe.UseVisualStyleBackColor = true;
            // 
            // _lblPrintScheinAbgabe
            // 
            resources.ApplyResources(this._lblPrintScheinAbgabe, "_lblPrintScheinAbgabe");
            this._lblPrintScheinAbgabe.Name = "_lblPrintScheinAbgabe";
            this.toolTip1.SetToolTip(this._lblPrintScheinAbgabe, resources.GetString("_lblPrintScheinAbgabe.ToolTip"));
            // 
            // _nupPrintScheinAbgabe
            // 
            resources.ApplyResources(this._nupPrintScheinAbgabe, "_nupPrintScheinAbgabe");
            this._nupPrintScheinAbgabe.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this._nupPrintScheinAbgabe.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._nupPrintScheinAbgabe.Name = "_nupPrintScheinAbgabe";
            this.toolTip1.SetToolTip(this._nupPrintScheinAbgabe, resources.GetString("_nupPrintScheinAbgabe.ToolTip"));
            this._nupPrintScheinAbgabe.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // tableLayoutPanel10
            // 
            resources.ApplyResources(this.tableLayoutPanel10, "tableLayoutPanel10");
            this.tableLayoutPanel10.Controls.Add(this._gbConfiguration, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this._gbStatistic, 0, 2);
            this.tableLayoutPanel10.Controls.Add(this.tableLayoutPanel11, 0, 3);
            this.tableLayoutPanel10.Controls.Add(this._StorrageMediumSelectionControl, 0, 1);
            this.tableLayoutPanel10.Controls.Add(this.groupBox1, 0, 4);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            // 
            // tableLayoutPanel11
            // 
            resources.ApplyResources(this.tableLayoutPanel11, "tableLayoutPanel11");
            this.tableLayoutPanel11.Controls.Add(this._btnStart, 1, 0);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            // 
            // _StorrageMediumSelectionControl
            // 
            resources.ApplyResources(this._StorrageMediumSelectionControl, "_StorrageMediumSelectionControl");
            this._StorrageMediumSelectionControl.HardDiscDestination = "";
            this._StorrageMediumSelectionControl.Name = "_StorrageMediumSelectionControl";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.tableLayoutPanel6);
            this.groupBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(110)))), ((int)(((byte)(0)))));
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this._tblpPrint, 0, 2);
            this.tableLayoutPanel6.Controls.Add(this._btnUndoAccounting, 4, 3);
            this.tableLayoutPanel6.Controls.Add(this._btnPrint, 4, 1);
            this.tableLayoutPanel6.Controls.Add(this._lblQuarterPrint, 1, 1);
            this.tableLayoutPanel6.Controls.Add(this._cbRedoAccounting, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this._lblQuarterRedoAccounting, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this._cbPrint, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this._cbUndoAccoutning, 0, 3);
            this.tableLayoutPanel6.Controls.Add(this._cbQuartalUndoAccounting, 2, 3);
            this.tableLayoutPanel6.Controls.Add(this._cbQuartaRedoAccounting, 2, 0);
            this.tableLayoutPanel6.Controls.Add(this._cbQuartalPrint, 2, 1);
            this.tableLayoutPanel6.Controls.Add(this._lblQuartalUndoAccounting, 1, 3);
            this.tableLayoutPanel6.Controls.Add(this._btnRedoAccounting, 3, 0);
            this.tableLayoutPanel6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // _tblpPrint
            // 
            resources.ApplyResources(this._tblpPrint, "_tblpPrint");
            this.tableLayoutPanel6.SetColumnSpan(this._tblpPrint, 4);
            this._tblpPrint.Controls.Add(this.tableLayoutPanel8, 3, 0);
            this._tblpPrint.Controls.Add(this.tableLayoutPanel9, 1, 0);
            this._tblpPrint.Name = "_tblpPrint";
            // 
            // tableLayoutPanel8
            // 
            resources.ApplyResources(this.tableLayoutPanel8, "tableLayoutPanel8");
            this.tableLayoutPanel8.Controls.Add(this._cbPrintSort, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this._nupPrintBraces, 2, 2);
            this.tableLayoutPanel8.Controls.Add(this._cbPrintErrors, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this._nupPrintErrors, 2, 1);
            this.tableLayoutPanel8.Controls.Add(this._lblPrintBraces, 1, 2);
            this.tableLayoutPanel8.Controls.Add(this._nupPrintSort, 2, 0);
            this.tableLayoutPanel8.Controls.Add(this._cbPrintBraces, 0, 2);
            this.tableLayoutPanel8.Controls.Add(this._lblPrintSort, 1, 0);
            this.tableLayoutPanel8.Controls.Add(this._lblPrintErrors, 1, 1);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            // 
            // tableLayoutPanel9
            // 
            resources.ApplyResources(this.tableLayoutPanel9, "tableLayoutPanel9");
            this.tableLayoutPanel9.Controls.Add(this._cbPrintScheinAbgabe, 0, 3);
            this.tableLayoutPanel9.Controls.Add(this._lblPrintScheinAbgabe, 0, 3);
            this.tableLayoutPanel9.Controls.Add(this._nupPrintScheinAbgabe, 0, 3);
            this.tableLayoutPanel9.Controls.Add(this._cbPrintFall, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this._cbPrintGnr, 0, 1);
            this.tableLayoutPanel9.Controls.Add(this._cbPrintDocs, 0, 2);
            this.tableLayoutPanel9.Controls.Add(this._lblPrintFall, 1, 0);
            this.tableLayoutPanel9.Controls.Add(this._lblPrintGnr, 1, 1);
            this.tableLayoutPanel9.Controls.Add(this._lblPrintDocs, 1, 2);
            this.tableLayoutPanel9.Controls.Add(this._nupPrintFall, 2, 0);
            this.tableLayoutPanel9.Controls.Add(this._nupPrintGnr, 2, 1);
            this.tableLayoutPanel9.Controls.Add(this._nupPrintDocs, 2, 2);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            // 
            // KVDTAccountingView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tableLayoutPanel10);
            this.Name = "KVDTAccountingView";
            this._gbConfiguration.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flowLayoutPanel5.ResumeLayout(false);
            this.flowLayoutPanel5.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this._gbStatistic.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._nupBraces)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._nupErrors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._nupSorting)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._nupScheinAbgabe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._nupScheinList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._nupGnrList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._nupDocuments)).EndInit();
            this.tableLayoutPanel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._nupCopyCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._nupPrintDocs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._nupPrintGnr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._nupPrintFall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._nupPrintSort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._nupPrintErrors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._nupPrintBraces)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._nupPrintScheinAbgabe)).EndInit();
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel11.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this._tblpPrint.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion

        private System.Windows.Forms.GroupBox _gbConfiguration;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox _ckbValidSchein;
        private System.Windows.Forms.CheckBox _cbWarnings;
        private System.Windows.Forms.RadioButton _rbNoTestRun;
        private System.Windows.Forms.RadioButton _rbTestRun;
        private Win.QuarterSelection _cbQuarter;
        private System.Windows.Forms.GroupBox _gbStatistic;
        private System.Windows.Forms.Label _lbScheinList;
        private System.Windows.Forms.CheckBox _cbScheinList;
        private System.Windows.Forms.NumericUpDown _nupCopyCount;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown _nupBraces;
        private System.Windows.Forms.Label _lbBraces;
        private System.Windows.Forms.CheckBox _ckbBraces;
        private System.Windows.Forms.NumericUpDown _nupErrors;
        private System.Windows.Forms.Label _lbErrors;
        private System.Windows.Forms.CheckBox _ckbErrors;
        private System.Windows.Forms.NumericUpDown _nupSorting;
        private System.Windows.Forms.Label _lblSorting;
        private System.Windows.Forms.CheckBox _ckbSorting;
        private System.Windows.Forms.NumericUpDown _nupDocuments;
        private System.Windows.Forms.Label _lbDocuments;
        private System.Windows.Forms.CheckBox _ckbDocuments;
        private System.Windows.Forms.NumericUpDown _nupGnrList;
        private System.Windows.Forms.Label _lbGnrList;
        private System.Windows.Forms.CheckBox _ckbGnrList;
        private System.Windows.Forms.NumericUpDown _nupScheinList;
        private System.Windows.Forms.Button _btnStart;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Button _btnUndoAccounting;
        private System.Windows.Forms.Label _lblQuartalUndoAccounting;
        private System.Windows.Forms.Button _btnPrint;
        private System.Windows.Forms.Label _lblQuarterPrint;
        private System.Windows.Forms.CheckBox _cbRedoAccounting;
        private System.Windows.Forms.Label _lblQuarterRedoAccounting;
        private System.Windows.Forms.Button _btnRedoAccounting;
        private System.Windows.Forms.CheckBox _cbPrint;
        private System.Windows.Forms.CheckBox _cbUndoAccoutning;
        private System.Windows.Forms.TableLayoutPanel _tblpPrint;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.CheckBox _cbPrintSort;
        private System.Windows.Forms.NumericUpDown _nupPrintBraces;
        private System.Windows.Forms.CheckBox _cbPrintErrors;
        private System.Windows.Forms.NumericUpDown _nupPrintErrors;
        private System.Windows.Forms.Label _lblPrintBraces;
        private System.Windows.Forms.NumericUpDown _nupPrintSort;
        private System.Windows.Forms.CheckBox _cbPrintBraces;
        private System.Windows.Forms.Label _lblPrintSort;
        private System.Windows.Forms.Label _lblPrintErrors;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.CheckBox _cbPrintFall;
        private System.Windows.Forms.CheckBox _cbPrintGnr;
        private System.Windows.Forms.CheckBox _cbPrintDocs;
        private System.Windows.Forms.Label _lblPrintFall;
        private System.Windows.Forms.Label _lblPrintGnr;
        private System.Windows.Forms.Label _lblPrintDocs;
        private System.Windows.Forms.NumericUpDown _nupPrintFall;
        private System.Windows.Forms.NumericUpDown _nupPrintGnr;
        private System.Windows.Forms.NumericUpDown _nupPrintDocs;
        private System.Windows.Forms.ComboBox _cbQuartalUndoAccounting;
        private System.Windows.Forms.ComboBox _cbQuartaRedoAccounting;
        private System.Windows.Forms.ComboBox _cbQuartalPrint;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private StorrageMediumSelectionControl _StorrageMediumSelectionControl;
        private System.Windows.Forms.Label lblAbrechnungen;

        private System.Windows.Forms.ComboBox _cbAccountingsInQuarter;
        private System.Windows.Forms.LinkLabel llblopenAccountingFolder;
        private System.Windows.Forms.CheckBox _ckbScheinAbgabe;
        private System.Windows.Forms.Label _lbScheinAbgabe;
        private System.Windows.Forms.NumericUpDown _nupScheinAbgabe;
        private System.Windows.Forms.CheckBox _cbPrintScheinAbgabe;
        private System.Windows.Forms.Label _lblPrintScheinAbgabe;
        private System.Windows.Forms.NumericUpDown _nupPrintScheinAbgabe;
    }
}

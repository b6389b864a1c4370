namespace Dorrezo.Evlerio.Module.Medication.TakingPlan
{
    partial class BMPView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BMPView));
            this.gbOptionalData = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.gbOptionalDataPanel = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.rbD = new System.Windows.Forms.RadioButton();
            this.lblLatestPrintdate = new System.Windows.Forms.Label();
            this.btnResetFields = new System.Windows.Forms.Button();
            this.btnFillFromPatientData = new System.Windows.Forms.Button();
            this.tbSonstiges = new System.Windows.Forms.TextBox();
            this.lblSonstiges = new System.Windows.Forms.Label();
            this.tbAllergien = new System.Windows.Forms.TextBox();
            this.lblAllergien = new System.Windows.Forms.Label();
            this.rbNone = new System.Windows.Forms.RadioButton();
            this.rbX = new System.Windows.Forms.RadioButton();
            this.rbW = new System.Windows.Forms.RadioButton();
            this.lblSex = new System.Windows.Forms.Label();
            this.rbM = new System.Windows.Forms.RadioButton();
            this._tbCrea = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this._lblmgDl = new System.Windows.Forms.Label();
            this.lblCrea = new System.Windows.Forms.Label();
            this._tbWeight = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this._tbHeight = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this._LabelKG = new System.Windows.Forms.Label();
            this._LabelM = new System.Windows.Forms.Label();
            this._lblWeight = new System.Windows.Forms.Label();
            this._lbHeight = new System.Windows.Forms.Label();
            this.cbStillend = new System.Windows.Forms.CheckBox();
            this.cbSchwanger = new System.Windows.Forms.CheckBox();
            this.gbVerordnungen = new System.Windows.Forms.GroupBox();
            this.ContentPanel = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tsManageMedBlockItems = new System.Windows.Forms.ToolStrip();
            this.tsbAddGroup = new System.Windows.Forms.ToolStripButton();
            this.zalviNia1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbAddMedication = new System.Windows.Forms.ToolStripButton();
            this.tsbAddComposition = new System.Windows.Forms.ToolStripButton();
            this.tsbAddFreeText = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.gbOptionalData)).BeginInit();
            this.gbOptionalData.SuspendLayout();
            this.gbOptionalDataPanel.SuspendLayout();
            this.gbVerordnungen.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tsManageMedBlockItems.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbOptionalData
            // 
            this.gbOptionalData.Controls.Add(this.gbOptionalDataPanel);
            this.gbOptionalData.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbOptionalData.ExpandedSize = new System.Drawing.Size(800, 183);
            this.gbOptionalData.Location = new System.Drawing.Point(0, 0);
            this.gbOptionalData.Name = "gbOptionalData";
            this.gbOptionalData.Size = new System.Drawing.Size(800, 183);
            this.gbOptionalData.TabIndex = 0;
            this.gbOptionalData.TabStop = false;
            this.gbOptionalData.Text = "Optionale Angaben";
            // 
            // gbOptionalDataPanel
            // 
            this.gbOptionalDataPanel.Controls.Add(this.rbD);
            this.gbOptionalDataPanel.Controls.Add(this.lblLatestPrintdate);
            this.gbOptionalDataPanel.Controls.Add(this.btnResetFields);
            this.gbOptionalDataPanel.Controls.Add(this.btnFillFromPatientData);
            this.gbOptionalDataPanel.Controls.Add(this.tbSonstiges);
            this.gbOptionalDataPanel.Controls.Add(this.lblSonstiges);
            this.gbOptionalDataPanel.Controls.Add(this.tbAllergien);
            this.gbOptionalDataPanel.Controls.Add(this.lblAllergien);
            this.gbOptionalDataPanel.Controls.Add(this.rbNone);
            this.gbOptionalDataPanel.Controls.Add(this.rbX);
            this.gbOptionalDataPanel.Controls.Add(this.rbW);
            this.gbOptionalDataPanel.Controls.Add(this.lblSex);
            this.gbOptionalDataPanel.Controls.Add(this.rbM);
            this.gbOptionalDataPanel.Controls.Add(this._tbCrea);
            this.gbOptionalDataPanel.Controls.Add(this._lblmgDl);
            this.gbOptionalDataPanel.Controls.Add(this.lblCrea);
            this.gbOptionalDataPanel.Controls.Add(this._tbWeight);
            this.gbOptionalDataPanel.Controls.Add(this._tbHeight);
            this.gbOptionalDataPanel.Controls.Add(this._LabelKG);
            this.gbOptionalDataPanel.Controls.Add(this._LabelM);
            this.gbOptionalDataPanel.Controls.Add(this._lblWeight);
            this.gbOptionalDataPanel.Controls.Add(this._lbHeight);
            this.gbOptionalDataPanel.Controls.Add(this.cbStillend);
            this.gbOptionalDataPanel.Controls.Add(this.cbSchwanger);
            this.gbOptionalDataPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbOptionalDataPanel.Location = new System.Drawing.Point(3, 19);
            this.gbOptionalDataPanel.Name = "gbOptionalDataPanel";
            this.gbOptionalDataPanel.Size = new System.Drawing.Size(794, 161);
            this.gbOptionalDataPanel.TabIndex = 0;
            // 
            // rbD
            // 
            this.rbD.AutoSize = true;
            this.rbD.Location = new System.Drawing.Point(207, 130);
            this.rbD.Name = "rbD";
            this.rbD.Size = new System.Drawing.Size(33, 17);
            this.rbD.TabIndex = 30;
            this.rbD.Text = "D";
            this.rbD.UseVisualStyleBackColor = true;
            // 
            // lblLatestPrintdate
            // 
            this.lblLatestPrintdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLatestPrintdate.Enabled = false;
            this.lblLatestPrintdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLatestPrintdate.Location = new System.Drawing.Point(683, 117);
            this.lblLatestPrintdate.Name = "lblLatestPrintdate";
            this.lblLatestPrintdate.Size = new System.Drawing.Size(108, 38);
            this.lblLatestPrintdate.TabIndex = 29;
            this.lblLatestPrintdate.Text = "Letzte Aktualisierung:";
            // 
            // btnResetFields
            // 
            this.btnResetFields.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnResetFields.Location = new System.Drawing.Point(541, 125);
            this.btnResetFields.Name = "btnResetFields";
            this.btnResetFields.Size = new System.Drawing.Size(125, 26);
            this.btnResetFields.TabIndex = 28;
            this.btnResetFields.Text = "Felder zurücksetzen";
            this.btnResetFields.UseVisualStyleBackColor = true;
            this.btnResetFields.Click += new System.EventHandler(this.btnResetFields_Click);
            // 
            // btnFillFromPatientData
            // 
            this.btnFillFromPatientData.Location = new System.Drawing.Point(354, 125);
            this.btnFillFromPatientData.Name = "btnFillFromPatientData";
            this.btnFillFromPatientData.Size = new System.Drawing.Size(181, 26);
            this.btnFillFromPatientData.TabIndex = 27;
            this.btnFillFromPatientData.Text = "Felder aus Stammdaten befüllen";
            this.btnFillFromPatientData.UseVisualStyleBackColor = true;
            this.btnFillFromPatientData.Click += new System.EventHandler(this.btnFillFromPatientData_Click);
            // 
            // tbSonstiges
            // 
            this.tbSonstiges.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSonstiges.Location = new System.Drawing.Point(354, 61);
            this.tbSonstiges.MaxLength = 75;
            this.tbSonstiges.Multiline = true;
            this.tbSonstiges.Name = "tbSonstiges";
            this.tbSonstiges.Size = new System.Drawing.Size(437, 53);
            this.tbSonstiges.TabIndex = 26;
            this.tbSonstiges.TextChanged += new System.EventHandler(this.tbSonstiges_TextChanged);
            // 
            // lblSonstiges
            // 
            this.lblSonstiges.AutoSize = true;
            this.lblSonstiges.Location = new System.Drawing.Point(243, 64);
            this.lblSonstiges.Name = "lblSonstiges";
            this.lblSonstiges.Size = new System.Drawing.Size(56, 13);
            this.lblSonstiges.TabIndex = 25;
            this.lblSonstiges.Text = "Sonstiges:";
            // 
            // tbAllergien
            // 
            this.tbAllergien.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbAllergien.Location = new System.Drawing.Point(354, 22);
            this.tbAllergien.MaxLength = 50;
            this.tbAllergien.Multiline = true;
            this.tbAllergien.Name = "tbAllergien";
            this.tbAllergien.Size = new System.Drawing.Size(437, 33);
            this.tbAllergien.TabIndex = 24;
            // 
            // lblAllergien
            // 
            this.lblAllergien.Location = new System.Drawing.Point(243, 25);
            this.lblAllergien.Name = "lblAllergien";
            this.lblAllergien.Size = new System.Drawing.Size(105, 30);
            this.lblAllergien.TabIndex = 23;
            this.lblAllergien.Text = "Allergien und Unverträglichkeiten:";
            // 
            // rbNone
            // 
            this.rbNone.AutoSize = true;
            this.rbNone.Checked = true;
            this.rbNone.Location = new System.Drawing.Point(245, 130);
            this.rbNone.Name = "rbNone";
            this.rbNone.Size = new System.Drawing.Size(92, 17);
            this.rbNone.TabIndex = 22;
            this.rbNone.TabStop = true;
            this.rbNone.Text = "Keine Angabe";
            this.rbNone.UseVisualStyleBackColor = true;
            // 
            // rbX
            // 
            this.rbX.AutoSize = true;
            this.rbX.Location = new System.Drawing.Point(170, 130);
            this.rbX.Name = "rbX";
            this.rbX.Size = new System.Drawing.Size(32, 17);
            this.rbX.TabIndex = 21;
            this.rbX.Text = "X";
            this.rbX.UseVisualStyleBackColor = true;
            // 
            // rbW
            // 
            this.rbW.AutoSize = true;
            this.rbW.Location = new System.Drawing.Point(129, 130);
            this.rbW.Name = "rbW";
            this.rbW.Size = new System.Drawing.Size(36, 17);
            this.rbW.TabIndex = 20;
            this.rbW.Text = "W";
            this.rbW.UseVisualStyleBackColor = true;
            // 
            // lblSex
            // 
            this.lblSex.AutoSize = true;
            this.lblSex.Location = new System.Drawing.Point(16, 132);
            this.lblSex.Name = "lblSex";
            this.lblSex.Size = new System.Drawing.Size(64, 13);
            this.lblSex.TabIndex = 19;
            this.lblSex.Text = "Geschlecht:";
            // 
            // rbM
            // 
            this.rbM.AutoSize = true;
            this.rbM.Location = new System.Drawing.Point(90, 130);
            this.rbM.Name = "rbM";
            this.rbM.Size = new System.Drawing.Size(34, 17);
            this.rbM.TabIndex = 18;
            this.rbM.Text = "M";
            this.rbM.UseVisualStyleBackColor = true;
            // 
            // _tbCrea
            // 
            this._tbCrea.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Double;
            this._tbCrea.InputMask = "{double:2.2}";
            this._tbCrea.Location = new System.Drawing.Point(90, 75);
            this._tbCrea.MaxValue = ((object)(new decimal(new int[] {
            999,
            0,
            0,
            131072})));
            this._tbCrea.MinValue = ((object)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this._tbCrea.Name = "_tbCrea";
            this._tbCrea.Size = new System.Drawing.Size(36, 20);
            this._tbCrea.TabIndex = 17;
            this._tbCrea.Text = "ultraMaskedEdit1";
            // 
            // _lblmgDl
            // 
            this._lblmgDl.AutoSize = true;
            this._lblmgDl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._lblmgDl.Location = new System.Drawing.Point(134, 78);
            this._lblmgDl.Name = "_lblmgDl";
            this._lblmgDl.Size = new System.Drawing.Size(34, 13);
            this._lblmgDl.TabIndex = 16;
            this._lblmgDl.Text = "mg/dl";
            // 
            // lblCrea
            // 
            this.lblCrea.AutoSize = true;
            this.lblCrea.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblCrea.Location = new System.Drawing.Point(16, 78);
            this.lblCrea.Name = "lblCrea";
            this.lblCrea.Size = new System.Drawing.Size(71, 13);
            this.lblCrea.TabIndex = 15;
            this.lblCrea.Text = "&Kreatininwert:";
            // 
            // _tbWeight
            // 
            this._tbWeight.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Double;
            this._tbWeight.InputMask = "{double:3.1}";
            this._tbWeight.Location = new System.Drawing.Point(90, 48);
            this._tbWeight.MaxValue = ((object)(new decimal(new int[] {
            999,
            0,
            0,
            0})));
            this._tbWeight.MinValue = ((object)(new decimal(new int[] {
            1,
            0,
            0,
            65536})));
            this._tbWeight.Name = "_tbWeight";
            this._tbWeight.Size = new System.Drawing.Size(36, 20);
            this._tbWeight.TabIndex = 14;
            this._tbWeight.Text = "ultraMaskedEdit1";
            // 
            // _tbHeight
            // 
            this._tbHeight.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Double;
            this._tbHeight.InputMask = "nnn";
            this._tbHeight.Location = new System.Drawing.Point(90, 22);
            this._tbHeight.MaxValue = ((object)(299));
            this._tbHeight.MinValue = ((object)(10));
            this._tbHeight.Name = "_tbHeight";
            this._tbHeight.Size = new System.Drawing.Size(36, 20);
            this._tbHeight.TabIndex = 13;
            this._tbHeight.Text = "ultraMaskedEdit1";
            // 
            // _LabelKG
            // 
            this._LabelKG.AutoSize = true;
            this._LabelKG.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._LabelKG.Location = new System.Drawing.Point(134, 51);
            this._LabelKG.Name = "_LabelKG";
            this._LabelKG.Size = new System.Drawing.Size(19, 13);
            this._LabelKG.TabIndex = 12;
            this._LabelKG.Text = "kg";
            // 
            // _LabelM
            // 
            this._LabelM.AutoSize = true;
            this._LabelM.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._LabelM.Location = new System.Drawing.Point(132, 25);
            this._LabelM.Name = "_LabelM";
            this._LabelM.Size = new System.Drawing.Size(21, 13);
            this._LabelM.TabIndex = 9;
            this._LabelM.Text = "cm";
            // 
            // _lblWeight
            // 
            this._lblWeight.AutoSize = true;
            this._lblWeight.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._lblWeight.Location = new System.Drawing.Point(16, 51);
            this._lblWeight.Name = "_lblWeight";
            this._lblWeight.Size = new System.Drawing.Size(49, 13);
            this._lblWeight.TabIndex = 10;
            this._lblWeight.Text = "G&ewicht:";
            // 
            // _lbHeight
            // 
            this._lbHeight.AutoSize = true;
            this._lbHeight.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._lbHeight.Location = new System.Drawing.Point(16, 25);
            this._lbHeight.Name = "_lbHeight";
            this._lbHeight.Size = new System.Drawing.Size(39, 13);
            this._lbHeight.TabIndex = 7;
            this._lbHeight.Text = "&Größe:";
            // 
            // cbStillend
            // 
            this.cbStillend.AutoSize = true;
            this.cbStillend.Location = new System.Drawing.Point(110, 108);
            this.cbStillend.Name = "cbStillend";
            this.cbStillend.Size = new System.Drawing.Size(58, 17);
            this.cbStillend.TabIndex = 3;
            this.cbStillend.Text = "stillend";
            this.cbStillend.UseVisualStyleBackColor = true;
            // 
            // cbSchwanger
            // 
            this.cbSchwanger.AutoSize = true;
            this.cbSchwanger.Location = new System.Drawing.Point(19, 108);
            this.cbSchwanger.Name = "cbSchwanger";
            this.cbSchwanger.Size = new System.Drawing.Size(78, 17);
            this.cbSchwanger.TabIndex = 2;
            this.cbSchwanger.Text = "schwanger";
            this.cbSchwanger.UseVisualStyleBackColor = true;
            // 
            // gbVerordnungen
            // 
            this.gbVerordnungen.Controls.Add(this.ContentPanel);
            this.gbVerordnungen.Controls.Add(this.tableLayoutPanel1);
            this.gbVerordnungen.Controls.Add(this.tsManageMedBlockItems);
            this.gbVerordnungen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbVerordnungen.Location = new System.Drawing.Point(0, 183);
            this.gbVerordnungen.Name = "gbVerordnungen";
            this.gbVerordnungen.Size = new System.Drawing.Size(800, 373);
            this.gbVerordnungen.TabIndex = 1;
            this.gbVerordnungen.TabStop = false;
            this.gbVerordnungen.Text = "Verordnungen";
            // 
            // ContentPanel
            // 
            this.ContentPanel.AutoScroll = true;
            this.ContentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ContentPanel.Location = new System.Drawing.Point(3, 84);
            this.ContentPanel.Name = "ContentPanel";
            this.ContentPanel.Size = new System.Drawing.Size(794, 286);
            this.ContentPanel.TabIndex = 5;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 11;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.36782F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.42036F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.157635F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.157635F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.078818F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.078818F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.078818F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.078818F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.183908F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23.60427F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13.7931F));
            this.tableLayoutPanel1.Controls.Add(this.label11, 10, 0);
            this.tableLayoutPanel1.Controls.Add(this.label10, 9, 0);
            this.tableLayoutPanel1.Controls.Add(this.label9, 8, 0);
            this.tableLayoutPanel1.Controls.Add(this.label8, 7, 0);
            this.tableLayoutPanel1.Controls.Add(this.label7, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.label6, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.label5, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.label4, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 55);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(794, 29);
            this.tableLayoutPanel1.TabIndex = 4;
            this.tableLayoutPanel1.Visible = false;
            // 
            // label11
            // 
            this.label11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label11.Location = new System.Drawing.Point(683, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(108, 29);
            this.label11.TabIndex = 10;
            this.label11.Text = "Grund";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label10.Location = new System.Drawing.Point(496, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(181, 29);
            this.label10.TabIndex = 9;
            this.label10.Text = "Hinweise";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label9.Location = new System.Drawing.Point(439, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(51, 29);
            this.label9.TabIndex = 8;
            this.label9.Text = "Einheit";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(415, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(18, 29);
            this.label8.TabIndex = 7;
            this.label8.Text = "zur Nacht";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(391, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(18, 29);
            this.label7.TabIndex = 6;
            this.label7.Text = "abends";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(367, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(18, 29);
            this.label6.TabIndex = 5;
            this.label6.Text = "mittags";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(343, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(18, 29);
            this.label5.TabIndex = 4;
            this.label5.Text = "morgens";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Location = new System.Drawing.Point(295, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(42, 29);
            this.label4.TabIndex = 3;
            this.label4.Text = "Form";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point(247, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 29);
            this.label3.TabIndex = 2;
            this.label3.Text = "Stärke";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(117, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(124, 29);
            this.label2.TabIndex = 1;
            this.label2.Text = "Handelsname";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(108, 29);
            this.label1.TabIndex = 0;
            this.label1.Text = "Wirkstoff";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tsManageMedBlockItems
            // 
            this.tsManageMedBlockItems.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.tsManageMedBlockItems.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAddGroup,
            this.zalviNia1,
            this.tsbAddMedication,
            this.tsbAddComposition,
            this.tsbAddFreeText});
            this.tsManageMedBlockItems.Location = new System.Drawing.Point(3, 16);
            this.tsManageMedBlockItems.Name = "tsManageMedBlockItems";
            this.tsManageMedBlockItems.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.tsManageMedBlockItems.Size = new System.Drawing.Size(794, 39);
            this.tsManageMedBlockItems.TabIndex = 3;
            this.tsManageMedBlockItems.Text = "toolStrip1";
            // 
            // tsbAddGroup
            // 
            this.tsbAddGroup.Image = ((System.Drawing.Image)(resources.GetObject("tsbAddGroup.Image")));
            this.tsbAddGroup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddGroup.Name = "tsbAddGroup";
            this.tsbAddGroup.Size = new System.Drawing.Size(113, 36);
            this.tsbAddGroup.Text = "Neue Gruppe";
            this.tsbAddGroup.Click += new System.EventHandler(this.tsbAddGroup_Click);
            // 
            // zalviNia1
            // 
            this.zalviNia1.Name = "zalviNia1";
            this.zalviNia1.Size = new System.Drawing.Size(6, 39);
            this.zalviNia1.Visible = false;
            // 
            // tsbAddMedication
            // 
            this.tsbAddMedication.Image = ((System.Drawing.Image)(resources.GetObject("tsbAddMedication.Image")));
            this.tsbAddMedication.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddMedication.Name = "tsbAddMedication";
            this.tsbAddMedication.Size = new System.Drawing.Size(146, 36);
            this.tsbAddMedication.Text = "Neues Medikament";
            this.tsbAddMedication.Visible = false;
            this.tsbAddMedication.Click += new System.EventHandler(this.tsbAddMedication_Click);
            // 
            // tsbAddComposition
            // 
            this.tsbAddComposition.Image = ((System.Drawing.Image)(resources.GetObject("tsbAddComposition.Image")));
            this.tsbAddComposition.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddComposition.Name = "tsbAddComposition";
            this.tsbAddComposition.Size = new System.Drawing.Size(120, 36);
            this.tsbAddComposition.Text = "Neue Rezeptur";
            this.tsbAddComposition.Visible = false;
            this.tsbAddComposition.Click += new System.EventHandler(this.tsbAddComposition_Click);
            // 
            // tsbAddFreeText
            // 
            this.tsbAddFreeText.Image = ((System.Drawing.Image)(resources.GetObject("tsbAddFreeText.Image")));
            this.tsbAddFreeText.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddFreeText.Name = "tsbAddFreeText";
            this.tsbAddFreeText.Size = new System.Drawing.Size(136, 36);
            this.tsbAddFreeText.Text = "Neue Freitextzeile";
            this.tsbAddFreeText.Visible = false;
            this.tsbAddFreeText.Click += new System.EventHandler(this.tsbAddFreeText_Click);
            // 
            // BMPView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.gbVerordnungen);
            this.Controls.Add(this.gbOptionalData);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "BMPView";
            this.Size = new System.Drawing.Size(800, 556);
            this.Load += new System.EventHandler(this.BMPView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gbOptionalData)).EndInit();
            this.gbOptionalData.ResumeLayout(false);
            this.gbOptionalDataPanel.ResumeLayout(false);
            this.gbOptionalDataPanel.PerformLayout();
            this.gbVerordnungen.ResumeLayout(false);
            this.gbVerordnungen.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tsManageMedBlockItems.ResumeLayout(false);
            this.tsManageMedBlockItems.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private Infragistics.Win.Misc.UltraExpandableGroupBox gbOptionalData;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel gbOptionalDataPanel;
        private System.Windows.Forms.CheckBox cbSchwanger;
        private System.Windows.Forms.CheckBox cbStillend;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit _tbCrea;
        private System.Windows.Forms.Label _lblmgDl;
        private System.Windows.Forms.Label lblCrea;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit _tbWeight;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit _tbHeight;
        private System.Windows.Forms.Label _LabelKG;
        private System.Windows.Forms.Label _LabelM;
        private System.Windows.Forms.Label _lblWeight;
        private System.Windows.Forms.Label _lbHeight;
        private System.Windows.Forms.RadioButton rbNone;
        private System.Windows.Forms.RadioButton rbX;
        private System.Windows.Forms.RadioButton rbW;
        private System.Windows.Forms.Label lblSex;
        private System.Windows.Forms.RadioButton rbM;
        private System.Windows.Forms.Label lblAllergien;
        private System.Windows.Forms.TextBox tbSonstiges;
        private System.Windows.Forms.Label lblSonstiges;
        private System.Windows.Forms.TextBox tbAllergien;
        private System.Windows.Forms.Button btnResetFields;
        private System.Windows.Forms.Button btnFillFromPatientData;
        private System.Windows.Forms.GroupBox gbVerordnungen;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStrip tsManageMedBlockItems;
        private System.Windows.Forms.ToolStripButton tsbAddGroup;
        private System.Windows.Forms.ToolStripSeparator zalviNia1;
        private System.Windows.Forms.ToolStripButton tsbAddMedication;
        private System.Windows.Forms.ToolStripButton tsbAddComposition;
        private System.Windows.Forms.ToolStripButton tsbAddFreeText;
        private System.Windows.Forms.Panel ContentPanel;
        private System.Windows.Forms.Label lblLatestPrintdate;
        private System.Windows.Forms.RadioButton rbD;
    }
}

namespace Dorrezo.Evlerio.Module.General
{
	partial class SerialSwitcherConfigDialog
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SerialSwitcherConfigDialog));
            this.gbTest = new System.Windows.Forms.GroupBox();
            this.chkButton4 = new System.Windows.Forms.CheckBox();
            this.chkButton3 = new System.Windows.Forms.CheckBox();
            this.chkButton2 = new System.Windows.Forms.CheckBox();
            this.chkButton1 = new System.Windows.Forms.CheckBox();
            this.gbSettings = new System.Windows.Forms.GroupBox();
            this.gbAdvanced = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.cboSB = new System.Windows.Forms.ComboBox();
            this.lblSB = new System.Windows.Forms.Label();
            this.cboDB = new System.Windows.Forms.ComboBox();
            this.lblDB = new System.Windows.Forms.Label();
            this.cboParity = new System.Windows.Forms.ComboBox();
            this.lblParity = new System.Windows.Forms.Label();
            this.cboBR = new System.Windows.Forms.ComboBox();
            this.lblBR = new System.Windows.Forms.Label();
            this.chkInvert = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cboPorts = new System.Windows.Forms.ComboBox();
            this.gbName = new System.Windows.Forms.GroupBox();
            this.tbProfileName = new System.Windows.Forms.TextBox();
            this.ILButtons = new System.Windows.Forms.ImageList(this.components);
            this.ContentPanel.SuspendLayout();
            this.gbTest.SuspendLayout();
            this.gbSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbAdvanced)).BeginInit();
            this.gbAdvanced.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            this.gbName.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this.gbSettings);
            this.ContentPanel.Controls.Add(this.gbTest);
            this.ContentPanel.Controls.Add(this.gbName);
            this.ContentPanel.Location = new System.Drawing.Point(12, 6);
            this.ContentPanel.Size = new System.Drawing.Size(376, 279);
            // 
            // BtnPanel
            // 
            this.BtnPanel.Location = new System.Drawing.Point(0, 0);
            this.BtnPanel.Size = new System.Drawing.Size(232, 36);
            // 
            // OkBtn
            // 
            this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
            // 
            // gbTest
            // 
            this.gbTest.Controls.Add(this.chkButton4);
            this.gbTest.Controls.Add(this.chkButton3);
            this.gbTest.Controls.Add(this.chkButton2);
            this.gbTest.Controls.Add(this.chkButton1);
            this.gbTest.Dock = System.Windows.Forms.DockStyle.Right;
            this.gbTest.Location = new System.Drawing.Point(205, 45);
            this.gbTest.Name = "gbTest";
            this.gbTest.Size = new System.Drawing.Size(171, 234);
            this.gbTest.TabIndex = 0;
            this.gbTest.TabStop = false;
            this.gbTest.Text = "Knöpfe/Vorschau";
            // 
            // chkButton4
            // 
            this.chkButton4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkButton4.ImageKey = "Button_Gray";
            this.chkButton4.ImageList = this.ILButtons;
            this.chkButton4.Location = new System.Drawing.Point(26, 125);
            this.chkButton4.Name = "chkButton4";
            this.chkButton4.Size = new System.Drawing.Size(113, 26);
            this.chkButton4.TabIndex = 3;
            this.chkButton4.Text = "Knopf 4 (RI)";
            this.chkButton4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.chkButton4.UseVisualStyleBackColor = true;
            this.chkButton4.CheckedChanged += new System.EventHandler(this.ConfigDetailChanged);
            // 
            // chkButton3
            // 
            this.chkButton3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkButton3.ImageKey = "Button_Gray";
            this.chkButton3.ImageList = this.ILButtons;
            this.chkButton3.Location = new System.Drawing.Point(26, 93);
            this.chkButton3.Name = "chkButton3";
            this.chkButton3.Size = new System.Drawing.Size(113, 26);
            this.chkButton3.TabIndex = 2;
            this.chkButton3.Text = "Knopf 3 (DSR)";
            this.chkButton3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.chkButton3.UseVisualStyleBackColor = true;
            this.chkButton3.CheckedChanged += new System.EventHandler(this.ConfigDetailChanged);
            // 
            // chkButton2
            // 
            this.chkButton2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkButton2.ImageKey = "Button_Gray";
            this.chkButton2.ImageList = this.ILButtons;
            this.chkButton2.Location = new System.Drawing.Point(26, 61);
            this.chkButton2.Name = "chkButton2";
            this.chkButton2.Size = new System.Drawing.Size(113, 26);
            this.chkButton2.TabIndex = 1;
            this.chkButton2.Text = "Knopf 2 (CTS)";
            this.chkButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.chkButton2.UseVisualStyleBackColor = true;
            this.chkButton2.CheckedChanged += new System.EventHandler(this.ConfigDetailChanged);
            // 
            // chkButton1
            // 
            this.chkButton1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkButton1.ImageKey = "Button_Gray";
            this.chkButton1.ImageList = this.ILButtons;
            this.chkButton1.Location = new System.Drawing.Point(26, 29);
            this.chkButton1.Name = "chkButton1";
            this.chkButton1.Size = new System.Drawing.Size(113, 26);
            this.chkButton1.TabIndex = 0;
            this.chkButton1.Text = "Knopf 1 (CD)";
            this.chkButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.chkButton1.UseVisualStyleBackColor = true;
            this.chkButton1.CheckedChanged += new System.EventHandler(this.ConfigDetailChanged);
            // 
            // gbSettings
            // 
            this.gbSettings.Controls.Add(this.gbAdvanced);
            this.gbSettings.Controls.Add(this.chkInvert);
            this.gbSettings.Controls.Add(this.label1);
            this.gbSettings.Controls.Add(this.cboPorts);
            this.gbSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSettings.Location = new System.Drawing.Point(0, 45);
            this.gbSettings.Name = "gbSettings";
            this.gbSettings.Size = new System.Drawing.Size(205, 234);
            this.gbSettings.TabIndex = 1;
            this.gbSettings.TabStop = false;
            this.gbSettings.Text = "Einstellungen";
            // 
            // gbAdvanced
            // 
            this.gbAdvanced.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            this.gbAdvanced.Expanded = false;
            this.gbAdvanced.ExpandedSize = new System.Drawing.Size(167, 151);
            this.gbAdvanced.Location = new System.Drawing.Point(28, 76);
            this.gbAdvanced.Name = "gbAdvanced";
            this.gbAdvanced.Size = new System.Drawing.Size(167, 21);
            this.gbAdvanced.TabIndex = 11;
            this.gbAdvanced.TabStop = false;
            this.gbAdvanced.Text = "Erweitert";
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            this.ultraExpandableGroupBoxPanel1.AutoSize = true;
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.cboSB);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.lblSB);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.cboDB);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.lblDB);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.cboParity);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.lblParity);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.cboBR);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.lblBR);
            this.ultraExpandableGroupBoxPanel1.Location = new System.Drawing.Point(-10001, -10000);
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            this.ultraExpandableGroupBoxPanel1.Size = new System.Drawing.Size(366, 122);
            this.ultraExpandableGroupBoxPanel1.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel1.Visible = false;
            // 
            // cboSB
            // 
            this.cboSB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSB.FormattingEnabled = true;
            this.cboSB.Items.AddRange(new object[] {
            "Keins",
            "1",
            "2",
            "1,5"});
            this.cboSB.Location = new System.Drawing.Point(65, 92);
            this.cboSB.Name = "cboSB";
            this.cboSB.Size = new System.Drawing.Size(85, 21);
            this.cboSB.TabIndex = 9;
            this.cboSB.SelectedIndexChanged += new System.EventHandler(this.ConfigDetailChanged);
            // 
            // lblSB
            // 
            this.lblSB.AutoSize = true;
            this.lblSB.Location = new System.Drawing.Point(3, 95);
            this.lblSB.Name = "lblSB";
            this.lblSB.Size = new System.Drawing.Size(48, 13);
            this.lblSB.TabIndex = 8;
            this.lblSB.Text = "Stopbits:";
            // 
            // cboDB
            // 
            this.cboDB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDB.FormattingEnabled = true;
            this.cboDB.Items.AddRange(new object[] {
            "5",
            "6",
            "7",
            "8"});
            this.cboDB.Location = new System.Drawing.Point(65, 65);
            this.cboDB.Name = "cboDB";
            this.cboDB.Size = new System.Drawing.Size(85, 21);
            this.cboDB.TabIndex = 7;
            this.cboDB.SelectedIndexChanged += new System.EventHandler(this.ConfigDetailChanged);
            // 
            // lblDB
            // 
            this.lblDB.AutoSize = true;
            this.lblDB.Location = new System.Drawing.Point(3, 68);
            this.lblDB.Name = "lblDB";
            this.lblDB.Size = new System.Drawing.Size(55, 13);
            this.lblDB.TabIndex = 6;
            this.lblDB.Text = "Datenbits:";
            // 
            // cboParity
            // 
            this.cboParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboParity.FormattingEnabled = true;
            this.cboParity.Items.AddRange(new object[] {
            "Keine",
            "Ungerade",
            "Gerade",
            "Markierung",
            "Leerzeichen"});
            this.cboParity.Location = new System.Drawing.Point(65, 38);
            this.cboParity.Name = "cboParity";
            this.cboParity.Size = new System.Drawing.Size(85, 21);
            this.cboParity.TabIndex = 5;
            this.cboParity.SelectedIndexChanged += new System.EventHandler(this.ConfigDetailChanged);
            // 
            // lblParity
            // 
            this.lblParity.AutoSize = true;
            this.lblParity.Location = new System.Drawing.Point(3, 41);
            this.lblParity.Name = "lblParity";
            this.lblParity.Size = new System.Drawing.Size(40, 13);
            this.lblParity.TabIndex = 4;
            this.lblParity.Text = "Parität:";
            // 
            // cboBR
            // 
            this.cboBR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBR.FormattingEnabled = true;
            this.cboBR.Items.AddRange(new object[] {
            "9600",
            "14400",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.cboBR.Location = new System.Drawing.Point(65, 8);
            this.cboBR.Name = "cboBR";
            this.cboBR.Size = new System.Drawing.Size(85, 21);
            this.cboBR.TabIndex = 3;
            this.cboBR.SelectedIndexChanged += new System.EventHandler(this.ConfigDetailChanged);
            // 
            // lblBR
            // 
            this.lblBR.AutoSize = true;
            this.lblBR.Location = new System.Drawing.Point(3, 11);
            this.lblBR.Name = "lblBR";
            this.lblBR.Size = new System.Drawing.Size(53, 13);
            this.lblBR.TabIndex = 2;
            this.lblBR.Text = "Baudrate:";
            // 
            // chkInvert
            // 
            this.chkInvert.AutoSize = true;
            this.chkInvert.Location = new System.Drawing.Point(28, 53);
            this.chkInvert.Name = "chkInvert";
            this.chkInvert.Size = new System.Drawing.Size(153, 17);
            this.chkInvert.TabIndex = 10;
            this.chkInvert.Text = "Signalerfassung invertieren";
            this.chkInvert.UseVisualStyleBackColor = true;
            this.chkInvert.CheckedChanged += new System.EventHandler(this.ConfigDetailChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(25, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "COM-Port:";
            // 
            // cboPorts
            // 
            this.cboPorts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPorts.FormattingEnabled = true;
            this.cboPorts.Location = new System.Drawing.Point(87, 26);
            this.cboPorts.Name = "cboPorts";
            this.cboPorts.Size = new System.Drawing.Size(94, 21);
            this.cboPorts.TabIndex = 0;
            this.cboPorts.SelectedIndexChanged += new System.EventHandler(this.ConfigDetailChanged);
            // 
            // gbName
            // 
            this.gbName.Controls.Add(this.tbProfileName);
            this.gbName.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbName.Location = new System.Drawing.Point(0, 0);
            this.gbName.Name = "gbName";
            this.gbName.Size = new System.Drawing.Size(376, 45);
            this.gbName.TabIndex = 2;
            this.gbName.TabStop = false;
            this.gbName.Text = "Profilname";
            // 
            // tbProfileName
            // 
            this.tbProfileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbProfileName.Location = new System.Drawing.Point(6, 15);
            this.tbProfileName.Name = "tbProfileName";
            this.tbProfileName.Size = new System.Drawing.Size(364, 20);
            this.tbProfileName.TabIndex = 0;
            this.tbProfileName.TextChanged += new System.EventHandler(this.ConfigDetailChanged);
            // 
            // ILButtons
            // 
            this.ILButtons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ILButtons.ImageStream")));
            this.ILButtons.TransparentColor = System.Drawing.Color.Transparent;
            this.ILButtons.Images.SetKeyName(0, "Button_Gray");
            this.ILButtons.Images.SetKeyName(1, "Button_Green");
            // 
            // SerialSwitcherConfigDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(400, 321);
            this.Name = "SerialSwitcherConfigDialog";
            this.Text = "Fußschalter-Konfiguration";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SerialSwitcherConfigDialog_FormClosing);
            this.Load += new System.EventHandler(this.SerialSwitcherConfigDialog_Load);
            this.ContentPanel.ResumeLayout(false);
            this.gbTest.ResumeLayout(false);
            this.gbSettings.ResumeLayout(false);
            this.gbSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbAdvanced)).EndInit();
            this.gbAdvanced.ResumeLayout(false);
            this.gbAdvanced.PerformLayout();
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.PerformLayout();
            this.gbName.ResumeLayout(false);
            this.gbName.PerformLayout();
            this.ResumeLayout(false);

		}

        #endregion

        private System.Windows.Forms.GroupBox gbTest;
        private System.Windows.Forms.GroupBox gbSettings;
        private System.Windows.Forms.ComboBox cboPorts;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboBR;
        private System.Windows.Forms.Label lblBR;
        private System.Windows.Forms.Label lblParity;
        private System.Windows.Forms.ComboBox cboDB;
        private System.Windows.Forms.Label lblDB;
        private System.Windows.Forms.ComboBox cboParity;
        private System.Windows.Forms.ComboBox cboSB;
        private System.Windows.Forms.Label lblSB;
        private System.Windows.Forms.CheckBox chkInvert;
        private System.Windows.Forms.CheckBox chkButton1;
        private System.Windows.Forms.ImageList ILButtons;
        private System.Windows.Forms.CheckBox chkButton2;
        private System.Windows.Forms.CheckBox chkButton4;
        private System.Windows.Forms.CheckBox chkButton3;
        private System.Windows.Forms.GroupBox gbName;
        private System.Windows.Forms.TextBox tbProfileName;
        private Infragistics.Win.Misc.UltraExpandableGroupBox gbAdvanced;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
    }
}

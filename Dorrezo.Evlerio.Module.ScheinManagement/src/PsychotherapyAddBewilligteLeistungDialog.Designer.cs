namespace Dorrezo.Evlerio.Module.ScheinManagement
{
    partial class PsychotherapyAddBewilligteLeistungDialog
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
            this.gbMain = new System.Windows.Forms.GroupBox();
            this.cbAddBSuffix = new System.Windows.Forms.CheckBox();
            this.chkautoGebuehrennummern = new System.Windows.Forms.CheckBox();
            this.gbAutoFK425X = new System.Windows.Forms.GroupBox();
            this.mtbAuto53_9 = new System.Windows.Forms.MaskedTextBox();
            this.lblAuto53_9 = new System.Windows.Forms.Label();
            this.mtbAuto53_8 = new System.Windows.Forms.MaskedTextBox();
            this.lblAuto53_8 = new System.Windows.Forms.Label();
            this.mtbAuto53_7 = new System.Windows.Forms.MaskedTextBox();
            this.lblAuto53_7 = new System.Windows.Forms.Label();
            this.mtbAuto53_6 = new System.Windows.Forms.MaskedTextBox();
            this.lblAuto53_6 = new System.Windows.Forms.Label();
            this.mtbAuto53_5 = new System.Windows.Forms.MaskedTextBox();
            this.lblAuto53_5 = new System.Windows.Forms.Label();
            this.mtbAuto53_4 = new System.Windows.Forms.MaskedTextBox();
            this.lblAuto53_4 = new System.Windows.Forms.Label();
            this.mtbAuto53_3 = new System.Windows.Forms.MaskedTextBox();
            this.lblAuto53_3 = new System.Windows.Forms.Label();
            this.cbAuto53_9 = new System.Windows.Forms.CheckBox();
            this.cbAuto53_8 = new System.Windows.Forms.CheckBox();
            this.cbAuto53_3 = new System.Windows.Forms.CheckBox();
            this.cbAuto53_7 = new System.Windows.Forms.CheckBox();
            this.cbAuto53_4 = new System.Windows.Forms.CheckBox();
            this.cbAuto53_6 = new System.Windows.Forms.CheckBox();
            this.cbAuto53_5 = new System.Windows.Forms.CheckBox();
            this.lblFK4254 = new System.Windows.Forms.Label();
            this.tbFK4254 = new System.Windows.Forms.MaskedTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbFK4253 = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gbMain.SuspendLayout();
            this.gbAutoFK425X.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbMain
            // 
            this.gbMain.Controls.Add(this.cbAddBSuffix);
            this.gbMain.Controls.Add(this.chkautoGebuehrennummern);
            this.gbMain.Controls.Add(this.gbAutoFK425X);
            this.gbMain.Controls.Add(this.lblFK4254);
            this.gbMain.Controls.Add(this.tbFK4254);
            this.gbMain.Controls.Add(this.label1);
            this.gbMain.Controls.Add(this.tbFK4253);
            this.gbMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbMain.Location = new System.Drawing.Point(0, 0);
            this.gbMain.Name = "gbMain";
            this.gbMain.Size = new System.Drawing.Size(402, 292);
            this.gbMain.TabIndex = 0;
            this.gbMain.TabStop = false;
            this.gbMain.Text = "Bewilligte Leistung für den Versicherten";
            // 
            // cbAddBSuffix
            // 
            this.cbAddBSuffix.AutoSize = true;
            this.cbAddBSuffix.Checked = true;
            this.cbAddBSuffix.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAddBSuffix.Enabled = false;
            this.cbAddBSuffix.Location = new System.Drawing.Point(14, 260);
            this.cbAddBSuffix.Name = "cbAddBSuffix";
            this.cbAddBSuffix.Size = new System.Drawing.Size(240, 17);
            this.cbAddBSuffix.TabIndex = 29;
            this.cbAddBSuffix.Text = "\"B\" an die Ziffer anhängen bei Bezugsperson";
            this.cbAddBSuffix.UseVisualStyleBackColor = true;
            this.cbAddBSuffix.CheckedChanged += new System.EventHandler(this.cbAddBSuffix_CheckedChanged);
            // 
            // chkautoGebuehrennummern
            // 
            this.chkautoGebuehrennummern.AutoSize = true;
            this.chkautoGebuehrennummern.Checked = true;
            this.chkautoGebuehrennummern.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkautoGebuehrennummern.Location = new System.Drawing.Point(14, 234);
            this.chkautoGebuehrennummern.Name = "chkautoGebuehrennummern";
            this.chkautoGebuehrennummern.Size = new System.Drawing.Size(257, 17);
            this.chkautoGebuehrennummern.TabIndex = 28;
            this.chkautoGebuehrennummern.Text = "automatische Übernahme der Gruppenleistungen";
            this.chkautoGebuehrennummern.UseVisualStyleBackColor = true;
            this.chkautoGebuehrennummern.CheckedChanged += new System.EventHandler(this.chkautoGebuehrennummern_CheckedChanged);
            // 
            // gbAutoFK425X
            // 
            this.gbAutoFK425X.Controls.Add(this.mtbAuto53_9);
            this.gbAutoFK425X.Controls.Add(this.lblAuto53_9);
            this.gbAutoFK425X.Controls.Add(this.mtbAuto53_8);
            this.gbAutoFK425X.Controls.Add(this.lblAuto53_8);
            this.gbAutoFK425X.Controls.Add(this.mtbAuto53_7);
            this.gbAutoFK425X.Controls.Add(this.lblAuto53_7);
            this.gbAutoFK425X.Controls.Add(this.mtbAuto53_6);
            this.gbAutoFK425X.Controls.Add(this.lblAuto53_6);
            this.gbAutoFK425X.Controls.Add(this.mtbAuto53_5);
            this.gbAutoFK425X.Controls.Add(this.lblAuto53_5);
            this.gbAutoFK425X.Controls.Add(this.mtbAuto53_4);
            this.gbAutoFK425X.Controls.Add(this.lblAuto53_4);
            this.gbAutoFK425X.Controls.Add(this.mtbAuto53_3);
            this.gbAutoFK425X.Controls.Add(this.lblAuto53_3);
            this.gbAutoFK425X.Controls.Add(this.cbAuto53_9);
            this.gbAutoFK425X.Controls.Add(this.cbAuto53_8);
            this.gbAutoFK425X.Controls.Add(this.cbAuto53_3);
            this.gbAutoFK425X.Controls.Add(this.cbAuto53_7);
            this.gbAutoFK425X.Controls.Add(this.cbAuto53_4);
            this.gbAutoFK425X.Controls.Add(this.cbAuto53_6);
            this.gbAutoFK425X.Controls.Add(this.cbAuto53_5);
            this.gbAutoFK425X.Enabled = false;
            this.gbAutoFK425X.Location = new System.Drawing.Point(14, 104);
            this.gbAutoFK425X.Name = "gbAutoFK425X";
            this.gbAutoFK425X.Size = new System.Drawing.Size(373, 124);
            this.gbAutoFK425X.TabIndex = 14;
            this.gbAutoFK425X.TabStop = false;
            this.gbAutoFK425X.Text = "PsychotherapeutischeGruppenleistungen";
            // 
            // mtbAuto53_9
            // 
            this.mtbAuto53_9.Location = new System.Drawing.Point(337, 68);
            this.mtbAuto53_9.Mask = "000";
            this.mtbAuto53_9.Name = "mtbAuto53_9";
            this.mtbAuto53_9.PromptChar = ' ';
            this.mtbAuto53_9.Size = new System.Drawing.Size(24, 20);
            this.mtbAuto53_9.TabIndex = 26;
            // 
            // lblAuto53_9
            // 
            this.lblAuto53_9.AutoSize = true;
            this.lblAuto53_9.Location = new System.Drawing.Point(267, 71);
            this.lblAuto53_9.Name = "lblAuto53_9";
            this.lblAuto53_9.Size = new System.Drawing.Size(64, 13);
            this.lblAuto53_9.TabIndex = 25;
            this.lblAuto53_9.Text = "Anz. abger.:";
            // 
            // mtbAuto53_8
            // 
            this.mtbAuto53_8.Location = new System.Drawing.Point(337, 44);
            this.mtbAuto53_8.Mask = "000";
            this.mtbAuto53_8.Name = "mtbAuto53_8";
            this.mtbAuto53_8.PromptChar = ' ';
            this.mtbAuto53_8.Size = new System.Drawing.Size(24, 20);
            this.mtbAuto53_8.TabIndex = 24;
            // 
            // lblAuto53_8
            // 
            this.lblAuto53_8.AutoSize = true;
            this.lblAuto53_8.Location = new System.Drawing.Point(267, 47);
            this.lblAuto53_8.Name = "lblAuto53_8";
            this.lblAuto53_8.Size = new System.Drawing.Size(64, 13);
            this.lblAuto53_8.TabIndex = 23;
            this.lblAuto53_8.Text = "Anz. abger.:";
            // 
            // mtbAuto53_7
            // 
            this.mtbAuto53_7.Location = new System.Drawing.Point(337, 20);
            this.mtbAuto53_7.Mask = "000";
            this.mtbAuto53_7.Name = "mtbAuto53_7";
            this.mtbAuto53_7.PromptChar = ' ';
            this.mtbAuto53_7.Size = new System.Drawing.Size(24, 20);
            this.mtbAuto53_7.TabIndex = 22;
            // 
            // lblAuto53_7
            // 
            this.lblAuto53_7.AutoSize = true;
            this.lblAuto53_7.Location = new System.Drawing.Point(267, 23);
            this.lblAuto53_7.Name = "lblAuto53_7";
            this.lblAuto53_7.Size = new System.Drawing.Size(64, 13);
            this.lblAuto53_7.TabIndex = 21;
            this.lblAuto53_7.Text = "Anz. abger.:";
            // 
            // mtbAuto53_6
            // 
            this.mtbAuto53_6.Location = new System.Drawing.Point(155, 92);
            this.mtbAuto53_6.Mask = "000";
            this.mtbAuto53_6.Name = "mtbAuto53_6";
            this.mtbAuto53_6.PromptChar = ' ';
            this.mtbAuto53_6.Size = new System.Drawing.Size(24, 20);
            this.mtbAuto53_6.TabIndex = 20;
            // 
            // lblAuto53_6
            // 
            this.lblAuto53_6.AutoSize = true;
            this.lblAuto53_6.Location = new System.Drawing.Point(85, 95);
            this.lblAuto53_6.Name = "lblAuto53_6";
            this.lblAuto53_6.Size = new System.Drawing.Size(64, 13);
            this.lblAuto53_6.TabIndex = 19;
            this.lblAuto53_6.Text = "Anz. abger.:";
            // 
            // mtbAuto53_5
            // 
            this.mtbAuto53_5.Location = new System.Drawing.Point(155, 68);
            this.mtbAuto53_5.Mask = "000";
            this.mtbAuto53_5.Name = "mtbAuto53_5";
            this.mtbAuto53_5.PromptChar = ' ';
            this.mtbAuto53_5.Size = new System.Drawing.Size(24, 20);
            this.mtbAuto53_5.TabIndex = 18;
            // 
            // lblAuto53_5
            // 
            this.lblAuto53_5.AutoSize = true;
            this.lblAuto53_5.Location = new System.Drawing.Point(85, 71);
            this.lblAuto53_5.Name = "lblAuto53_5";
            this.lblAuto53_5.Size = new System.Drawing.Size(64, 13);
            this.lblAuto53_5.TabIndex = 17;
            this.lblAuto53_5.Text = "Anz. abger.:";
            // 
            // mtbAuto53_4
            // 
            this.mtbAuto53_4.Location = new System.Drawing.Point(155, 44);
            this.mtbAuto53_4.Mask = "000";
            this.mtbAuto53_4.Name = "mtbAuto53_4";
            this.mtbAuto53_4.PromptChar = ' ';
            this.mtbAuto53_4.Size = new System.Drawing.Size(24, 20);
            this.mtbAuto53_4.TabIndex = 16;
            // 
            // lblAuto53_4
            // 
            this.lblAuto53_4.AutoSize = true;
            this.lblAuto53_4.Location = new System.Drawing.Point(85, 47);
            this.lblAuto53_4.Name = "lblAuto53_4";
            this.lblAuto53_4.Size = new System.Drawing.Size(64, 13);
            this.lblAuto53_4.TabIndex = 15;
            this.lblAuto53_4.Text = "Anz. abger.:";
            // 
            // mtbAuto53_3
            // 
            this.mtbAuto53_3.Location = new System.Drawing.Point(155, 19);
            this.mtbAuto53_3.Mask = "000";
            this.mtbAuto53_3.Name = "mtbAuto53_3";
            this.mtbAuto53_3.PromptChar = ' ';
            this.mtbAuto53_3.Size = new System.Drawing.Size(24, 20);
            this.mtbAuto53_3.TabIndex = 14;
            // 
            // lblAuto53_3
            // 
            this.lblAuto53_3.AutoSize = true;
            this.lblAuto53_3.Location = new System.Drawing.Point(85, 22);
            this.lblAuto53_3.Name = "lblAuto53_3";
            this.lblAuto53_3.Size = new System.Drawing.Size(64, 13);
            this.lblAuto53_3.TabIndex = 12;
            this.lblAuto53_3.Text = "Anz. abger.:";
            // 
            // cbAuto53_9
            // 
            this.cbAuto53_9.AutoSize = true;
            this.cbAuto53_9.Checked = true;
            this.cbAuto53_9.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAuto53_9.Location = new System.Drawing.Point(198, 70);
            this.cbAuto53_9.Name = "cbAuto53_9";
            this.cbAuto53_9.Size = new System.Drawing.Size(56, 17);
            this.cbAuto53_9.TabIndex = 10;
            this.cbAuto53_9.Text = "35509";
            this.cbAuto53_9.UseVisualStyleBackColor = true;
            // 
            // cbAuto53_8
            // 
            this.cbAuto53_8.AutoSize = true;
            this.cbAuto53_8.Checked = true;
            this.cbAuto53_8.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAuto53_8.Location = new System.Drawing.Point(198, 46);
            this.cbAuto53_8.Name = "cbAuto53_8";
            this.cbAuto53_8.Size = new System.Drawing.Size(56, 17);
            this.cbAuto53_8.TabIndex = 9;
            this.cbAuto53_8.Text = "35508";
            this.cbAuto53_8.UseVisualStyleBackColor = true;
            // 
            // cbAuto53_3
            // 
            this.cbAuto53_3.AutoSize = true;
            this.cbAuto53_3.Checked = true;
            this.cbAuto53_3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAuto53_3.Location = new System.Drawing.Point(13, 22);
            this.cbAuto53_3.Name = "cbAuto53_3";
            this.cbAuto53_3.Size = new System.Drawing.Size(56, 17);
            this.cbAuto53_3.TabIndex = 4;
            this.cbAuto53_3.Text = "35503";
            this.cbAuto53_3.UseVisualStyleBackColor = true;
            // 
            // cbAuto53_7
            // 
            this.cbAuto53_7.AutoSize = true;
            this.cbAuto53_7.Checked = true;
            this.cbAuto53_7.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAuto53_7.Location = new System.Drawing.Point(198, 22);
            this.cbAuto53_7.Name = "cbAuto53_7";
            this.cbAuto53_7.Size = new System.Drawing.Size(56, 17);
            this.cbAuto53_7.TabIndex = 8;
            this.cbAuto53_7.Text = "35507";
            this.cbAuto53_7.UseVisualStyleBackColor = true;
            // 
            // cbAuto53_4
            // 
            this.cbAuto53_4.AutoSize = true;
            this.cbAuto53_4.Checked = true;
            this.cbAuto53_4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAuto53_4.Location = new System.Drawing.Point(13, 46);
            this.cbAuto53_4.Name = "cbAuto53_4";
            this.cbAuto53_4.Size = new System.Drawing.Size(56, 17);
            this.cbAuto53_4.TabIndex = 5;
            this.cbAuto53_4.Text = "35504";
            this.cbAuto53_4.UseVisualStyleBackColor = true;
            // 
            // cbAuto53_6
            // 
            this.cbAuto53_6.AutoSize = true;
            this.cbAuto53_6.Checked = true;
            this.cbAuto53_6.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAuto53_6.Location = new System.Drawing.Point(13, 94);
            this.cbAuto53_6.Name = "cbAuto53_6";
            this.cbAuto53_6.Size = new System.Drawing.Size(56, 17);
            this.cbAuto53_6.TabIndex = 7;
            this.cbAuto53_6.Text = "35506";
            this.cbAuto53_6.UseVisualStyleBackColor = true;
            // 
            // cbAuto53_5
            // 
            this.cbAuto53_5.AutoSize = true;
            this.cbAuto53_5.Checked = true;
            this.cbAuto53_5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAuto53_5.Location = new System.Drawing.Point(13, 70);
            this.cbAuto53_5.Name = "cbAuto53_5";
            this.cbAuto53_5.Size = new System.Drawing.Size(56, 17);
            this.cbAuto53_5.TabIndex = 6;
            this.cbAuto53_5.Text = "35505";
            this.cbAuto53_5.UseVisualStyleBackColor = true;
            // 
            // lblFK4254
            // 
            this.lblFK4254.AutoSize = true;
            this.lblFK4254.Location = new System.Drawing.Point(11, 78);
            this.lblFK4254.Name = "lblFK4254";
            this.lblFK4254.Size = new System.Drawing.Size(267, 13);
            this.lblFK4254.TabIndex = 12;
            this.lblFK4254.Text = "Anzahl abgerechneter Leistungen für den Versicherten:";
            // 
            // tbFK4254
            // 
            this.tbFK4254.Location = new System.Drawing.Point(296, 75);
            this.tbFK4254.Mask = "000";
            this.tbFK4254.Name = "tbFK4254";
            this.tbFK4254.PromptChar = ' ';
            this.tbFK4254.Size = new System.Drawing.Size(34, 20);
            this.tbFK4254.TabIndex = 13;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(110, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(293, 52);
            this.label1.TabIndex = 2;
            this.label1.Text = "Hinweis: Bei Eingabe einer psychotherapeutischen Gruppen-\r\nziffer mit einem X-Suf" +
                "fix (z.B. 3550X) können die zugehörigen\r\nGruppenleistungen automatisch oder man" +
                "uell übernommen \r\nwerden.";
            // 
            // tbFK4253
            // 
            this.tbFK4253.Location = new System.Drawing.Point(14, 32);
            this.tbFK4253.MaxLength = 6;
            this.tbFK4253.Name = "tbFK4253";
            this.tbFK4253.Size = new System.Drawing.Size(90, 20);
            this.tbFK4253.TabIndex = 1;
            this.tbFK4253.TextChanged += new System.EventHandler(this.tbFK4253_TextChanged);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(223, 298);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 22);
            this.btnOK.TabIndex = 14;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(312, 298);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 22);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "Abbre&chen";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // PsychotherapyAddBewilligteLeistungDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(402, 332);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gbMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PsychotherapyAddBewilligteLeistungDialog";
            this.Text = "Bewilligte Leistung hinzufügen";
            this.gbMain.ResumeLayout(false);
            this.gbMain.PerformLayout();
            this.gbAutoFK425X.ResumeLayout(false);
            this.gbAutoFK425X.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbMain;
        private System.Windows.Forms.CheckBox cbAuto53_9;
        private System.Windows.Forms.CheckBox cbAuto53_8;
        private System.Windows.Forms.CheckBox cbAuto53_7;
        private System.Windows.Forms.CheckBox cbAuto53_6;
        private System.Windows.Forms.CheckBox cbAuto53_5;
        private System.Windows.Forms.CheckBox cbAuto53_4;
        private System.Windows.Forms.CheckBox cbAuto53_3;
        private System.Windows.Forms.TextBox tbFK4253;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblFK4254;
        private System.Windows.Forms.MaskedTextBox tbFK4254;
        private System.Windows.Forms.GroupBox gbAutoFK425X;
        private System.Windows.Forms.MaskedTextBox mtbAuto53_9;
        private System.Windows.Forms.Label lblAuto53_9;
        private System.Windows.Forms.MaskedTextBox mtbAuto53_8;
        private System.Windows.Forms.Label lblAuto53_8;
        private System.Windows.Forms.MaskedTextBox mtbAuto53_7;
        private System.Windows.Forms.Label lblAuto53_7;
        private System.Windows.Forms.MaskedTextBox mtbAuto53_6;
        private System.Windows.Forms.Label lblAuto53_6;
        private System.Windows.Forms.MaskedTextBox mtbAuto53_5;
        private System.Windows.Forms.Label lblAuto53_5;
        private System.Windows.Forms.MaskedTextBox mtbAuto53_4;
        private System.Windows.Forms.Label lblAuto53_4;
        private System.Windows.Forms.MaskedTextBox mtbAuto53_3;
        private System.Windows.Forms.Label lblAuto53_3;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox cbAddBSuffix;
        private System.Windows.Forms.CheckBox chkautoGebuehrennummern;
    }
}

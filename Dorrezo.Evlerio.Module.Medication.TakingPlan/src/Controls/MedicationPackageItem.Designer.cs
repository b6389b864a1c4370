namespace Dorrezo.Evlerio.Module.Medication.TakingPlan.Controls
{
    partial class MedicationPackageItem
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MedicationPackageItem));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.bftGrund = new Dorrezo.Evlerio.Module.Medication.TakingPlan.Controls.BMPFreeTextBox();
            this.tbDosisNacht = new System.Windows.Forms.TextBox();
            this.tbDosisAbends = new System.Windows.Forms.TextBox();
            this.tbDosisMittags = new System.Windows.Forms.TextBox();
            this.cboDE = new System.Windows.Forms.ComboBox();
            this.pnlWirkstaerke = new System.Windows.Forms.Panel();
            this.tbWirkstaerke3 = new System.Windows.Forms.TextBox();
            this.tbWirkstaerke2 = new System.Windows.Forms.TextBox();
            this.tbWirkstaerke1 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.ftbGebundeneZusatzzeile = new Dorrezo.Evlerio.Module.Medication.TakingPlan.Controls.BMPFreeTextBox();
            this.pnlWirkstoffe = new System.Windows.Forms.Panel();
            this.tbWirkstoff3 = new System.Windows.Forms.TextBox();
            this.tbWirkstoff2 = new System.Windows.Forms.TextBox();
            this.tbWirkstoff1 = new System.Windows.Forms.TextBox();
            this.cboDF = new System.Windows.Forms.ComboBox();
            this.tbDosisMorgens = new System.Windows.Forms.TextBox();
            this.utbHandelsname = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.IL = new System.Windows.Forms.ImageList(this.components);
            this.bftHinweise = new Dorrezo.Evlerio.Module.Medication.TakingPlan.Controls.BMPFreeTextBox();
            this.tbDosierungFreitext = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.contentPanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlWirkstaerke.SuspendLayout();
            this.pnlWirkstoffe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utbHandelsname)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDosierungFreitext)).BeginInit();
            this.SuspendLayout();
            // 
            // contentPanel
            // 
            this.contentPanel.Controls.Add(this.tableLayoutPanel1);
            this.contentPanel.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.contentPanel.Size = new System.Drawing.Size(636, 100);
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
            this.tableLayoutPanel1.Controls.Add(this.bftGrund, 10, 0);
            this.tableLayoutPanel1.Controls.Add(this.tbDosisNacht, 7, 0);
            this.tableLayoutPanel1.Controls.Add(this.tbDosisAbends, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.tbDosisMittags, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.cboDE, 8, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlWirkstaerke, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label12, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.ftbGebundeneZusatzzeile, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.pnlWirkstoffe, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cboDF, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.tbDosisMorgens, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.utbHandelsname, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.bftHinweise, 9, 0);
            this.tableLayoutPanel1.Controls.Add(this.tbDosierungFreitext, 4, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(636, 100);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // bftGrund
            // 
            this.bftGrund.BMPText = null;
            this.bftGrund.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bftGrund.Location = new System.Drawing.Point(547, 3);
            this.bftGrund.MaxCRLFCount = 1;
            this.bftGrund.MaxLength = 50;
            this.bftGrund.Multiline = true;
            this.bftGrund.Name = "bftGrund";
            this.tableLayoutPanel1.SetRowSpan(this.bftGrund, 2);
            this.bftGrund.Size = new System.Drawing.Size(86, 64);
            this.bftGrund.TabIndex = 29;
            this.bftGrund.TextChanged += new System.EventHandler(this.bftGrund_TextChanged);
            // 
            // tbDosisNacht
            // 
            this.tbDosisNacht.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbDosisNacht.Location = new System.Drawing.Point(333, 3);
            this.tbDosisNacht.MaxLength = 4;
            this.tbDosisNacht.Name = "tbDosisNacht";
            this.tbDosisNacht.Size = new System.Drawing.Size(13, 20);
            this.tbDosisNacht.TabIndex = 26;
            // 
            // tbDosisAbends
            // 
            this.tbDosisAbends.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbDosisAbends.Location = new System.Drawing.Point(314, 3);
            this.tbDosisAbends.MaxLength = 4;
            this.tbDosisAbends.Name = "tbDosisAbends";
            this.tbDosisAbends.Size = new System.Drawing.Size(13, 20);
            this.tbDosisAbends.TabIndex = 25;
            // 
            // tbDosisMittags
            // 
            this.tbDosisMittags.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbDosisMittags.Location = new System.Drawing.Point(295, 3);
            this.tbDosisMittags.MaxLength = 4;
            this.tbDosisMittags.Name = "tbDosisMittags";
            this.tbDosisMittags.Size = new System.Drawing.Size(13, 20);
            this.tbDosisMittags.TabIndex = 24;
            // 
            // cboDE
            // 
            this.cboDE.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboDE.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboDE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboDE.FormattingEnabled = true;
            this.cboDE.Location = new System.Drawing.Point(352, 3);
            this.cboDE.MaxLength = 20;
            this.cboDE.Name = "cboDE";
            this.tableLayoutPanel1.SetRowSpan(this.cboDE, 2);
            this.cboDE.Size = new System.Drawing.Size(39, 21);
            this.cboDE.TabIndex = 20;
            // 
            // pnlWirkstaerke
            // 
            this.pnlWirkstaerke.Controls.Add(this.tbWirkstaerke3);
            this.pnlWirkstaerke.Controls.Add(this.tbWirkstaerke2);
            this.pnlWirkstaerke.Controls.Add(this.tbWirkstaerke1);
            this.pnlWirkstaerke.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWirkstaerke.Location = new System.Drawing.Point(198, 3);
            this.pnlWirkstaerke.Name = "pnlWirkstaerke";
            this.tableLayoutPanel1.SetRowSpan(this.pnlWirkstaerke, 2);
            this.pnlWirkstaerke.Size = new System.Drawing.Size(33, 64);
            this.pnlWirkstaerke.TabIndex = 16;
            // 
            // tbWirkstaerke3
            // 
            this.tbWirkstaerke3.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbWirkstaerke3.Location = new System.Drawing.Point(0, 40);
            this.tbWirkstaerke3.MaxLength = 15;
            this.tbWirkstaerke3.Name = "tbWirkstaerke3";
            this.tbWirkstaerke3.Size = new System.Drawing.Size(33, 20);
            this.tbWirkstaerke3.TabIndex = 2;
            // 
            // tbWirkstaerke2
            // 
            this.tbWirkstaerke2.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbWirkstaerke2.Location = new System.Drawing.Point(0, 20);
            this.tbWirkstaerke2.MaxLength = 15;
            this.tbWirkstaerke2.Name = "tbWirkstaerke2";
            this.tbWirkstaerke2.Size = new System.Drawing.Size(33, 20);
            this.tbWirkstaerke2.TabIndex = 1;
            // 
            // tbWirkstaerke1
            // 
            this.tbWirkstaerke1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbWirkstaerke1.Location = new System.Drawing.Point(0, 0);
            this.tbWirkstaerke1.MaxLength = 15;
            this.tbWirkstaerke1.Name = "tbWirkstaerke1";
            this.tbWirkstaerke1.Size = new System.Drawing.Size(33, 20);
            this.tbWirkstaerke1.TabIndex = 0;
            // 
            // label12
            // 
            this.label12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label12.Location = new System.Drawing.Point(3, 70);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(85, 30);
            this.label12.TabIndex = 11;
            this.label12.Text = "zusätzl. Angaben:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ftbGebundeneZusatzzeile
            // 
            this.ftbGebundeneZusatzzeile.BMPText = null;
            this.tableLayoutPanel1.SetColumnSpan(this.ftbGebundeneZusatzzeile, 10);
            this.ftbGebundeneZusatzzeile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ftbGebundeneZusatzzeile.Location = new System.Drawing.Point(94, 73);
            this.ftbGebundeneZusatzzeile.MaxCRLFCount = 1;
            this.ftbGebundeneZusatzzeile.MaxLength = 200;
            this.ftbGebundeneZusatzzeile.Multiline = true;
            this.ftbGebundeneZusatzzeile.Name = "ftbGebundeneZusatzzeile";
            this.ftbGebundeneZusatzzeile.Size = new System.Drawing.Size(539, 24);
            this.ftbGebundeneZusatzzeile.TabIndex = 12;
            this.ftbGebundeneZusatzzeile.TextChanged += new System.EventHandler(this.ftbGebundeneZusatzzeile_TextChanged);
            // 
            // pnlWirkstoffe
            // 
            this.pnlWirkstoffe.Controls.Add(this.tbWirkstoff3);
            this.pnlWirkstoffe.Controls.Add(this.tbWirkstoff2);
            this.pnlWirkstoffe.Controls.Add(this.tbWirkstoff1);
            this.pnlWirkstoffe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWirkstoffe.Location = new System.Drawing.Point(3, 3);
            this.pnlWirkstoffe.Name = "pnlWirkstoffe";
            this.tableLayoutPanel1.SetRowSpan(this.pnlWirkstoffe, 2);
            this.pnlWirkstoffe.Size = new System.Drawing.Size(85, 64);
            this.pnlWirkstoffe.TabIndex = 15;
            // 
            // tbWirkstoff3
            // 
            this.tbWirkstoff3.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbWirkstoff3.Location = new System.Drawing.Point(0, 40);
            this.tbWirkstoff3.MaxLength = 80;
            this.tbWirkstoff3.Name = "tbWirkstoff3";
            this.tbWirkstoff3.Size = new System.Drawing.Size(85, 20);
            this.tbWirkstoff3.TabIndex = 2;
            this.tbWirkstoff3.TextChanged += new System.EventHandler(this.mandatoryTextboxes_TextChanged);
            // 
            // tbWirkstoff2
            // 
            this.tbWirkstoff2.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbWirkstoff2.Location = new System.Drawing.Point(0, 20);
            this.tbWirkstoff2.MaxLength = 80;
            this.tbWirkstoff2.Name = "tbWirkstoff2";
            this.tbWirkstoff2.Size = new System.Drawing.Size(85, 20);
            this.tbWirkstoff2.TabIndex = 1;
            this.tbWirkstoff2.TextChanged += new System.EventHandler(this.mandatoryTextboxes_TextChanged);
            // 
            // tbWirkstoff1
            // 
            this.tbWirkstoff1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbWirkstoff1.Location = new System.Drawing.Point(0, 0);
            this.tbWirkstoff1.MaxLength = 80;
            this.tbWirkstoff1.Name = "tbWirkstoff1";
            this.tbWirkstoff1.Size = new System.Drawing.Size(85, 20);
            this.tbWirkstoff1.TabIndex = 0;
            this.tbWirkstoff1.TextChanged += new System.EventHandler(this.mandatoryTextboxes_TextChanged);
            // 
            // cboDF
            // 
            this.cboDF.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboDF.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboDF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboDF.FormattingEnabled = true;
            this.cboDF.Location = new System.Drawing.Point(237, 3);
            this.cboDF.MaxLength = 7;
            this.cboDF.Name = "cboDF";
            this.tableLayoutPanel1.SetRowSpan(this.cboDF, 2);
            this.cboDF.Size = new System.Drawing.Size(33, 21);
            this.cboDF.TabIndex = 17;
            // 
            // tbDosisMorgens
            // 
            this.tbDosisMorgens.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbDosisMorgens.Location = new System.Drawing.Point(276, 3);
            this.tbDosisMorgens.MaxLength = 4;
            this.tbDosisMorgens.Name = "tbDosisMorgens";
            this.tbDosisMorgens.Size = new System.Drawing.Size(13, 20);
            this.tbDosisMorgens.TabIndex = 23;
            // 
            // utbHandelsname
            // 
            appearance1.Image = "Key_PadlockOpen_16.png";
            appearance1.ImageHAlign = Infragistics.Win.HAlign.Right;
            appearance1.ImageVAlign = Infragistics.Win.VAlign.Bottom;
            this.utbHandelsname.Appearance = appearance1;
            this.utbHandelsname.Dock = System.Windows.Forms.DockStyle.Fill;
            this.utbHandelsname.ImageList = this.IL;
            this.utbHandelsname.Location = new System.Drawing.Point(94, 3);
            this.utbHandelsname.MaxLength = 50;
            this.utbHandelsname.Multiline = true;
            this.utbHandelsname.Name = "utbHandelsname";
            this.utbHandelsname.NullText = "Handelsname / PZN";
            appearance2.FontData.ItalicAsString = "True";
            appearance2.ForeColor = System.Drawing.Color.Silver;
            this.utbHandelsname.NullTextAppearance = appearance2;
            this.tableLayoutPanel1.SetRowSpan(this.utbHandelsname, 2);
            this.utbHandelsname.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.utbHandelsname.Size = new System.Drawing.Size(98, 64);
            this.utbHandelsname.TabIndex = 27;
            this.utbHandelsname.TextChanged += new System.EventHandler(this.mandatoryTextboxes_TextChanged);
            this.utbHandelsname.DoubleClick += new System.EventHandler(this.utbHandelsname_DoubleClick);
            // 
            // IL
            // 
            this.IL.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("IL.ImageStream")));
            this.IL.TransparentColor = System.Drawing.Color.Transparent;
            this.IL.Images.SetKeyName(0, "Padlock_16.png");
            this.IL.Images.SetKeyName(1, "Key_PadlockOpen_16.png");
            // 
            // bftHinweise
            // 
            this.bftHinweise.BMPText = null;
            this.bftHinweise.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bftHinweise.Location = new System.Drawing.Point(397, 3);
            this.bftHinweise.MaxCRLFCount = 1;
            this.bftHinweise.MaxLength = 80;
            this.bftHinweise.Multiline = true;
            this.bftHinweise.Name = "bftHinweise";
            this.tableLayoutPanel1.SetRowSpan(this.bftHinweise, 2);
            this.bftHinweise.Size = new System.Drawing.Size(144, 64);
            this.bftHinweise.TabIndex = 28;
            this.bftHinweise.TextChanged += new System.EventHandler(this.bftHinweise_TextChanged);
            // 
            // tbDosierungFreitext
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.tbDosierungFreitext, 4);
            this.tbDosierungFreitext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbDosierungFreitext.Location = new System.Drawing.Point(276, 38);
            this.tbDosierungFreitext.Name = "tbDosierungFreitext";
            this.tbDosierungFreitext.NullText = "Freitextdosierung (alternativ)";
            appearance3.FontData.ItalicAsString = "True";
            appearance3.ForeColor = System.Drawing.Color.Silver;
            this.tbDosierungFreitext.NullTextAppearance = appearance3;
            this.tbDosierungFreitext.Size = new System.Drawing.Size(70, 21);
            this.tbDosierungFreitext.TabIndex = 30;
            // 
            // MedicationPackageItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.MinimumSize = new System.Drawing.Size(680, 100);
            this.Name = "MedicationPackageItem";
            this.Size = new System.Drawing.Size(680, 100);
            this.contentPanel.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.pnlWirkstaerke.ResumeLayout(false);
            this.pnlWirkstaerke.PerformLayout();
            this.pnlWirkstoffe.ResumeLayout(false);
            this.pnlWirkstoffe.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utbHandelsname)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDosierungFreitext)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label12;
        private BMPFreeTextBox ftbGebundeneZusatzzeile;
        private System.Windows.Forms.Panel pnlWirkstaerke;
        private System.Windows.Forms.TextBox tbWirkstaerke3;
        private System.Windows.Forms.TextBox tbWirkstaerke2;
        private System.Windows.Forms.TextBox tbWirkstaerke1;
        private System.Windows.Forms.Panel pnlWirkstoffe;
        private System.Windows.Forms.TextBox tbWirkstoff3;
        private System.Windows.Forms.TextBox tbWirkstoff2;
        private System.Windows.Forms.TextBox tbWirkstoff1;
        private System.Windows.Forms.ComboBox cboDE;
        private System.Windows.Forms.ComboBox cboDF;
        private System.Windows.Forms.TextBox tbDosisNacht;
        private System.Windows.Forms.TextBox tbDosisAbends;
        private System.Windows.Forms.TextBox tbDosisMittags;
        private System.Windows.Forms.TextBox tbDosisMorgens;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utbHandelsname;
        private System.Windows.Forms.ImageList IL;
        private BMPFreeTextBox bftGrund;
        private BMPFreeTextBox bftHinweise;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbDosierungFreitext;

    }
}

namespace Dorrezo.Evlerio.Module.Imaging.Dialogs
{
    partial class ScanSettingsPreview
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
            ImageManipulationOptions_Changed = null;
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
            this.spcPreview = new System.Windows.Forms.SplitContainer();
            this.gpAnsicht = new System.Windows.Forms.GroupBox();
            this.tbZoom = new System.Windows.Forms.TrackBar();
            this.btUpdate = new System.Windows.Forms.Button();
            this.lbZoom = new System.Windows.Forms.Label();
            this.gpSettings = new System.Windows.Forms.GroupBox();
            this.ckbGrayscale = new System.Windows.Forms.CheckBox();
            this.tbSize = new System.Windows.Forms.TrackBar();
            this.lbSize = new System.Windows.Forms.Label();
            this.tbContrast = new System.Windows.Forms.TrackBar();
            this.tbBrightness = new System.Windows.Forms.TrackBar();
            this.lbContrast = new System.Windows.Forms.Label();
            this.lbBrightness = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btOk = new System.Windows.Forms.Button();
            this.spcPreview.Panel1.SuspendLayout();
            this.spcPreview.SuspendLayout();
            this.gpAnsicht.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbZoom)).BeginInit();
            this.gpSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbContrast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBrightness)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // spcPreview
            // 
            this.spcPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcPreview.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.spcPreview.Location = new System.Drawing.Point(0, 0);
            this.spcPreview.Name = "spcPreview";
            this.spcPreview.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.spcPreview.Panel1.Controls.Add(this.gpAnsicht);
            this.spcPreview.Panel1.Controls.Add(this.gpSettings);
            this.spcPreview.Panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer1_Panel2_Paint);
            this.spcPreview.Size = new System.Drawing.Size(494, 543);
            this.spcPreview.SplitterDistance = 104;
            this.spcPreview.TabIndex = 0;
            // 
            // gpAnsicht
            // 
            this.gpAnsicht.Controls.Add(this.tbZoom);
            this.gpAnsicht.Controls.Add(this.btUpdate);
            this.gpAnsicht.Controls.Add(this.lbZoom);
            this.gpAnsicht.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpAnsicht.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gpAnsicht.Location = new System.Drawing.Point(0, 67);
            this.gpAnsicht.Name = "gpAnsicht";
            this.gpAnsicht.Size = new System.Drawing.Size(494, 37);
            this.gpAnsicht.TabIndex = 2;
            this.gpAnsicht.TabStop = false;
            this.gpAnsicht.Text = "Vorschau";
            // 
            // tbZoom
            // 
            this.tbZoom.AutoSize = false;
            this.tbZoom.LargeChange = 10;
            this.tbZoom.Location = new System.Drawing.Point(62, 12);
            this.tbZoom.Maximum = 100;
            this.tbZoom.Minimum = 1;
            this.tbZoom.Name = "tbZoom";
            this.tbZoom.Size = new System.Drawing.Size(164, 21);
            this.tbZoom.SmallChange = 5;
            this.tbZoom.TabIndex = 1;
            this.tbZoom.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbZoom.Value = 100;
            this.tbZoom.ValueChanged += new System.EventHandler(this.tbZoom_ValueChanged);
            // 
            // btUpdate
            // 
            this.btUpdate.Location = new System.Drawing.Point(324, 10);
            this.btUpdate.Name = "btUpdate";
            this.btUpdate.Size = new System.Drawing.Size(164, 23);
            this.btUpdate.TabIndex = 2;
            this.btUpdate.Text = "Vorschau aktualisieren";
            this.btUpdate.UseVisualStyleBackColor = true;
            this.btUpdate.Click += new System.EventHandler(this.btUpdate_Click);
            // 
            // lbZoom
            // 
            this.lbZoom.AutoSize = true;
            this.lbZoom.Location = new System.Drawing.Point(6, 16);
            this.lbZoom.Name = "lbZoom";
            this.lbZoom.Size = new System.Drawing.Size(34, 13);
            this.lbZoom.TabIndex = 3;
            this.lbZoom.Text = "Zoom";
            // 
            // gpSettings
            // 
            this.gpSettings.Controls.Add(this.ckbGrayscale);
            this.gpSettings.Controls.Add(this.tbSize);
            this.gpSettings.Controls.Add(this.lbSize);
            this.gpSettings.Controls.Add(this.tbContrast);
            this.gpSettings.Controls.Add(this.tbBrightness);
            this.gpSettings.Controls.Add(this.lbContrast);
            this.gpSettings.Controls.Add(this.lbBrightness);
            this.gpSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.gpSettings.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gpSettings.Location = new System.Drawing.Point(0, 0);
            this.gpSettings.Name = "gpSettings";
            this.gpSettings.Size = new System.Drawing.Size(494, 67);
            this.gpSettings.TabIndex = 0;
            this.gpSettings.TabStop = false;
            this.gpSettings.Text = "Einstellungen";
            // 
            // ckbGrayscale
            // 
            this.ckbGrayscale.AutoSize = true;
            this.ckbGrayscale.Location = new System.Drawing.Point(279, 39);
            this.ckbGrayscale.Name = "ckbGrayscale";
            this.ckbGrayscale.Size = new System.Drawing.Size(78, 17);
            this.ckbGrayscale.TabIndex = 13;
            this.ckbGrayscale.Text = "Graustufen";
            this.ckbGrayscale.UseVisualStyleBackColor = true;
            this.ckbGrayscale.CheckedChanged += new System.EventHandler(this.ckbGrayscale_CheckedChanged);
            // 
            // tbSize
            // 
            this.tbSize.AutoSize = false;
            this.tbSize.LargeChange = 10;
            this.tbSize.Location = new System.Drawing.Point(335, 13);
            this.tbSize.Maximum = 100;
            this.tbSize.Minimum = 1;
            this.tbSize.Name = "tbSize";
            this.tbSize.Size = new System.Drawing.Size(153, 21);
            this.tbSize.SmallChange = 5;
            this.tbSize.TabIndex = 12;
            this.tbSize.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbSize.Value = 100;
            this.tbSize.ValueChanged += new System.EventHandler(this.tbSize_ValueChanged);
            // 
            // lbSize
            // 
            this.lbSize.AutoSize = true;
            this.lbSize.Location = new System.Drawing.Point(276, 16);
            this.lbSize.Name = "lbSize";
            this.lbSize.Size = new System.Drawing.Size(53, 13);
            this.lbSize.TabIndex = 12;
            this.lbSize.Text = "Größe (%)";
            // 
            // tbContrast
            // 
            this.tbContrast.AutoSize = false;
            this.tbContrast.LargeChange = 3;
            this.tbContrast.Location = new System.Drawing.Point(62, 40);
            this.tbContrast.Maximum = 19;
            this.tbContrast.Minimum = 1;
            this.tbContrast.Name = "tbContrast";
            this.tbContrast.Size = new System.Drawing.Size(164, 21);
            this.tbContrast.TabIndex = 11;
            this.tbContrast.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbContrast.Value = 10;
            this.tbContrast.ValueChanged += new System.EventHandler(this.tbContrast_ValueChanged);
            // 
            // tbBrightness
            // 
            this.tbBrightness.AutoSize = false;
            this.tbBrightness.LargeChange = 30;
            this.tbBrightness.Location = new System.Drawing.Point(62, 13);
            this.tbBrightness.Maximum = 255;
            this.tbBrightness.Minimum = -255;
            this.tbBrightness.Name = "tbBrightness";
            this.tbBrightness.Size = new System.Drawing.Size(164, 21);
            this.tbBrightness.SmallChange = 5;
            this.tbBrightness.TabIndex = 10;
            this.tbBrightness.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbBrightness.ValueChanged += new System.EventHandler(this.tbBrightness_ValueChanged);
            // 
            // lbContrast
            // 
            this.lbContrast.AutoSize = true;
            this.lbContrast.Location = new System.Drawing.Point(5, 43);
            this.lbContrast.Name = "lbContrast";
            this.lbContrast.Size = new System.Drawing.Size(51, 13);
            this.lbContrast.TabIndex = 6;
            this.lbContrast.Text = "Konstrast";
            // 
            // lbBrightness
            // 
            this.lbBrightness.AutoSize = true;
            this.lbBrightness.Location = new System.Drawing.Point(6, 16);
            this.lbBrightness.Name = "lbBrightness";
            this.lbBrightness.Size = new System.Drawing.Size(50, 13);
            this.lbBrightness.TabIndex = 0;
            this.lbBrightness.Text = "Helligkeit";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.spcPreview);
            this.splitContainer1.Panel2.Controls.Add(this.btOk);
            this.splitContainer1.Size = new System.Drawing.Size(494, 576);
            this.splitContainer1.SplitterDistance = 543;
            this.splitContainer1.TabIndex = 0;
            // 
            // btOk
            // 
            this.btOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btOk.Location = new System.Drawing.Point(394, 2);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(97, 23);
            this.btOk.TabIndex = 0;
            this.btOk.Text = "Übernehmen";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // ScanSettingsPreview
            // 
            this.AcceptButton = this.btOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btOk;
            this.ClientSize = new System.Drawing.Size(494, 576);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ScanSettingsPreview";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Scan-Bildeinstellungen";
            this.spcPreview.Panel1.ResumeLayout(false);
            this.spcPreview.ResumeLayout(false);
            this.gpAnsicht.ResumeLayout(false);
            this.gpAnsicht.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbZoom)).EndInit();
            this.gpSettings.ResumeLayout(false);
            this.gpSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbContrast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBrightness)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer spcPreview;
        private System.Windows.Forms.GroupBox gpSettings;
        private System.Windows.Forms.Label lbBrightness;
        private System.Windows.Forms.Label lbZoom;
        private System.Windows.Forms.Label lbContrast;
        private System.Windows.Forms.TrackBar tbBrightness;
        private System.Windows.Forms.TrackBar tbContrast;
        private System.Windows.Forms.TrackBar tbSize;
        private System.Windows.Forms.Label lbSize;
        private System.Windows.Forms.GroupBox gpAnsicht;
        private System.Windows.Forms.Button btUpdate;
        private System.Windows.Forms.CheckBox ckbGrayscale;
        private System.Windows.Forms.TrackBar tbZoom;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button btOk;
    }
}

namespace Dorrezo.Evlerio.Module.Patient
{
    partial class FileArchiveViewerDialog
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.imageViewer = new Vintasoft.Imaging.UI.ImageViewer();
            this.cmsImageContext = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiLighten = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDarker = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiRotateLeft = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRotateRight = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiCopyToClipboard = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExportImage = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnFit = new System.Windows.Forms.Button();
            this.btn100percent = new System.Windows.Forms.Button();
            this.tbzoom = new Infragistics.Win.UltraWinEditors.UltraTrackBar();
            this.btn200percent = new System.Windows.Forms.Button();
            this.btn50percent = new System.Windows.Forms.Button();
            this.cmsImageContext.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbzoom)).BeginInit();
            this.SuspendLayout();
            // 
            // imageViewer
            // 
            this.imageViewer.AutoScroll = true;
            this.imageViewer.ContextMenuStrip = this.cmsImageContext;
            this.imageViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageViewer.Location = new System.Drawing.Point(0, 37);
            this.imageViewer.MaxThreadsForRendering = 8;
            this.imageViewer.Name = "imageViewer";
            this.imageViewer.ShortcutCopy = System.Windows.Forms.Shortcut.None;
            this.imageViewer.ShortcutCut = System.Windows.Forms.Shortcut.None;
            this.imageViewer.ShortcutDelete = System.Windows.Forms.Shortcut.None;
            this.imageViewer.ShortcutInsert = System.Windows.Forms.Shortcut.None;
            this.imageViewer.ShortcutSelectAll = System.Windows.Forms.Shortcut.None;
            this.imageViewer.Size = new System.Drawing.Size(804, 484);
            this.imageViewer.SizeMode = Vintasoft.Imaging.UI.ImageSizeMode.FitIfBigger;
            this.imageViewer.TabIndex = 0;
            this.imageViewer.Text = "imageViewer1";
            this.imageViewer.DoubleClick += new System.EventHandler(this.imageViewer_DoubleClick);
            // 
            // cmsImageContext
            // 
            this.cmsImageContext.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiLighten,
            this.tsmiDarker,
            this.toolStripSeparator1,
            this.tsmiRotateLeft,
            this.tsmiRotateRight,
            this.toolStripSeparator2,
            this.tsmiCopyToClipboard,
            this.tsmiExportImage});
            this.cmsImageContext.Name = "cmsImageContext";
            this.cmsImageContext.Size = new System.Drawing.Size(222, 148);
            // 
            // tsmiLighten
            // 
            this.tsmiLighten.Name = "tsmiLighten";
            this.tsmiLighten.Size = new System.Drawing.Size(221, 22);
            this.tsmiLighten.Text = "Heller";
            this.tsmiLighten.Click += new System.EventHandler(this.tsmiLighten_Click);
            // 
            // tsmiDarker
            // 
            this.tsmiDarker.Name = "tsmiDarker";
            this.tsmiDarker.Size = new System.Drawing.Size(221, 22);
            this.tsmiDarker.Text = "Dunkler";
            this.tsmiDarker.Click += new System.EventHandler(this.tsmiDarker_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(218, 6);
            // 
            // tsmiRotateLeft
            // 
            this.tsmiRotateLeft.Name = "tsmiRotateLeft";
            this.tsmiRotateLeft.Size = new System.Drawing.Size(221, 22);
            this.tsmiRotateLeft.Text = "Links drehen";
            this.tsmiRotateLeft.Click += new System.EventHandler(this.tsmiRotateLeft_Click);
            // 
            // tsmiRotateRight
            // 
            this.tsmiRotateRight.Name = "tsmiRotateRight";
            this.tsmiRotateRight.Size = new System.Drawing.Size(221, 22);
            this.tsmiRotateRight.Text = "Rechts drehen";
            this.tsmiRotateRight.Click += new System.EventHandler(this.tsmiRotateRight_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(218, 6);
            // 
            // tsmiCopyToClipboard
            // 
            this.tsmiCopyToClipboard.Name = "tsmiCopyToClipboard";
            this.tsmiCopyToClipboard.Size = new System.Drawing.Size(221, 22);
            this.tsmiCopyToClipboard.Text = "In Zwischenablage kopieren";
            this.tsmiCopyToClipboard.Click += new System.EventHandler(this.tsmiCopyToClipboard_Click);
            // 
            // tsmiExportImage
            // 
            this.tsmiExportImage.Name = "tsmiExportImage";
            this.tsmiExportImage.Size = new System.Drawing.Size(221, 22);
            this.tsmiExportImage.Text = "Exportieren";
            this.tsmiExportImage.Click += new System.EventHandler(this.tsmiExportImage_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn50percent);
            this.panel1.Controls.Add(this.btn200percent);
            this.panel1.Controls.Add(this.btnFit);
            this.panel1.Controls.Add(this.btn100percent);
            this.panel1.Controls.Add(this.tbzoom);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(804, 37);
            this.panel1.TabIndex = 1;
            // 
            // btnFit
            // 
            this.btnFit.Location = new System.Drawing.Point(359, 8);
            this.btnFit.Name = "btnFit";
            this.btnFit.Size = new System.Drawing.Size(59, 23);
            this.btnFit.TabIndex = 3;
            this.btnFit.Text = "Passend";
            this.btnFit.UseVisualStyleBackColor = true;
            this.btnFit.Click += new System.EventHandler(this.btnFit_Click);
            // 
            // btn100percent
            // 
            this.btn100percent.Location = new System.Drawing.Point(294, 8);
            this.btn100percent.Name = "btn100percent";
            this.btn100percent.Size = new System.Drawing.Size(55, 23);
            this.btn100percent.TabIndex = 2;
            this.btn100percent.Text = "100%";
            this.btn100percent.UseVisualStyleBackColor = true;
            this.btn100percent.Click += new System.EventHandler(this.btn100percent_Click);
            // 
            // tbzoom
            // 
            this.tbzoom.AutoSize = false;
            this.tbzoom.LargeChange = 10;
            this.tbzoom.Location = new System.Drawing.Point(1, 1);
            this.tbzoom.MaxValue = 500;
            this.tbzoom.MinValue = 1;
            this.tbzoom.Name = "tbzoom";
            this.tbzoom.Size = new System.Drawing.Size(222, 36);
            this.tbzoom.SmallChange = 5;
            this.tbzoom.TabIndex = 1;
            this.tbzoom.Value = 80;
            this.tbzoom.ValueObject = 80;
            this.tbzoom.ValueChanged += new System.EventHandler(this.tbzoom_ValueChanged);
            // 
            // btn200percent
            // 
            this.btn200percent.Location = new System.Drawing.Point(428, 8);
            this.btn200percent.Name = "btn200percent";
            this.btn200percent.Size = new System.Drawing.Size(55, 23);
            this.btn200percent.TabIndex = 4;
            this.btn200percent.Text = "200%";
            this.btn200percent.UseVisualStyleBackColor = true;
            this.btn200percent.Click += new System.EventHandler(this.btn200percent_Click);
            // 
            // btn50percent
            // 
            this.btn50percent.Location = new System.Drawing.Point(229, 8);
            this.btn50percent.Name = "btn50percent";
            this.btn50percent.Size = new System.Drawing.Size(55, 23);
            this.btn50percent.TabIndex = 5;
            this.btn50percent.Text = "50%";
            this.btn50percent.UseVisualStyleBackColor = true;
            this.btn50percent.Click += new System.EventHandler(this.btn50percent_Click);
            // 
            // FileArchiveViewerDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(804, 521);
            this.Controls.Add(this.imageViewer);
            this.Controls.Add(this.panel1);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(426, 426);
            this.Name = "FileArchiveViewerDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "FileArchiveViewerDialog";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FileArchiveViewerDialog_FormClosed);
            this.Load += new System.EventHandler(this.FileArchiveViewerDialog_Load);
            this.cmsImageContext.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbzoom)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Vintasoft.Imaging.UI.ImageViewer imageViewer;
        private System.Windows.Forms.ContextMenuStrip cmsImageContext;
        private System.Windows.Forms.ToolStripMenuItem tsmiLighten;
        private System.Windows.Forms.ToolStripMenuItem tsmiDarker;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmiRotateLeft;
        private System.Windows.Forms.ToolStripMenuItem tsmiRotateRight;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsmiCopyToClipboard;
        private System.Windows.Forms.ToolStripMenuItem tsmiExportImage;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.UltraWinEditors.UltraTrackBar tbzoom;
        private System.Windows.Forms.Button btnFit;
        private System.Windows.Forms.Button btn100percent;
        private System.Windows.Forms.Button btn50percent;
        private System.Windows.Forms.Button btn200percent;
    }
}

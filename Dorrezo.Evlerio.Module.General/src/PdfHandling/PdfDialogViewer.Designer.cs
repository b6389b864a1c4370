namespace Dorrezo.Evlerio.Module.General.PdfHandling
{
    partial class PdfDialogViewer
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PdfDialogViewer));
            Vintasoft.Imaging.Utils.WinFormsSystemClipboard winFormsSystemClipboard1 = new Vintasoft.Imaging.Utils.WinFormsSystemClipboard();
            Vintasoft.Imaging.Codecs.Decoders.RenderingSettings renderingSettings1 = new Vintasoft.Imaging.Codecs.Decoders.RenderingSettings();
            this._BtnZoomIn = new System.Windows.Forms.Button();
            this._BtnZoomOut = new System.Windows.Forms.Button();
            this._BtnZoomFit = new System.Windows.Forms.Button();
            this._BtnZoomRestore = new System.Windows.Forms.Button();
            this._FooterPanel = new System.Windows.Forms.Panel();
            this._BtnPrintWindowsWithMenu = new System.Windows.Forms.Button();
            this._BtnPrintWindows = new System.Windows.Forms.Button();
            this._BtnRotate = new System.Windows.Forms.Button();
            this._BtnLastPage = new System.Windows.Forms.Button();
            this._BtnNext = new System.Windows.Forms.Button();
            this.lblPage = new System.Windows.Forms.Label();
            this._BtnPrevious = new System.Windows.Forms.Button();
            this._BtnStart = new System.Windows.Forms.Button();
            this._BtnAddToCentralPrint = new System.Windows.Forms.Button();
            this._BtnPrint = new System.Windows.Forms.Button();
            this.dateiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._TsPrint = new System.Windows.Forms.ToolStripMenuItem();
            this._TsCentralPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this._TsPrintWindows = new System.Windows.Forms.ToolStripMenuItem();
            this._TsPrintWindowsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this._TsCancel = new System.Windows.Forms.ToolStripMenuItem();
            this._TsClose = new System.Windows.Forms.ToolStripMenuItem();
            this._MenuStrip = new System.Windows.Forms.MenuStrip();
            this._Viewer = new Vintasoft.Imaging.UI.ImageViewer();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.sizeLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this._Document = new Vintasoft.Imaging.Pdf.Print.PdfPrintDocument();
            this._printDialog = new System.Windows.Forms.PrintDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this._FooterPanel.SuspendLayout();
            this._MenuStrip.SuspendLayout();
            this._Viewer.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _BtnZoomIn
            // 
            resources.ApplyResources(this._BtnZoomIn, "_BtnZoomIn");
            this._BtnZoomIn.Image = SR.zoom_in;
            this._BtnZoomIn.Name = "_BtnZoomIn";
            this.toolTip1.SetToolTip(this._BtnZoomIn, resources.GetString("_BtnZoomIn.ToolTip"));
            this._BtnZoomIn.UseVisualStyleBackColor = true;
            this._BtnZoomIn.Click += new System.EventHandler(this.OnZoomIn);
            // 
            // _BtnZoomOut
            // 
            resources.ApplyResources(this._BtnZoomOut, "_BtnZoomOut");
            this._BtnZoomOut.Image = SR.zoom_out;
            this._BtnZoomOut.Name = "_BtnZoomOut";
            this.toolTip1.SetToolTip(this._BtnZoomOut, resources.GetString("_BtnZoomOut.ToolTip"));
            this._BtnZoomOut.UseVisualStyleBackColor = true;
            this._BtnZoomOut.Click += new System.EventHandler(this.OnZoomOut);
            // 
            // _BtnZoomFit
            // 
            resources.ApplyResources(this._BtnZoomFit, "_BtnZoomFit");
            this._BtnZoomFit.Image = SR.zoom_fit;
            this._BtnZoomFit.Name = "_BtnZoomFit";
            this.toolTip1.SetToolTip(this._BtnZoomFit, resources.GetString("_BtnZoomFit.ToolTip"));
            this._BtnZoomFit.UseVisualStyleBackColor = true;
            this._BtnZoomFit.ClientSizeChanged += new System.EventHandler(this.OnZoomFit);
            this._BtnZoomFit.Click += new System.EventHandler(this.OnZoomFit);
            // 
            // _BtnZoomRestore
            // 
            resources.ApplyResources(this._BtnZoomRestore, "_BtnZoomRestore");
            this._BtnZoomRestore.Image = SR.zoom_restore;
            this._BtnZoomRestore.Name = "_BtnZoomRestore";
            this.toolTip1.SetToolTip(this._BtnZoomRestore, resources.GetString("_BtnZoomRestore.ToolTip"));
            this._BtnZoomRestore.UseVisualStyleBackColor = true;
            this._BtnZoomRestore.ClientSizeChanged += new System.EventHandler(this.OnZoomRestore);
            this._BtnZoomRestore.Click += new System.EventHandler(this.OnZoomRestore);
            // 
            // _FooterPanel
            // 
            this._FooterPanel.Controls.Add(this._BtnPrintWindowsWithMenu);
            this._FooterPanel.Controls.Add(this._BtnPrintWindows);
            this._FooterPanel.Controls.Add(this._BtnRotate);
            this._FooterPanel.Controls.Add(this._BtnLastPage);
            this._FooterPanel.Controls.Add(this._BtnNext);
            this._FooterPanel.Controls.Add(this.lblPage);
            this._FooterPanel.Controls.Add(this._BtnPrevious);
            this._FooterPanel.Controls.Add(this._BtnStart);
            this._FooterPanel.Controls.Add(this._BtnAddToCentralPrint);
            this._FooterPanel.Controls.Add(this._BtnPrint);
            this._FooterPanel.Controls.Add(this._BtnZoomRestore);
            this._FooterPanel.Controls.Add(this._BtnZoomFit);
            this._FooterPanel.Controls.Add(this._BtnZoomOut);
            this._FooterPanel.Controls.Add(this._BtnZoomIn);
            resources.ApplyResources(this._FooterPanel, "_FooterPanel");
            this._FooterPanel.Name = "_FooterPanel";
            // 
            // _BtnPrintWindowsWithMenu
            // 
            this._BtnPrintWindowsWithMenu.Image = SR.Druckerauswahl_Menue_16x16;
            resources.ApplyResources(this._BtnPrintWindowsWithMenu, "_BtnPrintWindowsWithMenu");
            this._BtnPrintWindowsWithMenu.Name = "_BtnPrintWindowsWithMenu";
            this.toolTip1.SetToolTip(this._BtnPrintWindowsWithMenu, resources.GetString("_BtnPrintWindowsWithMenu.ToolTip"));
            this._BtnPrintWindowsWithMenu.UseVisualStyleBackColor = true;
            this._BtnPrintWindowsWithMenu.Click += new System.EventHandler(this._BtnPrintWindowsWithMenu_Click);
            // 
            // _BtnPrintWindows
            // 
            this._BtnPrintWindows.Image = SR.printersettings_small;
            resources.ApplyResources(this._BtnPrintWindows, "_BtnPrintWindows");
            this._BtnPrintWindows.Name = "_BtnPrintWindows";
            this.toolTip1.SetToolTip(this._BtnPrintWindows, resources.GetString("_BtnPrintWindows.ToolTip"));
            this._BtnPrintWindows.UseVisualStyleBackColor = true;
            this._BtnPrintWindows.Click += new System.EventHandler(this._BtnPrintWindows_Click);
            // 
            // _BtnRotate
            // 
            resources.ApplyResources(this._BtnRotate, "_BtnRotate");
            this._BtnRotate.BackColor = System.Drawing.Color.Transparent;
            this._BtnRotate.Name = "_BtnRotate";
            this.toolTip1.SetToolTip(this._BtnRotate, resources.GetString("_BtnRotate.ToolTip"));
            this._BtnRotate.UseVisualStyleBackColor = false;
            this._BtnRotate.Click += new System.EventHandler(this._BtnRotate_Click);
            // 
            // _BtnLastPage
            // 
            this._BtnLastPage.Image = SR.End_16;
            resources.ApplyResources(this._BtnLastPage, "_BtnLastPage");
            this._BtnLastPage.Name = "_BtnLastPage";
            this.toolTip1.SetToolTip(this._BtnLastPage, resources.GetString("_BtnLastPage.ToolTip"));
            this._BtnLastPage.UseVisualStyleBackColor = true;
            this._BtnLastPage.Click += new System.EventHandler(this._BtnLastPage_Click);
            // 
            // _BtnNext
            // 
            this._BtnNext.Image = SR.Forward_16;
            resources.ApplyResources(this._BtnNext, "_BtnNext");
            this._BtnNext.Name = "_BtnNext";
            this.toolTip1.SetToolTip(this._BtnNext, resources.GetString("_BtnNext.ToolTip"));
            this._BtnNext.UseVisualStyleBackColor = true;
            this._BtnNext.Click += new System.EventHandler(this._BtnNext_Click);
            // 
            // lblPage
            // 
            resources.ApplyResources(this.lblPage, "lblPage");
            this.lblPage.Name = "lblPage";
            // 
            // _BtnPrevious
            // 
            this._BtnPrevious.Image = SR.Back_16;
            resources.ApplyResources(this._BtnPrevious, "_BtnPrevious");
            this._BtnPrevious.Name = "_BtnPrevious";
            this.toolTip1.SetToolTip(this._BtnPrevious, resources.GetString("_BtnPrevious.ToolTip"));
            this._BtnPrevious.UseVisualStyleBackColor = true;
            this._BtnPrevious.Click += new System.EventHandler(this._BtnPrevious_Click);
            // 
            // _BtnStart
            // 
            this._BtnStart.Image = SR.Start_16;
            resources.ApplyResources(this._BtnStart, "_BtnStart");
            this._BtnStart.Name = "_BtnStart";
            this.toolTip1.SetToolTip(this._BtnStart, resources.GetString("_BtnStart.ToolTip"));
            this._BtnStart.UseVisualStyleBackColor = true;
            this._BtnStart.Click += new System.EventHandler(this._BtnStart_Click);
            // 
            // _BtnAddToCentralPrint
            // 
            this._BtnAddToCentralPrint.Image = SR.CentralPrint_small;
            resources.ApplyResources(this._BtnAddToCentralPrint, "_BtnAddToCentralPrint");
            this._BtnAddToCentralPrint.Name = "_BtnAddToCentralPrint";
            this.toolTip1.SetToolTip(this._BtnAddToCentralPrint, resources.GetString("_BtnAddToCentralPrint.ToolTip"));
            this._BtnAddToCentralPrint.UseVisualStyleBackColor = true;
            this._BtnAddToCentralPrint.Click += new System.EventHandler(this._BtnAddToCentralPrint_Click);
            // 
            // _BtnPrint
            // 
            this._BtnPrint.Image = SR.Print_small;
            resources.ApplyResources(this._BtnPrint, "_BtnPrint");
            this._BtnPrint.Name = "_BtnPrint";
            this.toolTip1.SetToolTip(this._BtnPrint, resources.GetString("_BtnPrint.ToolTip"));
            this._BtnPrint.UseVisualStyleBackColor = true;
            this._BtnPrint.Click += new System.EventHandler(this._BtnPrint_Click);
            // 
            // dateiToolStripMenuItem
            // 
            this.dateiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._TsPrint,
            this._TsCentralPrint,
            this.toolStripMenuItem2,
            this._TsPrintWindows,
            this._TsPrintWindowsMenu,
            this.toolStripSeparator1,
            this._TsCancel,
            this._TsClose});
            this.dateiToolStripMenuItem.Name = "dateiToolStripMenuItem";
            resources.ApplyResources(this.dateiToolStripMenuItem, "dateiToolStripMenuItem");
            // 
            // _TsPrint
            // 
            this._TsPrint.Name = "_TsPrint";
            resources.ApplyResources(this._TsPrint, "_TsPrint");
            this._TsPrint.Click += new System.EventHandler(this.OnPrintClick);
            // 
            // _TsCentralPrint
            // 
            this._TsCentralPrint.Name = "_TsCentralPrint";
            resources.ApplyResources(this._TsCentralPrint, "_TsCentralPrint");
            this._TsCentralPrint.Click += new System.EventHandler(this.OnCentralPrintClick);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // _TsPrintWindows
            // 
            this._TsPrintWindows.Name = "_TsPrintWindows";
            resources.ApplyResources(this._TsPrintWindows, "_TsPrintWindows");
            this._TsPrintWindows.Click += new System.EventHandler(this._TsPrintWindows_Click);
            // 
            // _TsPrintWindowsMenu
            // 
            this._TsPrintWindowsMenu.Name = "_TsPrintWindowsMenu";
            resources.ApplyResources(this._TsPrintWindowsMenu, "_TsPrintWindowsMenu");
            this._TsPrintWindowsMenu.Click += new System.EventHandler(this._TsPrintWindowsMenu_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // _TsCancel
            // 
            this._TsCancel.Name = "_TsCancel";
            resources.ApplyResources(this._TsCancel, "_TsCancel");
            this._TsCancel.Click += new System.EventHandler(this.OnCancelClick);
            // 
            // _TsClose
            // 
            this._TsClose.Name = "_TsClose";
            resources.ApplyResources(this._TsClose, "_TsClose");
            this._TsClose.Click += new System.EventHandler(this.OnCloseClick);
            // 
            // _MenuStrip
            // 
            this._MenuStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this._MenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dateiToolStripMenuItem});
            resources.ApplyResources(this._MenuStrip, "_MenuStrip");
            this._MenuStrip.Name = "_MenuStrip";
            // 
            // _Viewer
            // 
            this._Viewer.Clipboard = winFormsSystemClipboard1;
            this._Viewer.Controls.Add(this.statusStrip1);
            resources.ApplyResources(this._Viewer, "_Viewer");
            this._Viewer.ImageRenderingSettings = renderingSettings1;
            this._Viewer.ImageRotationAngle = 0;
            this._Viewer.Name = "_Viewer";
            this.toolTip1.SetToolTip(this._Viewer, resources.GetString("_Viewer.ToolTip"));
            this._Viewer.ImageLoaded += new System.EventHandler<Vintasoft.Imaging.ImageLoadedEventArgs>(this._Viewer_ImageLoaded);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sizeLabel});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // sizeLabel
            // 
            this.sizeLabel.Name = "sizeLabel";
            resources.ApplyResources(this.sizeLabel, "sizeLabel");
            // 
            // _Document
            // 
            this._Document.Center = false;
            this._Document.DistanceBetweenImages = 0;
            this._Document.PrintScaleMode = Vintasoft.Imaging.Print.PrintScaleMode.None;
            // 
            // _printDialog
            // 
            this._printDialog.UseEXDialog = true;
            // 
            // PdfDialogViewer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._Viewer);
            this.Controls.Add(this._FooterPanel);
            this.Controls.Add(this._MenuStrip);
            this.Name = "PdfDialogViewer";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this._FooterPanel.ResumeLayout(false);
            this._MenuStrip.ResumeLayout(false);
            this._MenuStrip.PerformLayout();
            this._Viewer.ResumeLayout(false);
            this._Viewer.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button _BtnZoomIn;
        private System.Windows.Forms.Button _BtnZoomOut;
        private System.Windows.Forms.Button _BtnZoomFit;
        private System.Windows.Forms.Button _BtnZoomRestore;
        private System.Windows.Forms.Panel _FooterPanel;
        private System.Windows.Forms.ToolStripMenuItem dateiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _TsPrint;
        private System.Windows.Forms.ToolStripMenuItem _TsCentralPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem _TsClose;
        private System.Windows.Forms.MenuStrip _MenuStrip;
        private Vintasoft.Imaging.UI.ImageViewer _Viewer;
        private Vintasoft.Imaging.Pdf.Print.PdfPrintDocument _Document;
        private System.Windows.Forms.PrintDialog _printDialog;
        private System.Windows.Forms.Button _BtnPrint;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button _BtnAddToCentralPrint;
        private System.Windows.Forms.Button _BtnStart;
        private System.Windows.Forms.Button _BtnPrevious;
        private System.Windows.Forms.Button _BtnNext;
        private System.Windows.Forms.Label lblPage;
        private System.Windows.Forms.Button _BtnLastPage;
        private System.Windows.Forms.Button _BtnRotate;
        private System.Windows.Forms.Button _BtnPrintWindows;
        private System.Windows.Forms.Button _BtnPrintWindowsWithMenu;
        private System.Windows.Forms.ToolStripMenuItem _TsPrintWindows;
        private System.Windows.Forms.ToolStripMenuItem _TsPrintWindowsMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel sizeLabel;
        private System.Windows.Forms.ToolStripMenuItem _TsCancel;
    }
}

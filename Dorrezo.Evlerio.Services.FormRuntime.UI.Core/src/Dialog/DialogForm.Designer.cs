namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Core.Dialog
{
    internal partial class DialogForm
    {
        #region Designer Fields

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.MenuStrip _MenuStrip;

        private System.Windows.Forms.ToolStripMenuItem dateiToolStripMenuItem;

        private System.Windows.Forms.Panel _FooterPanel;

        private System.Windows.Forms.TextBox _TxtCurrentPage;

        private System.Windows.Forms.TextBox _TxtAllPages;

        private System.Windows.Forms.Button _BtnMoveLast;

        private System.Windows.Forms.Button _BtnMoveFirst;

        private System.Windows.Forms.Button _BtnMovePrevious;

        private System.Windows.Forms.Button _BtnMoveNext;

        private System.Windows.Forms.Label _LblPageSpacer;

        private System.Windows.Forms.Button _BtnZoomRestore;

        private System.Windows.Forms.Button _BtnZoomFit;

        private System.Windows.Forms.Button _BtnZoomOut;

        private System.Windows.Forms.Button _BtnZoomIn;

        private System.Windows.Forms.ToolStripMenuItem _TsPrint;

        private System.Windows.Forms.ToolStripMenuItem _TsCentralPrint;

        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;

        private System.Windows.Forms.ToolStripMenuItem _TsClose;

        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager _ToolTipManager;

        private System.Windows.Forms.Panel _ContentPlaceHolder;

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogForm));
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Aktuelle Seite", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Gesamt-Seitenanzahl", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo3 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Zur letzten Seite wechseln", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo4 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Auf Ausgangsgröße skalieren", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo5 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Das dargestellte Formular auf Seitengröße maximieren", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo6 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Das dargestellte Formular verkleinern", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo7 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Das dargestellte Formular vergrößern", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo8 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Zur ersten Seite wechseln", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo9 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Zur Vorherigen Seite wechseln", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo10 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Zur nächsten Seite wechseln", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            this._MenuStrip = new System.Windows.Forms.MenuStrip();
            this.dateiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._TsPrint = new System.Windows.Forms.ToolStripMenuItem();
            this._TsCentralPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this._TsClose = new System.Windows.Forms.ToolStripMenuItem();
            this._FooterPanel = new System.Windows.Forms.Panel();
            this._LblPageSpacer = new System.Windows.Forms.Label();
            this._TxtCurrentPage = new System.Windows.Forms.TextBox();
            this._TxtAllPages = new System.Windows.Forms.TextBox();
            this._BtnMoveLast = new System.Windows.Forms.Button();
            this._BtnZoomRestore = new System.Windows.Forms.Button();
            this._BtnZoomFit = new System.Windows.Forms.Button();
            this._BtnZoomOut = new System.Windows.Forms.Button();
            this._BtnZoomIn = new System.Windows.Forms.Button();
            this._BtnMoveFirst = new System.Windows.Forms.Button();
            this._BtnMovePrevious = new System.Windows.Forms.Button();
            this._BtnMoveNext = new System.Windows.Forms.Button();
            this._ToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this._ContentPlaceHolder = new System.Windows.Forms.Panel();
            this._MenuStrip.SuspendLayout();
            this._FooterPanel.SuspendLayout();
            this.SuspendLayout();

            // _MenuStrip
            this._MenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.dateiToolStripMenuItem });
            resources.ApplyResources(this._MenuStrip, "_MenuStrip");
            this._MenuStrip.Name = "_MenuStrip";

            // dateiToolStripMenuItem
            this.dateiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this._TsPrint, this._TsCentralPrint, this.toolStripMenuItem2, this._TsClose });
            this.dateiToolStripMenuItem.Name = "dateiToolStripMenuItem";
            resources.ApplyResources(this.dateiToolStripMenuItem, "dateiToolStripMenuItem");

            // _TsPrint
            this._TsPrint.Name = "_TsPrint";
            resources.ApplyResources(this._TsPrint, "_TsPrint");
            this._TsPrint.Click += new System.EventHandler(this.OnPrintClicked);

            // _TsCentralPrint
            this._TsCentralPrint.Name = "_TsCentralPrint";
            resources.ApplyResources(this._TsCentralPrint, "_TsCentralPrint");
            this._TsCentralPrint.Click += new System.EventHandler(this.OnCentralPrintClicked);

            // toolStripMenuItem2
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");

            // _TsClose
            this._TsClose.Name = "_TsClose";
            resources.ApplyResources(this._TsClose, "_TsClose");
            this._TsClose.Click += new System.EventHandler(this.OnCloseClick);

            // _FooterPanel
            this._FooterPanel.BackColor = System.Drawing.SystemColors.Control;
            this._FooterPanel.Controls.Add(this._LblPageSpacer);
            this._FooterPanel.Controls.Add(this._TxtCurrentPage);
            this._FooterPanel.Controls.Add(this._TxtAllPages);
            this._FooterPanel.Controls.Add(this._BtnMoveLast);
            this._FooterPanel.Controls.Add(this._BtnZoomRestore);
            this._FooterPanel.Controls.Add(this._BtnZoomFit);
            this._FooterPanel.Controls.Add(this._BtnZoomOut);
            this._FooterPanel.Controls.Add(this._BtnZoomIn);
            this._FooterPanel.Controls.Add(this._BtnMoveFirst);
            this._FooterPanel.Controls.Add(this._BtnMovePrevious);
            this._FooterPanel.Controls.Add(this._BtnMoveNext);
            resources.ApplyResources(this._FooterPanel, "_FooterPanel");
            this._FooterPanel.Name = "_FooterPanel";

            // _LblPageSpacer
            resources.ApplyResources(this._LblPageSpacer, "_LblPageSpacer");
            this._LblPageSpacer.Name = "_LblPageSpacer";

            // _TxtCurrentPage
            resources.ApplyResources(this._TxtCurrentPage, "_TxtCurrentPage");
            this._TxtCurrentPage.Name = "_TxtCurrentPage";
            resources.ApplyResources(ultraToolTipInfo1, "ultraToolTipInfo1");
            this._ToolTipManager.SetUltraToolTip(this._TxtCurrentPage, ultraToolTipInfo1);
            this._TxtCurrentPage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnPageEnteredManually);
            this._TxtCurrentPage.Validating += new System.ComponentModel.CancelEventHandler(this.OnCurrentPageValidating);

            // _TxtAllPages
            resources.ApplyResources(this._TxtAllPages, "_TxtAllPages");
            this._TxtAllPages.Name = "_TxtAllPages";
            resources.ApplyResources(ultraToolTipInfo2, "ultraToolTipInfo2");
            this._ToolTipManager.SetUltraToolTip(this._TxtAllPages, ultraToolTipInfo2);

            // _BtnMoveLast
            this._BtnMoveLast.Image = Resources.MoveLastImage;
            resources.ApplyResources(this._BtnMoveLast, "_BtnMoveLast");
            this._BtnMoveLast.Name = "_BtnMoveLast";
            resources.ApplyResources(ultraToolTipInfo3, "ultraToolTipInfo3");
            this._ToolTipManager.SetUltraToolTip(this._BtnMoveLast, ultraToolTipInfo3);
            this._BtnMoveLast.UseVisualStyleBackColor = true;
            this._BtnMoveLast.Click += new System.EventHandler(this.OnPageMoveRequested);

            // _BtnZoomRestore
            resources.ApplyResources(this._BtnZoomRestore, "_BtnZoomRestore");
            this._BtnZoomRestore.Image = Resources.ZoomRestoreImage;
            this._BtnZoomRestore.Name = "_BtnZoomRestore";
            resources.ApplyResources(ultraToolTipInfo4, "ultraToolTipInfo4");
            this._ToolTipManager.SetUltraToolTip(this._BtnZoomRestore, ultraToolTipInfo4);
            this._BtnZoomRestore.UseVisualStyleBackColor = true;
            this._BtnZoomRestore.Click += new System.EventHandler(this.OnZoomButtonClicked);

            // _BtnZoomFit
            resources.ApplyResources(this._BtnZoomFit, "_BtnZoomFit");
            this._BtnZoomFit.Image = Resources.ZoomFitImage;
            this._BtnZoomFit.Name = "_BtnZoomFit";
            resources.ApplyResources(ultraToolTipInfo5, "ultraToolTipInfo5");
            this._ToolTipManager.SetUltraToolTip(this._BtnZoomFit, ultraToolTipInfo5);
            this._BtnZoomFit.UseVisualStyleBackColor = true;
            this._BtnZoomFit.Click += new System.EventHandler(this.OnZoomButtonClicked);

            // _BtnZoomOut
            resources.ApplyResources(this._BtnZoomOut, "_BtnZoomOut");
            this._BtnZoomOut.Image = Resources.ZoomOutImage;
            this._BtnZoomOut.Name = "_BtnZoomOut";
            resources.ApplyResources(ultraToolTipInfo6, "ultraToolTipInfo6");
            this._ToolTipManager.SetUltraToolTip(this._BtnZoomOut, ultraToolTipInfo6);
            this._BtnZoomOut.UseVisualStyleBackColor = true;
            this._BtnZoomOut.Click += new System.EventHandler(this.OnZoomButtonClicked);

            // _BtnZoomIn
            resources.ApplyResources(this._BtnZoomIn, "_BtnZoomIn");
            this._BtnZoomIn.Image = Resources.ZoomInImage;
            this._BtnZoomIn.Name = "_BtnZoomIn";
            resources.ApplyResources(ultraToolTipInfo7, "ultraToolTipInfo7");
            this._ToolTipManager.SetUltraToolTip(this._BtnZoomIn, ultraToolTipInfo7);
            this._BtnZoomIn.UseVisualStyleBackColor = true;
            this._BtnZoomIn.Click += new System.EventHandler(this.OnZoomButtonClicked);

            // _BtnMoveFirst
            this._BtnMoveFirst.Image = Resources.MoveFirstImage;
            resources.ApplyResources(this._BtnMoveFirst, "_BtnMoveFirst");
            this._BtnMoveFirst.Name = "_BtnMoveFirst";
            resources.ApplyResources(ultraToolTipInfo8, "ultraToolTipInfo8");
            this._ToolTipManager.SetUltraToolTip(this._BtnMoveFirst, ultraToolTipInfo8);
            this._BtnMoveFirst.UseVisualStyleBackColor = true;
            this._BtnMoveFirst.Click += new System.EventHandler(this.OnPageMoveRequested);

            // _BtnMovePrevious
            this._BtnMovePrevious.Image = Resources.MovePreviousImage;
            resources.ApplyResources(this._BtnMovePrevious, "_BtnMovePrevious");
            this._BtnMovePrevious.Name = "_BtnMovePrevious";
            resources.ApplyResources(ultraToolTipInfo9, "ultraToolTipInfo9");
            this._ToolTipManager.SetUltraToolTip(this._BtnMovePrevious, ultraToolTipInfo9);
            this._BtnMovePrevious.UseVisualStyleBackColor = true;
            this._BtnMovePrevious.Click += new System.EventHandler(this.OnPageMoveRequested);

            // _BtnMoveNext
            this._BtnMoveNext.Image = Resources.MoveNextImage;
            resources.ApplyResources(this._BtnMoveNext, "_BtnMoveNext");
            this._BtnMoveNext.Name = "_BtnMoveNext";
            resources.ApplyResources(ultraToolTipInfo10, "ultraToolTipInfo10");
            this._ToolTipManager.SetUltraToolTip(this._BtnMoveNext, ultraToolTipInfo10);
            this._BtnMoveNext.UseVisualStyleBackColor = true;
            this._BtnMoveNext.Click += new System.EventHandler(this.OnPageMoveRequested);

            // _ToolTipManager
            this._ToolTipManager.ContainingControl = this;

            // _ContentPlaceHolder
            this._ContentPlaceHolder.BackColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this._ContentPlaceHolder, "_ContentPlaceHolder");
            this._ContentPlaceHolder.Name = "_ContentPlaceHolder";

            // DialogForm
            this.BackColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._ContentPlaceHolder);
            this.Controls.Add(this._FooterPanel);
            this.Controls.Add(this._MenuStrip);
            this.MainMenuStrip = this._MenuStrip;
            this.Name = "DialogForm";
            this._MenuStrip.ResumeLayout(false);
            this._MenuStrip.PerformLayout();
            this._FooterPanel.ResumeLayout(false);
            this._FooterPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

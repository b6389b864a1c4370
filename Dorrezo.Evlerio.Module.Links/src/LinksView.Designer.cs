namespace Dorrezo.Evlerio.Module.Links
{
    partial class LinksView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LinksView));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo5 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Zurück zur letzten Seite", Infragistics.Win.ToolTipImage.Info, "", Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo4 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Aktualisieren", Infragistics.Win.ToolTipImage.Info, null, Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo3 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Vorwärts", Infragistics.Win.ToolTipImage.Info, null, Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Startseite", Infragistics.Win.ToolTipImage.Info, null, Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Abbrechen", Infragistics.Win.ToolTipImage.Info, null, Infragistics.Win.DefaultableBoolean.True);
            this.Browser = new System.Windows.Forms.WebBrowser();
            this.btnBackward = new Infragistics.Win.Misc.UltraButton();
            this.navigationImageList = new System.Windows.Forms.ImageList(this.components);
            this.btnRefresh = new Infragistics.Win.Misc.UltraButton();
            this.btnForward = new Infragistics.Win.Misc.UltraButton();
            this.btnHome = new Infragistics.Win.Misc.UltraButton();
            this._LoadingIndicator = new Infragistics.Win.Misc.CommonControls.AnimationControl();
            this._Stroke = new System.Windows.Forms.Panel();
            this.btnAbort = new Infragistics.Win.Misc.UltraButton();
            this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.SuspendLayout();
            // 
            // Browser
            // 
            this.Browser.AllowWebBrowserDrop = false;
            resources.ApplyResources(this.Browser, "Browser");
            this.Browser.IsWebBrowserContextMenuEnabled = false;
            this.Browser.MinimumSize = new System.Drawing.Size(20, 20);
            this.Browser.Name = "Browser";
            this.Browser.ScriptErrorsSuppressed = true;
            this.Browser.WebBrowserShortcutsEnabled = false;
            this.Browser.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.Browser_Navigated);
            this.Browser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.Browser_DocumentCompleted);
            // 
            // btnBackward
            // 
            appearance1.Image = SR.backward_small;
            this.btnBackward.Appearance = appearance1;
            this.btnBackward.ImageList = this.navigationImageList;
            resources.ApplyResources(this.btnBackward, "btnBackward");
            this.btnBackward.Name = "btnBackward";
            ultraToolTipInfo5.Enabled = Infragistics.Win.DefaultableBoolean.True;
            ultraToolTipInfo5.ToolTipImage = Infragistics.Win.ToolTipImage.Info;
            resources.ApplyResources(ultraToolTipInfo5, "ultraToolTipInfo5");
            this.ultraToolTipManager1.SetUltraToolTip(this.btnBackward, ultraToolTipInfo5);
            this.btnBackward.Click += new System.EventHandler(this.btnBackward_Click_1);
            // 
            // navigationImageList
            // 
            this.navigationImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("navigationImageList.ImageStream")));
            this.navigationImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.navigationImageList.Images.SetKeyName(0, "Backward.png");
            this.navigationImageList.Images.SetKeyName(1, "Forward.png");
            this.navigationImageList.Images.SetKeyName(2, "Home.png");
            this.navigationImageList.Images.SetKeyName(3, "Refresh.png");
            // 
            // btnRefresh
            // 
            appearance2.Image = SR.Refresh_small;
            this.btnRefresh.Appearance = appearance2;
            this.btnRefresh.ImageList = this.navigationImageList;
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.Name = "btnRefresh";
            ultraToolTipInfo4.Enabled = Infragistics.Win.DefaultableBoolean.True;
            ultraToolTipInfo4.ToolTipImage = Infragistics.Win.ToolTipImage.Info;
            resources.ApplyResources(ultraToolTipInfo4, "ultraToolTipInfo4");
            this.ultraToolTipManager1.SetUltraToolTip(this.btnRefresh, ultraToolTipInfo4);
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnForward
            // 
            appearance3.Image = SR.forward_small;
            this.btnForward.Appearance = appearance3;
            this.btnForward.ImageList = this.navigationImageList;
            resources.ApplyResources(this.btnForward, "btnForward");
            this.btnForward.Name = "btnForward";
            ultraToolTipInfo3.Enabled = Infragistics.Win.DefaultableBoolean.True;
            ultraToolTipInfo3.ToolTipImage = Infragistics.Win.ToolTipImage.Info;
            resources.ApplyResources(ultraToolTipInfo3, "ultraToolTipInfo3");
            this.ultraToolTipManager1.SetUltraToolTip(this.btnForward, ultraToolTipInfo3);
            this.btnForward.Click += new System.EventHandler(this.btnForward_Click);
            // 
            // btnHome
            // 
            appearance4.Image = SR.Home_small;
            this.btnHome.Appearance = appearance4;
            this.btnHome.ImageList = this.navigationImageList;
            resources.ApplyResources(this.btnHome, "btnHome");
            this.btnHome.Name = "btnHome";
            ultraToolTipInfo2.Enabled = Infragistics.Win.DefaultableBoolean.True;
            ultraToolTipInfo2.ToolTipImage = Infragistics.Win.ToolTipImage.Info;
            resources.ApplyResources(ultraToolTipInfo2, "ultraToolTipInfo2");
            this.ultraToolTipManager1.SetUltraToolTip(this.btnHome, ultraToolTipInfo2);
            this.btnHome.Click += new System.EventHandler(this.btnHome_Click);
            // 
            // _LoadingIndicator
            // 
            resources.ApplyResources(this._LoadingIndicator, "_LoadingIndicator");
            this._LoadingIndicator.BackColor = System.Drawing.Color.White;
            this._LoadingIndicator.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._LoadingIndicator.Name = "_LoadingIndicator";
            // 
            // _Stroke
            // 
            resources.ApplyResources(this._Stroke, "_Stroke");
            this._Stroke.BackColor = System.Drawing.Color.Black;
            this._Stroke.Name = "_Stroke";
            // 
            // btnAbort
            // 
            appearance5.Image = SR.Abbrechen_16;
            this.btnAbort.Appearance = appearance5;
            this.btnAbort.ImageList = this.navigationImageList;
            resources.ApplyResources(this.btnAbort, "btnAbort");
            this.btnAbort.Name = "btnAbort";
            ultraToolTipInfo1.Enabled = Infragistics.Win.DefaultableBoolean.True;
            ultraToolTipInfo1.ToolTipImage = Infragistics.Win.ToolTipImage.Info;
            resources.ApplyResources(ultraToolTipInfo1, "ultraToolTipInfo1");
            this.ultraToolTipManager1.SetUltraToolTip(this.btnAbort, ultraToolTipInfo1);
            this.btnAbort.Click += new System.EventHandler(this.btnAbort_Click);
            // 
            // ultraToolTipManager1
            // 
            this.ultraToolTipManager1.ContainingControl = this;
            this.ultraToolTipManager1.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.Standard;
            this.ultraToolTipManager1.ToolTipImage = Infragistics.Win.ToolTipImage.Info;
            // 
            // LinksView
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.btnAbort);
            this.Controls.Add(this._Stroke);
            this.Controls.Add(this._LoadingIndicator);
            this.Controls.Add(this.btnHome);
            this.Controls.Add(this.btnForward);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnBackward);
            this.Controls.Add(this.Browser);
            this.Name = "LinksView";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.WebBrowser Browser;
        private Infragistics.Win.Misc.UltraButton btnBackward;
        private System.Windows.Forms.ImageList navigationImageList;
        private Infragistics.Win.Misc.UltraButton btnRefresh;
        private Infragistics.Win.Misc.UltraButton btnForward;
        private Infragistics.Win.Misc.UltraButton btnHome;
        private Infragistics.Win.Misc.CommonControls.AnimationControl _LoadingIndicator;
        private System.Windows.Forms.Panel _Stroke;
        private Infragistics.Win.Misc.UltraButton btnAbort;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
    }
}

/*
 * Shows an about box whose labels are filled from an IContentManager, SR strings and a licence
 * key, and which fades in and out by stepping Opacity on one UI timer. The constructor runs the
 * designer layout, then CustomInitialization fills the labels and starts the fade-in. FadeOut
 * reverses the shared _fadeIn flag and restarts the same timer, and _timer_Tick closes the form
 * once opacity reaches 0. Link labels launch their LinkData, and clicking the version label copies
 * it to the clipboard.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Common;
using Clipboard = System.Windows.Forms.Clipboard;

namespace Dorrezo.Evlerio.Module.General
{
    public partial class AboutDialog : Form
    {
        #region Private Fields

        /// <summary>
        /// At 0.05 per 50 ms tick, a full fade from 0 to 1 takes about 20 ticks, roughly one
        /// second.
        /// </summary>
        private const double OPACITYSTEP = 0.05;
        private const int TIMERINTERVALL = 50;

        private Timer _timer;
        /// <summary>
        /// Direction read by _timer_Tick: true raises opacity, false lowers it and ends in Close.
        /// </summary>
        private bool _fadeIn;

        private IContentManager _ContentManager;
        private string _Licencekey;

        #endregion Private Fields

        #region Private Methods

        /// <summary>
        /// Needs _ContentManager and _Licencekey set first, and must run after InitializeComponent
        /// because it overwrites the designer texts. Text is used as a format string, so a {0} in
        /// the resource caption takes the application title.
        /// </summary>
        private void CustomInitialization()
        {
            //Default
            Opacity = 0;
            _fadeIn = true;
            BackgroundImage = _ContentManager.AboutBackgroundImage;
            Icon = _ContentManager.ApplicationIcon;
            Text = string.Format(Text, _ContentManager.ApplicationTitle);
            // This resolves to System.Windows.Forms.Timer, which ticks on the UI thread, so the
            // handler can set Opacity directly.
            _timer = new Timer();
            _timer.Interval = TIMERINTERVALL;
            _timer.Enabled = true;
            _timer.Tick += _timer_Tick;
            _timer.Start();

            // Zulassung, BFB, DMP,...
            _ZulassungLbl.Visible = false;
            // Lab and approval labels start hidden; the licence checks further down decide whether
            // they show.
            _LDT.Visible = false;
            _LDTNoLF.Visible = false;
            _LDTNoLG.Visible = false;
            _ADT.Visible = true;
            _ADTno.Visible = true;
            _ADTno.Text = _ContentManager.RegistrationNumber;
            _KVAB.Visible = true;
            _KVABNo.Visible = true;
            _KVABNo.Text = _ContentManager.RegistrationNumberKVAB;
            _BFBNo.Text = _ContentManager.BFB_LicenseNo;
            _BFB.Visible = true;
            _BFBNo.Visible = true;

            _AVWG.Text = SR.AVWG_Label;
            _AVWGno.Text = _ContentManager.AVWG_LicenceNo(DateTime.Today);
            _AVWG.Visible = true;
            _AVWGno.Visible = true;

            _HMV.Text = SR.HMVLabel;
            _HMVNo.Text = _ContentManager.RegistrationNumberHMV;
            _HMV.Visible = true;
            _HMVNo.Visible = true;

            // Only the text is set here; this label's visibility stays as the designer resources
            // left it.
            _DMPnoHKS.Text = _ContentManager.HKS_LicenseNo(DateTime.Today) + " (HKS)";
            
            _eArztBrief.Text = SR.eArztbriefLabel;
            _eArztBriefNo.Text = _ContentManager.RegistrationNumbereArztBrief;
            _eArztBrief.Visible = true;
            _eArztBriefNo.Visible = true;

            _KRW.Text = SR.KRWLabel;
            _KRWNo.Text = _ContentManager.RegistrationNumberKRW;
            _KRW.Visible = true;
            _KRWNo.Visible = true;

            // Laborabrechnung is checked first, so TIPreisliste is only consulted without it; both
            // show the approval label, but only Laborabrechnung shows the three LDT labels.
            if (AppRuntime.FeatureProvider.hasFunction(Dorrezo.Common.AppClientLicenseFunction.Laborabrechnung))
            {
                _ZulassungLbl.Text = SR.About_lbl_Zulassung;
                _ZulassungLbl.Visible = true;
                
                _LDT.Visible = true;
                _LDTNoLF.Visible = true;
                _LDTNoLG.Visible = true;
                _LDTNoLG.Text = _ContentManager.LDTLG_LicenseNo(DateTime.Today) + " (Import LG-Befunddatei)";
                _LDTNoLF.Text = _ContentManager.LDTLF_LicenseNo(DateTime.Today) + " (Import LF-Befunddatei / Sonstige Einsendepraxis-Befunddatei)";
            }
            else if (AppRuntime.FeatureProvider.hasFunction(Dorrezo.Common.AppClientLicenseFunction.TIPreisliste))
            {
                _ZulassungLbl.Text = SR.About_lbl_Zulassung;
                _ZulassungLbl.Visible = true;
            }

            logo.Visible = _ContentManager.ShowLoginAnimation;
            logo.Image = _ContentManager.ApplicationLogo;
            lblHotline.Text = string.Format("{0} {1} ", SR.Login_Hotline, _ContentManager.HotlineNumber);
            lblHotline.ForeColor = _ContentManager.TextForeColor;
            lblLicense.Text = _Licencekey;
            lblStar.Text = SR.Login_HotlineCharge;
            lblStar.ForeColor = _ContentManager.TextForeColor;


            lblCopyRight.Text = _ContentManager.CopyrightText;
            lblCopyRight.ForeColor = _ContentManager.TextForeColor;
            lblAppTitle.Text = _ContentManager.ApplicationTitle;
            lblVersion.Text = (_ContentManager.ApplicationTitle + " " +  _ContentManager.ApplicationVersion + " " + "(" + _ContentManager.ApplicationBuildNumber + ")");
            lblVersionLabel.Text = SR.About_lbl_Versionsnr;
            lblLicenseLabel.Text = SR.About_lbl_Lizenznr;
            lblWebSite.Text = _ContentManager.PublicWebSiteUrl;
            lnkSupport.Text = _ContentManager.PublicSupportEmail;
            // The link's LinkData holds the mailto address, which lnk_LinkClicked hands to
            // Process.Start; lnkWebsite uses its own resource text as data.
            lnkSupport.Links.Add(0, 100, "mailto:" + lnkSupport.Text);
            lnkWebsite.Links.Add(0, 100, lnkWebsite.Text);
            lblCopyRight2.Text = _ContentManager.CopyrightTextWithYear;
        }

        #endregion Private Methods

        #region Public Methods

        /// <summary>
        /// Manager and key are stored before CustomInitialization, which reads both.
        /// </summary>
        public AboutDialog(IContentManager manager, string licenceKey)
        {
            InitializeComponent();

            if (DesignMode)
                return;

            _ContentManager = manager;
            _Licencekey = licenceKey;
            CustomInitialization();
        }

        private void lnk_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LinkLabel linkLbl = (LinkLabel) sender;
            
            // The clicked link is looked up in the sender's own collection, marked visited, and
            // its data launched; any launch failure is swallowed so the dialog stays open.
            linkLbl.Links[linkLbl.Links.IndexOf(e.Link)].Visited = true;
            try
            {
                System.Diagnostics.Process.Start(linkLbl.Links[linkLbl.Links.IndexOf(e.Link)].LinkData.ToString());
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Closing is deferred: this only reverses direction and restarts the timer, and Close
        /// happens in _timer_Tick once opacity is 0.
        /// </summary>
        public void FadeOut()
        {
            _fadeIn = false;
            _timer.Enabled = true;
        }

        #endregion Public Methods

        #region Event Handlers

        private void _timer_Tick(object sender, EventArgs e)
        {
            if (_fadeIn)
            {
                // In a terminal session the fade is skipped: Opacity jumps to 1, so the check
                // below stops the timer on this same tick.
                if (AppRuntime.IsTerminalSession)
                    Opacity = 1;

                if (Opacity < 1)
                    Opacity += OPACITYSTEP;
                else
                    _timer.Enabled = false;
                return;
            }

            // Likewise on fade-out: Opacity is set to 0, so the else branch stops the timer and
            // closes on this tick.
            if (AppRuntime.IsTerminalSession)
                Opacity = 0;

            // Once Opacity is no longer above 0, the timer is stopped before Close so no further
            // tick touches the closed form.
            if (Opacity > 0)
                Opacity -= OPACITYSTEP;
            else
            {
                _timer.Enabled = false;
                Close();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            FadeOut();
        }

        /// <summary>
        /// Copies the whole composed string, such as "Title 1.2 (345)", built as title, version and
        /// build number.
        /// </summary>
        private void lblVersion_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(lblVersion.Text);
        }

        #endregion Event Handlers
    }
}

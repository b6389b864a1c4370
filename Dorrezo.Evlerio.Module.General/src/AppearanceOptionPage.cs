using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Services.PropertyService.Common;

namespace Dorrezo.Evlerio.Module.General
{
    #region Designer support
    [ToolboxItem(false)]
    public partial class AppearanceOptionPage : OptionPage
    #endregion
    {
        #region Private-Fields

        private string _URL = null;

        #endregion

        #region Constructor

        public AppearanceOptionPage()
            : base()
        {
            InitializeComponent();
        }

        #endregion

        #region Public-Methods

        protected override void InitializePage()
        {
            base.InitializePage();

            // chkOnCloseMinimizeToSysTray
            IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsWorkstationUncPath(UncPathHelper.ExtractPath("/Appearance/MainWindow/OnCloseMinimizeToSysTray")), false);
            this.chkOnCloseMinimizeToSysTray.Checked = pc.GetBoolean(UncPathHelper.ExtractKey("/Appearance/MainWindow/OnCloseMinimizeToSysTray"), false);

            // AskOnClose is read from the same workstation container as OnCloseMinimizeToSysTray,
            // so both keys must stay in the same folder.
            this.chkAskOnClose.Checked = pc.GetBoolean(UncPathHelper.ExtractKey("/Appearance/MainWindow/AskOnClose"), false);

            // chkIgnorePreLoad
            IPropertyContainer pc1 = AppRuntime.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildFisUncPath("System/General/"), false);
            // The check box is the inverse of the stored IgnorePreLoadInstruction value. A missing
            // value defaults to true, which leaves the box unchecked.
            this.chkIgnorePreLoad.Checked = !pc1.GetBoolean(UncPathHelper.ExtractKey("IgnorePreLoadInstruction"), true);

            //URL
            IPropertyContainer pcURL = AppRuntime.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath("/Appearance/MainWindow/WebStartSite")), false);

            // A missing start site reads as an empty string, so _URL is never null when SetUrlText
            // runs.
            _URL = pcURL.GetString(UncPathHelper.ExtractKey("/Appearance/MainWindow/WebStartSite"), "");
            this.SetUrlText();

            //show system messages
            IPropertyContainer pcShowMessages = AppRuntime.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath("/System/Messages/ShowMessages")), false);
            this.chkShowSystemMessages.Checked = pcShowMessages.GetBoolean(UncPathHelper.ExtractKey("/System/Messages/ShowMessages"), false);

        }

        protected override void ApplyChanges()
        {

            base.ApplyChanges();

            // chkOnCloseMinimizeToSysTray
            IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsWorkstationUncPath(UncPathHelper.ExtractPath("/Appearance/MainWindow/OnCloseMinimizeToSysTray")), false);
            pc.SetBoolean(UncPathHelper.ExtractKey("/Appearance/MainWindow/OnCloseMinimizeToSysTray"), this.chkOnCloseMinimizeToSysTray.Checked);

            pc.SetBoolean(UncPathHelper.ExtractKey("/Appearance/MainWindow/AskOnClose"), this.chkAskOnClose.Checked);
            AppRuntime.PropertyService.SaveProperties(pc);

            // chkIgnorePreLoad
            IPropertyContainer pc1 = AppRuntime.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildFisUncPath("System/General/"), false);
            // Stored inverted, mirroring InitializePage.
            pc1.SetBoolean(UncPathHelper.ExtractKey("IgnorePreLoadInstruction"), !this.chkIgnorePreLoad.Checked);
            AppRuntime.PropertyService.SaveProperties(pc1);

            // URL
            // Check if the box-forecolor is gray (url unchanged) or the textbox is empty (deleted) -damit nicht jedesmal die Properties gesichert werden 
            if (tbURL.ForeColor == Color.Gray || String.IsNullOrEmpty(tbURL.Text))
            {
                //if content is emtpy, nothing is in the box
                if (String.IsNullOrEmpty(tbURL.Text))
                {
                    _URL = "";
                }

                // Black text that is not empty was typed but never confirmed with the accept
                // button, so nothing is written for it. Gray text is the loaded or last accepted
                // value.
                IPropertyContainer pcURL = AppRuntime.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath("/Appearance/MainWindow/WebStartSite")), false);
                pcURL.SetProperty(UncPathHelper.ExtractKey("/Appearance/MainWindow/WebStartSite"), _URL);
                AppRuntime.PropertyService.SaveProperties(pcURL);
            }

            IPropertyContainer pcShowMessages = AppRuntime.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath("/System/Messages/ShowMessages")), false);
            pcShowMessages.SetBoolean(UncPathHelper.ExtractKey("/System/Messages/ShowMessages"), this.chkShowSystemMessages.Checked);
            AppRuntime.PropertyService.SaveProperties(pcShowMessages);

        }

        public static void RestoreSettings()
        {
            // no settings to restore
        }
        #endregion

        /// <summary>
        /// Setting Text raises tbURL_TextChanged, which turns the box black. Gray must be set after
        /// the text, because ApplyChanges treats gray as "accepted".
        /// </summary>
        private void SetUrlText()
        {
            //if the http:// is attached, remove it because the user must enter it every time, and is it easier to understand 
            if (_URL.StartsWith("http://"))
            {
                tbURL.Text = _URL.Replace("http://", "");
            }
            else
            {
                tbURL.Text = _URL;
            }

            //the text is grey because it's not written (only filled via path), and when the function is seperated, it can be called w/o checking if there's something to do 
            tbURL.ForeColor = Color.Gray;
        }

        private void btnURLAccept_Click(object sender, EventArgs e)
        {
            // fallback to http if no protocol is provided
            string url = this.tbURL.Text;
            if (!String.IsNullOrEmpty(url) && !url.StartsWith("http://") && !url.StartsWith("https://"))
                url = "http://" + url;

            // check if the part of the url entered is an url to an allowed site
            // and write the url and the property
            if (this.CheckUrl(url))
            {
                _URL = url;
                SetUrlText();
            }
            else
            {
                // The rejected entry stays black, so ApplyChanges will not save it.
                tbURL.ForeColor = Color.Black;

                // message is shown, so the user knows what's going on 
                //error!
                MessageDialog.ShowError(AppRuntime.MainWindow, string.Format(SR.AppearanceOptionPage_UrlNotExist, AppRuntime.ContentManager.ApplicationTitle));
            }
        }

        private bool CheckUrl(string url)
        {
            if (String.IsNullOrEmpty(url)) return true;
            string urlStripped = url.Replace("http://", "");
            urlStripped = urlStripped.Replace("https://", "");
            List<string> valrodex = new List<string>();
            valrodex.Add("www.valrodex.de");
            valrodex.Add("www.hausaerzteverband.de");
            valrodex.Add("www.barmer.de");
            valrodex.Add("www.vendor-portal.example");
            valrodex.Add("www.g-ba.de");
            valrodex.Add("update.partner-portal.example");
            foreach (string allowedPage in valrodex)
            {
                if (urlStripped.StartsWith(allowedPage))
                {
                    return true;
                }
            }

            return false;
        }

        private void tbURL_TextChanged(object sender, EventArgs e)
        {
            // The guard avoids setting the colour again on every keystroke.
            if (tbURL.ForeColor != Color.Black)
                tbURL.ForeColor = Color.Black;
        }

    }
}

/*
 * Hosts a tabbed search window with a catalog tab and a text tab, where tab keys come from SR and
 * each tab page's first control is treated as its child window. On load it registers the catalog
 * child window as the default and subscribes to the current-Schein-changed event of the Schein
 * management service so catalog inputs refresh; Dispose removes that subscription and hides the
 * text child's UI. SetValues opens the text tab with a PatientWriting and disables it again if the
 * child rejects the data. The tab-change handlers offer to save unsaved text edits, disable the
 * text tab once it is left and show the UI of the newly selected tab.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;

using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Beo.Text;

namespace Dorrezo.Evlerio.Module.HausarztPlus.Text.Search
{
    [ToolboxItem(false)]
    public class TextSearchWindow : SearchWindow
    {
        #region <members>

        #region <protected members>

        #region <public properties>
        private long _UserId;
        /// <summary>
        /// Null means no date has been set, so the Date getter falls back to the current time.
        /// </summary>
        private DateTime? _Date;

        public long UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }
        /// <summary>
        /// Reading consumes the stored value: after setting X, the first read returns X, and later
        /// reads return DateTime.Now until a new value is set.
        /// </summary>
        public DateTime Date
        {
            get
            {
                DateTime date = DateTime.Now;
                if(_Date != null)
                {
                    date = (DateTime)_Date;
                }
                // Clearing the field here is what makes a set date apply to one read only.
                _Date = null;
                return date;
            }
            set { _Date = value; }
        }
        #endregion

        #region <internal properties>
        #endregion

        #region <private members>

        #region <private properties>
        private IContainer components;
        #endregion

        #region <private methods>
        #endregion

        #region <protected properties>
        #endregion

        #region <Designer erzeugt>
        #endregion

        #endregion

        #region <events>
        #endregion

        #endregion

        #region <constructors>
        public TextSearchWindow()
        {
            InitializeComponent();
        }

        #endregion

        #region <public methods>

        #region <protected methods>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The catalog tab is added here, while the text tab is only addressed by key through
            // GetTabControl, EnableTab and ActivateTab.
            AddSearchChildWindow(SR.TextView_TabKeyCatalog, SR.TextSearchInputControlCatalog_Search, typeof(TextSearchChildWindowCatalog));

            IPatientRecordService patientService = (IPatientRecordService)ServiceManager.GetService(typeof(IPatientRecordService));

            if (patientService.CurrentPatient != null)
            {
                long patientId = patientService.CurrentPatient.PatientID;
            }

            DefaultChildWindow = SR.TextView_TabKeyCatalog;

            IScheinManagementService mgmt = ServiceManager.GetService<IScheinManagementService>();
            // This handler has to be removed in Dispose, or the service keeps a delegate that
            // refers to this window.
            mgmt.CurrentScheinChanged += new EventHandler<CurrentScheinChangedEventArgs>(TextSearchWindow_CurrentScheinChanged);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                IScheinManagementService mgmt = ServiceManager.GetService<IScheinManagementService>();
                // A new delegate instance can unsubscribe the earlier one because delegate
                // equality compares target and method.
                mgmt.CurrentScheinChanged -= new EventHandler<CurrentScheinChangedEventArgs>(TextSearchWindow_CurrentScheinChanged);
                if (GetTabControl(SR.TextView_TabKeyText) != null)
                {
                    ((TextSearchChildWindowText)GetTabControl(SR.TextView_TabKeyText)).HideUI();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region <internal methods>

        #region <private methods>

        #endregion


        #endregion

        #region <private methods>

        #region <Event handling>

        private void TextSearchWindow_CurrentScheinChanged(object sender, CurrentScheinChangedEventArgs e)
        {
            RefreshCatalogInputs(typeof(TextSearchWindow));
        }
        #endregion

        #endregion

        /// <summary>
        /// Enabling and activating come before the data is passed, so the tab-change handlers run
        /// and show the text UI first; if the child returns false the tab is disabled again, and if
        /// there is no child the tab stays enabled and selected.
        /// </summary>
        internal void SetValues(Beo.Text.PatientWriting pw)
        {
            TextSearchChildWindowText childWindow = (TextSearchChildWindowText)GetTabControl(SR.TextView_TabKeyText);

            EnableTab(SR.TextView_TabKeyText, true);
            ActivateTab(SR.TextView_TabKeyText);

            if (childWindow != null && !childWindow.SetValues(pw))
            {
                EnableTab(SR.TextView_TabKeyText, false);
            }
        }
        /// <summary>
        /// The upper splitter is set to half the height minus 80 and the lower one to the remaining
        /// height, e.g. Height 600 gives 220 and 380; activatedControl only gates the call, and
        /// exceptions from the setters are traced and swallowed.
        /// </summary>
        internal void ValidateSplitterDistances(SearchCustomControl activatedControl, SearchChildWindow searchChildWindow)
        {
            if (activatedControl == null || searchChildWindow == null)
            {
                return;
            }
            try
            {
                searchChildWindow.DistanceUpperSplitContainer = searchChildWindow.Height / 2 - 80;
                searchChildWindow.DistanceLowerSplitContainer = searchChildWindow.Height - searchChildWindow.DistanceUpperSplitContainer;
            }
            catch (Exception x)
            {
                System.Diagnostics.Trace.WriteLine(x.Message);
            }
        }
        /// <summary>
        /// Unknown keys are ignored, so callers need not check for the tab first.
        /// </summary>
        internal void EnableTab(string key, bool enable)
        {
            if (ultraTabControlMain.Tabs.Exists(key))
            {
                ultraTabControlMain.Tabs[key].Enabled = enable;
            }
        }
        internal void ActivateTab(string key)
        {
            if (ultraTabControlMain.Tabs.Exists(key))
            {
                ultraTabControlMain.SelectedTab = ultraTabControlMain.Tabs[key];
            }
        }
        /// <summary>
        /// Returns the first control of the tab page, or null if the key is unknown or the page is
        /// empty.
        /// </summary>
        internal Control GetTabControl(string key)
        {
            if (ultraTabControlMain.Tabs.Exists(key) && ultraTabControlMain.Tabs[key].TabPage.Controls.Count > 0)
            {
                return ultraTabControlMain.Tabs[key].TabPage.Controls[0];
            }
            return null;
        }

        /// <summary>
        /// Runs only when leaving the text tab for another tab while its child reports changes; Yes
        /// saves, No discards the prompt, and in both cases the tab switch goes ahead.
        /// </summary>
        private void ultraTabControlMain_SelectedTabChanging(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangingEventArgs e)
        {
            if(ultraTabControlMain.SelectedTab != null && ultraTabControlMain.SelectedTab.Key.Equals(SR.TextView_TabKeyText) &&
               !e.Tab.Key.Equals(SR.TextView_TabKeyText) && ((TextSearchChildWindowText)GetTabControl(SR.TextView_TabKeyText)).Changed)
            {
                if(MessageDialog.YesNo(this, "Wollen Sie Ihre Änderungen speichern?") == DialogResult.Yes)
                {
                    ((TextSearchChildWindowText)GetTabControl(SR.TextView_TabKeyText)).SaveData();
                }
            }
        }
        private void ultraTabControlMain_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            // A null previous tab counts like leaving the text tab, so the text tab ends up
            // disabled whenever a different tab is selected and can only be reopened through
            // SetValues.
            if(e.PreviousSelectedTab == null || e.PreviousSelectedTab.Key.Equals(SR.TextView_TabKeyText))
            {
                if (!e.Tab.Key.Equals(SR.TextView_TabKeyText))
                {
                    EnableTab(SR.TextView_TabKeyText, false);
                    if (GetTabControl(SR.TextView_TabKeyText) != null)
                    {
                        ((TextSearchChildWindowText)GetTabControl(SR.TextView_TabKeyText)).HideUI();
                    }
                }
            }
            // Each tab's UI is shown after the switch, matching the HideUI done above when the
            // text tab is left.
            if (e.Tab.Key.Equals(SR.TextView_TabKeyText))
            {
                if (GetTabControl(SR.TextView_TabKeyText) != null)
                {
                    ((TextSearchChildWindowText)GetTabControl(SR.TextView_TabKeyText)).ShowUI();
                }
            }
            else if (e.Tab.Key.Equals(SR.TextView_TabKeyCatalog))
            {
                if (GetTabControl(SR.TextView_TabKeyCatalog) != null)
                {
                    ((TextSearchChildWindowCatalog)GetTabControl(SR.TextView_TabKeyCatalog)).ShowUI();
                }
            }
        }
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextSearchWindow));
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControlMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabControlMain
            // 
            this.ultraTabControlMain.TabPageMargins.ForceSerialization = true;
            this.ultraTabControlMain.SelectedTabChanging += new Infragistics.Win.UltraWinTabControl.SelectedTabChangingEventHandler(this.ultraTabControlMain_SelectedTabChanging);
            this.ultraTabControlMain.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabControlMain_SelectedTabChanged);
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
            // 
            // TextSearchWindow
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "TextSearchWindow";
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControlMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
    }
}

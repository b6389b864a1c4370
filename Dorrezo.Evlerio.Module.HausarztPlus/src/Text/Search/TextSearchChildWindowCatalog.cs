/*
 * Provides the catalog variant of the text search child window, and it wires the ribbon cancel and
 * save buttons to patient root-data commands. The constructor tells the base window which input
 * and results control types to use. OnLoad selects the first input node, hides the detail panel
 * and fetches both commands from the UI service. ShowUI depends on that, because it links and
 * disables those commands.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Win;

#endregion



namespace Dorrezo.Evlerio.Module.HausarztPlus.Text.Search
{
    [ToolboxItem(false)]
    public class TextSearchChildWindowCatalog : SearchChildWindow
    {
        #region Fields

        private Client.UI.ApplicationCommand _CmdCancel;
        private Client.UI.ApplicationCommand _CmdSave;

        private IContainer components;

        #endregion

        private Client.Services.IUIService _UiService;

        /// <summary>
        /// Fetched lazily on first use outside design mode and cached. A missing service throws
        /// there, while in design mode the getter returns null.
        /// </summary>
        private Client.Services.IUIService UiService
        {
            get
            {
                if (_UiService == null && !DesignMode)
                {
                    _UiService = Client.Services.ServiceManager.GetService<Client.Services.IUIService>();
                    if (_UiService == null)
                    {
                        throw new Exception("ui service not found.");
                    }
                }
                return _UiService;
            }
        }

        #region Method

        /// <summary>
        /// Despite its name, this sets both commands to disabled. It needs OnLoad to have filled
        /// both fields first.
        /// </summary>
        internal void EnableRibbonButtons()
        {
            _CmdCancel.Enabled = false;
            _CmdSave.Enabled = false;
        }

        /// <summary>
        /// Each ribbon button is looked up by key, cast to UIBase and pointed at its command, and
        /// the command's handler is cleared. The buttons are then disabled.
        /// </summary>
        internal void ShowUI()
        {
            var button = (Client.UI.UIBase)UiService.GetButton("ribbon.cancel");
            button.LinkedCommand = _CmdCancel;
            _CmdCancel.CommandHandler = null;

            button = (Client.UI.UIBase)UiService.GetButton("ribbon.save");
            button.LinkedCommand = _CmdSave;
            _CmdSave.CommandHandler = null;

            EnableRibbonButtons();

            // The reload depends only on a results control being present. It goes through the
            // input control's current inner control, cast to the catalog input type.
            if (SearchResultsControl != null)
            {
                ((TextSearchCatalogInputControlCatalog)SearchInputControl.GetCurrentSearchInputControl()).ReloadSelectedTextCategory();
            }
        }
        #endregion

        #region Constructors
        public TextSearchChildWindowCatalog()
        {
            InitializeComponent();

            // The base window receives types here, not instances.
            SearchInputControlType = typeof(TextSearchInputControlCatalog);
            SearchResultsControlType= typeof(TextSearchResultsControlCatalog);

        }
        #endregion

        #region Overrides

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            ((TextSearchInputControlCatalog)SearchInputControl).SelectFirstNode();

            panelSearchResultDetails.Visible = false;

            // Commands are read through the UI service indexer by key. ShowUI and
            // EnableRibbonButtons use these fields.
            _CmdCancel = UiService["Patient.RootData.Cancel"];
            _CmdSave = UiService["Patient.RootData.Save"];

        }

        public override void OnActivated()
        {
            base.OnActivated();

            // Because of the as-cast, a results control of any other type is left untouched.
            TextSearchResultsControlCatalog tsrcc =
                SearchResultsControl as TextSearchResultsControlCatalog;

            if (tsrcc != null)
            {
                tsrcc.SelectUltraTree();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TextSearchChildWindowCatalog));
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
            // 
            // TextSearchChildWindowCatalog
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "TextSearchChildWindowPatient";
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            ((ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

/*
 * Shows the import protocol as a subview of an ImportProtocolDocument's child window and connects
 * two application commands to that document. The constructor looks up the refresh and cancel
 * commands by name from the UI service and points their handlers at the document's
 * RefreshImportProtocol and CloseImportProtocol. InitializeControls must run before Refresh or
 * closing, because it creates the ImportProtocolControl those methods use. The document calls it
 * after the view is added and activated. Each time the UI is shown, OnShowUI sets the handlers
 * again and binds the commands to ribbon slots. Both commands are always enabled.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.LeistungService;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Lab.UI.LDTImport;

namespace Dorrezo.Evlerio.Module.Lab
{
    [ToolboxItem(false)]
    public partial class ImportProtocolView : SubView
    {
        #region Fields

        /// <summary>
        /// The document given to the constructor. Its handlers are attached to both commands.
        /// </summary>
        private ImportProtocolDocument _Document;

        private IUIService _UIService = ServiceManager.GetService<IUIService>();

        /// <summary>
        /// Null until InitializeControls runs, so Refresh and OnClosing need that call to have
        /// happened first.
        /// </summary>
        private ImportProtocolControl _ImportProtocolControl;

        #region UI Commands

        /// <summary>
        /// Taken from the UI service by name, so their handlers are replaced whenever this view is
        /// constructed or shown.
        /// </summary>
        private ApplicationCommand _CancelToDoListCommand;
        private ApplicationCommand _RefreshToDoListCommand;

        #endregion UI Commands

        #endregion Fields


        #region Constructor

        internal ImportProtocolView(ImportProtocolDocument pDoc)
            : base()
        {
            InitializeComponent();

            _Document = pDoc;
            InitUICommands();            
        }

        #endregion Constructor


        #region Properties

        public ImportProtocolControl ImportProtocolControl
        {
            get { return _ImportProtocolControl; }
            set { _ImportProtocolControl = value; }
        }

        #endregion Properties

        #region Private Methods

        public void InitializeControls()
        {
            SuspendLayout();

            _ImportProtocolControl = new ImportProtocolControl();
            (_ImportProtocolControl).BaseInit4UC(this, base.Document);
            _ImportProtocolControl.MoreInitialization();

            this.AutoScroll = true;
            // Docked to fill and brought to the front, so it covers the view's whole client area
            // and sits above any other child controls.
            _ImportProtocolControl.Dock = DockStyle.Fill;
            this.Controls.Add(_ImportProtocolControl);
            _ImportProtocolControl.BringToFront();

            
            
            this.ResumeLayout();
        }

        public void Close()
        {
            // Removes this view from its child window by key. The window itself stays open.
            this.Document.ChildWindow.RemoveSubView(this.Key);

        }

        /// <summary>
        /// Refresh the content of the control
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            
            // Refreshes the inner control and then resets the command states.
            _ImportProtocolControl.Refresh();
            
            EnableDisableCommands();

        }

        public void Refresh(bool pReloadData)
        {
            if (pReloadData)
            {
                // With true, the control reloads its data first. With false, it only redraws.
                _ImportProtocolControl.ReloadData();
            }
            this.Refresh();
        }
        
        private void InitUICommands()
        {
            // Looks up existing commands by name and gives each one this view's document as its
            // handler.
            _RefreshToDoListCommand = _UIService["Patient.Search.Refresh"];
            _RefreshToDoListCommand.CommandHandler = new CommandEventHandler(_Document.RefreshImportProtocol);
            
            _CancelToDoListCommand = _UIService["Patient.RootData.Cancel"];
            _CancelToDoListCommand.CommandHandler = new CommandEventHandler(_Document.CloseImportProtocol);

        }

        

        #endregion

        #region Protected methods

        /// <summary>
        /// Hook commands to UI and enable/disable them.
        /// </summary>
        protected override void OnShowUI(EventArgs e)
        {
            base.OnShowUI(e);

            // The handlers are assigned again on each show, so the commands act on this view's
            // document whenever it is displayed.
            _CancelToDoListCommand.CommandHandler = new CommandEventHandler(_Document.CloseImportProtocol);
            // Cancel is bound to the ribbon.cancel slot and refresh to ribbon.print.refresh.
            _UIService.BindCommand("ribbon.cancel", _CancelToDoListCommand.Name);

            _RefreshToDoListCommand.CommandHandler = new CommandEventHandler(_Document.RefreshImportProtocol);            
            _UIService.BindCommand("ribbon.print.refresh", _RefreshToDoListCommand.Name);

           
            EnableDisableCommands();
        }

        protected override void OnHideUI(EventArgs e)
        {
            base.OnHideUI(e);
        }

        protected override void OnDeactivateView(CancelEventArgs e)
        {
                base.OnDeactivateView(e);
        }
        
        protected override void OnClosing(FormClosingEventArgs e)
        {
            // The inner control is closed before the base class closing logic runs.
            _ImportProtocolControl.Close();
            base.OnClosing(e);
        }

        #endregion

        #region Methods

        private void EnableDisableCommands()
        {
            // Both commands are enabled without any condition.
            _CancelToDoListCommand.Enabled = true;
            _RefreshToDoListCommand.Enabled = true;           
        }

        #endregion Methods

    }
}

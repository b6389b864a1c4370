/*
 * Shows the lab journal's order overview as a sub view: it hosts an OrderOverviewControl fed from
 * the shared document and offers the document's order operations as ribbon commands. Commands are
 * created once in the constructor with document handlers, then mapped onto generic ribbon slots
 * whenever the view is shown or refreshed. Their enabled state follows the document's lab list and
 * current order. InitializeControls must run after the view is added and before Refresh or
 * closing, since both use the control it creates.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Lab;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Patient;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Lab
{
    [ToolboxItem(false)]
    public class LabJournalView : SubView
    {
        private OrderOverviewControl _LabJournalControl;
        private LabJournalDocument _Document;
        private ApplicationCommand _NewOrderCommand;
        private ApplicationCommand _EditOrderCommand;
        private ApplicationCommand _DeleteOrderCommand;
        private ApplicationCommand _CancelOrderCommand;
        private ApplicationCommand _SaveOrderCommand;
        private ApplicationCommand _RefreshCommand;
        private System.ComponentModel.IContainer components;

        public OrderOverviewControl LabJournalControl
        {
            get
            {
                return _LabJournalControl;
            }
            set
            {
                _LabJournalControl = value;
            }
        }

        private IUIService _UIService = ServiceManager.GetService<IUIService>();

        /// <summary>
        /// The document is stored before initUICommands because every command handler points at its
        /// methods.
        /// </summary>
        public LabJournalView(LabJournalDocument pDocument)
        {
            InitializeComponent();
            _Document = pDocument;
            initUICommands();
        }

        /// <summary>
        /// The overview control is created here rather than in the constructor; the document calls
        /// this after registering the view, and Refresh and OnClosing assume it has run.
        /// </summary>
        public void InitializeControls()
        {
            this.SuspendLayout();
            _LabJournalControl = new OrderOverviewControl();
            _LabJournalControl.BaseInit4UC(this, Document);
            _LabJournalControl.MoreInitialization();
            this.AutoScroll = true;
            _LabJournalControl.Dock = DockStyle.Fill;
            Controls.Add(_LabJournalControl);
            _LabJournalControl.BringToFront();
            this.ResumeLayout();
        }

        public override void Refresh()
        {
            base.Refresh();
            _LabJournalControl.EnableDisableControls();
            enableDisableCommands();
        }

        protected override void OnClosing(FormClosingEventArgs e)
        {
            base.OnClosing(e);
            _LabJournalControl.Close();
        }

        /// <summary>
        /// Each time the view is shown, the document is told the overview is visible, the generic
        /// ribbon slots are pointed at this view's commands, and the save, cancel and refresh
        /// handlers are reassigned to the document.
        /// </summary>
        protected override void OnShowUI(EventArgs e)
        {
            base.OnShowUI(e);
            _Document.OnShowOverview();

            _UIService.BindCommand("ribbon.edit.new", _NewOrderCommand.Name);
            _UIService.BindCommand("ribbon.centralprint.showdocument", _EditOrderCommand.Name);
            _UIService.BindCommand("ribbon.centralprint.removedocument", _DeleteOrderCommand.Name);
            _SaveOrderCommand.CommandHandler = new CommandEventHandler(_Document.SaveOrder);
            _UIService.BindCommand("ribbon.save", _SaveOrderCommand.Name);
            _CancelOrderCommand.CommandHandler = new CommandEventHandler(_Document.CloseOrder);
            _UIService.BindCommand("ribbon.cancel", _CancelOrderCommand.Name);
            _RefreshCommand.CommandHandler = new CommandEventHandler(_Document.Refresh);
            _UIService.BindCommand("ribbon.print.refresh", _RefreshCommand.Name);

            enableDisableCommands();
        }

        private void initUICommands()
        {
            // Each command name is registered with its document handler; the returned commands are
            // kept so their enabled state can be set later.
            _NewOrderCommand = _UIService.BindCommand("ribbon.LabJournal.new", new CommandEventHandler(_Document.CreateNewOrder));
            _EditOrderCommand = _UIService.BindCommand("ribbon.LabJournal.edit", new CommandEventHandler(_Document.EditOrder));
            _DeleteOrderCommand = _UIService.BindCommand("ribbon.LabJournal.remove", new CommandEventHandler(_Document.DeleteOrder));
            _SaveOrderCommand = _UIService.BindCommand("Patient.RootData.Save", new CommandEventHandler(_Document.SaveOrder));
            _CancelOrderCommand = _UIService.BindCommand("Patient.RootData.Cancel", new CommandEventHandler(_Document.CloseOrder));
            _RefreshCommand = _UIService.BindCommand("Patient.Search.Refresh", new CommandEventHandler(_Document.Refresh));
        }

        /// <summary>
        /// New needs at least one loaded lab, edit and delete need a current order, and save stays
        /// off in the overview. The slot bindings are repeated so each refresh restores them.
        /// </summary>
        private void enableDisableCommands()
        {
            _UIService.BindCommand("ribbon.edit.new", _NewOrderCommand.Name);
            _UIService.BindCommand("ribbon.centralprint.showdocument", _EditOrderCommand.Name);
            _UIService.BindCommand("ribbon.centralprint.removedocument", _DeleteOrderCommand.Name);

            _NewOrderCommand.Enabled = _Document.LabList.Count > 0;
            _EditOrderCommand.Enabled = _Document.Order != null;
            _DeleteOrderCommand.Enabled = _Document.Order != null;
            _SaveOrderCommand.Enabled = false;
            _CancelOrderCommand.Enabled = true;
            _RefreshCommand.Enabled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}

namespace Dorrezo.Evlerio.Module.Lab
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Dorrezo.Evlerio.Beo.Lab;
    using Dorrezo.Evlerio.Client.DocumentView;
    using Dorrezo.Evlerio.Client.UI;
    using Dorrezo.Evlerio.Client.Services;
    using UILab = Dorrezo.Evlerio.Module.Lab.UI.LabJournal;

    /// <summary>
    /// The labOrder view.
    /// </summary>
    [ToolboxItem(false)]
    public class LabOrderView : SubView
    {
        #region Attribute

        /// <summary>
        /// The ordercontrol. 
        /// </summary>
        private UILab.OrderControl _OrderControl;

        /// <summary>
        /// The Order.Document.Order
        /// </summary>
        private Order _Order;

        /// <summary>
        /// The UIService.
        /// </summary>
        private IUIService _UIService = ServiceManager.GetService<IUIService>();

        /// <summary>
        /// The new Labejournal Order command.
        /// </summary>
        private ApplicationCommand _NewOrderCommand;

        /// <summary>
        /// The edit Labjournal Order command.
        /// </summary>
        private ApplicationCommand _EditOrderCommand;

        /// <summary>
        /// The delete Labjournal Order command.
        /// </summary>
        private ApplicationCommand _DeleteOrderCommand;

        /// <summary>
        /// The cancel Labjournal Order command.
        /// </summary>
        private ApplicationCommand _CancelOrderCommand;

        /// <summary>
        /// The save Labjournal Order command.
        /// </summary>
        private ApplicationCommand _SaveOrderCommand;

        /// <summary>
        /// The LabjournalDocument.
        /// </summary>
        private LabJournalDocument _Document;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// OrderControl.
        /// </summary>
        public UILab.OrderControl OrderControl { get { return this._OrderControl; } set { this._OrderControl = value; } }

        /// <summary>
        /// Order.
        /// </summary>
        public Order Order { get { return this._Order; } }
        #endregion Fields

        #region constructor

        /// <summary>
        /// Initializes a new instance of the LabOrderView class.
        /// </summary>
        public LabOrderView(LabJournalDocument pDoc)
        {
            this.InitializeComponent();
            this._Document = pDoc;
            // The order is taken from the document once at construction and restored to the
            // document whenever the view is shown.
            this._Order = _Document.Order;
            this.initUICommands();
        }

        #endregion

        #region public method

        /// <summary>
        /// Initializes the controls.
        /// </summary>
        public void InitializeControls()
        {
            this._OrderControl = new UILab.OrderControl();
            // The control is created here, not in the constructor, so Refresh and OnClosing fail
            // if they run before InitializeControls.
            this._OrderControl.BaseInit4UC(this, this.Document);
            this._OrderControl.MoreInitialization();

            this.AutoScroll = true;
            this.OrderControl.Dock = DockStyle.Fill;
            this.Controls.Add(this.OrderControl); 
            this.OrderControl.BringToFront();
        }

        /// <summary>
        /// Refreshes this instance.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            // Refresh updates the order control's editability and the command states, but does not
            // rebind the control's data.
            this._OrderControl.EnableDisableControls();
            this.enableDisableCommands();
        }
        #endregion

        #region methods
        /// <summary>
        /// Called when the form is shown.
        /// </summary>
        /// <param name="e">Event args.</param>
        protected override void OnShowUI(EventArgs e)
        {
            base.OnShowUI(e);
            // Reapplying this view's order makes the document follow the view that is shown, since
            // several order views can share one document.
            this._Document.SetOrder(this._Order, true);
            // The shared ribbon buttons are rebound to the order commands whenever this view is
            // shown.
            this._UIService.BindCommand("ribbon.edit.new", this._NewOrderCommand.Name);
            this._UIService.BindCommand("ribbon.centralprint.showdocument", this._EditOrderCommand.Name);
            this._UIService.BindCommand("ribbon.centralprint.removedocument", this._DeleteOrderCommand.Name);
            // Save and cancel are commands shared with other views, so their handlers are pointed
            // at this document again here.
            this._SaveOrderCommand.CommandHandler = this._Document.SaveOrder;
            this._UIService.BindCommand("ribbon.save", this._SaveOrderCommand.Name);
            this._CancelOrderCommand.CommandHandler = this._Document.CloseOrder;
            this._UIService.BindCommand("ribbon.cancel", this._CancelOrderCommand.Name);
            this.enableDisableCommands();
        }

        /// <summary>
        /// Called when the form is hidden.
        /// </summary>
        /// <param name="e">Event args.</param>
        protected override void OnHideUI(EventArgs e)
        {
            base.OnHideUI(e);
            // Every shared ribbon button is disabled and unlinked on hide, so none can still
            // trigger order commands from another view.
            this._UIService.GetButton("ribbon.edit.new").Enabled = false;
            this._UIService.GetButton("ribbon.edit.new").LinkedCommand = null;
            this._UIService.GetButton("ribbon.centralprint.showdocument").Enabled = false;
            this._UIService.GetButton("ribbon.centralprint.showdocument").LinkedCommand = null;
            this._UIService.GetButton("ribbon.centralprint.removedocument").Enabled = false;
            this._UIService.GetButton("ribbon.centralprint.removedocument").LinkedCommand = null;
            this._UIService.GetButton("ribbon.save").Enabled = false;
            this._UIService.GetButton("ribbon.save").LinkedCommand = null;
            this._UIService.GetButton("ribbon.cancel").Enabled = false;
            this._UIService.GetButton("ribbon.cancel").LinkedCommand = null;
        }

        /// <summary>
        /// Called when the control is about to be closed.
        /// </summary>
        /// <param name="e">Event args.</param>
        protected override void OnClosing(FormClosingEventArgs e)
        {
            this._OrderControl.Close();
            base.OnClosing(e);
        }

        #endregion

        #region private methods

        /// <summary>
        /// initializes all UI commands
        /// </summary>
        private void initUICommands()
        {
            this._NewOrderCommand = this._UIService["ribbon.LabJournal.new"];
            this._NewOrderCommand.CommandHandler = this._Document.CreateNewOrder;

            this._EditOrderCommand = this._UIService["ribbon.LabJournal.edit"];
            this._EditOrderCommand.CommandHandler = this._Document.EditOrder;

            this._DeleteOrderCommand = this._UIService["ribbon.LabJournal.remove"];
            this._DeleteOrderCommand.CommandHandler = this._Document.DeleteOrder;

            // The save and cancel commands are the same entries the laboratory management view
            // uses; OnShowUI reassigns their handlers for that reason.
            this._SaveOrderCommand = this._UIService["Patient.RootData.Save"];
            this._SaveOrderCommand.CommandHandler = this._Document.SaveOrder;

            this._CancelOrderCommand = this._UIService["Patient.RootData.Cancel"];
            this._CancelOrderCommand.CommandHandler = this._Document.CloseOrder;
        }

        /// <summary>
        /// set the enable/disable status of those commands related with order control.
        /// </summary>
        private void enableDisableCommands()
        {
            // A new order needs at least one active laboratory.
            this._NewOrderCommand.Enabled = this._Document.ActiveLabList.Count>0 ;
            this._EditOrderCommand.Enabled = this._Document.CurrentDisplayMode != LabHelper.DisplayMode.Edit && this._Document.CurrentDisplayMode != LabHelper.DisplayMode.New;
            // Deleting orders is always disabled in this view.
            this._DeleteOrderCommand.Enabled = false;
            // Saving needs an order that has both a patient and a laboratory.
            this._SaveOrderCommand.Enabled = (this._Document.Order != null && this._Document.Order.Patient != null && this._Document.Order.Lab != null);
            this._CancelOrderCommand.Enabled = true;
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">Disposing.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }
        #endregion
    }
}

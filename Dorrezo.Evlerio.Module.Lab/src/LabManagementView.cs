namespace Dorrezo.Evlerio.Module.Lab
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Dorrezo.Evlerio.Client.DocumentView;
    using Dorrezo.Evlerio.Client.UI;
    using Dorrezo.Evlerio.Security;
    using Dorrezo.Evlerio.Client.Services;

    /// <summary>
    /// The laboratory view.
    /// </summary>
    [ToolboxItem(false)]
    public class LabManagementView : SubView
    {
        #region Attribute
        /// <summary>
        /// The UIService.
        /// </summary>
        private IUIService _UIService = ServiceManager.GetService<IUIService>();

        /// <summary>
        /// The new laboratory command.
        /// </summary>
        private ApplicationCommand _NewLabCommand;

        /// <summary>
        /// The edit laboratory command.
        /// </summary>
        private ApplicationCommand _EditLabCommand;

        /// <summary>
        /// The delete laboratory command.
        /// </summary>
        private ApplicationCommand _DeleteLabCommand;

        /// <summary>
        /// The save laboratory command.
        /// </summary>
        private ApplicationCommand _SaveLabCommand;

        /// <summary>
        /// The cancel laboratory command.
        /// </summary>
        private ApplicationCommand _CancelLabCommand;

        /// <summary>
        /// The labmanagementdocument.
        /// </summary>
        private LabManagementDocument _Document;

        /// <summary>
        /// The labcontrol.
        /// </summary>
        private LabControl _LabControl;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// The control is created in InitializeControls, so it is null until then.
        /// </summary>
        public LabControl LabControl { get { return this._LabControl; } set { this._LabControl = value; } }

        #endregion


        #region constructor

        /// <summary>
        /// Initializes a new instance of the LabManagementView class.
        /// </summary>
        public LabManagementView(LabManagementDocument pDoc)
        {
            // InitUICommands binds handlers to the document, so the document is assigned before it
            // is called.
            this.InitializeComponent();
            this._Document = pDoc;
            this.InitUICommands();
        }

        #endregion

        #region public method

        /// <summary>
        /// Initializes the controls.
        /// </summary>
        public void InitializeControls()
        {
            SuspendLayout();
            this._LabControl = new LabControl();
            // The control is initialised against this view and its document before being docked
            // and added, all inside one suspended layout pass.
            this._LabControl.BaseInit4UC(this, this.Document);
            this._LabControl.MoreInitialization();
            this.AutoScroll = true;
            this.LabControl.Dock = DockStyle.Fill;
            this.Controls.Add(this.LabControl);
            this.LabControl.BringToFront();
            ResumeLayout();
        }

        /// <summary>
        /// Refreshes this instance.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            // Refresh also re-evaluates command states, because the document's display mode may
            // have changed.
            this._LabControl.Refresh();
            this.EnableDisableCommands();
        }

        /// <summary>
        /// Called when the control is about to be closed.
        /// </summary>
        /// <param name="e">Event args.</param>
        protected override void OnClosing(FormClosingEventArgs e)
        {
            // The inner control is closed before the base closing logic runs.
            this._LabControl.Close();
            base.OnClosing(e);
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
            // Shared ribbon buttons are bound to this view's commands each time the view is shown,
            // since other views bind the same buttons to their own commands.
            this._UIService.BindCommand("ribbon.edit.new", this._NewLabCommand.Name);
            this._UIService.BindCommand("ribbon.centralprint.showdocument", this._EditLabCommand.Name);
            this._UIService.BindCommand("ribbon.centralprint.removedocument", this._DeleteLabCommand.Name);
            // The save and cancel command objects are shared with other views, so their handlers
            // are assigned again here to point back at this document.
            this._SaveLabCommand.CommandHandler = this._Document.SaveLab;
            this._UIService.BindCommand("ribbon.save", this._SaveLabCommand.Name);
            this._CancelLabCommand.CommandHandler = this._Document.CloseLab;
            this._UIService.BindCommand("ribbon.cancel", this._CancelLabCommand.Name);
            this.EnableDisableCommands();
        }

        /// <summary>
        /// Called when the form is hidden.
        /// </summary>
        /// <param name="e">Event args.</param>
        protected override void OnHideUI(EventArgs e)
        {
            base.OnHideUI(e);
            // On hide every shared ribbon button is disabled and unlinked, so no button can still
            // invoke this view's commands while another view is active.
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

        #endregion

        #region private methods

        /// <summary>
        /// initializes all UI commands
        /// </summary>
        private void InitUICommands()
        {
            this._NewLabCommand = this._UIService["ribbon.administration.laboratory.new"];
            this._NewLabCommand.CommandHandler = this._Document.CreateNewLab;
            this._EditLabCommand = this._UIService["ribbon.administration.laboratory.edit"];
            this._EditLabCommand.CommandHandler = this._Document.EditLab;
            this._DeleteLabCommand = this._UIService["ribbon.administration.laboratory.remove"];
            this._DeleteLabCommand.CommandHandler = this._Document.DeleteLab;
            // These save and cancel commands are the same entries other views fetch, which is why
            // OnShowUI reassigns their handlers.
            this._SaveLabCommand = this._UIService["Patient.RootData.Save"];
            this._SaveLabCommand.CommandHandler = this._Document.SaveLab;
            this._CancelLabCommand = this._UIService["Patient.RootData.Cancel"];
            this._CancelLabCommand.CommandHandler = this._Document.CloseLab;
        }

        /// <summary>
        /// Sets the enable/disable status for this view's commands.
        /// </summary>
        private void EnableDisableCommands()
        {
            // Without laboratory management rights every command is disabled, whatever the display
            // mode.
            if (World.Instance.CurrentUser.Rights.LaborManagement)
            {
                // New is disabled while a new laboratory is already being created; Edit is
                // disabled in Edit and New modes.
                this._NewLabCommand.Enabled = this._Document.CurrentDisplayMode != LabHelper.DisplayMode.New;
                this._EditLabCommand.Enabled = this._Document.CurrentDisplayMode != LabHelper.DisplayMode.Edit && this._Document.CurrentDisplayMode != LabHelper.DisplayMode.New;
                // Delete needs at least one stored laboratory.
                this._DeleteLabCommand.Enabled = this._Document.LabList.Count > 0;
                this._SaveLabCommand.Enabled = true;
                this._CancelLabCommand.Enabled = true;
            }
            else
            {
                this._NewLabCommand.Enabled = false;
                this._EditLabCommand.Enabled = false;
                this._DeleteLabCommand.Enabled = false;
                this._SaveLabCommand.Enabled = false;
                this._CancelLabCommand.Enabled = false;
            }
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
            SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "LabManagementView";
            ResumeLayout(false);
        }

        #endregion
    }
}

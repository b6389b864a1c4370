/*
 * Keeps the loaded laboratory list and the selected laboratory, which the three lab sub views read
 * through the internal getters. The ribbon command handlers (new, edit, delete, save, close)
 * change the display mode and the selected lab. They then refresh the views, either by raising
 * LaboratoryChanged or by refreshing the active sub view. InitMembers reloads the list from the
 * service and selects the first lab or a blank one. OnClosing offers to save pending changes on
 * the lab or its cooperations before the window closes.
 */
namespace Dorrezo.Evlerio.Module.Lab
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Dorrezo.Evlerio.Client;
    using Dorrezo.Evlerio.Client.DocumentView;
    using Dorrezo.Evlerio.Client.Layouts;
    using Dorrezo.Evlerio.Client.UI;
    using Dorrezo.Evlerio.Beo.Lab;
    using Dorrezo.Evlerio.Security;

    /// <summary>
    /// The document for managing laboratories.
    /// </summary>
    public class LabManagementDocument : Document
    {
        #region Fields

        /// <summary>
        /// The laboratory service.
        /// </summary>
        private LabService _LabService = new LabService();

        /// <summary>
        /// Helper instance.
        /// </summary>
        private LabHelper _LabHelper = LabHelper.GetInstance();

        /// <summary>
        /// List of laboratories
        /// </summary>
        private List<Laboratory> _LabList;

        /// <summary>
        /// The laboratory.
        /// </summary>
        private Laboratory _Laboratory;

        /// <summary>
        /// Current display mode.
        /// </summary>
        private LabHelper.DisplayMode _CurrentDisplayMode;

        #endregion

        #region Events

        /// <summary>
        /// Laboratory changed event.
        /// </summary>
        public event EventHandler LaboratoryChanged;

        #endregion

        #region Attribute

        /// <summary>
        /// After InitMembers this is never null, because a null result from the service is replaced
        /// with an empty list.
        /// </summary>
        internal List<Laboratory> LabList { get { return this._LabList; } }
        internal Laboratory Laboratory { get { return this._Laboratory; } }
        /// <summary>
        /// The views enable commands from this value: for example, Edit is disabled while the mode
        /// is New or Edit.
        /// </summary>
        internal LabHelper.DisplayMode CurrentDisplayMode { get { return this._CurrentDisplayMode; } }

        /// <summary>
        /// Whether the changes are made by the application.
        /// </summary>
        internal bool ChangedByPrg { get; set; }

        #endregion

        #region constructor

        /// <summary>
        /// Initializes a new instance of the LabManagementDocument class.
        /// </summary>
        internal LabManagementDocument() { }

        #endregion

        #region public methods

        #region Document implementation

        /// <summary>
        /// Gets document Title
        /// </summary>
        public override string Title
        {
            get { return SR.LabManagementTitle; }
        }

        /// <summary>
        /// Gets long document Title
        /// </summary>
        public override string LongTitle
        {
            get { return this.Title; }
        }

        /// <summary>
        /// Gets document Id
        /// </summary>
        public override string DocumentId
        {
            // The id is the localized title, so every instance of this document reports the same
            // id.
            get { return this.Title; }
        }

        /// <summary>
        /// Called from OnShowUI. Override this method to customize the UI.
        /// </summary>
        /// <param name="childWindow">data of the sub view</param>
        protected override void InitSubViews(IChildWindow childWindow)
        {
            base.InitSubViews(childWindow);
            // Read is set before InitMembers because InitMembers may switch to New when no labs
            // exist.
            _CurrentDisplayMode = LabHelper.DisplayMode.Read;
            this.InitMembers();
            // The views are created after InitMembers because their command enabling reads
            // LabList.Count. Each view is added under a unique key from the helper before
            // InitializeControls builds its inner control.
            LabManagementView manageView = new LabManagementView(this);
            childWindow.AddSubView(this._LabHelper.CreateUniqueViewKey(LabHelper.ViewKind.LabManagementView), manageView, SR.LabManagementTitle);
            manageView.InitializeControls();
            LabManagementViewTestIdents testIdentsView = new LabManagementViewTestIdents(this);
            childWindow.AddSubView(this._LabHelper.CreateUniqueViewKey(LabHelper.ViewKind.LabManagementViewTestIdents), testIdentsView, SR.LabManagementTestIdentTitle);
            testIdentsView.InitializeControls();
            LabManagementGeneralOptions genOptionsView = new LabManagementGeneralOptions(this);
            childWindow.AddSubView(this._LabHelper.CreateUniqueViewKey(LabHelper.ViewKind.LabManagementViewGeneralOptions), genOptionsView,SR.LabManagementGeneralOptionsTitle);
            genOptionsView.InitializeControls();
        }

        /// <summary>
        /// Calls when the view is being closed. Gets called by the framework. Do not call it yourself.
        /// </summary>
        /// <remarks>
        /// The default implementation calls the registered component close methods, and closes the Document.
        /// </remarks>
        /// <param name="e">Event args</param>
        protected override void OnClosing(FormClosingEventArgs e)
        {
            // A change on the lab itself or on any of its cost center cooperations counts as
            // unsaved.
            bool isModified = false;
            if (this._Laboratory != null)
            {
                if (this._Laboratory.HasChanges)
                {
                    isModified = true;
                }
                foreach (LabCostCenterCooperation cooperation in this._Laboratory.LabCostCenterCooperationList)
                {
                    if (cooperation.HasChanges)
                    {
                        isModified = true;
                    }
                }
            }
            if (isModified)
            {
                // The active sub view is taken before the dialog so that, on Yes, its focused
                // control can be validated before the lab is checked.
                SubView subView = AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView;
                DialogResult result = MessageDialog.YesNoCancel(AppRuntime.LayoutManager.MainWindow, SR.QuestionSaveChanges);
                // Cancel keeps the window open. No falls through to base closing and drops the
                // changes. Yes validates and saves first.
                if (result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
                if (result == DialogResult.Yes)
                {
                    // Check and save the lab
                    if (subView != null)
                    {
                        if (subView is LabManagementView || subView is LabManagementViewTestIdents || subView is Dorrezo.Evlerio.Module.Lab.LabManagementGeneralOptions)
                        {
                            ((ContainerControl)subView).Validate();
                        }
                    }
                    String errorMessage;
                    // If validation fails, the message is shown and closing is cancelled so the
                    // user can correct the lab.
                    if (!_LabService.ValidateLabBeforeSave(this._Laboratory, out errorMessage))
                    {
                        MessageDialog.ShowError(AppRuntime.LayoutManager.MainWindow, errorMessage);
                        e.Cancel = true;
                        return;
                    }
                    this._LabService.SaveLab(this._Laboratory);
                }
            }
            base.OnClosing(e);
        }

        #endregion

        #region methods

        /// <summary>
        /// Creates a new laboratory.
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The EventArgs.</param>
        internal void CreateNewLab(object sender, CommandEventArgs e)
        {
            // New replaces the selection with a blank Laboratory and raises the event so all views
            // rebind to it.
            this._CurrentDisplayMode = LabHelper.DisplayMode.New;
            this._Laboratory = new Laboratory();
            this.TriggerRefresh(true);
        }

        /// <summary>
        /// Edits the laboratory.
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The EventArgs.</param>
        internal void EditLab(object sender, CommandEventArgs e)
        {
            this._CurrentDisplayMode = LabHelper.DisplayMode.Edit;
            // Edit keeps the same lab and passes false, so no event is raised and only the active
            // sub view is refreshed.
            this.TriggerRefresh(false);
        }

        /// <summary>
        /// Deletes the laboratory.
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The EventArgs.</param>
        internal void DeleteLab(object sender, CommandEventArgs e)
        {
            String errorMessage;
            // A lab without a LabID has never been saved, so it is simply discarded by reloading
            // the list.
            if (_Laboratory.LabID != null)
            {
                // A true result means the lab may be removed outright, and the question becomes
                // the standard delete prompt with the lab name. Otherwise the service's message is
                // shown as the question.
                Boolean isEmpty = this._LabService.ValidateLabBeforeDeletion(_Laboratory, out errorMessage);
                if (isEmpty)
                {
                    errorMessage = string.Format(SR.DeleteMessageLab, _Laboratory.Name);
                }

                // Only Yes continues; No or Cancel leaves the lab and the mode unchanged.
                if (MessageDialog.YesNoCancel(((ContainerControl)AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView).ActiveControl, errorMessage) == DialogResult.Yes)
                {
                    if (isEmpty)
                    {
                        long id = _Laboratory.LabID.Value;
                        this._LabService.DeleteLab(id);
                    }
                    else
                    {
                        // When outright deletion is refused, confirming deactivates all of the
                        // lab's cooperations and saves the lab instead of deleting it.
                        _LabHelper.DeActivateAllCooperations(this._Laboratory);
                        this._LabService.SaveLab(this._Laboratory);
                    }

                    // After either path the list is reloaded, the first lab is selected and views
                    // rebind through the event.
                    this._CurrentDisplayMode = LabHelper.DisplayMode.Read;
                    this.InitMembers();
                    this.TriggerRefresh(true);
                }
            }
            else
            {
                this._CurrentDisplayMode = LabHelper.DisplayMode.Read;
                this.InitMembers();
                this.TriggerRefresh(true);
            }
        }

        /// <summary>
        /// Saves the laboratory.
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The EventArgs.</param>
        internal void SaveLab(object sender, CommandEventArgs e)
        {
            // Only LabManagementView is validated here, while OnClosing also validates the two
            // other lab views.
            SubView subView = AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView;
            if (subView != null)
            {
                if (subView is LabManagementView)
                {
                    ((ContainerControl)subView).Validate();
                }
            }
            String errorMessage;
            // A rejected save shows the error and stops with e.Handled set.
            if (!_LabService.ValidateLabBeforeSave(this._Laboratory, out errorMessage))
            {
                MessageDialog.ShowError(((ContainerControl)subView).ActiveControl, errorMessage);
                e.Handled = true;
                return;
            }

            // Saving a lab that has deactivated cooperations needs confirmation, and No aborts the
            // save.
            if (_LabHelper.HasLabDeactivatedCoops(this._Laboratory))
            {
                errorMessage = SR.ValidateLabSaveDeleteCooperations;
                if (MessageDialog.YesNo(((ContainerControl)subView).ActiveControl, errorMessage) == DialogResult.No)
                {
                    e.Handled = true;
                    return;
                }
            }

            // The service returns the saved lab's id; a null result leaves the mode and selection
            // as they were.
            long? labID = this._LabService.SaveLab(this._Laboratory);
            if (labID != null)
            {
                this._CurrentDisplayMode = LabHelper.DisplayMode.Read;
                // InitMembers selects the first lab of the fresh list, so the saved lab is then
                // looked up by id to keep it selected. For example, a new lab that sorts third
                // would otherwise leave the first lab selected.
                this.InitMembers();
                this._Laboratory = GetLabByID((long)labID);
                // The event lets subscribed views rebind to the reloaded instance, which replaces
                // the one that was edited.
                this.LaboratoryChanged(this, null);
                if (subView != null)
                {
                    if (subView is LabManagementView)
                    {
                        ((Control)subView).Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// Closes the laboratory.
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The EventArgs.</param>
        internal void CloseLab(object sender, CommandEventArgs e)
        {
            this.ChildWindow.Close();
        }

        #endregion

        #region internals

        /// <summary>
        /// Loads the laboratory for the specified laboratory id.
        /// </summary>
        /// <param name="pLabId">Laboratory id.</param>
        internal void LoadLab(long pLabId)
        {
            // The loaded list is searched first. Otherwise the lab comes from the service, and its
            // change flags and those of its cooperations are reset so freshly loaded data does not
            // count as modified in OnClosing.
            Laboratory lab = _LabHelper.FindLabById(pLabId, _LabList);
            if (lab == null)
            {
                lab = this._LabService.LoadLab(pLabId);
                lab.ResetHasChanges();
                foreach (LabCostCenterCooperation coop in lab.LabCostCenterCooperationList)
                {
                    coop.ResetHasChanges();
                }
            }
            this._Laboratory = lab;
            this._CurrentDisplayMode = LabHelper.DisplayMode.Read;
            this.TriggerRefresh(true);
        }

        #endregion

        /// <summary>
        /// Loads the laboratory list.
        /// </summary>
        private void InitMembers()
        {
            this._LabList = this._LabService.LoadLabList();
            if (this._LabList == null)
            {
                this._LabList = new List<Laboratory>();
            }

            foreach (Laboratory lab in this._LabList)
            {
                // The flags are reset so OnClosing does not treat freshly loaded labs as edited.
                lab.ResetHasChanges();
            }

            // Sorting uses Laboratory's own comparison, and the first lab after sorting becomes
            // the selection.
            this._LabList.Sort();
            if (this._LabList.Count == 0)
            {
                this._Laboratory = new Laboratory();
                // With no labs, the blank lab opens in New mode only for users holding the
                // LaborManagement right; others stay in Read.
                this._CurrentDisplayMode = World.Instance.CurrentUser.Rights.LaborManagement ? LabHelper.DisplayMode.New : LabHelper.DisplayMode.Read;
            }
            else
            {
                this._Laboratory = this._LabList[0];
            }
        }

        /// <summary>
        /// Gets the laboratory with the specified id from the laboratory list.
        /// </summary>
        /// <param name="pID">Id of hte laboratory.</param>
        /// <returns>Laboratory.</returns>
        private Laboratory GetLabByID(long pID)
        {
            // This is a linear search of the loaded list and returns null when no LabID matches.
            foreach (Laboratory lab in this._LabList)
            {
                if (lab.LabID == pID)
                {
                    return lab;
                }
            }
            return null;
        }

        /// <summary>
        /// Refreshes all lab management views.
        /// </summary>
        /// <param name="pFireEvent">Whether the lab changed event should be fired.</param>
        private void TriggerRefresh(bool pFireEvent)
        {
            // With true, the event is raised only if someone has subscribed; otherwise nothing is
            // refreshed. With false, the active sub view is refreshed only if it is one of the
            // three lab views.
            if (pFireEvent && this.LaboratoryChanged != null)
            {
                this.LaboratoryChanged(this, null);
            }
            else if (!pFireEvent)
            {
                SubView subView = AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView;
                if (subView != null)
                {
                    if (subView is LabManagementView || subView is LabManagementViewTestIdents || subView is Dorrezo.Evlerio.Module.Lab.LabManagementGeneralOptions)
                    {
                        ((Control)subView).Refresh();
                    }
                }
            }
        }

        #endregion methods
    }
}

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Core.Dialog
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;

    using Dorrezo.Evlerio.Client.Tools;
    using Dorrezo.Evlerio.Client.UI;
    using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
    using Dorrezo.Fxr.Elements;
    using Dorrezo.Fxr.Presentation;
    using Dorrezo.Fxr.WinForms;

    using Infragistics.Win.UltraWinToolTip;

    using Control = System.Windows.Forms.Control;

    /// <summary>
    ///     Represents the (framework) dialog form.
    /// </summary>
    [ToolboxItem(false)]
    internal partial class DialogForm : Form, IDialogFormView, IFormView
    {
        #region Constants and Fields

        /// <summary>
        ///     Specific control for generically displaying forms. It will register e.g. for size adjustments (might change e.g.
        ///     when displaying a classic print view or a new viewer), but anyway, it will always be able to display forms.
        /// </summary>
        private ZoomableContentHolder _ContentControl;

        /// <summary>
        ///     The current presenter type controling this particular view form.
        /// </summary>
        private DialogFormPresenter _Presenter;

        /// <summary>
        /// Temporarily stores a reference to the view housed in the content control.
        /// </summary>
        private Control _ViewControl;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        ///     Default does not do anything, but is required for cloneability.
        /// </summary>
        public DialogForm()
        {
            // Builds the designer layout, including the content placeholder that DisplayPage
            // fills.
            this.InitializeComponent();
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="DialogForm" /> clas instance.
        /// </summary>
        /// <param name="presenter">
        ///     The Presenter.
        /// </param>
        public DialogForm(DialogFormPresenter presenter)
            : this()
        {
            // The dialog needs a presenter for almost every member, so a null one is rejected at
            // once rather than on first use.
            Dorrezo.Common.Guard.ArgumentNotNull(presenter, "presenter");

            this._Presenter = presenter;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets a value indicating whether the dialog form is visible per see.
        /// </summary>
        public bool IsVisible
        {
            get
            {
                return this.Visible;
            }
        }

        /// <summary>
        ///     Gets DateCreated.
        /// </summary>
        public DateTime DateCreated
        {
            get
            {
                return this._Presenter.DateCreated;
            }
        }

        #endregion

        #region Implemented Interfaces

        #region IDialogFormView

        void IDialogFormView.Show()
        {
            this.Show();
        }

        void IDialogFormView.BringToFront()
        {
            this.BringToFront();
        }

        #endregion

        #region IEvlerioFormView

        /// <summary>
        ///     Invokes the question 'save file?'.
        /// </summary>
        /// <param name="fileIsNew">
        ///     Indicates if file is new.
        /// </param>
        /// <returns>
        ///     Yes / No / Cancel
        /// </returns>
        public DialogResult AskUserToSaveChanges(bool fileIsNew)
        {
            // The dialog is raised first so that the modal question appears over the right window
            // when several dialogs are open.
            this.BringToFront();

            // Specify message text
            var messageText = fileIsNew ? Resources.FormNotSavedYet : Resources.FormContainsUnsavedChanges;

            // Show form via EvlerioMessageBox
            return MessageDialog.YesNoCancel(this, messageText);
        }

        /// <summary>
        ///     Requests a page update from the user interface.
        /// </summary>
        /// <param name="viewControl">
        ///     The view control with which the exering form is about to get refreshed.
        /// </param>
        /// <param name="settings">
        ///     Contains parameters defining the design of the view.
        /// </param>
        public void DisplayPage(Control viewControl, ViewSettings settings)
        {
            // Only the first call builds the holder, sizes and centers the dialog; later page
            // loads keep the size and the tool states set here.
            if (this._ContentControl == null)
            {
                // The reference is kept so that OnLoad can focus the view once the form is shown.
                this._ViewControl = viewControl;
                this._ContentPlaceHolder.SuspendLayout();

                this._ContentControl = new ZoomableContentHolder();
                this._ContentControl.SuspendLayout();
                this._ContentControl.IsZoomable = true;
                this._ContentControl.Dock = DockStyle.Fill;
                this._ContentControl.BackColor = System.Drawing.Color.Gray;
                this._ContentControl.AutoScroll = true;

                // required for context menus, since they do require a container to run within...
                viewControl.Location = new System.Drawing.Point(25, 15);
                this._ContentControl.Controls.Add(viewControl);

                // The holder goes into the designer placeholder, not the form, so the menu strip
                // and footer panel stay docked around it.
                this._ContentPlaceHolder.Controls.Add(this._ContentControl);
                this._ContentPlaceHolder.ResumeLayout();

                this._ContentControl.ResumeLayout(false);

                // Tool states are set only here, on first display, from the settings of that first
                // page.
                this.UpdateToolStates(settings);

                // Enforce that the form displayed bears the right caption
                this.Text = this._Presenter.CreateCaption();

                // For some reasons we cannot simply set the focus, since it will focus the first child 
                // form = if not injected via DisplayPage, will stupidly focus the view form; when focusing
                // the viewControl, than we need to activate the 
                this.ActiveControl = viewControl;
                // The focus event is raised by hand because setting ActiveControl alone does not
                // fire it.
                this.InvokeGotFocus(viewControl, EventArgs.Empty);

                // Set the form size updon the size of the content to be displayed in order to avoid
                // unecessary scrolling later
                this.Size = DetermineDialogSizeFromInnerForm(settings);

                // Centering must follow the size change; centering first would leave the resized
                // dialog off center.
                CenterToScreen();
            }
        }

        /// <summary>
        ///     Determines the dialog size from the page size of the inner form, limited by the bounds of the primary screen.
        /// </summary>
        /// <param name="settings">
        ///     Contains parameters defining the design of the view.
        /// </param>
        /// <returns>
        ///     The size the dialog should take.
        /// </returns>
        private static System.Drawing.Size DetermineDialogSizeFromInnerForm(ViewSettings settings)
        {
            // The limits come from the primary screen, even when the dialog later opens on another
            // monitor.
            var screenWidth = Screen.PrimaryScreen.Bounds.Width;
            var screenHeight = Screen.PrimaryScreen.Bounds.Height;
            var pageWidth = settings.PageSize.Width;
            var pageHeight = settings.PageSize.Height;

            // Adds a 60 px margin to the page width, capped at screen width minus 60. Example:
            // page 800 on a 1920 screen gives 860; page 1900 gives 1860.
            var dialogWidth = pageWidth + 60 > screenWidth ? screenWidth - 60 : pageWidth + 60;
            // Adds a 120 px margin for the menu and footer, capped at screen height minus 120.
            // Example: page 1000 on a 1080 screen gives 960.
            var dialogHeight = pageHeight + 120 > screenHeight ? screenHeight - 120 : pageHeight + 120;

            return new System.Drawing.Size(dialogWidth, dialogHeight);
        }

        /// <summary>
        ///     Removes form from ui.
        /// </summary>
        public void UnloadCurrentPage()
        {
            // Calling this with nothing displayed is allowed and only resets the background.
            if (this._ContentControl != null)
            {
                this._ContentPlaceHolder.SuspendLayout();

                this._ContentControl.SuspendLayout();
                // The placeholder releases the holder before the holder is disposed; the view
                // control is detached so that it is not disposed with the holder.
                this._ContentPlaceHolder.Controls.Clear();
                this._ContentControl.Controls.Clear();

                this._ContentControl.Dispose();
                // Resetting to null lets the next DisplayPage rebuild the holder, resize the
                // dialog and recenter it.
                this._ContentControl = null;

                this._ContentPlaceHolder.ResumeLayout();
            }

            this.BackColor = System.Drawing.Color.Gray;
        }

        /// <summary>
        /// Promotes the load event sourced from the form's loadings.
        /// </summary>
        /// <param name="e">
        /// Event args instance.
        /// </param>
        protected override void OnLoad(EventArgs e)
        {
            // Before DisplayPage has run, no view control is stored and nothing is focused.
            if (this._ViewControl != null)
            {
                this._ViewControl.Focus();
            }

            base.OnLoad(e);
        }
        #endregion

        #endregion

        /// <summary>
        ///     Attached to <see cref="IPositionableForm.PreventFromPrint" />.
        /// </summary>
        public bool PreventFromPrint
        {
            get
            {
                return this._Presenter.PreventFromPrint;
            }

            set
            {
                this._Presenter.PreventFromPrint = value;
            }
        }

        public bool IsPreventedFromPrint
        {
            get
            {
                return this._Presenter.IsPreventedFromPrint;
            }
        }

        /// <summary>
        ///     Gets Key.
        /// </summary>
        public string Key
        {
            get
            {
                return this._Presenter.InstanceId;
            }
        }



        /// <summary>
        ///     Indicates a lengthy operation (e.g. persistence) is ongoing.
        /// </summary>
        /// <returns>
        ///     The IDisposable style <see cref="IndicateLengthyOperation" />.
        /// </returns>
        public IDisposable IndicateLengthyOperation()
        {
            return new CursorControl(this);
        }

        /// <summary>
        ///     Restores the original form size.
        /// </summary>
        public void ZoomRestore()
        {
            if (this._ContentControl != null)
            {
                this._ContentControl.RestoreOriginalSize();
            }
        }

        /// <summary>
        ///     Fits form into window.
        /// </summary>
        public void ZoomFit()
        {
            if (this._ContentControl != null)
            {
                this._ContentControl.ZoomFit();
            }
        }

        /// <summary>
        ///     Zooms into the form.
        /// </summary>
        public void ZoomIn()
        {
            if (this._ContentControl != null)
            {
                this._ContentControl.ZoomIn();
            }
        }

        /// <summary>
        ///     Zooms out of the form.
        /// </summary>
        public void ZoomOut()
        {
            if (this._ContentControl != null)
            {
                this._ContentControl.ZoomOut();
            }
        }

        /// <summary>
        ///     Gets the current zoom state, respectively the relative scale of the form being built in relation to the scale of the
        ///     page (i.e. 1 means 1:1 representation, 1.5 would equal a zoom rate of 150 %).
        /// </summary>
        public decimal CurrentScaling
        {
            get
            {
                if (this._ContentControl != null)
                {
                    return this._ContentControl.CurrentScaling;
                }

                return decimal.One;
            }
        }

        /// <summary>
        ///     Gets a value indicating whether IsScaled.
        /// </summary>
        public bool IsScaled
        {
            get
            {
                return this._ContentControl != null && this._ContentControl.IsScaled;
            }
        }

        /// <summary>
        ///     Gets a value indicating whether IsScaledToFitParent.
        /// </summary>
        public bool IsScaledToFitParent
        {
            get
            {
                return this._ContentControl != null && this._ContentControl.IsScaledToFitParent;
            }
        }

        /// <summary>
        ///     Show notifications in a generic dialog.
        /// </summary>
        /// <param name="notifications">
        ///     The notifications to show.
        /// </param>
        /// <param name="displayNotificationsArt">
        ///     The DisplayNotificationsArt.
        /// </param>
        public void ShowNotifications(IEnumerable<Dorrezo.Common.Validation.Notification> notifications, DisplayNotificationsArt displayNotificationsArt)
        {
            using (var notificationMsgBox = new NotificationMessageBox())
            {
                notificationMsgBox.Show(this, notifications, displayNotificationsArt.Icon, displayNotificationsArt.Message);
            }
        }

        /// <summary>
        ///     Gets Owner.
        /// </summary>
        public object Owner
        {
            get
            {
                // Returns the owning form set by Windows Forms, which is null for a dialog shown
                // without an owner.
                return base.Owner;
            }
        }

        /// <summary>
        ///     Gets UniqueName.
        /// </summary>
        public string UniqueName
        {
            get
            {
                return this._Presenter.UniqueName;
            }
        }

        /// <summary>
        ///     Gets ValidFrom.
        /// </summary>
        public DateTime ValidFrom
        {
            get
            {
                return this._Presenter.ValidFrom;
            }
        }

        /// <summary>
        ///     Gets InstanceId.
        /// </summary>
        public string InstanceId
        {
            get
            {
                return this._Presenter.InstanceId;
            }
        }

        /// <summary>
        ///     Gets a value indicating whether the form was only loaded for the purpose of being read.
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                return this._Presenter.IsReadOnly;
            }
        }

        /// <summary>
        ///     Gets a value indicating whether the form was launched from the menu.
        /// </summary>
        public bool IsLoadedFromMenu
        {
            get
            {
                return this._Presenter.IsLoadedFromMenu;
            }
        }

        /// <summary>
        ///     Gets ValidTo.
        /// </summary>
        public DateTime ValidTo
        {
            get
            {
                return this._Presenter.ValidTo;
            }
        }

        /// <summary>
        ///     Gets Version.
        /// </summary>
        public Version Version
        {
            get
            {
                return this._Presenter.Version;
            }
        }

        /// <summary>
        ///     Requests the current view being closed.
        /// </summary>
        void IFormView.Close()
        {
            // Goes through the normal close path, so OnClosing can still cancel it for unsaved
            // data.
            this.Close();
        }

        /// <summary>
        ///     Activates the form
        /// </summary>
        void IFormView.Activate()
        {
            this.Activate();
        }

        /// <summary>
        ///     Override closing in order provide the specific formatter the chance to alert
        ///     upon unsaved date (given, that the inner control is not in streaming mode --
        ///     which get's handled by the underlying controller).
        /// </summary>
        /// <param name="e">
        ///     DefaultEventArgs instance.
        /// </param>
        protected override void OnClosing(CancelEventArgs e)
        {
            // When the presenter drives the close, it has already handled unsaved data, so asking
            // again is skipped.
            if (!this._Presenter.IsTryingToCloseView)
            {
                // A true result from the presenter cancels the close and keeps the dialog open.
                e.Cancel = this._Presenter.ProtectAgainstUnsafedData();
            }
        }

        /// <summary>
        /// Handles the actual form closing.
        /// </summary>
        /// <param name="e">
        /// Event args instance.
        /// </param>
        protected override void OnClosed(EventArgs e)
        {
            // The presenter's own close does its own teardown; this guard stops the teardown from
            // running twice.
            if (!this._Presenter.IsTryingToCloseView)
            {
                this._Presenter.ViewDrivenTeardown();
            }

            base.OnClosed(e);
        }

        /// <summary>
        ///     Is triggered when this object is being disposed.
        /// </summary>
        /// <param name="disposing">
        ///     The disposing.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Disposes the designer container and, with it, the tooltip manager registered in
                // it.
                if (disposing && this.components != null)
                {
                    this.components.Dispose();
                }

                base.Dispose(disposing);
            }
            finally
            {
                // The presenter reference is cleared even if base disposal throws, so the dialog
                // never keeps the presenter alive.
                this._Presenter = null;
            }
        }

        #region Event Handling

        /// <summary>
        ///     Fired whenever user selects one of the page movement toolstrip buttons.
        /// </summary>
        /// <param name="sender">
        ///     The <see cref="object" /> instance sending this event.
        /// </param>
        /// <param name="e">
        ///     The <see cref="EventArgs" /> instance describing this event.
        /// </param>
        private void OnPageMoveRequested(object sender, EventArgs e)
        {
            // All four page buttons share this handler and are told apart by sender; any other
            // sender loads no page.
            if (sender == this._BtnMoveFirst)
            {
                this._Presenter.LoadFirstPage();
            }
            else if (sender == this._BtnMovePrevious)
            {
                this._Presenter.LoadPreviousPage();
            }
            else if (sender == this._BtnMoveNext)
            {
                this._Presenter.LoadNextPage();
            }
            else if (sender == this._BtnMoveLast)
            {
                this._Presenter.LoadLastPage();
            }

            if (this._ContentControl != null)
            {
                // AutoScroll is set again after every page move, so the holder can scroll the
                // newly loaded page.
                this._ContentControl.AutoScroll = true;
            }
        }

        /// <summary>
        ///     Fired whenever user selects one of the zoom toolstrip buttons.
        /// </summary>
        /// <param name="sender">
        ///     The <see cref="object" /> instance sending this event.
        /// </param>
        /// <param name="e">
        ///     The <see cref="EventArgs" /> instance describing this event.
        /// </param>
        private void OnZoomButtonClicked(object sender, EventArgs e)
        {
            // Zoom clicks before the first page is displayed do nothing.
            if (this._ContentControl != null)
            {
                if (sender == this._BtnZoomIn)
                {
                    this._ContentControl.ZoomIn();
                }
                else if (sender == this._BtnZoomOut)
                {
                    this._ContentControl.ZoomOut();
                }
                else if (sender == this._BtnZoomFit)
                {
                    this._ContentControl.ZoomFit();
                }
                else if (sender == this._BtnZoomRestore)
                {
                    this._ContentControl.RestoreOriginalSize();
                }
            }
        }

        /// <summary>
        ///     Fired whenever user selects the save menu (or toolstrip-) item.
        /// </summary>
        /// <param name="sender">
        ///     The <see cref="object" /> instance sending this event.
        /// </param>
        /// <param name="e">
        ///     The <see cref="EventArgs" /> instance describing this event.
        /// </param>
        private void OnSaveClicked(object sender, EventArgs e)
        {
            this._Presenter.FrameworkTriggeredSave();
        }

        /// <summary>
        /// Fired whenever user selects the print menu item.
        /// </summary>
        /// <param name="sender">
        /// The <see cref="object"/> instance sending this event.
        /// </param>
        /// <param name="e">
        /// The <see cref="EventArgs"/> instance describing this event.
        /// </param>
        private void OnPrintClicked(object sender, EventArgs e)
        {
            // False is passed to the presenter for an ordinary print; central print uses its own
            // presenter call.
            this._Presenter.FrameworkTriggeredPrint(false);
        }

        /// <summary>
        /// Fired whenever user selects the central print menu item.
        /// </summary>
        /// <param name="sender">
        /// The <see cref="object"/> instance sending this event.
        /// </param>
        /// <param name="e">
        /// The <see cref="EventArgs"/> instance describing this event.
        /// </param>
        private void OnCentralPrintClicked(object sender, EventArgs e)
        {
            this._Presenter.FrameworkTriggeredCentralPrint();
        }

        /// <summary>
        ///     Fired whenever user selects the close menu item.
        /// </summary>
        /// <param name="sender">
        ///     The <see cref="object" /> instance sending this event.
        /// </param>
        /// <param name="e">
        ///     The <see cref="EventArgs" /> instance describing this event.
        /// </param>
        private void OnCloseClick(object sender, EventArgs e)
        {
            this._Presenter.FrameworkTriggeredAbort();
        }

        /// <summary>
        /// Handles the validation of the current page text box.
        /// </summary>
        /// <param name="sender">
        /// The <see cref="object"/> instance sending this event.
        /// </param>
        /// <param name="e">
        /// The <see cref="CancelEventArgs"/> instance describing this event.
        /// </param>
        private void OnCurrentPageValidating(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Handles key input in the current page text box.
        /// </summary>
        /// <param name="sender">
        /// The <see cref="object"/> instance sending this event.
        /// </param>
        /// <param name="e">
        /// The <see cref="KeyEventArgs"/> instance describing this event.
        /// </param>
        private void OnPageEnteredManually(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Only DisplayPage calls this, on the first display, so the button states and page numbers
        /// are not refreshed on later page loads.
        /// </summary>
        private void UpdateToolStates(ViewSettings settings)
        {
            // Set tool states for toolstrip tree interactors
            this._BtnMoveFirst.Enabled = settings.CurrentPageIsNotFirstPage;
            this._BtnMoveNext.Enabled = settings.NextPageExists;
            this._BtnMovePrevious.Enabled = settings.PreviousPageExists;
            this._BtnMoveLast.Enabled = settings.CurrentPageIsNotLastPage;

            // Update page numbers 
            this._TxtAllPages.Text = settings.PagesTotal.ToString(CultureInfo.CurrentUICulture);
            // Page numbers are formatted with the UI culture, matching the language of the dialog.
            this._TxtCurrentPage.Text = settings.CurrentPage.ToString(CultureInfo.CurrentUICulture);
        }

        #endregion
        /// <summary>Div.Helper</summary>
        private sealed class ZoomableContentHolder : ZoomableControl
        {
            public override sealed void ZoomFit()
            {
                // Calculate width ratio resizing
                if (this.Controls.Count == 0)
                {
                    // With no child control there is nothing to fit, and Controls[0] would throw.
                    return;
                }

                // Only the first child is measured; DisplayPage adds exactly one view control.
                var innerControl = this.Controls[0];

                // Make may be user disliked small broder effect around content corresponds to a magic number of five pixel = empirical...
                var widthRatio = (double)(this.Parent.Width - 75) / (innerControl.Width - 5);
                // Rounding to two decimals keeps the ratio at zoom steps of 1 %.
                widthRatio = Math.Round(widthRatio, 2);

                this.ChangeControlSizeRelative(widthRatio);
            }
        }
    }
}

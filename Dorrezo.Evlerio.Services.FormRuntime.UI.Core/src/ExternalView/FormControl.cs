namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Core.ExternalView
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    using Dorrezo.Evlerio.Client.Tools;
    using Dorrezo.Evlerio.Client.UI;
    using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
    using Dorrezo.Fxr.Elements;
    using Dorrezo.Fxr.Presentation;
    using Dorrezo.Fxr.WinForms;

    using Control = System.Windows.Forms.Control;

    /// <summary>
    ///     This control serves an embedding environment (e.g. i/iS portlets), which is triggering the external view.
    /// </summary>
    [ToolboxItem(false)]
    public class FormControl : UserControl, IFormView
    {
        #region Fields

        /// <summary>
        ///     Specific control for generically displaying forms. It will register e.g. for size adjustments (might change e.g.
        ///     when displaying a classic print view or a new viewer), but anyway, it will always be able to display forms.
        /// </summary>
        private ZoomableContentHolder _ContentControl;

        /// <summary>
        ///     The related presenter type that's backing this external view.
        /// </summary>
        private ExternalViewFormPresenter _Presenter;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        ///     Initializes a new instance of the <see> <cref>FormControl</cref> </see> class.
        /// </summary>
        /// <param name="presenter">
        ///     The presenter.
        /// </param>
        public FormControl(ExternalViewFormPresenter presenter)
        {
            // The control's own background shows only before a page is displayed;
            // UnloadCurrentPage later switches it to gray.
            this.BackColor = System.Drawing.Color.DarkGray;

            // The presenter is not null-checked here, yet every presenter-backed member
            // dereferences it, so a null presenter fails on first use rather than at construction.
            _Presenter = presenter;
        }

        #endregion

        #region Public Properties

        /// <summary>
        ///     Gets DateCreated.
        /// </summary>
        public DateTime DateCreated
        {
            get
            {
                // Valid only while the presenter is attached; after Dispose has run the
                // view-driven teardown, the field is null and this getter throws.
                return this._Presenter.DateCreated;
            }
        }

        #endregion

        /// <summary>
        /// Print prevention lives entirely on the presenter, so the embedding host and the
        /// presenter always see the same flag.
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

        #region Public Methods and Operators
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
            // Only the first call builds the content holder; later calls, such as page moves,
            // leave the existing view control in place and ignore the new viewControl and
            // settings.
            if (this._ContentControl == null)
            {
                // Layout of this control and of the new holder is suspended so that docking,
                // scrolling and the child insert are applied in one pass.
                this.SuspendLayout();

                this._ContentControl = new ZoomableContentHolder();
                this._ContentControl.SuspendLayout();
                this._ContentControl.IsZoomable = true;
                this._ContentControl.Dock = DockStyle.Fill;
                this._ContentControl.BackColor = System.Drawing.Color.Gray;
                this._ContentControl.AutoScroll = true;

                // required for context menus, since they do require a container to run within...
                viewControl.Location = new System.Drawing.Point(25, 15);
                // The view control must sit inside the holder before the holder joins the control
                // tree, so the holder's zoom logic finds it as its first child.
                this._ContentControl.Controls.Add(viewControl);
                this.Controls.Add(this._ContentControl);

                // This control resumes first with a layout pass; the holder resumes last without
                // one, since the outer pass has already sized the docked holder.
                this.ResumeLayout();

                this._ContentControl.ResumeLayout(false);
            }
        }

        /// <summary>
        ///     Removes form from ui.
        /// </summary>
        public void UnloadCurrentPage()
        {
            // Calling this with nothing displayed is allowed and only resets the background.
            if (this._ContentControl != null)
            {
                this.SuspendLayout();

                this._ContentControl.SuspendLayout();

                // Clearing this control's children detaches the holder before it is disposed, so
                // no parent still references a disposed child.
                this.Controls.Clear();
                // The view control is detached from the holder before the holder is disposed, so
                // disposing the holder does not also dispose the view control, which the caller
                // can reuse.
                this._ContentControl.Controls.Clear();

                this._ContentControl.Dispose();
                // Resetting to null lets the next DisplayPage build a fresh holder.
                this._ContentControl = null;

                this.ResumeLayout();
            }

            this.BackColor = System.Drawing.Color.Gray;
        }

        /// <summary>
        ///     Indicates a lengthy operation (e.g. persistence) is ongoing.
        /// </summary>
        /// <returns>
        ///     The IDisposable style <see cref="IndicateLengthyOperation" />.
        /// </returns>
        public IDisposable IndicateLengthyOperation()
        {
            // The caller owns the returned object and must dispose it, typically with a using
            // block, to end the busy-cursor state.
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
        ///     Gets a value indicating whether IsScaled.
        /// </summary>
        public bool IsScaled
        {
            get
            {
                // With no page displayed the view reports unscaled, matching the 1:1 default in
                // CurrentScaling.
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
        ///     Gets Key.
        /// </summary>
        public string Key
        {
            get
            {
                // Key and InstanceId return the same presenter value, so the host may use either
                // one to identify this view.
                return this._Presenter.InstanceId;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return this._Presenter.IsReadOnly;
            }
        }

        public bool IsLoadedFromMenu
        {
            get
            {
                return this._Presenter.IsLoadedFromMenu;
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

                // With no page displayed the scale is reported as 1, meaning a 1:1 representation.
                return decimal.One;
            }
        }

        /// <summary>
        ///     Gets Owner.
        /// </summary>
        public object Owner
        {
            get
            {
                // Returns the embedding parent control, which is null while this control is not
                // hosted.
                return this.Parent;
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
        ///     Activates the form
        /// </summary>
        public void Activate()
        {
            this._Presenter.Activate();
        }

        /// <summary>
        ///     Requests the current view being closed.
        /// </summary>
        public void Close()
        {
            // Closing is delegated to the presenter; the embedding host decides how the control is
            // removed.
            this._Presenter.CloseView();
        }

        #endregion

        #region Methods

        /// <summary>
        ///     Is triggered when this component is being disposed.
        /// </summary>
        /// <param name="disposing">
        ///     The <see cref="bool" /> style flag showing if disposing is being done.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // When the presenter itself started the close, it does its own teardown, so the view
            // must not trigger it a second time.
            if (disposing && this._Presenter != null && !this._Presenter.IsTryingToCloseView)
            {
                this._Presenter.ViewDrivenTeardown();
                // The presenter reference is released so a later Dispose call skips this teardown.
                this._Presenter = null;
            }

            base.Dispose(disposing);
        }
        #endregion
    }
}

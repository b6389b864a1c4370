/*
 * Hosts a form page inside a document sub-view and forwards lifecycle, print and document-metadata
 * questions to the FixedViewFormPresenter given at construction. DisplayPage wraps the rendered
 * page in a ZoomableContentHolder, UnloadCurrentPage removes it, and the zoom members act on that
 * holder only while it exists. Window events turn back into presenter calls: showing and hiding
 * the UI activate and deactivate the presenter, and a close the presenter did not start is first
 * checked for unsaved data and then torn down through the presenter.
 */
#pragma warning disable 0067
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Tools;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
using Dorrezo.Common;
using Dorrezo.Common.Validation;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Presentation;
using Dorrezo.Fxr.WinForms;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Core.SubView
{
    /// <summary>
    /// Represents a form form.
    /// </summary>
    [ToolboxItem(false)]
    public class SubViewForm : Dorrezo.Evlerio.Client.DocumentView.SubView, IFormView
    {
        #region Fields

        /// <summary>
        /// Set in the constructor and cleared on Dispose; the members that forward to it need it to
        /// be set, so they belong before disposal.
        /// </summary>
        private FixedViewFormPresenter _Presenter;
        /// <summary>
        /// Null until the first DisplayPage and again after UnloadCurrentPage; zoom members and
        /// scaling properties check it and fall back to no-ops or unscaled values.
        /// </summary>
        private ZoomableContentHolder _ContentControl;

        #endregion

        #region ctors

        /// <summary>
        /// Initializes a new instance of the <see cref="SubViewForm"/> class.
        /// </summary>
        /// <param name="presenter"></param>
        public SubViewForm(FixedViewFormPresenter presenter)
        {
            // Dark gray shows until a page is loaded; UnloadCurrentPage later switches the
            // background to gray.
            BackColor = Color.DarkGray;
            _Presenter = presenter;
        }


        #endregion

        #region public properties

        public DateTime DateCreated
        {
            get { return _Presenter.DateCreated; }
        }

        #endregion

        #region IFormView Members

        string IFormView.Key
        {
            // Returns the Key inherited from the SubView base class.
            get { return Key; }
        }

        public void ShowNotifications(IEnumerable<Notification> notifications, DisplayNotificationsArt displayNotificationsArt)
        {
            // A message box is created for each call and disposed when Show returns; the art
            // supplies the icon and message shown with the notifications.
            using (var nmb = new NotificationMessageBox())
            {
                nmb.Show(this, notifications, displayNotificationsArt.Icon, displayNotificationsArt.Message);
            }
        }

        public DialogResult AskUserToSaveChanges(bool fileIsNew)
        {
            // Activation comes first so the prompt is raised while this sub-view is the active
            // one.
            ActivateSubViewIfNotActivated();
            // A file never saved gets the not-saved-yet text and an existing file with edits gets
            // the unsaved-changes text; the caller receives Yes, No or Cancel.
            string message = (fileIsNew ? Resources.FormNotSavedYet : Resources.FormContainsUnsavedChanges);
            return MessageDialog.YesNoCancel(this, message);
        }

        public void DisplayPage(Control viewControl, ViewSettings settings)
        {
            // Only the first call builds the holder; while a page is loaded, later calls ignore
            // both viewControl and settings, so UnloadCurrentPage must come before showing another
            // page.
            if (_ContentControl == null)
            {
                SuspendLayout();
                _ContentControl = new ZoomableContentHolder();
                _ContentControl.SuspendLayout();
                _ContentControl.IsZoomable = true;
                _ContentControl.Dock = DockStyle.Fill;
                _ContentControl.BackColor = Color.Gray;
                _ContentControl.AutoScroll = true;
                // The page sits 25 pixels from the left and 15 from the top inside the scrolling
                // holder.
                viewControl.Location = new Point(25, 15);
                _ContentControl.Controls.Add(viewControl);
                Controls.Add(_ContentControl);
                ResumeLayout();
                _ContentControl.ResumeLayout(false);
            }
        }

	    public void UnloadCurrentPage()
	    {
            if (_ContentControl != null)
            {
                SuspendLayout();
                _ContentControl.SuspendLayout();
                // Clearing this sub-view's controls detaches the holder, and the holder's own
                // children are cleared before it is disposed, so the page control is detached from
                // it rather than disposed with it.
                Controls.Clear();
                _ContentControl.Controls.Clear();
                _ContentControl.Dispose();
                // Reset to null so the next DisplayPage builds a fresh holder.
                _ContentControl = null;
                ResumeLayout();
            }

            BackColor = Color.Gray;
	    }

		public void Close()
		{
			// Closing is routed through the presenter rather than closing the window directly.
			_Presenter.CloseView();
	    }

		public bool PreventFromPrint
		{
			get { return _Presenter.PreventFromPrint; }
			set { _Presenter.PreventFromPrint = value; }
		}

		public bool IsPreventedFromPrint
		{
			get { return _Presenter.IsPreventedFromPrint; }
		}

		public IDisposable IndicateLengthyOperation()
		{
			// Callers dispose the returned object to end the lengthy-operation indication.
			return new CursorControl(this);
		}

        #endregion

        #region public members

        public void ZoomRestore()
        {
            // Each zoom member does nothing while no page is loaded.
            if (_ContentControl != null)
            {
                _ContentControl.RestoreOriginalSize();
            }
        }

        public void ZoomFit()
        {
            if (_ContentControl != null)
            {
                _ContentControl.ZoomFit();
            }
        }

        public void ZoomIn()
        {
            if (_ContentControl != null)
            {
                _ContentControl.ZoomIn();
            }
        }

        public void ZoomOut()
        {
            if (_ContentControl != null)
            {
                _ContentControl.ZoomOut();
            }
        }

        public decimal CurrentScaling
        {
            get
            {
                // With no page loaded the scaling reads as 1, the unscaled value.
                if (_ContentControl != null)
                {
                    return _ContentControl.CurrentScaling;
                }
                return 1;
            }
        }

        public bool IsScaled
        {
            // False whenever no page is loaded.
            get { return _ContentControl != null && _ContentControl.IsScaled;}
        }

        public bool IsScaledToFitParent
        {
            get { return _ContentControl != null && _ContentControl.IsScaledToFitParent;}
        }

        public object Owner
        {
            get
            {
                // Null when the sub-view has no document; otherwise the document's ChildWindow.
                object owner = null;
                if (Document != null)
                {
                    owner = Document.ChildWindow;
                }
                return owner;
            }
        }

        /// <summary>
        /// Gets the name of the document.
        /// </summary>
        /// <returns>The name of the document type.</returns>
        public string UniqueName
        {
            // This and the following document properties are read from the presenter on each
            // access, not cached in the view.
            get { return _Presenter.UniqueName; }
        }

        /// <summary>
        /// Gets the From date
        /// </summary>
        public DateTime ValidFrom
        {
            get { return _Presenter.ValidFrom; }
        }

        /// <summary>
        /// Gets the id
        /// </summary>
        public string InstanceId
        {
            get { return _Presenter.InstanceId; }
        }

        /// <summary>
        /// Determine if is readonly or not.
        /// </summary>
        public bool IsReadOnly
        {
            get { return _Presenter.IsReadOnly; }
        }

        /// <summary>
        /// Determine if was loaded from menu
        /// </summary>
        public bool IsLoadedFromMenu
        {
            get { return _Presenter.IsLoadedFromMenu; }
        }

        /// <summary>
        /// Get the To date
        /// </summary>
        public DateTime ValidTo
        {
            get { return _Presenter.ValidTo; }
        }

        /// <summary>
        /// Gets the version.
        /// </summary>
        /// <returns>The version of the document.</returns>
        public Version Version
        {
            get { return _Presenter.Version; }
        }

        #endregion

        public void Activate()
        {
            // Forwards to the presenter's Activate, as OnShowUI does, whereas the save prompt uses
            // ActivateView.
            _Presenter.Activate();
        }

        #region private members

        protected override void OnShowUI(System.EventArgs e)
        {
            // Showing the UI activates the presenter and hiding it deactivates it, keeping
            // presenter state in step with the sub-view.
            _Presenter.Activate();
        }

        protected override void OnHideUI(System.EventArgs e)
        {
            _Presenter.Deactivate();            
        }

        protected override void OnClosing(FormClosingEventArgs e)
        {
            // While the presenter itself is closing the view no unsaved-data check runs here;
            // otherwise the close is cancelled whenever ProtectAgainstUnsafedData returns true.
            if (!_Presenter.IsTryingToCloseView)
            {
                e.Cancel = _Presenter.ProtectAgainstUnsafedData();
            }
        }

        protected override void OnClosed(FormClosedEventArgs e)
        {
            if (!_Presenter.IsTryingToCloseView)
            {
                // Teardown is driven from the view only for closes the presenter did not start.
                _Presenter.ViewDrivenTeardown();  
            }
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                // Only the reference is released here; the presenter itself is not disposed by
                // this view.
                _Presenter = null;
            }
            finally
            {
                base.Dispose (disposing);
            }
        }

        private void ActivateSubViewIfNotActivated()
        {
            // Uses the presenter's ActivateView, not Activate.
            _Presenter.ActivateView();
        }

        #endregion
    }
}
#pragma warning restore 1591
#pragma warning restore 0067

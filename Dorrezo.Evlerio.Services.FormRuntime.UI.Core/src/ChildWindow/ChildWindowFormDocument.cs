using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Layouts;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Core.ChildWindow
{
    /// <summary>
    /// Document implementation for hosting a embedded Form documents.
    /// </summary>
    public sealed class ChildWindowFormDocument : Document
    {
        /// <summary>
        /// Cleared by DisconnectPresenter, after which the title, id and close handlers would
        /// dereference null.
        /// </summary>
        private FixedViewFormPresenter _Presenter;

        #region Public - Methods

        /// <summary>
        /// Constructs a class for a ChildWindowFormDocument based on the incoming presenter.
        /// </summary>
        /// <param name="presenter"></param>
		public ChildWindowFormDocument(FixedViewFormPresenter presenter)
        {
            this._Presenter = presenter;
        }

        #endregion

        #region Document - Overrides

        public override sealed string DocumentId
        {
            // The document id equals the presenter instance id, which is the same key the layout
            // manager uses to find this window.
            get { return this._Presenter.InstanceId; }
        }

        public override sealed string Title
        {
            // Short and long titles are always identical.
            get { return this.LongTitle; }
        }

        public override sealed string LongTitle
        {
            get { return this._Presenter.CreateCaption(); }
        }

        #endregion

        #region Document - Methods
        /// <summary>
        /// Adds the forms SubView to the childwindow
        /// </summary>
        /// <param name="childWindow"></param>
        protected override sealed void InitSubViews(IChildWindow childWindow)
        {
            // The view must derive from the client SubView type; any other view type makes this
            // cast throw.
            childWindow.AddSubView(_Presenter.InstanceId, (Dorrezo.Evlerio.Client.DocumentView.SubView)this._Presenter.View, LongTitle);
        }

        protected override sealed void OnClosing(FormClosingEventArgs e)
        {
            // Ties in to close event - all Child Forms are subject to having the 'Close' method disable/overridden because of
            // the way Dynamic Forms were used when that control could open standalone. Now that they are always opened by 
            // the Formruntime, this control should not allow itself to be closed outside the FormRuntime classes.
            if (!this._Presenter.IsTryingToCloseView)
            {
                // Only user-initiated closes are checked; when the presenter itself is closing the
                // view, unsaved data is not prompted for again.
                e.Cancel = this._Presenter.ProtectAgainstUnsafedData();
            }
        }

        protected override sealed void OnClosed(FormClosedEventArgs e)
        {
            if (!this._Presenter.IsTryingToCloseView)
            {
                // Teardown runs only for closes the presenter did not start, so presenter-driven
                // closes do not tear down twice.
                this._Presenter.ViewDrivenTeardown();
            }
        }

        #region DisplayState

        public void UpdateCaption()
        {
            // Raising the title-changed event makes hosts re-read Title, which rebuilds the
            // caption from the presenter.
            OnTitleChanged(EventArgs.Empty);
        }

        public void DisconnectPresenter()
        {
            this._Presenter = null;
        }

        #endregion

        #endregion
    }
}

namespace Dorrezo.Evlerio.Module.Accounting.ReceiptManagement
{
    using System;
    using System.Windows.Forms;
    using Dorrezo.Evlerio.Client;
    using Dorrezo.Evlerio.Client.DocumentView;
    using Dorrezo.Evlerio.Client.Layouts;
    using Dorrezo.Evlerio.Client.Services;
    using Dorrezo.Evlerio.Client.UI;

    /// <summary>
    /// The receipt management window (opened by the module's receipt management command): the
    /// patient receipts of the selected cost center in one <see cref="ReceiptManagementView"/>.
    /// </summary>
    internal class ReceiptManagementDocument : Document
    {
        private IUIService _UIService;

        public ReceiptManagementDocument()
            : base()
        {
            _UIService = ServiceManager.GetService<IUIService>();
            AppRuntime.LayoutManager.ChildWindowActivated += new ChildWindowNotifyEventHandler(OnChildWindowActivated);
        }

        /// <summary>The key under which the window is created and found again.</summary>
        public static string DefaultDocumentKey
        {
            get { return "ReceiptManagementDocument"; }
        }

        public override string Title
        {
            get { return SR.PR_PatientReceipts; }
        }

        public override string LongTitle
        {
            get { return Title; }
        }

        public override string DocumentId
        {
            get { return DefaultDocumentKey; }
        }

        protected override void InitSubViews(IChildWindow childWindow)
        {
            base.InitSubViews(childWindow);
            childWindow.AddSubView(ReceiptManagementView.DefaultKey, new ReceiptManagementView(), SR.PR_PatientReceipts);
        }

        protected override void OnClosed(FormClosedEventArgs e)
        {
            AppRuntime.LayoutManager.ChildWindowActivated -= new ChildWindowNotifyEventHandler(OnChildWindowActivated);
            if (_UIService != null)
                _UIService["Patient.RootData.Cancel"].Enabled = false;
            _UIService = null;
            base.OnClosed(e);
        }

        private void OnChildWindowActivated(object sender, ChildWindowNotifyEventArgs e)
        {
            // Only this document's own window takes over the close command.
            if (e.Document != this || _UIService == null)
                return;
            _UIService["Patient.RootData.Cancel"].CommandHandler = new CommandEventHandler(OnCommandClose);
            (_UIService.GetButton("ribbon.cancel")).LinkedCommand = _UIService["Patient.RootData.Cancel"];
            _UIService["Patient.RootData.Cancel"].Enabled = true;
        }

        private void OnCommandClose(object sender, CommandEventArgs e)
        {
            AppRuntime.LayoutManager.ActiveChildWindow.Close();
        }
    }
}

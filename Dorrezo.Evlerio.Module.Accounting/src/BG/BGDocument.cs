namespace Dorrezo.Evlerio.Module.Accounting.BG
{
    using System;
    using System.Windows.Forms;
    using Dorrezo.Evlerio.Beo;
    using Dorrezo.Evlerio.Client;
    using Dorrezo.Evlerio.Client.DocumentView;
    using Dorrezo.Evlerio.Client.Layouts;
    using Dorrezo.Evlerio.Client.Services;
    using Dorrezo.Evlerio.Client.UI;
    using Dorrezo.Evlerio.Security;
    internal class BGDocument    : Document
    {
        #region members
        BGManagementView _BGManagementView;
        string _SubViewTitle;
        IUserManagementService _UmService;
        IUIService _UIService;
        CostCenterBase _CostCenter;

        /// <summary>
        /// Backing delegate for BGChanged; the explicit add and remove accessors store handlers
        /// here.
        /// </summary>
        private event EventHandler _BGChanged;
        #endregion

        #region events
        /// <summary>
        /// Event that is raised, when a BG situation is changed in the browser
        /// </summary>
        public event EventHandler BGChanged
        {
            add
            {
                _BGChanged += value;
            }
            remove
            {
                _BGChanged -= value;
            }
        }
        #endregion

        #region event raising members
        /// <summary>
        /// Raises the <see cref="BGChanged"/> event.
        /// </summary>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected virtual void OnBGChanged(EventArgs e)
        {
            // Checks for null first, because raising the event with no subscribers would throw.
            if (_BGChanged != null)
                _BGChanged(this, e);
        }
        #endregion

        #region static properties
        /// <summary>
        /// The default DocumentKey.
        /// </summary>
        public static string DocumentKey
        {
            get
            {
                // Fixed key used to identify this kind of document.
                return "BGDocument";
            }
        }
        #endregion

        #region properties
        /// <summary>
        /// The Costcenter the BG Document is initialized for.
        /// </summary>
        public CostCenterBase CostCenter
        {
            get
            {
                return _CostCenter;
            }
        }

        IUserManagementService UmService
        {
            get
            {
                // Looked up once and cached; an exception is thrown if the service is missing, so
                // this getter never returns null.
                if (_UmService == null)
                {
                    _UmService = ServiceManager.GetService<IUserManagementService>();
                    if (_UmService == null)
                    {
                        // BG-1005
                        throw new Exception("um service not found.");
                    }
                }

                return _UmService;
            }
        }

        IUIService UiService
        {
            get
            {
                if (_UIService == null)
                {
                    // Cached like UmService; reset to null on close so a later access fetches the
                    // service again.
                    _UIService = ServiceManager.GetService<IUIService>();

                    if (_UIService == null)
                    {
                        // BG-1005
                        throw new Exception("ui service not found.");
                    }
                }
                return _UIService;
            }
        }
        #endregion

        #region ctor
        /// <summary>
        /// Ctor of the BGdocument
        /// </summary>
        public BGDocument(CostCenterBase selectedCostcenter)
            : base()
        {
            _CostCenter = selectedCostcenter;            

            // This subscription is removed in OnClosed; the handler keeps the document reachable
            // from the service until then.
            UmService.CostCenterSelectionChanged += new EventHandler(UmService_CostCenterSelectionChanged);
            // OnChildWindowActivated active ensures that the buttons are set after moving the GuiMgrView
            // between different containers.
            AppRuntime.LayoutManager.ChildWindowActivated +=new ChildWindowNotifyEventHandler(OnChildWindowActivated);
            // This line unsubscribes a handler that was never added, so OnChildWindowDeactivated
            // is never attached by this document.
            AppRuntime.LayoutManager.ChildWindowDeactivated -=new ChildWindowNotifyEventHandler(OnChildWindowDeactivated);
        }
        #endregion

        #region properties for HostableWindow interface implementation

        /// <summary>
        /// The title that is displayed in the hosting container. This property doesn't 
        /// depend on document states (like modified document).
        /// </summary>
        public override string Title
        {
            get
            {
                // Needs a non-null cost center from the constructor, or Title throws.
                return String.Format("{0} {1}", SR.BG_BGManagement, _CostCenter.Name);
            }
        }

        /// <summary>
        /// Returns the long title that is displayed somewhere (f.e. in the title bar of forms or child windows). 
        /// This property may depend on document states (like modified document).
        /// </summary>
        public override string LongTitle
        {
            get
            {
                // The subview title is appended only when it is set and differs from the document
                // title, so the same text never appears twice.
                if (!String.IsNullOrEmpty(_SubViewTitle) &&
                    !_SubViewTitle.Equals(this.Title))
                    return String.Format("{0} ({1})", this.Title, _SubViewTitle);
                else
                    return this.Title;
            }
        }
        #endregion 

        /// <summary>
        /// Unique document id.
        /// </summary>
        /// <remarks>
        /// This property is read-only.
        /// </remarks>
        /// <value>String representing Unique document id</value>
        public override string DocumentId
        {
            get
            {
                return SR.BG_BGDocumentId;
            }
        }
        #region event forwarding overrides
        protected override void OnClosed(FormClosedEventArgs e)
        {
            // disable the CancelButton
            if( UiService != null)
            {
                UiService["Patient.RootData.Cancel"].Enabled = false;
                // the ui service will be disposed when the browser will be closed
                _UIService = null;
            }

            _SubViewTitle = null;
            
            // The field is checked instead of the property so a close without any earlier use does
            // not fetch the service just to unsubscribe.
            if( _UmService != null )
            {
                UmService.CostCenterSelectionChanged -= new EventHandler(UmService_CostCenterSelectionChanged);
                _UmService = null;
            }
            
            // Must be removed here, or the layout manager keeps calling into a closed document.
            AppRuntime.LayoutManager.ChildWindowActivated -= new ChildWindowNotifyEventHandler(OnChildWindowActivated);
            AppRuntime.LayoutManager.ChildWindowDeactivated -= new ChildWindowNotifyEventHandler(OnChildWindowDeactivated);
            
            base.OnClosed(e);
        }

        /// <summary>
        /// Process all on-demand required item states and assigns command handlers etc.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnChildWindowActivated(object sender, ChildWindowNotifyEventArgs e)
        {
            // The event fires for every child window, so only this document's own activation
            // rewires the shared cancel command.
            if( this.Equals(e.Document) )
            {
                // close instead of cancel, BG does not have a cancel system
                UiService["Patient.RootData.Cancel"].CommandHandler = new CommandEventHandler(OnCommandClose);
                // It is important that the CommandHandler will be set first and the Button assigned second. When
                // done in another way the ribbonMenu of oao will be cut off.
                ((UIBase)UiService.GetButton("ribbon.cancel")).LinkedCommand = UiService["Patient.RootData.Cancel"];

                UiService["Patient.RootData.Cancel"].Enabled = true;
            }
        }
        /// <summary>
        /// Handles the ChildWindow deactivated event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnChildWindowDeactivated(object sender, ChildWindowNotifyEventArgs e)
        {
        }			

        #endregion

        #region subview management

        /// <summary>
        /// Initializes subviews.
        /// </summary>
        /// <remarks>
        /// If no treeview and toolbarproviders are created within the derived document during that point, than it needs to be overriden
        /// and a document wide instance of treeview must be deliviered by treeview provider. Derived document can than handle suitable instances of 
        /// treeview and toolbarstack.
        /// </remarks>
        /// <param name="childWindow">Containing childWindow.</param>
        protected override void InitSubViews(IChildWindow childWindow)
        {
            base.InitSubViews(childWindow);

            _BGManagementView = new BGManagementView();
            childWindow.AddSubView(
                                BGManagementView.DefaultSubViewKey,
                                _BGManagementView,
                                SR.BG_BGManagement
                    );
            // Runs after AddSubView so the view is already hosted when its controls are
            // initialized.
            _BGManagementView.InitializeControls();
        }
        #endregion
        /// <summary>
        /// Forces the document to update the document title with the subViewTitle.
        /// </summary>
        /// <param name="subViewTitle">subView to update document title.</param>
        internal void ForceUpdateTitle(string subViewTitle)
        {
            _SubViewTitle = subViewTitle;
            // Raising TitleChanged makes the host read LongTitle again, which now includes the new
            // subview title.
            OnTitleChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Called when [um service cost center selection changed].
        /// </summary>
        void UmService_CostCenterSelectionChanged(object sender, EventArgs e)
        {
        }

        #region CommandHandler

        [ExecuteHandler("Patient.RootData.Cancel")]
        void OnCommandClose(object sender, CommandEventArgs e)
        {
            // Closes the active child window, which is expected to be this document because the
            // handler is only assigned when it becomes active.
            AppRuntime.LayoutManager.ActiveChildWindow.Close();
        }

        #endregion
    }
}

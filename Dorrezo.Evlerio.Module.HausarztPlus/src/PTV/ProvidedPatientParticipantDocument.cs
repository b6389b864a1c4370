/*
 * Builds a document view that shows an integrated-care participant sub view for the selected cost
 * center, and a sub view class with lazily resolved services. The document looks up the user
 * management and UI services on first use through ServiceManager. Its constructor wires it to cost
 * center and layout manager events, and OnClosed removes those handlers again. While its child
 * window is active, the document points the ribbon cancel button at its own close command. The sub
 * view class resolves seven services on demand, skips the lookup in design mode, and drops most
 * cached ones when it closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Dorrezo.Common;

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Evlerio.Module.HausarztPlus;

namespace Dorrezo.Evlerio.Module.HausarztPlus.PTV
{
    /// <summary>
    /// This <see cref="Dorrezo.Evlerio.Client.DocumentView.Document"/> show the ProvidedPatientParticipantView
    /// </summary>
    class ProvidedPatientParticipantDocument : Dorrezo.Evlerio.Client.DocumentView.Document
    {
        /// <summary>
        /// Created only in InitSubViews when the integrated care contract check succeeds; otherwise
        /// it stays null.
        /// </summary>
        private ProvidedPatientParticipantView _ProvidedPatientParticipantView;

        /// <summary>
        /// Extra text that LongTitle shows in parentheses; set through ForceUpdateTitle and reset
        /// to null in OnClosed.
        /// </summary>
        private string _SubViewTitle;

        /// <summary>
        /// Backing fields for the lazy UmService and UiService properties; OnClosed resets them to
        /// null.
        /// </summary>
        IUserManagementService _UmService;
        IUIService _UIService;

        /// <summary>
        /// Cost center passed to the constructor; Title reads its Name.
        /// </summary>
        private CostCenterBase _CostCenter;

        /// <summary>
        /// Static key returned without any instance state.
        /// </summary>
        public static string DocumentKey
        {
            get { return "AnalysesDocument"; }
        }

        public CostCenterBase CostCenter
        {
            get { return this._CostCenter; }
        }

        /// <summary>
        /// Resolves the service on first access and caches it; throws rather than returning null
        /// when ServiceManager has none registered.
        /// </summary>
        private IUserManagementService UmService
        {
            get
            {
                if (_UmService == null)
                {
                    _UmService = ServiceManager.GetService<IUserManagementService>();

                    if (_UmService == null)
                        throw new Exception("um service not found.");
                }
                return _UmService;
            }
        }



        /// <summary>
        /// Same lazy pattern as UmService: fetched once, cached, and an exception if the service is
        /// not registered.
        /// </summary>
        private IUIService UiService
        {
            get
            {
                if (_UIService == null)
                {
                    _UIService = ServiceManager.GetService<IUIService>();

                    if (_UIService == null)
                        throw new Exception("ui service not found.");
                }
                return _UIService;
            }
        }

        /// <summary>
        /// Private delegate storage behind StatisticChanged; the custom add and remove accessors
        /// combine and remove handlers on it directly.
        /// </summary>
        event EventHandler _StatisticChanged;
        public event EventHandler StatisticChanged
        {
            add { this._StatisticChanged = (EventHandler)Delegate.Combine(this._StatisticChanged, value); }
            remove { this._StatisticChanged = (EventHandler)Delegate.Remove(this._StatisticChanged, value); }
        }

        /// <summary>
        /// Raises StatisticChanged with this document as sender; does nothing when no handler is
        /// attached.
        /// </summary>
        protected virtual void OnStatisticChanged(EventArgs e)
        {
            if (this._StatisticChanged != null)
            {
                this._StatisticChanged(this, e);
            }
        }

        /// <summary>
        /// The constructor reads UmService, so creating the document throws if the user management
        /// service is not registered; the handlers attached here are detached in OnClosed.
        /// </summary>
        public ProvidedPatientParticipantDocument(CostCenterBase selectedCostcenter)
        {
            this._CostCenter = selectedCostcenter;

            UmService.CostCenterSelectionChanged += new EventHandler(UmService_CostCenterSelectionChanged);
            AppRuntime.LayoutManager.ChildWindowActivated += new ChildWindowNotifyEventHandler(OnChildWindowActivated);
            AppRuntime.LayoutManager.ChildWindowDeactivated -= new ChildWindowNotifyEventHandler(OnChildWindowDeactivated);
        }

        public override string Title
        {
            get
            {
                return string.Format("{0} {1}", SR.Analyses, this._CostCenter.Name);
            }
        }

        /// <summary>
        /// Appends the sub view title in parentheses when it is set and differs from Title, e.g.
        /// Title "Analyses North" with sub title "Details" gives "Analyses North (Details)"; a
        /// null, empty or identical sub title yields Title alone.
        /// </summary>
        public override string LongTitle
        {
            get
            {
                if (!string.IsNullOrEmpty(this._SubViewTitle) && !this._SubViewTitle.Equals(Title))
                    return string.Format("{0} ({1})", Title, this._SubViewTitle);

                return Title;
            }
        }

        public override string DocumentId
        {
            get
            {
                return "PTVDocumentId";
            }
        }

        /// <summary>
        /// Disables the shared cancel command that OnChildWindowActivated enabled, then drops
        /// cached services and event handlers before the base close logic runs.
        /// </summary>
        protected override void OnClosed(FormClosedEventArgs e)
        {
            if (UiService != null)
            {
                UiService["Patient.RootData.Cancel"].Enabled = false;
                _UIService = null;
            }

            this._SubViewTitle = null;

            // Tests the field instead of the property so that closing does not trigger a fresh
            // service lookup.
            if (_UmService != null)
            {
                UmService.CostCenterSelectionChanged -= new EventHandler(UmService_CostCenterSelectionChanged);
                _UmService = null;
            }

            // Detaching with new delegate instances works because delegate removal matches by
            // target object and method.
            AppRuntime.LayoutManager.ChildWindowActivated -= new ChildWindowNotifyEventHandler(OnChildWindowActivated);
            AppRuntime.LayoutManager.ChildWindowDeactivated -= new ChildWindowNotifyEventHandler(OnChildWindowDeactivated);

            base.OnClosed(e);
        }

        /// <summary>
        /// Layout manager events fire for every child window, so the handler returns early for
        /// documents other than this one.
        /// </summary>
        private void OnChildWindowActivated(object sender, ChildWindowNotifyEventArgs e)
        {
            if (e.Document != this)
                return;

            // Binds the shared cancel command to this document's close handler and links the
            // ribbon cancel button to that command before enabling it.
            UiService["Patient.RootData.Cancel"].CommandHandler = new CommandEventHandler(OnCommandClose);
            (UiService.GetButton("ribbon.cancel") as UIBase).LinkedCommand = UiService["Patient.RootData.Cancel"];

            UiService["Patient.RootData.Cancel"].Enabled = true;
        }

        private void OnChildWindowDeactivated(object sender, ChildWindowNotifyEventArgs e)
        {
        }

        /// <summary>
        /// Adds the participant sub view only when the cost center currently selected in UmService
        /// (not the stored _CostCenter) has the IV accounting mode and at least one integrated care
        /// contract with function "VERT1482" for today; otherwise only what the base adds is shown.
        /// </summary>
        protected override void InitSubViews(IChildWindow childWindow)
        {
            base.InitSubViews(childWindow);

            bool hasStatisticRights = World.Instance.CurrentUser.Rights.Statistic;
            bool hasPTVLicense = AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.PTV);

            // Collects distinct accounting modes, e.g. infos with modes HzV, IV, HzV give the list
            // HzV, IV.
            List<AccountingMode> abrechnungsarten = new List<AccountingMode>();
            List<AbrechnungsInfo> infos =
                new List<AbrechnungsInfo>(this.UmService.GetSelectedCostCenter().AbrechnungsInfos);
            foreach (AbrechnungsInfo info in infos)
            {
                if (!abrechnungsarten.Contains(info.AbrechnungsArt))
                    abrechnungsarten.Add(info.AbrechnungsArt);
            }

            // Of these flags only isIGV influences whether a sub view is added.
            bool isNormalScheinBilling = abrechnungsarten.Contains(AccountingMode.Gesetzlich);
            bool isHzV = abrechnungsarten.Contains(AccountingMode.HzV);
            bool isBTag = abrechnungsarten.Contains(AccountingMode.BTag);
            bool isIGV = abrechnungsarten.Contains(AccountingMode.IV);

            if (isIGV)
            {
                List<IntegratedCareContract> contracts =
                    World.Instance.IntegratedCareContracts.getIntegratedCareContractsWithFunction(this.UmService.GetSelectedCostCenter(),
                                                                                                   "VERT1482",
                                                                                                   DateTime.Today,
                                                                                                   true);
                // A null result and an empty list are both treated as no matching contract.
                bool hasVert1482 = contracts != null && contracts.Count > 0;

                if (hasVert1482)
                {
                    this._ProvidedPatientParticipantView = new ProvidedPatientParticipantView();
                    childWindow.AddSubView(ProvidedPatientParticipantView.DefaultSubViewKey,
                                           this._ProvidedPatientParticipantView,
                                           SR.ProvidedPatientParticipantView);

                    // Runs after AddSubView, so the view initializes once it is registered with
                    // the child window.
                    this._ProvidedPatientParticipantView.InitializeControls();

                }
            }
        }

        /// <summary>
        /// Lets a sub view set the parenthesized part of LongTitle; raising OnTitleChanged makes
        /// listeners read the title again.
        /// </summary>
        internal void ForceUpdateTitle(string subViewTitle)
        {
            this._SubViewTitle = subViewTitle;

            OnTitleChanged(EventArgs.Empty);
        }

        private void UmService_CostCenterSelectionChanged(object sender, EventArgs e)
        {
        }

        #region Command Handler


        /// <summary>
        /// Closes whichever child window is active; this handler is attached in
        /// OnChildWindowActivated only when this document's window becomes active.
        /// </summary>
        [ExecuteHandler("Patient.RootData.Cancel")]
        void OnCommandClose(object sender, CommandEventArgs e)
        {
            AppRuntime.LayoutManager.ActiveChildWindow.Close();
        }

        #endregion


    }

    /// <summary>
    /// Kept out of the designer toolbox.
    /// </summary>
    [ToolboxItem(false)]
    public class PPPSubView : SubView
    {
        #region SubView Attributes

        /// <summary>
        /// Backing fields for the lazy service properties below; in design mode they stay null.
        /// </summary>
        IPatientRecordService _PhrService;
        IPatientManagementService _PmService;
        IPrintService _PrintService;
        IPdfHandlingService _PdfService;
        IScheinManagementService _SmService;
        IUIService _UiService;
        IUserManagementService _UmService;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Every service property follows one pattern: in design mode it returns null without a
        /// lookup; otherwise it fetches from ServiceManager once, caches the result and throws if
        /// nothing is registered. Hidden serialization keeps the designer from writing these
        /// properties into generated code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected IPatientRecordService PhrService
        {
            get
            {
                if (_PhrService == null && !DesignMode)
                {
                    _PhrService = ServiceManager.GetService<IPatientRecordService>();

                    if (_PhrService == null)
                        throw new Exception("PHR service not found");
                }
                return _PhrService;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected IPatientManagementService PmService
        {
            get
            {
                if (_PmService == null && !DesignMode)
                {
                    _PmService = ServiceManager.GetService<IPatientManagementService>();

                    if (_PmService == null)
                        throw new Exception("PM service not found");
                }
                return _PmService;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected IPrintService PrintService
        {
            get
            {
                if (_PrintService == null && !DesignMode)
                {
                    _PrintService = ServiceManager.GetService<IPrintService>();

                    if (_PrintService == null)
                        throw new Exception("print service not found.");
                }
                return _PrintService;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected IPdfHandlingService PdfService
        {
            get
            {
                if (_PdfService == null && !DesignMode)
                {
                    _PdfService = ServiceManager.GetService<IPdfHandlingService>();

                    if (_PdfService == null)
                        throw new Exception("pdf service not found.");
                }
                return _PdfService;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected IScheinManagementService SmService
        {
            get
            {
                if (_SmService == null && !DesignMode)
                {
                    _SmService = ServiceManager.GetService<IScheinManagementService>();

                    if (_SmService == null)
                        throw new Exception("SM service not found");
                }
                return _SmService;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected IUIService UiService
        {
            get
            {
                if (_UiService == null && !DesignMode)
                {
                    _UiService = ServiceManager.GetService<IUIService>();

                    if (_UiService == null)
                        throw new Exception("ui service not found.");
                }
                return _UiService;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected IUserManagementService UmService
        {
            get
            {
                if (_UmService == null && !DesignMode)
                {
                    _UmService = ServiceManager.GetService<IUserManagementService>();

                    if (_UmService == null)
                        throw new Exception("um service not found.");
                }
                return _UmService;
            }
        }

        #endregion

        #region Constructor and Initialization methods

        /// <summary>
        /// Default constructor of the sub view.
        /// </summary>
        public PPPSubView()
        {
            // Applies the designer resources and names the control before any service is touched.
            InitializeComponent();
        }

        /// <summary>
        /// Initializes all controls after data have been partially initialized previously.
        /// </summary>
        public virtual void InitializeControls()
        {
            // The as cast gives null instead of throwing when the hosting document is of another
            // type.
            ProvidedPatientParticipantDocument documentView = Document as ProvidedPatientParticipantDocument;
        }

        #endregion

        #region UI events

        /// <summary>
        /// Layout of the parent form is suspended around the body, and ResumeLayout sits in finally
        /// so layout resumes even if the body throws.
        /// </summary>
        protected override void OnShowUI(EventArgs e)
        {
            base.OnShowUI(e);
            ProvidedPatientParticipantDocument providedPatientParticipantDocument = Document as ProvidedPatientParticipantDocument;
           

            
            ParentForm.SuspendLayout();
            try
            {
            }
            finally
            {
                ParentForm.ResumeLayout();
            }
        }

        /// <summary>
        /// Drops the cached PM, print, SM, UI and UM services so that a later property access looks
        /// them up again; base.OnClosed runs last.
        /// </summary>
        protected override void OnClosed(FormClosedEventArgs e)
        {
            _PmService = null;
            _PrintService = null;
            _SmService = null;
            _UiService = null;
            _UmService = null;

            base.OnClosed(e);
        }

        /// <summary>
        /// Virtual hook for derived views; this class ignores the row count.
        /// </summary>
        public virtual void SetPagingTotalRowCount(int totalRowCount)
        {
        }

        #endregion

        #region Implementation details

        /// <summary>
        /// Releases the resources used by the sub view.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only on an explicit Dispose call, not during
            // finalization.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// This method completely handles the initialization of the controls the belong to 
        /// this sub view and positions them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PPPSubView));
            this.SuspendLayout();
            // 
            // PTVSubView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PTVSubView";
            this.ResumeLayout(false);

        }

        #endregion

    }
}

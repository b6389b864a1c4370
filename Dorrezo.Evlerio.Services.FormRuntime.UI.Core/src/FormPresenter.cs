/*
 * Wraps a form runtime object and drives an IFormView for it. Nearly every public member first
 * checks for disposal and then forwards to the runtime that Initialize supplies, so Initialize
 * must run before any member that reads the runtime. The runtime pushes rendered pages and unload
 * notices through two events, which the presenter passes on to the view. The framework-triggered
 * save, abort, print and central print paths validate, save or prompt first and end in Teardown.
 * Teardown either disposes the presenter or closes the view, and two latches plus the _Teardown
 * and _Disposing flags stop these paths from re-entering each other. Subclasses decide how the
 * view is shown, closed, brought to front and checked for display and active state.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Contract;
using Dorrezo.Evlerio.Services.Printing.Common.PrintDocumentObjects;
using Dorrezo.Common;
using Dorrezo.Common.Validation;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Fxr.Presentation;
using Dorrezo.Fxr.Util;
using BindingContext = Dorrezo.Fxr.Foundation.BindingContext;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Core
{
    public abstract class FormPresenter : Presenter<IFormView>, IClientForm
    {
        /// <summary>
        /// Both dependencies are required and Guard rejects null. The runtime and configuration
        /// arrive later through Initialize, so until then any member that reads _FormRuntime or
        /// _Configuration has nothing to work on.
        /// </summary>
        protected FormPresenter(IPrintGateway printGateway, IFormRuntimeIntegrationService integrationService)
        {
            Guard.ArgumentNotNull(printGateway, "printGateway");
            Guard.ArgumentNotNull(integrationService, "integrationService");
            _PrintGateway = printGateway;
            _IntegrationService = integrationService;
        }
    
        #region IForm Members

        /// <summary>
        /// Like most members below, it checks disposal first, so a disposed presenter throws
        /// ObjectDisposedException instead of reading a runtime that Dispose releases and sets to
        /// null.
        /// </summary>
        public string InstanceId
        {
            get
            {
                ThrowOnAlreadyDisposed();
                return _FormRuntime.InstanceId;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                ThrowOnAlreadyDisposed();
                return _FormRuntime.IsReadOnly;
            }
        }

        public bool ViewIsDisplayed
        {
            get
            {
                ThrowOnAlreadyDisposed();
                return DetermineDisplayState();
            }
        }

        public bool ViewIsActive
        {
            get
            {
                ThrowOnAlreadyDisposed();
                return DetermineActiveState();
            }
        }

        public bool HasLoadedModel
        {
            get
            {
                ThrowOnAlreadyDisposed();
                return _FormRuntime.HasLoadedModel;
            }
        }

        public DateTime DateCreated
        {
            // Reads the runtime directly, with no disposal check.
            get { return _FormRuntime.DateCreated; }
        }

        public bool IsDisposed
        {
            // Has no disposal check, so callers such as InstanceTracker can test it after disposal
            // without an exception.
            get { return _IsDisposed; }
        }

        public object Owner
        {
            get
            {
                ThrowOnAlreadyDisposed();
                return _FormRuntime.Owner;
            }
        }

        public int PagesTotal
        {
            get
            {
                ThrowOnAlreadyDisposed();
                return _FormRuntime.PagesTotal;
            }
        }

        public string UniqueName
        {
            get
            {
                ThrowOnAlreadyDisposed();
                return _FormRuntime.UniqueName;
            }
        }

        public DateTime ValidFrom
        {
            get
            {
                ThrowOnAlreadyDisposed();
                return _FormRuntime.ValidFrom;
            }
        }

        public string DisplayName
        {
            get
            {
                ThrowOnAlreadyDisposed();
                return _FormRuntime.DisplayName;
            }
        }

        public string AlternativeDisplayName
        {
            get
            {
                ThrowOnAlreadyDisposed();
                return _FormRuntime.AlternativeDisplayName;
            }
        }

        public string Description
        {
            get
            {
                ThrowOnAlreadyDisposed();
                return _FormRuntime.Description;
            }
        }

        public DateTime ValidTo
        {
            get
            {
                ThrowOnAlreadyDisposed();
                return _FormRuntime.ValidTo;
            }
        }

        public Version Version
        {
            get
            {
                ThrowOnAlreadyDisposed();
                return _FormRuntime.Version;
            }
        }

        public string Author
        {
            get
            {
                ThrowOnAlreadyDisposed();
                return _FormRuntime.Author;
            }
        }

        public string PublicationState
        {
            get
            {
                ThrowOnAlreadyDisposed();
                return _FormRuntime.PublicationState;
            }
        }

        public string CompletionState
        {
            get
            {
                ThrowOnAlreadyDisposed();
                return _FormRuntime.CompletionState;
            }
        }

        public bool IsNew
        {
            get
            {
                ThrowOnAlreadyDisposed();
                return _FormRuntime.IsNew;
            }
        }

        public ReferenceRecord Identity
        {
            get
            {
                ThrowOnAlreadyDisposed();
                return _FormRuntime.Identity;
            }
        }

        public bool IsDirty()
        {
            ThrowOnAlreadyDisposed();
            return _FormRuntime.IsDirty();
        }

        /// <summary>
        /// If the view is not yet displayed, the runtime is first asked to display page one. User
        /// code can abort the form during that step, and in that case the view is never shown. An
        /// already displayed view is only brought to the front.
        /// </summary>
        public void ShowView()
        {
            ThrowOnAlreadyDisposed();
            if (!ViewIsDisplayed)
            {
                _FormRuntime.PerformViewOperation(ViewOperation.DisplayFirstPage);
                if (!_FormRuntime.IsAborted)
                {
                    ShowViewInternal();
                }
            }
            else
            {
                BringViewToFrontInternal();
            }
        }
        
        public void CloseView()
        {
            ThrowOnAlreadyDisposed();
        
            // While this lambda runs the closing latch is held, and IsTryingToCloseView reports
            // true.
            _ClosingLatch.RunInsideLatch(
                () =>
                    {
                        if (ViewIsDisplayed)
                        {
                            // When teardown started from the view itself through
                            // ViewDrivenTeardown, the view is already closing, so only the runtime
                            // is told to close its active view.
                            if (!_ViewDrivenTeardownLatch.IsLatched)
                            {
                                CloseViewInternal();
                            }
                            _FormRuntime.PerformViewOperation(ViewOperation.CloseActiveView);
                        }
                        // When reached from Teardown the _Teardown flag is already set, so this
                        // call returns at once. When CloseView is called directly, it starts the
                        // full teardown, including the before-teardown veto.
                        Teardown();
                    });
        }


        /// <summary>
        /// The IsPreventedFromPrint and IsPreventedFromPrintButSave getters below return these same
        /// two fields.
        /// </summary>
        public bool PreventFromPrint
        {
            get { return _PreventFromPrint; }
            set { _PreventFromPrint = value; }
        }

        public bool PreventFromPrintButSave
        {
            get { return _PreventFromPrintButSave; }
            set { _PreventFromPrintButSave = value; }
        }

        public bool IsPreventedFromPrint
        {
            get { return _PreventFromPrint; }
        }

        public bool IsPreventedFromPrintButSave
        {
            get { return _PreventFromPrintButSave; }
        }

        public void EnableAllViewElements()
        {
            ThrowOnAlreadyDisposed();
            _FormRuntime.EnableAllViewElements();
        }

        public void DisableAllViewElements()
        {
            ThrowOnAlreadyDisposed();
            _FormRuntime.DisableAllViewElements();
        }

        /// <summary>
        /// A save event is raised through IFormRecordManagementService only when the result carries
        /// an identity with an Id above zero. A null result, a null identity or an Id of 0 skips
        /// it, and the result is returned unchanged.
        /// </summary>
        public SaveResult<ReferenceRecord> Save()
        {
            ThrowOnAlreadyDisposed();
            SaveResult<ReferenceRecord> result = _FormRuntime.Save(CreateParameters());
            if (result != null && result.Identity != null && result.Identity.Id > 0)
            {
                ServiceManager.GetService<IFormRecordManagementService>().ThrowFormSaved(result.Identity.Id);
            }
            return result;
        }

        /// <summary>
        /// Passing false means no print settings are offered. Unlike FrameworkTriggeredPrint, this
        /// path does not validate first and does not tear the form down.
        /// </summary>
        public bool TryPrint()
        {
            ThrowOnAlreadyDisposed();
            return _PrintGateway.TryPrint(this, CreateParameters(), false);
        }

        public bool TryPrintViaPrintPreview()
        {
            ThrowOnAlreadyDisposed();
            return _PrintGateway.TryPrintViaPrintPreview(this, CreateParameters());
        }

        public FormularPrintDocument ToPrintDocument()
        {
            ThrowOnAlreadyDisposed();
            return _FormRuntime.ToPrintDocument();
        }

        public ReadOnlyCollection<Image> ToImage()
        {
            ThrowOnAlreadyDisposed();
            return _FormRuntime.ToImage();
        }

        #endregion

        #region IComponentContainer Members

        public DataContext DataContext
        {
            get { return _FormRuntime.DataContext; }
        }

        public BindingContext BindingContext
        {
            get { return _FormRuntime.BindingContext; }
        }

        #endregion

        #region IComponentQueryable Members

        public Component Find(Predicate<Component> predicate)
        {
            ThrowOnAlreadyDisposed();
            return _FormRuntime.Find(predicate);
        }

        public Component[] FindAll(Predicate<Component> predicate)
        {
            ThrowOnAlreadyDisposed();
            return _FormRuntime.FindAll(predicate);
        }

        public T FindAndCast<T>(Predicate<Component> predicate) where T : Component
        {
            ThrowOnAlreadyDisposed();
            return _FormRuntime.FindAndCast<T>(predicate);
        }

        public Component FindById(string id)
        {
            ThrowOnAlreadyDisposed();
            return _FormRuntime.FindById(id);
        }

        public T FindByIdAndCast<T>(string id) where T : Component
        {
            ThrowOnAlreadyDisposed();
            return _FormRuntime.FindByIdAndCast<T>(id);
        }

        public void ForEach(Action<Component> action)
        {
            ThrowOnAlreadyDisposed();
            _FormRuntime.ForEach(action);
        }

        public void ForEachMatch(Predicate<Component> predicate, Action<Component> action)
        {
            ThrowOnAlreadyDisposed();
            _FormRuntime.ForEachMatch(predicate, action);
        }

        #endregion

        #region IClientForm Members

        /// <summary>
        /// Example: DisplayName "Invoice", three visible pages and no page displayed yet gives
        /// "Invoice, " + Resources.Page + ": 1 / 3". With one visible page the caption is the
        /// display name alone.
        /// </summary>
        public virtual string CreateCaption()
        {
            StringBuilder captionBuilder = new StringBuilder();
            captionBuilder.AppendFormat("{0}", _FormRuntime.DisplayName);
            if (_FormRuntime.VisiblePagesTotal > 1)
            {
                captionBuilder.AppendFormat(", {0}: {1} / {2}", Resources.Page,
                                            (_FormRuntime.NumberOfDisplayedPage ?? FirstPage), _FormRuntime.VisiblePagesTotal);
            }

            return captionBuilder.ToString();
        }

        /// <summary>
        /// Teardown runs only after a successful save. A failed save shows its notifications and
        /// keeps the form open, and when configuration prevents saving, TrySave returns false and
        /// nothing happens.
        /// </summary>
        public void FrameworkTriggeredSave()
        {
            WhenSavedSuccessfullyDo(Teardown);
        }

        public void FrameworkTriggeredAbort()
        {
            // CancelAbort from user code skips closing entirely, DontAskForSaving closes without asking to
            // save, and any other result falls through to the unsaved-data prompt.
            bool abortOperation = false;
            bool signalAbort = false;
            // A read-only form skips both the user-code event and the save prompt and goes
            // straight to Teardown.
            if (!IsReadOnly)
            {
                AbortResult abortResult = EventBeforeAborting();
                switch (abortResult)
                {
                    case AbortResult.CancelAbort:
                        {
                            abortOperation = true;
                            break;
                        }
                    case AbortResult.DontAskForSaving:
                        {
                            signalAbort = true;
                            break;
                        }
                    default:
                        {
                            break; //Nothing to do here
                        }
                }
            }
            if (!IsReadOnly && !abortOperation && !signalAbort)
            {
                // True here means the user cancelled or the save failed, and that keeps the form
                // open.
                abortOperation = ProtectAgainstUnsafedData();
            }

            if (!abortOperation)
            {
                Teardown();
            }
        }

        public void FrameworkTriggeredPrint(bool showSettings)
        {
            // Any validation notification blocks printing and is shown in the view instead.
            // Teardown follows only when the print gateway reports success.
            NotificationResult notificationResult = _FormRuntime.Validate();
            if (notificationResult != null && notificationResult.NotificationCollection != null && notificationResult.NotificationCollection.ContainsNotifications)
            {
                View.ShowNotifications(notificationResult.NotificationCollection, notificationResult.DisplayArt);
            }
            else
            {
                if(_PrintGateway.TryPrint(this, CreateParameters(), showSettings))
                {
                    Teardown();
                }
            }
        }

        public void FrameworkTriggeredPrintPreveiw()
        {
            // Same rules as FrameworkTriggeredPrint, with printing done through the print preview.
            NotificationResult notificationResult = _FormRuntime.Validate();
            if (notificationResult != null && notificationResult.NotificationCollection != null && notificationResult.NotificationCollection.ContainsNotifications)
            {
                View.ShowNotifications(notificationResult.NotificationCollection, notificationResult.DisplayArt);
            }
            else
            {
                if (_PrintGateway.TryPrintViaPrintPreview(this, CreateParameters()))
                {
                    Teardown();
                }
            }
        }

        public void FrameworkTriggeredCentralPrint()
        {
            // Central printing happens only after a successful save. Once CentralPrint returns,
            // Teardown runs whatever the print outcome.
            WhenSavedSuccessfullyDo(
                () =>
                    {
                        _PrintGateway.CentralPrint(this, CreateParameters());
                        Teardown();
                    });
        }

        public AbortResult EventBeforeAborting()
        {
            return _FormRuntime.EventBeforeAborting();
        }

        /// <summary>
        /// True means teardown must not happen, since Teardown returns when this is true. Once the
        /// runtime has been released and set to null this also returns true, so Teardown then does
        /// nothing.
        /// </summary>
        public bool EventBeforeTearDown()
        {
            return _FormRuntime == null || _FormRuntime.EventBeforeTearDown();
        }

        /// <summary>
        /// Returns true when closing must stop. The prompt appears only when data protection is on,
        /// saving is allowed and the form is dirty. Yes tries to save and stops on failure, and
        /// Cancel always stops. No lets the close go ahead and signals the runtime that work was
        /// aborted.
        /// </summary>
        public bool ProtectAgainstUnsafedData()
        {
            bool userHasDecidedAgainstAbortOrSave = false;
            if (!_Configuration.DataProtectionIsDisabled)
            {
                if (!_Configuration.IsPreventFromSave && IsDirty())
                {
                    DialogResult dialogResult = View.AskUserToSaveChanges(IsNew);

                    switch (dialogResult)
                    {
                        case DialogResult.Yes:
                            {
                                if (!TrySave())
                                {
                                    userHasDecidedAgainstAbortOrSave = true;
                                }
                                break;
                            }
                        case DialogResult.Cancel:
                            {
                                userHasDecidedAgainstAbortOrSave = true;
                                break;
                            }
                        default:
                            {
                                //Nothing to do here
                                break; 
                            }
                    }

                    SignalAbortToUserCodeIfNeeded(dialogResult == DialogResult.No);
                }
            } 
            return userHasDecidedAgainstAbortOrSave;
        }

        /// <summary>
        /// Each navigation method asks the runtime for the target page and then calls the base
        /// presenter's Activate.
        /// </summary>
        public void LoadFirstPage()
        {
            _FormRuntime.PerformViewOperation(ViewOperation.DisplayFirstPage);
            Activate();
        }

        public void LoadPreviousPage()
        {
            _FormRuntime.PerformViewOperation(ViewOperation.DisplayPreviousPage);
            Activate();
        }

        public void LoadNextPage()
        {
            _FormRuntime.PerformViewOperation(ViewOperation.DisplayNextPage);
            Activate();
        }

        public void LoadLastPage()
        {
            _FormRuntime.PerformViewOperation(ViewOperation.DisplayLastPage);
            Activate();
        }

        /// <summary>
        /// Forwards to the virtual hook, which does nothing unless a subclass overrides it.
        /// </summary>
        public void ActivateView()
        {
            ActivateViewInternal();
        }

        public void Teardown()
        {
            // Stops the nested Teardown that CloseView starts when it is called from inside this
            // method.
            if (_Teardown)
            {
                return;
            }
            if (EventBeforeTearDown())
            {
                return;
            }

            // Set only for the close-or-dispose step, and cleared again afterwards so a later
            // teardown, for example after a veto, can run.
            _Teardown = true;

            if (InnerForm != null && InnerForm.Owner == RuntimeProperties.OwnerInstance)
            { //Die Form kann dispose werden, weil Sie von der Runtime erzeigt wurde, die Runtime
                // wird die Dipose ausfüllren.
                Dispose();
            }
            else
            {
                CloseView();
            }
            _Teardown = false;
        }

        /// <summary>
        /// Holding this latch tells CloseView that the view is already going away, so it does not
        /// call CloseViewInternal again.
        /// </summary>
        public void ViewDrivenTeardown()
        {
            _ViewDrivenTeardownLatch.RunInsideLatch(Teardown);
        }
        
        public bool IsTryingToCloseView
        {
            get { return _ClosingLatch.IsLatched; }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// CanDisposeNow makes repeated calls, and nested calls reached through CloseView and
        /// Teardown, do nothing. The event handlers are detached before the runtime is released so
        /// that no further rendering reaches the view. The finally block always runs the base
        /// dispose and clears _Disposing, even when closing throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (CanDisposeNow())
                {
                    // Set before CloseView because closing can lead back here through Teardown,
                    // and this flag turns that nested call into a no-op.
                    _Disposing = true;
                    CloseView();
                    if (_FormRuntime != null)
                    {
                        _FormRuntime.ViewRendered -= OnRenderUpdate;
                        _FormRuntime.ViewOnloading -= OnViewUnloading;

                        //Foxit2010 stuerzt bei OnClearMemory() hin deswegen davon abkoppeln
                        if (disposing)
                        {
                            var cb = new WaitCallback(
                                (state) =>
                                {
                                    try
                                    {
                                        _FormRuntime.Dispose();
                                        _FormRuntime = null;
                                    }
                                    catch (Exception ex)
                                    {
                                        if (ex == null)
                                        {
                                            throw;
                                        }
                                    }
                                });
                            ThreadPool.QueueUserWorkItem(cb);
                        }
                        else
                        {
                            _FormRuntime.Dispose();
                            _FormRuntime = null;
                        }

                        // Both assignments happen only when a runtime was present. A presenter
                        // disposed before Initialize keeps _IsDisposed false.
                        _IsDisposed = true;
                        _PrintGateway = null;
                    }
                }
            }
            finally
            {
                base.Dispose(disposing);
                _Disposing = false;
            }
        }

        /// <summary>
        /// False once disposal has finished or while a Dispose call is still running.
        /// </summary>
        private bool CanDisposeNow()
        {
            return !_IsDisposed && !_Disposing;
        }
        #endregion
        /// <summary>
        /// Reads the configuration, which exists only after Initialize.
        /// </summary>
        public bool IsLoadedFromMenu
        {
            get { return _Configuration.IsLoadedFromMenu; }
        }

        /// <summary>
        /// Gives subclasses the runtime itself. Teardown compares its Owner with
        /// RuntimeProperties.OwnerInstance to choose between disposing and closing.
        /// </summary>
        protected IClientForm<Control, ReferenceRecord> InnerForm
        {
            get { return _FormRuntime; }
        }

        protected virtual void ActivateViewInternal()
        {
        }

        /// <summary>
        /// Subscribed in Initialize and removed in Dispose. It passes the rendered control and its
        /// display settings to the view.
        /// </summary>
        protected virtual void OnRenderUpdate(object sender, ViewEventArgs<Control> renderArgs)
        {
            View.DisplayPage(renderArgs.View, renderArgs.Settings);
        }

        /// <summary>
        /// Subscribed in Initialize and removed in Dispose, so the view drops its current page
        /// whenever the runtime starts unloading one.
        /// </summary>
        protected virtual void OnViewUnloading(object sender, EventArgs e)
        {
            View.UnloadCurrentPage();
        }

        protected abstract void CloseViewInternal();
        protected abstract bool DetermineDisplayState();
        protected abstract bool DetermineActiveState();
        protected abstract void ShowViewInternal();
        protected abstract void BringViewToFrontInternal();

        #region Fields

        private bool _IsDisposed;
        private const int FirstPage = 1;
        private IPrintGateway _PrintGateway;
        private FormConfiguration _Configuration;
        private Dorrezo.Fxr.Presentation.IClientForm<Control, ReferenceRecord> _FormRuntime;
        private readonly IFormRuntimeIntegrationService _IntegrationService;
        /// <summary>
        /// Reentrancy flag for Teardown, see the guard at its start.
        /// </summary>
        private bool _Teardown;
        /// <summary>
        /// True only while the body of Dispose runs.
        /// </summary>
        private bool _Disposing;
        /// <summary>
        /// Held for the whole of CloseView and read by IsTryingToCloseView.
        /// </summary>
        private readonly Latch _ClosingLatch = new Latch();
        private bool _PreventFromPrint;
        private bool _PreventFromPrintButSave;
        /// <summary>
        /// Held for the whole of ViewDrivenTeardown and read by CloseView.
        /// </summary>
        private readonly Latch _ViewDrivenTeardownLatch = new Latch();

        #endregion

        #region internal methods

        /// <summary>
        /// Internal, so only this assembly supplies the runtime and configuration. Both are
        /// required, and the two runtime events are wired to the view here.
        /// </summary>
        internal void Initialize(Dorrezo.Fxr.Presentation.IClientForm<Control, ReferenceRecord> formRuntime, FormConfiguration configuration)
        {
            Guard.ArgumentNotNull(formRuntime, "formRuntime");
            Guard.ArgumentNotNull(configuration, "configuration");
            _FormRuntime = formRuntime;
            _Configuration = configuration;
            _FormRuntime.ViewRendered += OnRenderUpdate;
            _FormRuntime.ViewOnloading += OnViewUnloading;
        }

        #endregion
        
        #region private methods

        private void ThrowOnAlreadyDisposed()
        {
            if (_IsDisposed)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }
        }

        private void SignalAbortToUserCodeIfNeeded(bool signalIsNeeded)
        {
            if (signalIsNeeded)
            {
                _FormRuntime.SignalAbortOfWork();
            }
        }

        private void WhenSavedSuccessfullyDo(VoidHandler handler)
        {
            if (TrySave())
            {
                handler();
            }
        }
        
        /// <summary>
        /// When configuration prevents saving this returns false without calling Save. On a failed
        /// save the result's notifications are shown before false is returned.
        /// </summary>
        private bool TrySave()
        {
            if (IsSaveSupported)
            {
                SaveResult<ReferenceRecord> result = Save();
                if (!result.Succeeded)
                {
                    View.ShowNotifications(result.Notifications, result.DisplayArt);
                }
                return result.Succeeded;
            }
            return false;
        }

        protected bool IsSaveSupported
        {
            get { return !_Configuration.IsPreventFromSave; }
        }
        
        /// <summary>
        /// The integration service first fills in values from the configuration and then adds
        /// custom record text from the runtime. The three form keys are set last. ValidFrom is
        /// formatted with the invariant culture so the string does not depend on the user's locale.
        /// </summary>
        private OperationParameters CreateParameters()
        {

            OperationParameters operationParameter = new OperationParameters();
            _IntegrationService.CompleteParameters(operationParameter, _Configuration);
            _IntegrationService.FillParamtersWithCustomRecordText(operationParameter, _FormRuntime);
            operationParameter.SetData("FormDisplayName", GetFormDisplayName());
            operationParameter.SetData("FormUniqueName", _FormRuntime.UniqueName);
            operationParameter.SetData("FormValidFrom", _FormRuntime.ValidFrom.ToString(CultureInfo.InvariantCulture));
            return operationParameter;
        }

        /// <summary>
        /// Markers for a shortcut hint appended to a display name, such as "(Strg+S)" or "(Alt+S)".
        /// </summary>
        private const string _StrgShortcut = "(Strg";
        private const string _AltShortcut= "(Alt";
        
        /// <summary>
        /// Cuts the display name at the first "(Strg", or, only when that is absent, at the first
        /// "(Alt", and trims the rest. Example: "Order (Strg+O)" becomes "Order". Null or empty
        /// names are returned unchanged.
        /// </summary>
        private string GetFormDisplayName()
        {
            string onScreenDisplay = _FormRuntime.DisplayName;
            if (!string.IsNullOrEmpty(onScreenDisplay))
            {
                if(onScreenDisplay.Contains(_StrgShortcut))
                {
                    int shortCutIndex = onScreenDisplay.IndexOf(_StrgShortcut);
                    onScreenDisplay = onScreenDisplay.Substring(0, shortCutIndex).Trim();
                }
                else if(onScreenDisplay.Contains(_AltShortcut))
                {
                    int shortCutIndex = onScreenDisplay.IndexOf(_AltShortcut);
                    onScreenDisplay = onScreenDisplay.Substring(0, shortCutIndex).Trim();
                }
            }

            return onScreenDisplay;
        }


        #endregion

    }
}

using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Xml.XPath;
using Dorrezo.Evlerio.Services.Printing.Common.PrintDocumentObjects;
using Dorrezo.Common;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Fxr.Extensibility;

namespace Dorrezo.Fxr.Presentation
{
    /// <summary>
    /// Client form.
    /// </summary>
    public class ClientForm<TViewBaseControl, TIdentity>
        : IClientForm<TViewBaseControl, TIdentity>
    where TViewBaseControl
        : class
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ClientForm{TViewBaseControl, TIdentity}"/> class.
        /// </summary>
        /// <param name="presentationManager">The presentation manager.</param>
        /// <param name="decoratedForm">The decorated form.</param>
        public ClientForm(
            IPresentationManager<TViewBaseControl> presentationManager,
            IPersistenceEnabledForm<TIdentity> decoratedForm)
        {
            // Both dependencies are required; every member below calls through them without null
            // checks.
            Guard.ArgumentNotNull(presentationManager, "presentationManager");
            Guard.ArgumentNotNull(decoratedForm, "decoratedForm");

            _PresentationManager = presentationManager;
            // Page renders are relayed to the decorated form through this handler. Dispose nulls
            // the manager but never detaches the handler.
            _PresentationManager.ViewRendered +=
                OnViewRendered;
            _DecoratedForm = decoratedForm;
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Signals the decorated form that a page has been rendered.
        /// </summary>
        private void OnViewRendered(object sender,
                                    ViewEventArgs<TViewBaseControl> e)
        {
            // Every rendered view is reported to the decorated form as a page change, carrying the
            // render's settings.
            _DecoratedForm.SignalPageChanged(e.Settings);
        }

        #endregion

        #region Implementation of interface  IClientForm<IPresentationManager<BaseControl>, TIdentity>

        /// <summary>
        /// Gets or sets a value indicating whether this instance is read only.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is read only; otherwise, <c>false</c>.
        /// </value>
        public bool IsReadOnly
        {
            // This getter skips the disposed check; after Dispose the field is null and it throws
            // NullReferenceException.
            get
            {
                return _DecoratedForm.IsReadOnly;
            }
        }

        /// <summary>
        /// Disables all view elements displayed in the current <see cref="ViewSettings"/>.
        /// </summary>
        public void DisableAllViewElements()
        {
            // Throws ObjectDisposedException after Dispose, and InvalidOperationException when no
            // model is loaded.
            ThrowWhenAlreadyDisposed();
            ThrowWhenModelIsNotLoaded();
            // Applies to every form element in the tree, not only those on the shown page.
            ForEachMatch(
                Filters.FormElement,
                ViewActions.DisableFormElement);
        }

        /// <summary>
        /// Enables all view elements displayed in the current <see cref="ViewSettings"/>.
        /// </summary>
        public void EnableAllViewElements()
        {
            ThrowWhenAlreadyDisposed();
            ThrowWhenModelIsNotLoaded();
            ForEachMatch(
                Filters.FormElement,
                ViewActions.EnableFormElement);
        }

        /// <summary>
        /// Gets a value indicating whether this instance has active view.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance has active view; otherwise, <c>false</c>.
        /// </value>
        public bool HasActiveView
        {
            get
            {
                // Disposal is checked first; after Dispose the model check would otherwise
                // dereference a null field.
                ThrowWhenAlreadyDisposed();
                ThrowWhenModelIsNotLoaded();
                return _PresentationManager.ActiveView != null;
            }
        }

        /// <summary>
        /// Gets the currently visible control that represent the
        /// representation of the currently displayed page.
        /// </summary>
        public TViewBaseControl ActiveView
        {
            get
            {
                ThrowWhenAlreadyDisposed();
                ThrowWhenModelIsNotLoaded();
                return _PresentationManager.ActiveView;
            }
        }

        /// <summary>
        /// Gets the currently displayed page.
        /// </summary>
        /// <value>The visible page.</value>
        public Page CurrentlyDisplayedPage
        {
            get
            {
                ThrowWhenAlreadyDisposed();
                ThrowWhenModelIsNotLoaded();
                return _PresentationManager.DisplayedPage;
            }
        }

        /// <summary>
        /// Gets the number of the page being displayed
        /// </summary>
        public int? NumberOfDisplayedPage
        {
            get
            {
                ThrowWhenAlreadyDisposed();
                ThrowWhenModelIsNotLoaded();
                int? result = null;
                // A positive stored page number wins. Zero or below falls back to the shown page's
                // own Number, and null means neither is known.
                if (_PresentationManager.PageNumber > 0)
                    result = _PresentationManager.PageNumber;
                else if (_PresentationManager.DisplayedPage != null)
                    result = _PresentationManager.DisplayedPage.Number;
                return result;
            }
        }

        /// <summary>
        /// Gets information about future rendering settings.
        /// </summary>
        /// <remarks>
        /// This property returns a restricted subset of information
        /// about the next view to being rendered and displayed.
        /// It is not safe to use internally in order to presume what
        /// will be rendered. Therefore - in order to gain knowledge
        /// about a future view to be rendered, use <see cref="ViewSettings.IsInformationBeingConsidered"/>
        /// with specific form elements.
        /// </remarks>
        public ViewSettings DisplaySettings
        {
            get
            {
                ThrowWhenAlreadyDisposed();
                ThrowWhenModelIsNotLoaded();
                return _PresentationManager.DisplayInformation;
            }
        }

        /// <summary>
        /// Subscribers are attached directly to the presentation manager. Adding or removing after
        /// Dispose throws NullReferenceException, because the field is null then.
        /// </summary>
        public event EventHandler<ViewEventArgs<TViewBaseControl>>
            ViewRendered
        {
            add
            {
                _PresentationManager.ViewRendered += value;
            }
            remove
            {
                _PresentationManager.ViewRendered -= value;
            }
        }

        /// <summary>
        /// This event forwards to the manager's ViewUnloading event.
        /// </summary>
        public event EventHandler
            ViewOnloading
        {
            add
            {
                _PresentationManager.ViewUnloading += value;
            }
            remove
            {
                _PresentationManager.ViewUnloading -= value;
            }
        }

        /// <summary>
        /// Operations run only on a live form with a loaded model, and receive this wrapper as the
        /// form.
        /// </summary>
        public void PerformViewOperation(ViewOperation operation)
        {
            Guard.ArgumentNotNull(operation, "operation");
            ThrowWhenAlreadyDisposed();
            ThrowWhenModelIsNotLoaded();
            
            operation.PerformOperation(this, _PresentationManager);
        }

        /// <summary>
        /// Allowed without a loaded model, so an unfinished load can still be aborted.
        /// </summary>
        public void SignalAbortOfWork()
        {
            ThrowWhenAlreadyDisposed();

            _DecoratedForm.SignalAbortOfWork();
        }

        /// <summary>
        /// This event signals the form element, that it is going to be aborted. The return value
        /// tells, if the form element should be aborted or not.
        /// </summary>
        /// <returns>A value telling with form element can be aborted.</returns>
        public AbortResult EventBeforeAborting()
        {
            ThrowWhenAlreadyDisposed();

            return _DecoratedForm.EventBeforeAborting();
        }

        /// <summary>
        /// Element is notified that it is about to be teared down from all
        /// subsystems etc.
        /// This is the last chance to do anything about it.
        /// Return false to signal, that something is wrong and that tear down
        /// should be aborted.
        /// Returning false doesn't mean it leaves the aborted state though.
        /// </summary>
        public bool EventBeforeTearDown()
        {
            ThrowWhenAlreadyDisposed();

            return _DecoratedForm.EventBeforeTearDown();
        }

        /// <summary>
        /// Signals a page has been changed.
        /// </summary>
        /// <param name="settings">The settings.</param>
        public void SignalPageChanged(ViewSettings settings)
        {
            ThrowWhenAlreadyDisposed();
            ThrowWhenModelIsNotLoaded();

            _DecoratedForm.SignalPageChanged(settings);
        }

        /// <summary>
        /// Notifies the form correctness of the element and returns the result.
        /// </summary>
        public NotificationResult Validate()
        {
            ThrowWhenAlreadyDisposed();
            // Pending edits in the view are written to the form first, so validation sees what is
            // on screen.
            _PresentationManager.ForceWriteOfPendingChanges();
            return _DecoratedForm.Validate();
        }

        /// <summary>
        /// Gets a value indicating whether form instance is new.
        /// </summary>
        public bool IsNew
        {
            get
            {
                ThrowWhenAlreadyDisposed();
                return _DecoratedForm.IsNew;
            }
        }


        /// <summary>
        /// Gets when the form was created
        /// </summary>
        public DateTime DateCreated
        {
            // Unlike most members, this and several others (SignalAbort, the notification members,
            // IsAborted, the InstanceId setter, ShowDiagnosisTextOnForms) skip the disposed check.
            // After Dispose they throw NullReferenceException rather than ObjectDisposedException.
            get { return _DecoratedForm.DateCreated; }
        }

        /// <summary>
        /// Checks whether the form is dirty or not.
        /// </summary>
        public bool IsDirty()
        {
            ThrowWhenAlreadyDisposed();
            // Flushing first makes unsaved edits in the open view count as dirty.
            _PresentationManager.ForceWriteOfPendingChanges();
            return _DecoratedForm.IsDirty();
        }

        /// <summary>
        /// Gets the form instance identity.
        /// </summary>
        public TIdentity Identity
        {
            get
            {
                ThrowWhenAlreadyDisposed();
                return _DecoratedForm.Identity;
            }
        }

        /// <summary>
        /// Persists the instance of the parser.
        /// </summary>
        public SaveResult<TIdentity>
            Save()
        {
            // Same as saving with empty parameters.
            return Save(OperationParameters.Empty);
        }


        /// <summary>
        /// Persists the instance of the parser.
        /// </summary>
        /// <param name="parameters">The parameters needed in order to save the
        /// instance.</param>
        public SaveResult<TIdentity>
            Save(OperationParameters parameters)
        {
            ThrowWhenAlreadyDisposed();
            // Pending view edits are flushed so that they are included in what is persisted.
            _PresentationManager.ForceWriteOfPendingChanges();
            return _DecoratedForm.Save(parameters);
        }

        /// <summary>
        /// Loads the by identity.
        /// </summary>
        /// <param name="identity">The identity.</param>
        /// <param name="bindingContext">The essential information needed.</param>
        /// <exception cref="ExceptionCodes.DocumentCouldNotBeLoaded">
        /// If the document cannot be loaded.
        /// </exception>
        public void LoadByIdentity(TIdentity identity, BindingContext bindingContext)
        {
            ThrowWhenAlreadyDisposed();

            _DecoratedForm.LoadByIdentity(identity, bindingContext);
        }

        /// <summary>
        /// Loads form instance by given XML and data context that can be used
        /// to pre fill the document.
        /// </summary>
        /// <param name="template">Identifies the template to be loaded for
        /// manipulation/creation</param>
        /// <param name="dataContext">Key-value pairs that needs to be inserted
        /// into the xml</param>
        /// <param name="bindingContext">The essential information needed</param>
        public void LoadWithPrefilledData(string template,
                                          DataContext dataContext,
                                          BindingContext bindingContext)
        {
            ThrowWhenAlreadyDisposed();
            _DecoratedForm.LoadWithPrefilledData(template,
                                                dataContext,
                                                bindingContext);
        }

        /// <summary>
        /// Gets a hopefully unique value for each instance in the heap.
        /// </summary>
        public Guid InternalGuid
        {
            get
            {
                // This getter skips the disposed check. It is the Guid that may key a manager in
                // PresentationManagerStack.
                return _DecoratedForm.InternalGuid;
            }
        }

        /// <summary>
        /// Gets information about where the data is stored and of what type it is.
        /// </summary>
        public BindingContext BindingContext
        {
            get
            {
                return _DecoratedForm.BindingContext;
            }
        }

        /// <summary>
        /// Gets the collection parameters needed to reproduce this instance.
        /// </summary>
        public DataContext DataContext
        {
            get
            {
                return _DecoratedForm.DataContext;
            }
        }

        /// <summary>
        /// Signals the form element to stop all updates and notifications.
        /// Forever more.
        /// </summary>
        public void SignalAbort()
        {
            _DecoratedForm.SignalAbort();
        }

        /// <summary>
        /// Inhibits notification of updates from the form.
        /// </summary>
        /// <remarks>
        /// Suspension count is increased for each call and &quot;event-
        /// inhibition&quot; is resumed when count reaches zero.
        /// </remarks>
        public void
            SuspendNotifications()
        {
            _DecoratedForm.SuspendNotifications();
        }

        /// <summary>
        /// Resumes notification of updates, if count is zero.
        /// </summary>
        public void
            ResumeNotifications()
        {
            _DecoratedForm.ResumeNotifications();
        }

        /// <summary>
        /// Indicates whether all events etc
        /// has been suspended...
        /// </summary>
        public bool
            IsSuspended
        {
            get { return _DecoratedForm.IsSuspended; }
        }

        public bool
            IsAborted
        {
            get { return _DecoratedForm.IsAborted; }
        }

        public string
            InstanceId
        {
            get
            {
                ThrowWhenAlreadyDisposed();
                return _DecoratedForm.InstanceId;
            }
            set  
            {
                _DecoratedForm.InstanceId = value;
            }
        }

        /// <summary>
        /// Gets the total number of pages.
        /// </summary>
        /// <value>The total number of pages.</value>
        public int PagesTotal
        {
            get
            {
                ThrowWhenAlreadyDisposed();
                return _DecoratedForm.PagesTotal;
            }
        }

        /// <summary>
        /// Gets the number of the page that should be displayed.
        /// </summary>
        /// <value>The number of the visible page.</value>
        public int VisiblePagesTotal
        {
            get
            {
                ThrowWhenAlreadyDisposed();
                return _DecoratedForm.VisiblePagesTotal;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="IForm"/> is
        /// loaded with document to display.
        /// </summary>
        /// <value><c>true</c> if document is loaded; otherwise, <c>false</c>.
        /// </value>
        public bool HasLoadedModel
        {
            get
            {
                ThrowWhenAlreadyDisposed();
                return _DecoratedForm.HasLoadedModel;
            }
        }

        /// <summary>
        /// Checks whether instance has been disposed.
        /// </summary>
        /// <returns>true if instance has been disposed.</returns>
        public bool IsDisposed
        {
            get { return _IsDisposed; }
        }

        /// <summary>
        /// Gets the owning object of this component.
        /// </summary>
        public object Owner
        {
            get
            {
                ThrowWhenAlreadyDisposed();
                return _DecoratedForm.Owner;
            }
        }

        /// <summary>
        /// Gets the unique name.
        /// </summary>
        public string UniqueName
        {
            get
            {
                ThrowWhenAlreadyDisposed();
                return _DecoratedForm.UniqueName;
            }
        }

        /// <summary>
        /// Gets the valid from.
        /// </summary>
        public DateTime ValidFrom
        {
            get
            {
                ThrowWhenAlreadyDisposed();
                return _DecoratedForm.ValidFrom;
            }
        }

        /// <summary>
        /// Gets the description.
        /// </summary>
        public string Description
        {
            get
            {
                ThrowWhenAlreadyDisposed();
                return _DecoratedForm.Description;
            }
        }

        /// <summary>
        /// Gets the display name.
        /// </summary>
        public string DisplayName
        {
            get
            {
                ThrowWhenAlreadyDisposed();
                return _DecoratedForm.DisplayName;
            }
        }

        /// <summary>
        /// Gets the alternative display name.
        /// </summary>
        public string AlternativeDisplayName
        {
            get
            {
                ThrowWhenAlreadyDisposed();
                return _DecoratedForm.AlternativeDisplayName;
            }
        }

        /// <summary>
        /// Gets the shortcut.
        /// </summary>
        public string Shortcut
        {
            get
            {
                ThrowWhenAlreadyDisposed();
                return _DecoratedForm.Shortcut;
            }
        }

        /// <summary>
        /// Gets the author of the document.
        /// </summary>
        public string Author
        {
            get
            {
                ThrowWhenAlreadyDisposed();
                return _DecoratedForm.Author;
            }
        }

        /// <summary>
        /// Gets the completion state.
        /// </summary>
        public string CompletionState
        {
            get
            {
                ThrowWhenAlreadyDisposed();
                return _DecoratedForm.CompletionState;
            }
        }

        /// <summary>
        /// Gets the publication state.
        /// </summary>
        public string PublicationState
        {
            get
            {
                ThrowWhenAlreadyDisposed();
                return _DecoratedForm.PublicationState;
            }
        }

        /// <summary>
        /// Gets the version.
        /// </summary>
        public Version Version
        {
            get
            {
                ThrowWhenAlreadyDisposed();
                return _DecoratedForm.Version;
            }
        }

        /// <summary>
        /// The version of the document that is being displayed.
        /// </summary>
        public string ClientVersion
        {
            get
            {
                ThrowWhenAlreadyDisposed();
                return _DecoratedForm.ClientVersion;
            }
        }

        /// <summary>
        /// Gets the valid to.
        /// </summary>
        public DateTime ValidTo
        {
            get
            {
                ThrowWhenAlreadyDisposed();
                return _DecoratedForm.ValidTo;
            }
        }

        /// <summary>
        /// Loads the model document.
        /// </summary>
        /// <param name="xml">The XML containing the model document.</param>
        /// <remarks>
        /// Any errors during loading must be communicated via exceptions signaling
        /// what exactly went wrong (fxr document is not well formed <see cref="FormatException"/>,
        /// no xml is available <see cref="System.Xml.Schema.XmlSchemaValidationException"/>,
        /// document loaded or last loading is not aborted <see cref="InvalidOperationException"/>,
        /// context is not set <see cref="BindingContext"/>).
        /// </remarks>
        public void LoadModelByString(string xml)
        {
            // Loading does not require a model; the cast targets the IForm overload.
            ThrowWhenAlreadyDisposed();
            ((IForm)_DecoratedForm).LoadModelByString(xml);
        }

        /// <summary>
        /// Loads the model document.
        /// </summary>
        /// <param name="xml">The XML containing the model document.</param>
        /// <param name="bindingContext">Information on where the model
        /// document is stored.</param>
        public void LoadModelByString(string xml, BindingContext bindingContext)
        {
            ThrowWhenAlreadyDisposed();
            ((IForm)_DecoratedForm).LoadModelByString(
                xml, bindingContext);
        }

        /// <summary>
        /// Loads the model document.
        /// </summary>
        /// <param name="xml">The XML containing the model document.</param>
        /// <remarks>
        /// Any errors during loading must be communicated via exceptions signaling
        /// what exactly went wrong (fxr document is not well formed <see cref="FormatException"/>,
        /// no xml is available <see cref="System.Xml.Schema.XmlSchemaValidationException"/>,
        /// document loaded or last loading is not aborted <see cref="InvalidOperationException"/>,
        /// context is not set <see cref="BindingContext"/>).
        /// </remarks>
        public void LoadModel(IXPathNavigable xml)
        {
            ThrowWhenAlreadyDisposed();
            ((IForm)_DecoratedForm).LoadModel(xml);
        }

        /// <summary>
        /// Loads the model document.
        /// </summary>
        /// <param name="xml">The XML containing the model document.</param>
        /// <param name="bindingContext">Information on where the model
        /// document is stored.</param>
        public void LoadModel(IXPathNavigable xml, BindingContext bindingContext)
        {
            ThrowWhenAlreadyDisposed();
            ((IForm)_DecoratedForm).LoadModel(xml,
                                                             bindingContext);
        }

        /// <summary>
        /// Send the instance as print job to print a copy
        /// </summary>
        public void Print()
        {
            ThrowWhenAlreadyDisposed();
            // Print and export members flush pending view edits first, so the output matches the
            // screen.
            _PresentationManager.ForceWriteOfPendingChanges();
            ((IForm)_DecoratedForm).Print();
        }

        /// <summary>
        /// Send the instance as print job to print a copy with or
        /// without data.
        /// The purpose of a blanko is to print a formular without data, but with all data
        /// fields etc. The purpose of a normal copy is to print a formular with data. Normally
        /// this concept is applicable to PXR forms only.
        /// </summary>
        public void Print(bool asBlanko)
        {
            ThrowWhenAlreadyDisposed();
            _PresentationManager.ForceWriteOfPendingChanges();
            ((IForm)_DecoratedForm).Print(asBlanko);
        }

        /// <summary>
        /// Send the instance as print job to print a copy
        /// </summary>
        public void Print(PrinterSettings printerSettings,
                          PageSettings pageSettings)
        {
            ThrowWhenAlreadyDisposed();
            _PresentationManager.ForceWriteOfPendingChanges();
            ((IForm)_DecoratedForm).Print(printerSettings,
                                          pageSettings);
        }

        /// <summary>
        /// Creates a print job that is ready for sending to
        /// DORREZO's printing system for immediate printing.
        /// </summary>
        public FormularPrintDocument
            ToPrintDocument()
        {
            ThrowWhenAlreadyDisposed();
            _PresentationManager.ForceWriteOfPendingChanges();
            // Flushed for the same reason before building the print document.
            return _DecoratedForm.ToPrintDocument();
        }

        public ReadOnlyCollection<Image> ToImage()
        {
            ThrowWhenAlreadyDisposed();
            _PresentationManager.ForceWriteOfPendingChanges();
            // One image per entry, produced after the same flush.
            return _DecoratedForm.ToImage();
        }

        /// <summary>
        /// Installs the context in an object seperate plugin to this document.
        /// </summary>
        /// <remarks>
        /// This method is used when another system wants to provide objects to
        /// interact with this document.
        /// </remarks>
        public void Install(IPluginContextInstaller pluginInstaller)
        {
            ThrowWhenAlreadyDisposed();
            ((IForm)_DecoratedForm).Install(pluginInstaller);
        }

        public void Install(IMultiPluginInstaller multiPluginInstaller)
        {
            ThrowWhenAlreadyDisposed();
            ((IForm)_DecoratedForm).Install(multiPluginInstaller);
        }

        /// <summary>
        /// Gets or sets a value indicating whether [show diagnosis text on
        /// forms].
        /// </summary>
        /// <value>
        /// <c>true</c> if diagnosis text should be shown on forms; otherwise, 
        /// <c>false</c>.
        /// </value>
        public bool ShowDiagnosisTextOnForms
        {
            get { return _DecoratedForm.ShowDiagnosisTextOnForms; }
            set { _DecoratedForm.ShowDiagnosisTextOnForms = value; }
        }

        /// <summary>
        /// For each component in the element hierachy that match the specified
        /// predicate, the action is taken.
        /// </summary>
        /// <param name="predicate">Component inspector</param>
        /// <param name="action">To be executed upon match</param>
        public void ForEachMatch(Predicate<Component> predicate,
            Action<Component> action)
        {
            ThrowWhenAlreadyDisposed();
            // Unlike DisableAllViewElements, this has no loaded-model check; behaviour without a
            // model is left to the decorated form.
            _DecoratedForm.ForEachMatch(predicate, action);
        }

        /// <summary>
        /// For each component in the element hierachy, the action is taken.
        /// </summary>
        /// <param name="action">To be executed upon</param>
        public void ForEach(Action<Component> action)
        {
            ThrowWhenAlreadyDisposed();
            _DecoratedForm.ForEach(action);
        }

        /// <summary>
        /// Finds first component in this document that matches the predicate.
        /// </summary>
        /// <param name="predicate">Component inspector</param>
        /// <returns>Component found; otherwise, <c>null</c></returns>
        public Component Find(Predicate<Component> predicate)
        {
            ThrowWhenAlreadyDisposed();
            return _DecoratedForm.Find(predicate);
        }

        /// <summary>
        /// Finds first component in this document that matches the predicate.
        /// </summary>
        /// <typeparam name="T">Type to cast component to</typeparam>
        /// <param name="predicate">Component inspector</param>
        /// <returns>Component found; otherwise, <c>null</c></returns>
        public T FindAndCast<T>(Predicate<Component> predicate)
            where T : Component
        {
            ThrowWhenAlreadyDisposed();
            // The cast selects the IComponentQueryable implementation of FindAndCast.
            return ((IComponentQueryable)
                    _DecoratedForm).FindAndCast<T>(predicate);
        }

        /// <summary>
        /// Finds first element in this document that match the ID.
        /// </summary>
        /// <param name="id">The ID</param>
        /// <returns>Component found; otherwise, <c>null</c>.</returns>
        public Component FindById(string id)
        {
            ThrowWhenAlreadyDisposed();
            return _DecoratedForm.FindById(id);
        }

        /// <summary>
        /// Finds first component in this document that matches the predicate.
        /// </summary>
        /// <param name="id">The ID</param>
        /// <typeparam name="T">Type to cast component to</typeparam>
        /// <returns>Component found; otherwise, <c>null</c></returns>
        public T FindByIdAndCast<T>(string id)
            where T : Component
        {
            ThrowWhenAlreadyDisposed();
            return ((IComponentQueryable)
                    _DecoratedForm).FindByIdAndCast<T>(id);
        }

        /// <summary>
        /// Finds all component in this document that match the predicate.
        /// </summary>
        /// <param name="predicate">Component inspector</param>
        /// <returns>Components found; otherwise, <c>empty array</c>.
        /// The elements are ordered as by in-order tree traversal.
        /// </returns>
        public Component[] FindAll(Predicate<Component> predicate)
        {
            ThrowWhenAlreadyDisposed();
            return _DecoratedForm.FindAll(predicate);
        }
        #endregion

        #region Implementation of interface IDisposable

        /// <summary>
        /// Performs application-defined tasks associated with freeing,
        /// releasing, or resetting unmanaged resources.
        /// </summary>
        public void
            Dispose()
        {
            // Repeated calls do nothing. The flag is set only after Dispose(true) returns, so if
            // disposal throws, a later call will try again.
            if (!_IsDisposed)
            {
                Dispose(true);
                // GC.SuppressFinalize is called, although this class declares no finalizer.
                GC.SuppressFinalize(this);
                _IsDisposed = true;
            }
        }

        /// <summary>
        /// To be overridden in subclasses according to the dispose pattern.
        /// </summary>
        /// <param name="disposing">
        /// Is true if dispose call is explicit; otherwise, false.
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The manager is disposed before the form. If either throws, both fields are still
                // nulled, and the form is skipped when the manager throws.
                try
                {
                    _PresentationManager.Dispose();
                    _DecoratedForm.Dispose();
                }
                finally
                {
                    _DecoratedForm = null;                   
                    _PresentationManager = null;
                }
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Throws when model is not loaded.
        /// </summary>
        /// <exception cref="InvalidOperationException"></exception>
        private void
            ThrowWhenModelIsNotLoaded()
        {
            // Must run after ThrowWhenAlreadyDisposed, since _DecoratedForm is null once disposed.
            if (!_DecoratedForm.HasLoadedModel)
                throw new InvalidOperationException(SR.DocumentIsntLoaded);
        }

        /// <summary>
        /// Ensures that this instance on't call methods, when this instance has
        /// been disposed.
        /// </summary>
        /// <exception cref="ObjectDisposedException" />
        private void
            ThrowWhenAlreadyDisposed()
        {
            // Uses the runtime type name, so subclasses report their own name.
            if (_IsDisposed)
                throw new ObjectDisposedException(
                    GetType().FullName);
        }

        #endregion

        #region Private fields

        private IPresentationManager<TViewBaseControl> _PresentationManager;

        private IPersistenceEnabledForm<TIdentity> _DecoratedForm;

        /// <summary>
        /// Becomes true only once, at the end of a Dispose call that completes.
        /// </summary>
        private bool _IsDisposed;

        #endregion
    }
}

/*
 * Hosts one document model built from XML and exposes it as a queryable, printable form.
 * Construction registers default binding and auto-complete services and two plugin points in the
 * service container. A later LoadModel call hands the template, the form and any extra parameters
 * to a model builder shared by every form of the same builder type, which builds the document.
 * Most members then delegate to that document or walk its component tree downward, and throw
 * before a document is loaded or after disposal. Printing and image export go through
 * FormPrintDocument and ImageWriter, and disposal fires the Disposing plugin point before the
 * builder tears the document down.
 */
using Dorrezo.Evlerio.Services.Printing.Common.PrintDocumentObjects;using Dorrezo.Common;using Dorrezo.Fxr.Common.Extensions;using Dorrezo.Fxr.Common.Util;using Dorrezo.Fxr.Extensibility;using Dorrezo.Fxr.Foundation;using Dorrezo.Fxr.Foundation.ModelBuilder;using Dorrezo.Fxr.Interaction;using System;using System.Collections;using System.Collections.Generic;using System.Collections.ObjectModel;using System.Drawing;using System.Drawing.Printing;using System.Xml.XPath;
using System.Linq;

namespace Dorrezo.Fxr.Elements
{
    public class Form<TModelBuilder> : Component, IForm, IComposite<Component> where TModelBuilder : IModelBuilder<Document>, new()
    {
        #region Fields
        #region Initialization
        /// <summary>
        /// Defaults to a fresh object when no owner is passed, so it is non-null from construction
        /// until Dispose clears it after tearing down a loaded document.
        /// </summary>
        private object _Owner;
        /// <summary>
        /// Set by SignalAbort and never reset in this class; the form only records the request and
        /// exposes it through IsAborted.
        /// </summary>
        private bool _Abort;
        /// <summary>
        /// Null until a model is loaded. HasLoadedModel and both load guards test exactly this
        /// field, and loading refuses to run once it is set, so it is assigned at most once per
        /// form.
        /// </summary>
        private Document _Document;
        /// <summary>
        /// Supplied at construction; the binding and auto-complete defaults are added to it only
        /// when missing.
        /// </summary>
        private readonly ServiceContainer _ServiceContainer;
        /// <summary>
        /// Mirrors the last SuspendNotifications or ResumeNotifications call; the elements
        /// themselves are told separately.
        /// </summary>
        private bool _Suspended;
        #endregion
        #region Model Builder
        /// <summary>
        /// Static, so one builder instance is shared by every form of the same closed generic type
        /// and serves the BuildUp and TearDown of all their documents.
        /// </summary>
        private static readonly TModelBuilder _ModelBuilder = new TModelBuilder();
        #endregion
        #region Properties
        /// <summary>
        /// Stamped at construction and copied onto the document when it is built.
        /// </summary>
        private DateTime _DateCreated;
        /// <summary>
        /// Generated per instance unless replaced through the setter.
        /// </summary>
        private string _InstanceId = UniqueId.Create();
        /// <summary>
        /// Read only once, while a model is loading, so it must be set before LoadModel to reach
        /// the diagnosis selectors.
        /// </summary>
        private bool _showDiagnosisTextOnForms;
        #endregion
        #region Binding & Data Context
        /// <summary>
        /// Replaced during loading by the first BindingContext found among the loader parameters.
        /// </summary>
        private BindingContext _BindingContext = new BindingContext();
        /// <summary>
        /// Replaced during loading by the first DataContext found among the loader parameters.
        /// </summary>
        private DataContext _DataContext = new DataContext();
        #endregion
        #endregion

        #region Constructors
        /// <summary>
        /// Uses a new empty service container and a placeholder owner object.
        /// </summary>
        public Form()
          : this(new ServiceContainer(), new object())
        {
        }

        
        public Form(ServiceContainer serviceContainer)
          : this(serviceContainer, new object())
        {
        }

        
        /// <summary>
        /// Services and plugin points are registered here, before any model is loaded, so the model
        /// builder sees the default services and Dispose can find the Disposing point.
        /// </summary>
        public Form(ServiceContainer serviceContainer, object owner)
          : base(Constants.FormRuntimeId)
        {
            Guard.ArgumentNotNull(serviceContainer, nameof(serviceContainer));
            Guard.ArgumentNotNull(owner, nameof(owner));

            _ServiceContainer = serviceContainer;
            _Owner = owner;
            _DateCreated = DateTime.Now;

            AddInternalServices();
            AddPluginPoints();
        }

        #region Accessors
        /// <summary>
        /// Read straight from the hosted document, so it needs a loaded model.
        /// </summary>
        public Guid InternalGuid => _Document.GetInternalGuid();

        public BindingContext BindingContext
        {
            get => _BindingContext;
            private set => _BindingContext = value;
        }


        public DataContext DataContext
        {
            get => _DataContext;
            private set => _DataContext = value;
        }
        #endregion
        #region Information
        public void SignalAbort() => _Abort = true;


        public bool IsAborted => _Abort;
        #endregion
        #region Properties
        public virtual bool IsNew => false;


        public DateTime DateCreated
        {
            get => _DateCreated;
            // Writes through to the hosted document as well, so the setter expects a loaded model.
            protected set
            {
                _DateCreated = value;
                _Document.DateCreated = value;
            }
        }

        /// <summary>
        /// True when no form element in the tree is both enabled and visible. The walk stops at the
        /// first element that is: with elements [disabled, enabled and visible, hidden] it stops on
        /// the second and returns false. A tree with no form elements is read-only. Needs a loaded
        /// document because FindAll throws otherwise.
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                var isEnabledOrVisible = false;
                Component[] formElements = FindAll(Filters.FormElement);
                foreach (Component formElement in formElements)
                {
                    if (formElement is FormElement asFormElement)
                    {
                        isEnabledOrVisible = asFormElement.Enabled && asFormElement.Visible;
                        
                        if (isEnabledOrVisible)
                        {
                            break;
                        }
                    }
                }
                return !isEnabledOrVisible;
            }
        }

        /// <summary>
        /// The getter refuses access after disposal; the setter does not.
        /// </summary>
        public string InstanceId
        {
            get
            {
                ThrowOnDisposed();
                return _InstanceId;
            }
            set => _InstanceId = value;
        }

        public bool ShowDiagnosisTextOnForms
        {
            get
            {
                ThrowOnDisposed();
                return this._showDiagnosisTextOnForms;
            }
            set => _showDiagnosisTextOnForms = value;
        }

        /// <summary>
        /// These metadata getters share one pattern: throw after disposal or before load, then
        /// return the document's value unchanged.
        /// </summary>
        public int PagesTotal
        {
            get
            {
                ThrowOnDisposed();
                ThrowWhenDocumentIsNotLoaded();

                return _Document.Count;
            }
        }

        public int VisiblePagesTotal
        {
            get
            {
                ThrowOnDisposed();
                ThrowWhenDocumentIsNotLoaded();

                return _Document.CountVisible;
            }
        }

        public string UniqueName
        {
            get
            {
                ThrowOnDisposed();
                ThrowWhenDocumentIsNotLoaded();
                return _Document.UniqueName;
            }
        }
        public DateTime ValidFrom
        {
            get
            {
                ThrowOnDisposed();
                ThrowWhenDocumentIsNotLoaded();
                return _Document.ValidFrom;
            }
        }
        public string Description
        {
            get
            {
                ThrowOnDisposed();
                ThrowWhenDocumentIsNotLoaded();
                return _Document.Description;
            }
        }
        public string DisplayName
        {
            get
            {
                ThrowOnDisposed();
                ThrowWhenDocumentIsNotLoaded();
                return _Document.DisplayName;
            }
        }
        public string AlternativeDisplayName
        {
            get
            {
                ThrowOnDisposed();
                ThrowWhenDocumentIsNotLoaded();
                return _Document.AlternativeDisplayName;
            }
        }
        public string Shortcut
        {
            get
            {
                ThrowOnDisposed();
                ThrowWhenDocumentIsNotLoaded();
                return _Document.Shortcut;
            }
        }
        public string Author
        {
            get
            {
                ThrowOnDisposed();
                ThrowWhenDocumentIsNotLoaded();
                return _Document.Author;
            }
        }
        public string CompletionState
        {
            get
            {
                ThrowOnDisposed();
                ThrowWhenDocumentIsNotLoaded();
                return _Document.CompletionState;
            }
        }
        public string PublicationState
        {
            get
            {
                ThrowOnDisposed();
                ThrowWhenDocumentIsNotLoaded();
                return _Document.PublicationState;
            }
        }
        public Version Version
        {
            get
            {
                ThrowOnDisposed();
                ThrowWhenDocumentIsNotLoaded();
                return _Document.Version;
            }
        }
        public string ClientVersion
        {
            get
            {
                ThrowOnDisposed();
                ThrowWhenDocumentIsNotLoaded();
                return _Document.ClientVersion;
            }
        }
        public DateTime ValidTo
        {
            get
            {
                ThrowOnDisposed();
                ThrowWhenDocumentIsNotLoaded();
                return _Document.ValidTo;
            }
        }

        public object Owner => this._Owner;

        /// <summary>
        /// Throws after disposal, so both load guards below also throw on a disposed form.
        /// </summary>
        public bool HasLoadedModel
        {
            get
            {
                ThrowOnDisposed();
                return _Document != null;
            }
        }
        #endregion 
        #region Methods

        #region Loading & Populating
        /// <summary>
        /// Parses the string into an XmlDocument, where malformed XML makes LoadXml throw, and
        /// loads it with a fresh BindingContext that then becomes the form's BindingContext.
        /// </summary>
        public void LoadModelByString(string xml)
        {
            ThrowOnDisposed();
            ThrowWhenDocumentIsLoaded();
            Guard.ArgumentNotNullOrEmptyString(xml, nameof(xml));

            var doc = new System.Xml.XmlDocument();
            doc.LoadXml(xml);
            LoadModelInternal(doc, new BindingContext());
        }

        /// <summary>
        /// Same as above, but the caller's binding context is handed to the builder and adopted by
        /// the form.
        /// </summary>
        public void LoadModelByString(string xml, BindingContext bindingContext)
        {
            ThrowOnDisposed();
            ThrowWhenDocumentIsLoaded();
            Guard.ArgumentNotNullOrEmptyString(xml, nameof(xml));

            var doc = new System.Xml.XmlDocument();
            doc.LoadXml(xml);
            LoadModelInternal(doc, bindingContext);
        }

        /// <summary>
        /// Passes no extra parameters, so BindingContext and DataContext are looked up in an empty
        /// parameter list. Disposal and double-load checks happen inside LoadModelInternal.
        /// </summary>
        public void LoadModel(IXPathNavigable xml)
        {
            Guard.ArgumentNotNull(xml, nameof(xml));
            
            LoadModelInternal(xml);
        }

        public void LoadModel(IXPathNavigable xml, BindingContext bindingContext)
        {
            Guard.ArgumentNotNull(xml, nameof(xml));

            LoadModelInternal(xml, bindingContext);
        } 
        /// <summary>
        /// Walks the whole tree and calls InstallOn for every component the installer accepts.
        /// </summary>
        public void Install(IPluginContextInstaller pluginInstaller)
        {
            Guard.ArgumentNotNull(pluginInstaller, nameof(pluginInstaller));

            ThrowOnDisposed();
            ThrowWhenDocumentIsNotLoaded();

            ForEachMatch(pluginInstaller.CanInstallOn, pluginInstaller.InstallOn);
        }

        /// <summary>
        /// Hands the whole form to the installer, which decides where to attach.
        /// </summary>
        public void Install(IMultiPluginInstaller multiPluginInstaller)
        {
            Guard.ArgumentNotNull(multiPluginInstaller, nameof(multiPluginInstaller));
            ThrowOnDisposed();
            ThrowWhenDocumentIsNotLoaded();

            multiPluginInstaller.InstallOn(this);
        }
        #endregion
        #region Printing
        public void Print()
        {
            Print(null, null);
        }

        public void Print(bool asBlanko)
        {
            Print(null, null, asBlanko);
        }

        public void Print(PrinterSettings printerSettings, PageSettings pageSettings)
        {
            Print(printerSettings, pageSettings, false);
        }

        /// <summary>
        /// Creates a new print document per call and disposes it after Print returns. Without page
        /// settings the default margins are zeroed. With asBlanko the profile settings are replaced
        /// by a new FormSettings whose only value set here is the blank-form flag. Without
        /// asBlanko, FormularProfileSettings stays as ToPrintDocument left it.
        /// </summary>
        public void Print(PrinterSettings printerSettings, PageSettings pageSettings, bool asBlanko)
        {
            using (FormularPrintDocument printer = ToPrintDocument())
            {
                if (printerSettings != null)
                {
                    printer.PrinterSettings = printerSettings;
                }

                if (pageSettings != null)
                {
                    printer.DefaultPageSettings = pageSettings;
                }
                else
                {
                    printer.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
                }

                if (asBlanko)
                {
                    printer.FormularProfileSettings = new Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.FormSettings();
                    printer.FormularProfileSettings.PrintAsBlankoFormular = true;
                }
                printer.Print();
            }
        }

        /// <summary>
        /// Virtual so derived forms can return another print document; here it checks the load
        /// state before disposal, the reverse of the other members.
        /// </summary>
        public virtual FormularPrintDocument ToPrintDocument()
        {
            ThrowWhenDocumentIsNotLoaded();
            ThrowOnDisposed();

            return new FormPrintDocument(this);
        }

        /// <summary>
        /// Returns one rendered image per document page; see ImageWriter.
        /// </summary>
        public ReadOnlyCollection<Image> ToImage()
        {
            ThrowWhenDocumentIsNotLoaded();
            ThrowOnDisposed();

            return ImageWriter.GenerateImages(this);
        }
        #endregion 
        #region Querying
        /// <summary>
        /// Each query builds a new Interaction over the document and walks downward from it, after
        /// the same argument, disposal and load checks.
        /// </summary>
        public void ForEachMatch(Predicate<Component> predicate, Action<Component> action)
        {
            Guard.ArgumentNotNull(predicate, nameof(predicate));
            Guard.ArgumentNotNull(action, nameof(action));
            ThrowOnDisposed();
            ThrowWhenDocumentIsNotLoaded();

            var interaction = new Interaction<Component>(_Document);
            interaction.ForEachMatch(DirectionKind.Down, predicate, action);
        }
        public void ForEach(Action<Component> action)
        {
            Guard.ArgumentNotNull(action, nameof(action));
            ThrowOnDisposed();
            ThrowWhenDocumentIsNotLoaded();

            var interaction = new Interaction<Component>(_Document);
            interaction.ForEach(DirectionKind.Down, action);
        }

        public Component Find(Predicate<Component> predicate)
        {
            Guard.ArgumentNotNull(predicate, nameof(predicate));
            ThrowOnDisposed();
            ThrowWhenDocumentIsNotLoaded();

            var interaction = new Interaction<Component>(_Document);
            return interaction.Find(DirectionKind.Down, predicate);
        }

        /// <summary>
        /// Returns null both when nothing matches and when the match is not a T.
        /// </summary>
        public T FindAndCast<T>(Predicate<Component> predicate) where T : Component => Find(predicate) as T;

        /// <summary>
        /// Matches the first component whose Id equals id under a case-sensitive invariant-culture
        /// comparison. A null or empty id throws before the tree is searched.
        /// </summary>
        public Component FindById(string id)
        {
            Guard.ArgumentNotNullOrEmptyString(id, nameof(id));

            return Find(component => string.Compare(component.Id, id, StringComparison.InvariantCulture) == 0);
        }

        public T FindByIdAndCast<T>(string id) where T : Component => FindById(id) as T;

        public Component[] FindAll(Predicate<Component> predicate)
        {
            Guard.ArgumentNotNull(predicate, nameof(predicate));
            ThrowOnDisposed();
            ThrowWhenDocumentIsNotLoaded();

            var interaction = new Interaction<Component>(_Document);
            return interaction.FindAll(DirectionKind.Down, predicate);
        } 

        /// <summary>
        /// Yields at most one element, the document root, and nothing before a model is loaded.
        /// Unlike the query methods it does not throw on an unloaded or disposed form.
        /// </summary>
        public IEnumerator<Component> GetEnumerator()
        {
            if (_Document != null)
            {
                yield return _Document;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion 
        #region Suspension
        /// <summary>
        /// Sets the form flag first, then forwards to every ISupportSuspension element. Needs a
        /// loaded document, because ForEachMatch throws otherwise.
        /// </summary>
        public void SuspendNotifications()
        {
            _Suspended = true;
            ForEachMatch(Filters.Suspendable, element => ((ISupportSuspension)element).SuspendNotifications());
        }

        public void ResumeNotifications()
        {
            _Suspended = false;
            ForEachMatch(Filters.Suspendable, element => ((ISupportSuspension)element).ResumeNotifications());
        }

        public bool IsSuspended => _Suspended;
        #endregion 
        #endregion 

        #region Overrides
        /// <summary>
        /// Fires the Disposing plugin point first, while the document is still intact, then lets
        /// the shared builder tear the document down before disposing it. base.Dispose runs in
        /// finally, so base cleanup happens even if a handler or the teardown throws. _Owner is
        /// cleared only when a document was loaded.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    this.FindPluginPoint(nameof(FormPluginPoints.Disposing)).Execute(new FormEventArgs(this, null));

                    if (_Document != null)
                    {
                        _ModelBuilder.TearDown(_ServiceContainer, _Document);

                        _Document.Dispose();

                        _Owner = null;
                    }
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
        #endregion 
        #region Protected
        /// <summary>
        /// Gives derived forms the document itself; null before load.
        /// </summary>
        protected Document HostedDocument => _Document;


        /// <summary>
        /// Shared by every public loader. The builder receives the caller's parameters followed by
        /// the template and the form, so LoadModelByString(xml) yields [BindingContext,
        /// XmlDocument, this]. The form's BindingContext and DataContext are taken from the
        /// caller's parameters, and the first match of each type wins.
        /// </summary>
        protected void LoadModelInternal(IXPathNavigable template, params object[] parameters)
        {
            ThrowOnDisposed();
            ThrowWhenDocumentIsLoaded();

            System.Collections.ArrayList paramsEx =
              new System.Collections.ArrayList(
                parameters)
              {
                template, this
              };

            BindingContext = parameters.FindFirst(x => x is BindingContext) as BindingContext;
            DataContext = parameters.FindFirst(x => x is DataContext) as DataContext;

            _Document = _ModelBuilder.BuildUp(_ServiceContainer, paramsEx);
            // Once built, the document gets the form's creation time and the form as its parent.
            _Document.DateCreated = this._DateCreated;
            _Document.Parent = this;


            // Only documents whose UniqueName is in this list push the ShowDiagnosisTextOnForms
            // flag to their diagnosis selector managers, and only to managers that manage at least
            // one component.
            System.Collections.Generic.List<string> uniqueNames = new System.Collections.Generic.List<string>() { "DORREZO_DE_AU" };
            if (uniqueNames.Contains(_Document.UniqueName))
            {
                foreach (IComponentManager manager in _Document.Managers)
                {
                    if (manager is DiagnosesSelectorManager)
                    {
                        if (((DiagnosesSelectorManager)manager).AmountOfManagedComponents > 0) 
                        {
                            ((DiagnosesSelectorManager)manager).SetDiagnosisTextsVisible(this.ShowDiagnosisTextOnForms);
                        }
                    }
                }
            }

            // Runs last, once the document is fully wired, as the hook for derived forms.
            OnLoaded();
        }

        protected virtual void OnLoaded()
        {
        }

        /// <summary>
        /// Loading is allowed once per form; a second load throws InvalidOperationException.
        /// </summary>
        protected void ThrowWhenDocumentIsLoaded()
        {
            if (HasLoadedModel)
            {
                throw new InvalidOperationException(SR.DocumentAlreadyLoaded);
            }
        }

        protected void ThrowWhenDocumentIsNotLoaded()
        {
            if (!HasLoadedModel)
            {
                throw new InvalidOperationException(SR.DocumentIsntLoaded);
            }
        }
        #endregion 
        #region Private
        /// <summary>
        /// Adds defaults only when the container lacks the service, so services the caller
        /// registered before construction take precedence.
        /// </summary>
        private void AddInternalServices()
        {
            AddBindingServiceIfNotAvailable();
            AddAutoCompleteServiceIfNotAvailable();
        }

        /// <summary>
        /// Registered at construction so Dispose can find the Disposing point by name.
        /// </summary>
        private void AddPluginPoints()
        {
            AddPluginPoint(new PluginPoint(FormPluginPoints.PageChanged.ToString()));
            AddPluginPoint(new PluginPoint(FormPluginPoints.Disposing.ToString()));
        }

        private void AddBindingServiceIfNotAvailable()
        {
            if (_ServiceContainer.GetService<IBindingService>() == null)
            {

                _ServiceContainer.AddService(typeof(IBindingService), new SimpleBindingService()); ;
            }
        }

        private void AddAutoCompleteServiceIfNotAvailable()
        {
            if (_ServiceContainer.GetService<IAutoCompleteCustomEntriesService>() == null)
            {
                _ServiceContainer.AddService(typeof(IAutoCompleteCustomEntriesService), new NullAutoCompleteCustomEntriesService()); ;
            }
        }
        #endregion
        #endregion 
    }
}

namespace Dorrezo.Fxr.Elements
{
    using System;
    using Extensibility;
    using Foundation;
    using Foundation.ModelBuilder;
    using Dorrezo.Evlerio.Services.Printing.Common.PrintDocumentObjects;
    using Dorrezo.Common;
    using SR = Dorrezo.Fxr.SR;
    using Dorrezo.Common.Validation;
    using Dorrezo.Fxr.Common.Extensions;
    using System.Xml;

    /// <summary>
    /// Represents a default implementation of a persistence enabled form that is tied
    /// to a business entity i.e a .NET class that supplies the data to save.
    /// The TIdentity generic parameter is used to bind the UI identity, are the identifier included
    /// in the form that will be saved to the correct business object, to the actual business object
    /// with its own identifier.
    /// </summary>
    /// <typeparam name="TIdentity">The unique identifier for the hosting entity.</typeparam>
    /// <typeparam name="TModelBuilder">The ModelBuilder that contains the logic for the form.</typeparam>
    public class PersistenceEnabledForm<TIdentity, TModelBuilder> 
        : Form<TModelBuilder>, IPersistenceEnabledForm<TIdentity>, ISupportSuspension
        where TModelBuilder : IModelBuilder<Document>, new()
    {
        private TIdentity _Identity;
        private readonly IFormEntityService<TIdentity> _EntityService;
        private DataContext _DataContext = new DataContext();

        /// <summary>
        /// Creates a new instance of the Business form.
        /// </summary>
        public PersistenceEnabledForm(IFormEntityService<TIdentity> entityService)
            : this(entityService, new ServiceContainer(), new object())
        {
        }

        /// <summary>
        /// Creates a new instance of the Business form.
        /// </summary>
        /// <param name="entityService">The service used to load and write to form persistence.</param>
        /// <param name="serviceContainer">A service container containing well known services. Services provided through this constructor ovverrides
        /// the services supplied through GetService by the <see cref="FormElementPresenter"/>.</param>
        public PersistenceEnabledForm(IFormEntityService<TIdentity> entityService, ServiceContainer serviceContainer)
            : this(entityService, serviceContainer, new object())
        {
        }

        /// <summary>
        /// Creates a new instance of the Business form.
        /// </summary>
        /// <param name="entityService">The service used to load and write to form persistence.</param>
        /// <param name="serviceContainer">A service container containing well known services.</param>
        /// <param name="owner">Indicates the owner of this object i.e form container.</param>
        public PersistenceEnabledForm(IFormEntityService<TIdentity> entityService, ServiceContainer serviceContainer, object owner)
            : base(serviceContainer, owner)
        {
            Guard.ArgumentNotNull(entityService, "entityService");

            _EntityService = entityService;

            AddPluginPoint(((IPluginPoint)new PluginPoint(FormPluginPoints.Validating.ToString()))
                .WithDefaultHandler<FormValidatingEventArgs>(DefaultValidatingStrategy));

            AddPluginPoint(((IPluginPoint)new PluginPoint(FormPluginPoints.Saving.ToString()))
                .WithDefaultHandler<FormSavingEventArgs>(DefaultSavingStrategy));

            AddPluginPoint(new PluginPoint(FormPluginPoints.BeforeSaving.ToString()));

            AddPluginPoint(new PluginPoint(FormPluginPoints.BeforeAborting.ToString()));

            AddPluginPoint(new PluginPoint(FormPluginPoints.BeforeTearDown.ToString()));

            AddPluginPoint(new PluginPoint(FormPluginPoints.Loaded.ToString()));

            AddPluginPoint(new PluginPoint(FormPluginPoints.Saved.ToString()));

            AddPluginPoint(new PluginPoint(FormPluginPoints.Aborted.ToString()));

            AddPluginPoint(new PluginPoint(FormPluginPoints.Printing.ToString()));
        }

        #region IPersistenceEnabledForm<TIdentity> Members

        /// <summary>
        /// Determines if this form belongs to a new entity.
        /// </summary>
        public override bool IsNew
        {
            get
            {
                ThrowOnDisposed();
                ThrowWhenDocumentIsNotLoaded();

                // Reference identities count as new while null, value identities while equal to
                // their default (for an int, zero), so an entity saved with that default value
                // would still read as new.
                return typeof(TIdentity).IsClass ? _Identity == null : _Identity.Equals(default(TIdentity));
            }
        }

        /// <summary>
        /// Determines if the form has unsaved data that can be saved.
        /// </summary>
        public bool IsDirty()
        {
            ThrowOnDisposed();
            ThrowWhenDocumentIsNotLoaded();

            // Managers and form elements must first write their current state into the data
            // context, or its dirty flag would not reflect edits made since the last write.
            HostedDocument.Managers.ForEach(manager => manager.WriteState(_DataContext));

            ForEachMatch(Filters.FormElement, (Component component) => ((FormElement)component).WriteState(_DataContext));

            // A new form always counts as dirty, so an unsaved form is persisted even when nothing
            // in it was edited.
            return (IsNew || _DataContext.IsDirty);
        }

        /// <summary>
        /// Gets the Identifier for the hosting entity.
        /// </summary>
        public TIdentity Identity
        {
            get { return _Identity; }
        }

        /// <summary>
        /// Persists the form with its default save parameters using the EntityService this form has been configured with.
        /// </summary>
        /// <returns>A result object that among other things indicates if the validation upon saving succeeded or not.</returns>
        public SaveResult<TIdentity> Save()
        {
            return Save(OperationParameters.Empty);
        }

        /// <summary>
        /// Persists the form with the supplied save parameters using the EntityService this form has been configured with.
        /// </summary>
        /// <param name="parameters">A set of parameters that influences the actual behavior of the save.</param>
        /// <returns>A result object that among other things indicates if the validation upon saving succeeded or not.</returns>
        public SaveResult<TIdentity> Save(OperationParameters parameters)
        {
            Guard.ArgumentNotNull(parameters, "parameters");
            ThrowOnDisposed();
            ThrowWhenDocumentIsNotLoaded();

            // BeforeSaving runs before the dirty check, so its handlers see every save request,
            // including those that then return without persisting.
            FindPluginPoint(FormPluginPoints.BeforeSaving.ToString()).Execute(new FormEventArgs(this, _Identity));

            // Nothing changed and the entity exists, so the current identity is returned with no
            // validation and no persistence.
            if (IsDirty() == false)
                return new SaveResult<TIdentity>(_Identity);

            var validationResult = Validate();
            // Only an error-free validation persists; on errors the identity stays as it was and
            // the result carries the notifications.
            if (!validationResult.ContainsErrors)
            {
                var args = new FormSavingEventArgs(this, _Identity, parameters);

                FindPluginPoint(FormPluginPoints.Saving.ToString()).Execute(args);

                // The Saving handlers may replace the identity, for example with the key the
                // service assigned to a new entity, and later saves use this value.
                _Identity = (TIdentity)args.Identity;

                // Marked clean only after the Saving point has run, so a throw inside it leaves
                // the data dirty and a later save tries again.
                _DataContext.MarkClean();

                FindPluginPoint(FormPluginPoints.Saved.ToString()).Execute(args);
            }
            
            return new SaveResult<TIdentity>(_Identity, validationResult);

        }

        /// <summary>
        /// Signals the form that the current page has changed. This means that our HostContainer has presented a new page, so it will 
        /// call CurrentPageControl.OnPageChangedFrom method requesting the form to do any last state persisting before navigating
        /// away from it.
        /// </summary>
        /// <param name="settings"></param>
        public void SignalPageChanged(Presentation.ViewSettings settings)
        {
            ThrowOnDisposed();
            ThrowWhenDocumentIsNotLoaded();

            // PageChanged is not registered in the constructor, so it has to be provided by the
            // base form or a plugin.
            FindPluginPoint(FormPluginPoints.PageChanged.ToString()).Execute(new PageChangedEventArgs(this, settings));
        }

        /// <summary>
        /// Validates that the data within the Form is represented as defined by the rules.
        /// </summary>
        /// <returns>A notification result, which contains the result of the validation.</returns>
        public NotificationResult Validate()
        {
            ThrowOnDisposed();
            ThrowWhenDocumentIsNotLoaded();

            var args = new FormValidatingEventArgs(this, _Identity);

            FindPluginPoint(FormPluginPoints.Validating.ToString()).Execute(args);

            // Runs after every Validating handler, so element errors are appended to whatever the
            // plugins and the template rules produced.
            DefaultValidatingCompeteStrategy(args);

            return new NotificationResult(args.Notifications, args.DisplayNotificationsAs);
        }

        /// <summary>
        /// Loads the data of the form into an editable state based upon an identity.
        /// Will load the data from the persistence layer, by calling <see cref="ExecuteDataLoad"/>.
        /// Will also call <see cref="OnLoad"/> once complete with the result of the operation.
        /// </summary>
        /// <param name="identity">Identity of entity.</param>
        /// <param name="bindingContext">Will contain the latest version the data with that identity,
        /// which is used to e.g do optimistic concurrency checks. This is done when subsequently sending the data to the persistence layer again,
        /// i.e upon save. Upon save a comparition between who loaded the data first will be done against the latest update to the database,
        /// done by someone else in the meantime. As prevention of unsuccessfull updates because the data was outdated upon save, the binding context should be stored,
        /// then used when saving the data.</param>
        public void LoadByIdentity(TIdentity identity, BindingContext bindingContext)
        {
            ThrowOnDisposed();
            ThrowWhenDocumentIsLoaded();
            // A default identity means "new", which cannot be loaded. On a reference type a null
            // identity throws here, before the argument guards.
            if (identity.Equals(default(TIdentity)))
            {
                throw new ArgumentException(SR.IdenityDefaultValueNotAllowed);
            }
            Guard.ArgumentNotNull(bindingContext, nameof(bindingContext));

            // This binding context is now tied to an existing entity rather than to the first
            // binding of new data.
            bindingContext.IsInitialBinding = false;

            var resp = _EntityService.LoadByIdentity(identity);

            // The creation date is copied before the response is checked, so a null response
            // throws here, not with the template message.
            bindingContext.DateCreated = resp.DateCreated;

            ProtectedAgainstInvalidResponse(resp);

            var document = new XmlDocument();
            document.LoadXml(resp.Template);

            // The identity is set before the model loads, so Loaded handlers fired during loading
            // already see it.
            _Identity = identity;

            // The data and binding contexts are passed in this order to the model builder.
            LoadModelInternal(document, new object[] { resp.Data, bindingContext });

            // The data context is replaced only after the model loaded; if loading throws, the
            // previous context is kept.
            _DataContext = resp.Data;
            // Store the form's CreationDate
            DateCreated = resp.DateCreated;
        }

        /// <summary>
        /// Loads a Form containing pre-filled data and resulting in creating a new entity when saved.
        /// </summary>
        /// <param name="template">The template that should be used to display the data in the supplied <paramref name="dataContext"/>.</param>
        /// <param name="dataContext">Contains the actual persistence data for the form. Re-using an existing instance loaded 
        /// by <see cref="PersistenceEnabledForm{TIdentity, TModelBuilder}.LoadByIdentity"/> or supply a completely new instance.</param>
        public void LoadWithPrefilledData(string template, DataContext dataContext, BindingContext bindingContext)
        {
            ThrowOnDisposed();
            ThrowWhenDocumentIsLoaded();
            Guard.ArgumentNotNullOrEmptyString(template, nameof(template));
            Guard.ArgumentNotNull(dataContext, nameof(dataContext));
            Guard.ArgumentNotNull(bindingContext, nameof(bindingContext));

            var document = new XmlDocument();
            document.LoadXml(template);

            // No identity is set, so the form stays new and its first save creates an entity.
            _DataContext = dataContext;

            LoadModelInternal(document, new object[] { dataContext, bindingContext});
        }

        /// <summary>
        /// Tells the form that the Aborting has been completed i.e no need to persist data anymore
        /// and that it is safe to free up memory and any other resources from now on.
        /// </summary>
        public void SignalAbortOfWork()
        {
            ThrowOnDisposed();
            ThrowWhenDocumentIsNotLoaded();

            FindPluginPoint(FormPluginPoints.Aborted.ToString()).Execute(new FormEventArgs(this, Identity));
        }

        /// <summary>
        /// Notifies the <see cref="PersistenceEnabledForm{TIdentity, TModelBuilder}"/> that an abort operation is about to commence.
        /// </summary>
        /// <returns>A result objects that indicates whether an abort should continue or not. As an optimization an indication is given
        /// for whether saving the form is needed or not i.e ok to abort without a confirmation from the end user or there is a need for.</returns>
        public AbortResult EventBeforeAborting()
        {
            ThrowOnDisposed();
            ThrowWhenDocumentIsNotLoaded();

            var eventArguments = new FormBeforeAbortingEventArgs(this, Identity);

            FindPluginPoint(FormPluginPoints.BeforeAborting.ToString()).Execute(eventArguments);

            var result = AbortResult.Nothing;

            // The arguments are created just above and are never null here, so this test always
            // passes.
            if (eventArguments != null)
            {
                // CancelAbort takes priority; when both flags are set, DontAskForSaving is
                // ignored.
                if (eventArguments.CancelAbort)
                    result = AbortResult.CancelAbort;
                else if (eventArguments.DontAskForSaving)
                    result = AbortResult.DontAskForSaving;
            }

            return result;
        }

        /// <summary>
        /// Notifies this <see cref="PersistenceEnabledForm{TIdentity, TModelBuilder}"/> that a tear down operation is about to commence.
        /// </summary>
        /// <returns>True if no tear down should occur, otherwise false.</returns>
        public bool EventBeforeTearDown()
        {
            // There is no loaded-document check, so tear down can be asked for before any document
            // is loaded.
            ThrowOnDisposed();

            var eventArguments = new FormBeforeTearDownEventArgs(this, Identity);

            FindPluginPoint(FormPluginPoints.BeforeTearDown.ToString()).Execute(eventArguments);

            return eventArguments != null && eventArguments.CancelTearDown;
        }

        #endregion

        #region IPrintableObject Members

        /// <summary>
        /// Will print the form including its model data.
        /// </summary>
        public override FormularPrintDocument ToPrintDocument()
        {
            // Printing handlers run first so they can adjust the form before the base builds the
            // print document.
            FindPluginPoint(FormPluginPoints.Printing.ToString()).Execute(new FormEventArgs(this, _Identity));
            return base.ToPrintDocument();
        }

        #endregion

        #region Event members

        /// <summary>
        /// Called once the document has been fully loaded as well as the model builder has done its initial job with it.
        /// </summary>
        protected override void OnLoaded()
        {
            var eventArgs = new FormEventArgs(this, _Identity);

            FindPluginPoint(FormPluginPoints.Loaded.ToString()).Execute(eventArgs);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Validates data as described by the validation rules in the rules section of the xml template.
        /// </summary>
        /// <returns>A collection notifications of representing which rules that were not matched by the data, if any.</returns>
        private NotificationCollection ValidateRulesDefinedInXml()
        {
            ThrowOnDisposed();
            ThrowWhenDocumentIsNotLoaded();

            return HostedDocument.Validate();
        }

        /// <summary>
        /// Default strategy for validating form.
        /// </summary>
        /// <param name="eventArgs">The event args.</param>
        private void DefaultValidatingStrategy(FormValidatingEventArgs eventArgs)
        {
            // Clean existing forms skip the template rules entirely; IsDirty also re-writes all
            // element state into the data context.
            if (IsDirty() == false)
                return;

            var rulesResult = ValidateRulesDefinedInXml();

            if ((rulesResult != null) && rulesResult.ContainsNotifications)
            {
                foreach (var ruleError in rulesResult)
                {
                    eventArgs.Notifications.AddError(ruleError);
                }
            }
        }

        /// <summary>
        /// Default order of execution for validating: 1) Model first 2) Rules after
        /// Note: Does nothing if <see cref="IsDirty"/> returns false.
        /// </summary>
        /// <param name="args">Sender, validation result.</param>
        private void DefaultValidatingCompeteStrategy(FormValidatingEventArgs args)
        {
            if (IsDirty() == false)
                return;

            args.ForEachMatch(Filters.FormElement, (Component component) =>
            {
                var element = component as FormElement;

                if ((element != null) && element.HasNotifications)
                {
                    args.Notifications.AddErrors(element.Errors);
                }
            });
        }

        /// <summary>
        /// Defines the default saving strategy for how to persist this form.
        /// </summary>
        /// <param name="args">The save event args.</param>
        private void DefaultSavingStrategy(FormSavingEventArgs args)
        {
            // The creation date is stamped only on first save and is passed to the service as
            // invariant-culture text under "CreationDate".
            if (IsNew)
            {
                // Store the form's CreationDate at save time 
                DateCreated = DateTime.Now;
                args.Parameters.SetData("CreationDate", DateCreated.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }

            // The identity returned by the service goes back through the args, and Save then
            // adopts it.
            args.Identity = _EntityService.Persist(_Identity, _DataContext, args.Parameters);
        }

        /// <summary>
        /// Response is the container used our for the query on the server side.
        /// Checks for null object and null object components.
        /// </summary>
        /// <param name="response"></param>
        private static void ProtectedAgainstInvalidResponse(LoadByIdentityResponse response)
        {
            // An empty template counts as missing, because LoadXml would fail on it anyway.
            if (response.IsNull() || string.IsNullOrEmpty(response.Template))
            {
                throw new InvalidOperationException(SR.TemplateWasntSupplied);
            }

            if (response.Data == null)
            {
                throw new InvalidOperationException(SR.MissingDataContext);
            }
        }

        #endregion
    }
}

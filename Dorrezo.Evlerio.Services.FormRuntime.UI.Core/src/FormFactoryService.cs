using System;
using System.ComponentModel;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Common;
using Dorrezo.Common.Services;
using Dorrezo.Fxr;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Extensibility;
using Dorrezo.Fxr.Interception;
using StructureMap;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Core
{
    /// <summary>
    /// The runtime-service of the GPFR.
    /// </summary>
    public class FormFactoryService : CommonServiceBase, IFormFactoryService
    {
        #region Attributes
        
		private readonly IInstanceTracker _Tracker;
        private readonly IFormFactoryServicePolicy _Policy;
        #endregion

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="FormFactoryService"/> class.
        /// </summary>
        /// <param name="tracker">The trackes which tracks all open forms.</param>
        /// <param name="policy">The policy container which might add corrective functionality to the instance creation process.</param>
		public FormFactoryService(IInstanceTracker tracker, IFormFactoryServicePolicy policy)
            : base(new Guid("0F07F66E-2D2B-4f55-AC08-563AF74A4D84"), "IFormRuntimeService", "The runtime for creating forms")
		{
			Guard.ArgumentNotNull(tracker, "tracker");
            Guard.ArgumentNotNull(policy, "policy");

			_Tracker = tracker;
            _Policy = policy;
		}
        #endregion

        #region IFormRuntimeService Members

        /// <summary>
        /// Adds a new policy to the policy container.
        /// </summary>
        /// <param name="policy">The policy that should be added.</param>
        /// <remarks>The policy must finish within 100 msec and use all outside services asynchronously.</remarks>
        public void AddPolicy(IFormPolicy policy)
        {
            _Policy.Add(policy);
        }

        /// <summary>
        /// Creates the form.
        /// </summary>
        /// <param name="expression">The expression to create a form with.</param>
        /// <returns>A new form instance, which must be closed after use.</returns>
        public IClientForm CreateForm(IFormCreationExpression expression)
        {
            Guard.ArgumentNotNull(expression, "expression");

            // Policies run before the expression is turned into a configuration, so any correction
            // they make to the expression is reflected in the resulting config.
            ExecutePolicy(expression);
            FormConfiguration config = expression.ToConfig();

            // The factory is resolved by name from the container using DisplayAs; a display mode
            // with no registered named IFormFactory fails here.
            IFormFactory factory = ObjectFactory.GetNamedInstance<IFormFactory>(config.DisplayAs);
            IClientForm result = factory.CreateForm(config);

            // Tracking happens right after creation so that a later LoadForm for the same record
            // can find this instance instead of opening a second one.
            _Tracker.TrackInstance(result); // The form going to be created catched in an event in a few lines - after this method

            return result;
        }

        /// <summary>
        /// Loads an alreadyopenend form or creates it
        /// </summary>
        /// <param name="expression">The expression to eventually create a form with.</param>
        /// <returns>An active instance of the form, which must be closed after use.</returns>

		public IClientForm LoadForm(IFormLoadExpression expression)
		{
            Guard.ArgumentNotNull(expression, "expression");

            FormConfiguration config = expression.ToConfig();
			// A form already open for the same record and registry type is returned as is; it is
			// neither re-tracked nor reloaded.
			IClientForm result = FindAllreadyOpenedForm(config);

			if (result == null)
			{
				result = LoadForm(config);
				// Only newly loaded forms are tracked, so an instance already open is never
				// registered twice.
				_Tracker.TrackInstance(result); // The form going to be created catched in an event in a few lines - after this method
			}

			return result;
		}

        /// <summary>
        /// Loads a form from the given configuration.
        /// </summary>
        /// <param name="config">The configuration to load the form with.</param>
        /// <returns>The loaded form instance.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public IClientForm LoadForm(FormConfiguration config)
        {
            Guard.ArgumentNotNull(config, "config");

            IFormFactory factory = ObjectFactory.GetNamedInstance<IFormFactory>(config.DisplayAs);
            return factory.LoadForm(config);
        }


        /// <summary>
        /// Caches a newly created plugin and all its properties.
        /// </summary>
        /// <param name="key">The virtual URI of the view to which the plugin might be associated.</param>
        /// <param name="installer">The installer with all its properties for later view loading. Can be null if the installer class shall be ignored.</param>
	    public void CachePlugin(FormResolutionKey key, IPluginContextInstaller installer)
	    {
            PluginCache.CachePlugin(key, installer);
	    }

        /// <summary>
        /// Caches a newly created plugin and all its properties. Wenn InstallCompleteBrowser is called the cached plugin / key will be identified.
        /// </summary>
        /// <param name="installer">The installer with all its properties for later view loading.</param>
        public void CachePlugin(IPluginContextInstaller installer)
        {
            PluginCache.CachePlugin(installer);
        }

        /// <summary>
        /// Caches a newly created interceptor and all its properties.
        /// </summary>
        /// <param name="key">The virtual URI of the view to which the interceptor might be associated.</param>
        /// <param name="installer">The installer with all its properties for later view loading. Can be null if the installer class shall be ignored.</param>
        public void CacheInterceptor(FormResolutionKey key, IInterceptorContextInstaller installer)
        {
            InterceptorCache.CacheInterceptor(key, installer);

        }
        #endregion

        #region Non public methods

        private void ExecutePolicy(IFormExpression expression)
        {
            _Policy.Intervene(expression);
        }

		/// <summary>
		/// Matches on the form identity built from record id and registry type; forms without an
		/// identity are skipped rather than compared.
		/// </summary>
		private IClientForm FindAllreadyOpenedForm(FormConfiguration config)
		{
			ReferenceRecord recordIdentifier = ReferenceRecord.CreateRecordIdentifier(config.RecordId, config.RegistryType);

			return _Tracker.FindByCriteria(clientForm =>
										(clientForm.Identity != null)
										&& clientForm.Identity.Equals(recordIdentifier));
		}
        #endregion
    }
}

/*
 * Creates and loads client forms for one display context. CreateForm and LoadForm either return a
 * NulloClientForm when the configuration blocks the operation, or pass a builder method to
 * BuildModelInternal. BuildModelInternal runs that builder asynchronously while the subclass's
 * CreatePresenter runs on the calling thread. It then waits for the built model and initializes
 * the presenter with it. Each builder sets its thread's culture, assembles a fresh service
 * container and creates the WinForms form. It then fills the form from a template for a new form,
 * or by record identity for an existing one. If any step fails, whatever presenter and model exist
 * are disposed and the exception is rethrown.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Common;
using Dorrezo.Fxr;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Fxr.Presentation;
using Dorrezo.Fxr.WinForms;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Contract;
using BindingContext = Dorrezo.Fxr.Foundation.BindingContext;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Core
{
	public abstract class AbstractFormFactory : IFormFactory
	{
		/// <summary>
		/// The builders are called through this delegate type so that BeginInvoke and EndInvoke can
		/// run them off the calling thread.
		/// </summary>
		private delegate IClientForm<Control, ReferenceRecord> ModelBuilderDelegate(FormConfiguration config);

		private IFormTemplateAgent _FormRegistry;
		private IFormRuntimeIntegrationService _IntegrationService;
		private IFormEntityAgent _EntityService;
		private IAutoCompleteCustomEntriesService _AutoCompleteCustomEntriesAgent;

		#region Construction
     
		/// <summary>
		/// Every dependency is checked by Guard.ArgumentNotNull before any field is assigned, so a
		/// partly set-up factory cannot result from a null argument.
		/// </summary>
		protected AbstractFormFactory(IFormRuntimeIntegrationService integrationService, IFormTemplateAgent registry, IFormEntityAgent entityService, IAutoCompleteCustomEntriesService autoCompleteAgent)
		{
			Guard.ArgumentNotNull(integrationService, "integrationService");
			Guard.ArgumentNotNull(registry, "registry");
			Guard.ArgumentNotNull(entityService, "entityService");
			Guard.ArgumentNotNull(autoCompleteAgent, "autoCompleteAgent");

			_IntegrationService = integrationService;
			_FormRegistry = registry;
			_EntityService = entityService;
			_AutoCompleteCustomEntriesAgent = autoCompleteAgent;
		}

		#endregion
      
		#region IFormFactory Members

		/// <summary>
		/// Called on the calling thread while the model is still being built, so the presenter it
		/// returns cannot rely on the model until Initialize passes it in.
		/// </summary>
		public abstract FormPresenter CreatePresenter(FormConfiguration config);

		public IClientForm CreateForm(FormConfiguration config)
		{
			Guard.ArgumentNotNull(config, "config");

			IClientForm model;

			// A blocked creation returns a NulloClientForm without starting a builder or asking
			// for a presenter.
			if (config.IsPreventFromCreation)
			{
				model = new NulloClientForm();
			}
			else
			{
				model = BuildModelInternal(config, BuildNewForm);
			}

			return model;
		}

      public IClientForm LoadForm(FormConfiguration config)
      {
         Guard.ArgumentNotNull(config, "config");

         IClientForm model;

         if (config.IsPreventFromLoad)
         {
            model = new NulloClientForm();
         }
         else
         {
            model = BuildModelInternal(config, LoadExistingForm);
         }

         return model;
      }
		#endregion

      #region Private methods
      	
      /// <summary>
      /// The returned presenter is the form handed back by CreateForm and LoadForm. Overlapping the
      /// builder with CreatePresenter lets the two costs run at the same time, and EndInvoke joins
      /// them before Initialize.
      /// </summary>
      private FormPresenter BuildModelInternal(FormConfiguration config, ModelBuilderDelegate builderStrategy)
		{
			// The builder runs on a thread-pool thread. Culture changes made by
			// UpdateThreadCulture apply to that thread, not to the caller.
			var asyncResult = builderStrategy.BeginInvoke(config, null, null);

			FormPresenter presenter = null;
			IClientForm<Control, ReferenceRecord> model = null;

			try
			{
				// If CreatePresenter throws, EndInvoke is called in the catch block so the
				// background-built model is still disposed.
				presenter = CreatePresenter(config);

				// EndInvoke blocks until the builder finishes and rethrows any exception it
				// raised. In that case the presenter exists but model stays null, so the catch
				// block disposes only the presenter.
				model = builderStrategy.EndInvoke(asyncResult);

				presenter.Initialize(model, config);
			}
			catch (Exception)
			{
				if (presenter == null)
				{
					// An exception from the builder is dropped here, so the one rethrown below is
					// still the exception from CreatePresenter.
					try
					{
						model = builderStrategy.EndInvoke(asyncResult);
					}
					catch (Exception)
					{
					}
				}

				if (presenter != null)
				{
					presenter.Dispose();
				}

				// When Initialize is the step that throws, both the presenter and the model are
				// disposed here.
				if (model != null)
				{
					model.Dispose();
				}

				presenter = null;

				// Rethrowing keeps the original stack trace.
				throw;
			}

			return presenter;
		}
      	
      private IClientForm<Control, ReferenceRecord> BuildNewForm(FormConfiguration config)
      {
         UpdateThreadCulture();

         object owner = config.Owner;
         FormResolutionKey key = config.Key;
         BindingContext bindingContext = config.BindingContext;
         // Stamps the binding context with today's local date at midnight before the template is
         // loaded into it.
         bindingContext.DateCreated = DateTime.Today;

         var templateString = _FormRegistry.GetTemplate(key);
         var formContext = BuildServiceContext();

         IClientForm<Control, ReferenceRecord> model = WinFormsRuntime.CreateForm(_EntityService, formContext, owner);
         _IntegrationService.AutoCompleteBindingContext(model, bindingContext);

         // Prefilled data is passed alongside the template. Otherwise the form is built from the
         // template string alone.
         if (config.HasPrefilledData)
         {
            model.LoadWithPrefilledData(templateString, config.PrefilledData, bindingContext);
         }
         else
         {
            model.LoadModelByString(templateString, bindingContext);
         }

         return model;
      }
      	
      private IClientForm<Control, ReferenceRecord> LoadExistingForm(FormConfiguration config)
      {
         UpdateThreadCulture();

         object owner = config.Owner;
         long recordId = config.RecordId;
         RegistryType registryType = config.RegistryType;
         BindingContext bindingContext = config.BindingContext;

         ServiceContainer formContext = BuildServiceContext();

         IClientForm<Control, ReferenceRecord> model = WinFormsRuntime.CreateForm(_EntityService, formContext, owner);
         _IntegrationService.AutoCompleteBindingContext(model, bindingContext);

         // A FormsBackendException is shown to the user and the model is still returned, so the
         // presenter is initialized with a form that may not have loaded. Any other exception
         // reaches BuildModelInternal through EndInvoke.
         try
         {
            model.LoadByIdentity(ReferenceRecord.CreateRecordIdentifier(recordId, registryType), bindingContext);
         }
         catch (FormsBackendException fEx)
         {
            ShowMessageDialogBecauseOfBackendException(fEx);
         }

         return model;
      }

      /// <summary>
      /// Each form gets its own container with a newly created binding service. The auto-complete
      /// agent is the same instance for every form this factory builds.
      /// </summary>
      private ServiceContainer BuildServiceContext()
      {
         var encloseBackends = new ServiceContainer();

         encloseBackends.AddService(typeof(IBindingService), _IntegrationService.CreateBindingService());
         encloseBackends.AddService(typeof(IAutoCompleteCustomEntriesService), _AutoCompleteCustomEntriesAgent);

         return encloseBackends;
      }

      /// <summary>
      /// When the integration service reports no culture, the thread keeps whatever culture it
      /// already had.
      /// </summary>
      private void UpdateThreadCulture()
      {
         if (_IntegrationService.CurrentCulture != null)
         {
            System.Threading.Thread.CurrentThread.CurrentCulture = _IntegrationService.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentUICulture = _IntegrationService.CurrentCulture;
         }
      }
      
      private static void ShowMessageDialogBecauseOfBackendException(FormsBackendException e)
      {
         var messageDialogService = Client.Services.ServiceManager.GetService<IMessageDialogService>();

         string message;

         // Error code 201 shows the FormNotExist resource text. Any other code shows the
         // exception's own message.
         switch (e.ErrorCode)
         {
            case 201L:
               message = Resources.FormNotExist;
               break;
	         default:
	            message = e.Message;
	            break;
         }

         messageDialogService.OkError(Resources.Caption_Error, message, Client.AppRuntime.MainWindow);
      }
      #endregion
      }
}

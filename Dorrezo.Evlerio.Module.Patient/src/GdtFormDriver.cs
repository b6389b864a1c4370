using System;
using Dorrezo.Evlerio.Beo.Gdt;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common;
using Dorrezo.Fxr;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Extensibility;
using Dorrezo.Fxr.Extensibility.Dsl;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Module.Patient
{
    /// <summary>
    /// Defines a driver that instantiates a dynamic form and defines 
    /// Evlerio plugins for the form to trigger callbacks to the device 
    /// client on certain form events
    /// </summary>
    public class GdtFormDriver
    {

        #region Member Fields

        private readonly IFormFactoryService _FormFactory;

        #endregion


        #region Constructors

        /// <summary>
        /// Constructor with a factory service for creating a form
        /// </summary>
        /// <param name="factoryService"></param>
        public GdtFormDriver( IFormFactoryService factoryService )
        {
            Guard.ArgumentNotNull(factoryService, "factoryService");

            _FormFactory = factoryService;
        }

        #endregion


        #region Public Methods

        /// <summary>
        /// Call a dynamic form with Evlerio plugins for the form's aborted and saved events. These plugins
        /// send a callback to the device client
        /// </summary>
        /// <param name="formName"></param>
        /// <param name="validFrom"></param>
        /// <param name="callbackHandler"></param>
        public void CallForm( string formName, DateTime validFrom, RecordEntryCallbackHandler callbackHandler )
        {
            // The form name is part of the key that both the plugins and the template lookup use,
            // so an empty name is rejected.
            Guard.ArgumentNotNullOrEmptyString(formName, "formName");
            Guard.ArgumentNotNull(callbackHandler, "callbackHandler");
            
            // Each call builds new delegates that capture this call's callback handler, so every
            // opened form reports to its own handler.
            IPluginContextInstaller aborted = At.FormAbortedPluginPoint().
                                                     Plugin( delegate( FormEventArgs eventArgs )
                                                                 {
                                                                     callbackHandler.SendCallback( ServiceCallResult.Canceled );
                                                                 });

            IPluginContextInstaller saved = At.FormSavedPluginPoint().
                                                   Plugin( delegate( FormEventArgs eventArgs )
                                                               {
                                                                   // The cast expects the saved identity to be a
                                                                   // ReferenceRecord. Any other type throws here and no
                                                                   // success callback is sent.
                                                                   ReferenceRecord image = (ReferenceRecord) eventArgs.Identity;
                                                                             
                                                                   // The device client is read when the form is saved,
                                                                   // not when it is opened, so a changed setting takes
                                                                   // effect for forms already open.
                                                                   callbackHandler.SendCallbackFromDynForms(ServiceCallResult.Succeded, eventArgs, image.Id, GetGdtClient() );
                                                               });

            // Both plugins are cached under the same name and validity date that CreateForm uses
            // below, which is what ties them to this form. They must be cached before the form is
            // created.
            _FormFactory.CachePlugin( new FormResolutionKey( formName, validFrom ), aborted );

            _FormFactory.CachePlugin( new FormResolutionKey( formName, validFrom ), saved );

            //create the form and show it
            IClientForm form = _FormFactory.CreateForm(
                    From.TemplateIdentifiedBy( formName, validFrom ).
                            DisplayedAsSubView().
                            WhenSavedCreatesPhrEntry()
                );
            form.ShowView();
        }

        private GdtClient GetGdtClient()
        {
            IPropertyContainer propertyContainer = AppRuntime.PropertyService.GetPropertyContainer( 0, UncPathHelper.BuildDbsWorkstationUncPath( @"/GDTService/GdtClient/" ), false );

            // GdtClient.AutoDetect is passed as the fallback value for the Name setting at this
            // workstation path.
            return propertyContainer.GetEnum( "Name", GdtClient.AutoDetect );
        }
        #endregion

    }
}

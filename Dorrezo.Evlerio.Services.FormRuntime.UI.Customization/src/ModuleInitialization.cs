/*
 * Sets up the form-runtime customization module in one pass when InitializeModule is called. It
 * adds a message dialog service to ServiceManager, then initializes the plugin sets, one
 * interceptor set and the form policy sets against the IFormFactoryService it looks up from
 * ServiceManager. The four stages run in a fixed order, so the dialog service factory is already
 * added before any set's Initialize runs, and the policies come after all plugins and the
 * interceptor. Every private helper follows one pattern: it constructs a set object, hands it the
 * factory service and keeps no reference to it. ServiceManager is the only state the stages share,
 * since the class holds no fields.
 */
using System;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Core;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Interceptors;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Plugins;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Policies;
using Dorrezo.Common;
using Dorrezo.Common.Services;

[assembly: CLSCompliant(false)]

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization
{
    /// <summary>
    /// Initalizes module Customization
    /// </summary>
    public class ModuleInitialization : IModule
    {
        /// <summary>
        /// Initializes the module
        /// </summary>
        public void InitializeModule()
        {
            //services
            AddServices();

            //plugins
            RegisterPlugins();

            //interceptors
            RegisterInterceptors();

            //form policies
            RegisterFormPolicies();
        }

        /// <summary>
        /// Adds a service factory keyed by the IMessageDialogService type. It wraps one
        /// MessageDialogService object that is created here, at module start-up, rather than on
        /// first request.
        /// </summary>
        private static void AddServices()
        {
            ServiceManager.AddServiceFactory(new StaticChannelFactory(typeof(IMessageDialogService),
                new MessageDialogService()));
        }

        /// <summary>
        /// Looks up the form factory service once and passes that same reference to every plugin
        /// set. The calls run strictly in sequence with no exception handling. If one set's
        /// Initialize throws, the sets after it are not initialized, and the exception leaves
        /// InitializeModule before the interceptors and policies are registered.
        /// </summary>
        private static void RegisterPlugins()
        {
            IFormFactoryService factory = ServiceManager.GetService<IFormFactoryService>();

            // The QR code set is initialized first. The call sequence below is the order in which
            // the sets reach the factory, with comments grouping them by purpose.
            RegisterFormularQRCodePlugin(factory);

            // UI Elements load at start of form
            RegisterFormularLoadPlugin(factory);

            // Template elements
            RegisterFormularTemplatePlugin(factory);

            // The print set runs after the load and template sets and before any form-specific
            // set.
            RegisterFormularPrintPlugin(factory);

            // AU, AUFB and AnfCov are separate set classes, initialized back to back.
            RegisterAUPluginSet(factory);
            RegisterAUFBPluginSet(factory);
            RegisterAnfCovPluginSet(factory);

            RegisterKFFPluginSet(factory);

            RegisterRecourseReceivableWarningPluginSet(factory);

            RegisterPrescriptionFormularsPluginSet(factory);
            // RecipePluginSet and RecipePluginSet01102010 are both initialized, so the factory
            // receives whatever each of them registers, side by side.
            RegisterRecipePluginSet(factory);
            RegisterRecipePluginSet01102010(factory);
            RegisterKrankenhausbefoerderungPluginSet(factory);

            RegisterKvkValidForQuarterPlugin(factory);

            RegisterPatientHeaderPluginSet(factory);

            RegisterDiagnosesSearchWindowPluginSet(factory);

            RegisterReferralPluginSet(factory);

            RegisterVhkPluginSet(factory);

            // The older remedy set and the new one are both registered here, one after the other.
            RegisterRemedyPluginSet(factory);
            RegisterRemedyNewPluginSet(factory);

            RegisterLabReferralPlugin(factory);

            RegisterGoToNextFieldPlugin(factory);

            RegisterBlankoFormularPlugin(factory);
            RegisterAccompanyingLetterPlugin(factory);
            RegisterParticipationAssertionPlugin(factory);
            RegisterBGPlugin(factory);
            RegisterAMTHOPlugin(factory);
            // validate before save
            RegisterFormularValidateBeforeSavePlugin(factory);

            // DMP forms
            RegisterDMPPluginSet(factory);

            // Runs after the validate-before-save and DMP sets and just before the close set.
            RegisterFormularKopfLine7WithDatePlugin(factory);

            RegisterFormularClosePlugin(factory);
            //register autosetup of form ptv11
            RegisterPTV11PluginSet(factory);

            // register plugins for e-prescription forms
            RegisterERezeptPluginSet(factory);
            // This is the last plugin set initialized, so anything it registers reaches the
            // factory after all the sets above.
            RegisterERezeptPatientCopyPluginSet(factory);
        }

        /// <summary>
        /// Each helper from here down creates a fresh set object and calls Initialize with the
        /// shared factory service. The object is not stored, so whatever outlives the call is what
        /// Initialize leaves with the factory.
        /// </summary>
        private static void RegisterERezeptPluginSet(IFormFactoryService factoryService)
        {
            new ERezeptPluginSet().Initialize(factoryService);
        }

        private static void RegisterERezeptPatientCopyPluginSet(IFormFactoryService factoryService)
        {
            new ERPPatientCopyPluginSet().Initialize(factoryService);
        }

        private static void RegisterDMPPluginSet(IFormFactoryService factoryService)
        {
            new DMPPluginSet().Initialize(factoryService);
        }

        private static void RegisterPrescriptionFormularsPluginSet(IFormFactoryService factoryService)
        {
            new PrescriptionFormularsPluginSet().Initialize(factoryService);
        }

        private static void RegisterAUPluginSet(IFormFactoryService factoryService)
        {
            new AUPluginSet().Initialize(factoryService);
        }

        private static void RegisterAUFBPluginSet(IFormFactoryService factoryService)
        {
            new AUFBPluginSet().Initialize(factoryService);
        }

        private static void RegisterAnfCovPluginSet(IFormFactoryService factoryService)
        {
            new AnfCovPluginSet().Initialize(factoryService);
        }

        private static void RegisterKFFPluginSet(IFormFactoryService factoryService)
        {
            new KFFPluginSet().Initialize(factoryService);
        }

        private static void RegisterRecourseReceivableWarningPluginSet(IFormFactoryService factoryService)
        {
            new RecourseReceivableWarningPluginSet().Initialize(factoryService);
        }

        private static void RegisterRecipePluginSet(IFormFactoryService factoryService)
        {
            new RecipePluginSet().Initialize(factoryService);
        }

        private static void RegisterRecipePluginSet01102010(IFormFactoryService factoryService)
        {
            new RecipePluginSet01102010().Initialize(factoryService);
        }

        private static void RegisterKrankenhausbefoerderungPluginSet(IFormFactoryService factoryService)
        {
            // The helper name and the class name differ. The object initialized here is
            // KrankenbefoerderungPluginSet.
            new KrankenbefoerderungPluginSet().Initialize(factoryService);
        }

        private static void RegisterKvkValidForQuarterPlugin(IFormFactoryService factoryService)
        {
            // Initializes KvkValidForQuaterPluginSet, which RegisterPlugins reaches through this
            // helper.
            new KvkValidForQuaterPluginSet().Initialize(factoryService);
        }

        private static void RegisterDiagnosesSearchWindowPluginSet(IFormFactoryService factoryService)
        {
            new DiagnosesSearchWindowPluginSet().Initialize(factoryService);
        }

        private static void RegisterPatientHeaderPluginSet(IFormFactoryService factoryService)
        {
            new PatientHeaderPluginSet().Initialize(factoryService);
        }

        private static void RegisterHilfsmittelPluginSet(IFormFactoryService factoryService)
        {
            new HilfsmittelPluginSet().Initialize(factoryService);
        }

        private static void RegisterReferralPluginSet(IFormFactoryService factoryService)
        {
            new ReferralPluginSet().Initialize(factoryService);
        }

        private static void RegisterVhkPluginSet(IFormFactoryService factoryService)
        {
            // Initializes VhkCalleZoPluginSet. The Vhk policy set is registered separately, later,
            // in RegisterFormPolicies.
            new VhkCalleZoPluginSet().Initialize(factoryService);
        }

        private static void RegisterRemedyPluginSet(IFormFactoryService factoryService)
        {
            new RemedyPluginSet().Initialize(factoryService);
        }

        private static void RegisterRemedyNewPluginSet(IFormFactoryService factoryService)
        {
            new RemedyNewPluginSet().Initialize(factoryService);
        }

        private static void RegisterLabReferralPlugin(IFormFactoryService factoryService)
        {
            new LabReferralPluginSet().Initialize(factoryService);
        }

        private static void RegisterGoToNextFieldPlugin(IFormFactoryService factoryService)
        {
            new GoToNextFieldPluginSet().Initialize(factoryService);
        }

        private static void RegisterFormularLoadPlugin(IFormFactoryService factoryService)
        {
            new FormularLoadPluginSet().Initialize(factoryService);
        }

        private static void RegisterFormularQRCodePlugin(IFormFactoryService factoryService)
        {
            new FormularQRCodePluginSet().Initialize(factoryService);
        }

        private static void RegisterFormularTemplatePlugin(IFormFactoryService factoryService)
        {
            new FormularTemplatePluginSet().Initialize(factoryService);
        }

        private static void RegisterFormularClosePlugin(IFormFactoryService factoryService)
        {
            new FormularClosePluginSet().Initialize(factoryService);
        }

        private static void RegisterFormularPrintPlugin(IFormFactoryService factoryService)
        {
            new FormularPrintPluginSet().Initialize(factoryService);
        }

        private static void RegisterFormularValidateBeforeSavePlugin(IFormFactoryService factoryService)
        {
            // Initializes FormularValidatePluginSet, the set that RegisterPlugins calls for
            // validation before save.
            new FormularValidatePluginSet().Initialize(factoryService);
        }

        private static void RegisterBlankoFormularPlugin(IFormFactoryService factoryService)
        {
            new BlankoFormularPluginSet().Initialize(factoryService);
        }
        
        private static void RegisterAccompanyingLetterPlugin(IFormFactoryService factoryService)
        {
            // Initializes PHRSearchPluginSet. This helper is the only place in the module that
            // does so.
            new PHRSearchPluginSet().Initialize(factoryService);
        }

        private static void RegisterParticipationAssertionPlugin(IFormFactoryService factoryService)
        {
            new ParticipationAssertionPluginSet().Initialize(factoryService);
        }

        private static void RegisterBGPlugin(IFormFactoryService factoryService)
        {
            new BGPluginSet().Initialize(factoryService);
        }

        private static void RegisterAMTHOPlugin(IFormFactoryService factoryService)
        {
            new AMTHOPluginSet().Initialize(factoryService);
        }

        //register form kopf plugin line 7 with first heading date
        private static void RegisterFormularKopfLine7WithDatePlugin(IFormFactoryService factoryService)
        {
            new FormularKopfLine7WithDatePluginSet().Initialize(factoryService);
        }

        //autofill fields for ptv11 forms
        private static void RegisterPTV11PluginSet(IFormFactoryService factoryService)
        {
            new PTV11PluginSet().Initialize(factoryService);
        }

        /// <summary>
        /// Looks the factory service up again instead of receiving it as a parameter. It therefore
        /// uses whatever ServiceManager returns at this point, after all plugin sets have run.
        /// </summary>
        private static void RegisterInterceptors()
        {
            IFormFactoryService formfactory = ServiceManager.GetService<IFormFactoryService>();

            // Only one interceptor set is registered, and it comes after every plugin set.
            RegisterDisableRadioButtonManagerInterceptor(formfactory);
        }

        private static void RegisterDisableRadioButtonManagerInterceptor(IFormFactoryService factoryService)
        {
           // Initializes DisableRadioButtonManagerInterceptorSet with the factory service; no
           // reference to the set is kept.
           new DisableRadioButtonManagerInterceptorSet().Initialize(factoryService);
        }

        /// <summary>
        /// Runs last in InitializeModule, so every policy set is initialized after all plugins and
        /// the interceptor set. It looks up the factory service afresh and passes it to eleven
        /// policy sets in the listed order.
        /// </summary>
        private static void RegisterFormPolicies()
        {
            IFormFactoryService  factory = ServiceManager.GetService<IFormFactoryService>();

            // The blanko policy set comes first, alongside the blanko plugin set that was
            // registered among the plugins.
            RegisterBlankoFormularPolicySet(factory);
            RegisterVhkPolicySet(factory);
            RegisterAuPolicySet(factory);
            RegisterKhPolicySet(factory);
            RegisterReferralPolicySet(factory);
            RegisterReplacentLanrPolicySet(factory);
            // The Muster policy sets for 52, 81, 99 and 99a are separate classes, each initialized
            // by its own helper.
            RegisterMuster52PolicySet(factory);
            RegisterMuster81PolicySet(factory);
            RegisterMuster99PolicySet(factory);
            RegisterMuster99aPolicySet(factory);
            // This is the last policy set. If it throws, the earlier registrations stay in place,
            // since nothing here undoes them.
            RegisterMediFAPTBWFormPolicySet(factory);
        }

        private static void RegisterBlankoFormularPolicySet(IFormFactoryService factoryService)
        {
            new BlankoFormularPolicySet().Initialize(factoryService);
        }

        private static void RegisterVhkPolicySet(IFormFactoryService factoryService)
        {
            new VhkFormPolicySet().Initialize(factoryService);
        }
        
        private static void RegisterMuster52PolicySet(IFormFactoryService factoryService)
        {
            new Muster52FormPolicySet().Initialize(factoryService);
        }

        private static void RegisterMuster81PolicySet(IFormFactoryService factoryService)
        {
            new Muster81FormPolicySet().Initialize(factoryService);
        }
        /// <summary>
        /// Initializes AuFormPolicySet, which is separate from the AU plugin set registered
        /// earlier.
        /// </summary>
        private static void RegisterAuPolicySet(IFormFactoryService factoryService)
        {
            new AuFormPolicySet().Initialize(factoryService);
        }

        private static void RegisterKhPolicySet(IFormFactoryService factoryService)
        {
            new KhFormPolicySet().Initialize(factoryService);
        }

        private static void RegisterReferralPolicySet(IFormFactoryService factoryService)
        {
            new ReferralFormPolicySet().Initialize(factoryService);
        }

        private static void RegisterReplacentLanrPolicySet(IFormFactoryService factoryService)
        {
            new ReplacementLanrPolicySet().Initialize(factoryService);
        }

        private static void RegisterMuster99PolicySet(IFormFactoryService factoryService)
        {
            new Muster99FormPolicySet().Initialize(factoryService);
        }

        private static void RegisterMuster99aPolicySet(IFormFactoryService factoryService)
        {
            new Muster99aFormPolicySet().Initialize(factoryService);
        }
        
        private static void RegisterMediFAPTBWFormPolicySet(IFormFactoryService factoryService)
        {
            new MediFAPTBWFormPolicySet().Initialize(factoryService);
        }
    }
}

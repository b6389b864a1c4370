/*
 * Connects the form runtime to the host application. It fills a form's binding context with the
 * current patient, Schein, cost center, care provider and application services, and it writes the
 * bound IDs into OperationParameters as strings. It turns those parameters into a CentralPrintItem
 * for central printing, and it can later rebuild a FormConfiguration's bindings from such an item.
 * CreatePrintDescriptor reads back, under the same keys, the values CompleteParameters writes, so
 * CompleteParameters must run on the parameters first. Services are fetched from ServiceManager on
 * each call, and the only instance state is the record info service resolved from StructureMap.
 */
using ServiceManager = Dorrezo.Common.Services.ServiceManager;
using System;
using System.Collections.Generic;
using System.Globalization;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.Aids;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Contract;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.FormInfo;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Record;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Common;
using Dorrezo.Common.Services;
using Dorrezo.Fxr;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Foundation;
using StructureMap;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core
{
    /// <summary>
    ///   The common service for the form runtime integration.
    /// </summary>
    public class FormRuntimeIntegrationService : CommonServiceBase, IFormRuntimeIntegrationService
    {
        #region Constants

        /// <summary>
        /// Fallback IDs used when nothing is bound; each one ends up as the string "0" in the
        /// operation parameters.
        /// </summary>
        internal const long DefaultUserId = 0;
        internal const long DefaultCareProviderId = 0;
        internal const long DefaultPatientId = 0;
        internal const long DefaultCostCenterId = 0;
        /// <summary>
        /// AutoCompleteElementInfo assigns this only when the element info has no locator key of
        /// its own.
        /// </summary>
        private const string _DefaultLocatorKey = "/Eigene Formulare/Eigene Formulare/FormularChart";
        /// <summary>
        /// AutoCompleteElementInfo writes this into every element info it completes.
        /// </summary>
        private const string _DefaultContext = "context.patient";

        /// <summary>
        /// Markers that start a shortcut suffix in a form's display name; GetFormDisplayName cuts
        /// the name off at the first of them that it finds.
        /// </summary>
        private const string _StrgShortcut = "(Strg";
        private const string _AltShortcut = "(Alt";

        #endregion

        #region Fields

        /// <summary>
        ///   The service that creates a text that shall be shown to the user after a form has been sent or saved
        /// </summary>
        private readonly IRecordInfoService _RecordInfoService;
        #endregion

        #region ctor

        /// <summary>
        /// Resolves the record info service once from StructureMap, so an IRecordInfoService
        /// registration must already exist when this is built; ModuleInitialization maps it to
        /// PhrRecordInfoService.
        /// </summary>
        public FormRuntimeIntegrationService()
            :
                base(new Guid("D0C052E3-6C7E-4e4c-8FA7-76C213623DE0"), "FormRuntimeIntegrationService",
                     "A service that encapsulates the domain specific dependencies of the form runtime")
        {
            _RecordInfoService = ObjectFactory.GetInstance<IRecordInfoService>();
        }

        #endregion

        #region Methods (public)

        /// <summary>
        /// Creates a text for the record info (given after saving or sending a form) on base of the given information
        /// </summary>
        public void FillParamtersWithCustomRecordText(OperationParameters parameters, IForm form)
        {
            // The result is written into the passed parameters; nothing is returned.
            _RecordInfoService.FillParamters(parameters, form);
        }

        /// <summary>
        ///   The culture the form runtime shall use according to the a-genda's settings.
        /// </summary>
        public CultureInfo CurrentCulture => AppRuntime.AppCulture;

        /// <summary>
        ///   Completes the given element info with default values.
        /// </summary>
        public UIElementInfo AutoCompleteElementInfo(UIElementInfo info)
        {
            Guard.ArgumentNotNull(info, "info");

            // A caller-supplied locator key is kept; only a null or empty one is replaced.
            if (string.IsNullOrEmpty(info.LocatorKey))
            {
                info.LocatorKey = _DefaultLocatorKey;
            }
            // Unlike the locator key, the context is overwritten unconditionally, so any value the
            // caller set is lost; the same instance is modified in place and returned.
            info.Context = _DefaultContext;
            return info;
        }

        public void CompleteConfigurationFromDescriptor(FormConfiguration configuration,
                                                        IPrintDocumentDescriptor document)
        {
            Guard.ArgumentNotNull(configuration, "configuration");
            Guard.ArgumentNotNull(document, "document");

            // The helpers below read their IDs from this item, so the descriptor is expected to be
            // a CentralPrintItem as produced by CreatePrintDescriptor.
            var printItem = document as CentralPrintItem;

            // Rebuilds the bindings that CreatePrintDescriptor captured as IDs; each helper adds a
            // binding only when its lookup yields an object.
            AddPrintPatientToConfiguration(configuration, printItem);

            AddPrintScheinToConfiguration(configuration, printItem);

            AddPrintUserToConfiguration(configuration, printItem);

            AddPrintCostCenterToConfiguration(configuration, printItem);

            AddPrintCareProviderToConfiguration(configuration, printItem);
        }

        /// <summary>
        ///   Gives the service a chance to open another context.
        /// </summary>
        /// <param name="document"> The document that was just printed. </param>
        public void OpenContextIfNecessary(IPrintDocumentDescriptor document)
        {
            Guard.ArgumentNotNull(document, "document");

            //if a form has been printed run from within a subview, we need to load this issue again here to ensure the correct UI in the central print process dialog
            if (document.OptionalKey.Contains(DisplayContext.SubView)
                && document.PatientID != 0)
            {
                // A PatientID of 0 is what CompleteParameters writes when no patient was bound, so
                // forms printed without a patient do not reopen anything.
                ServiceManager.GetService<IPatientRecordService>().OpenPatientDocument(document.PatientID);
            }
        }

        /// <summary>
        /// Each helper binds an object only when the context has no binding of that type yet, so
        /// anything the caller bound beforehand takes precedence; most helpers also skip a null
        /// lookup result and leave that type unbound.
        /// </summary>
        public void AutoCompleteBindingContext(IForm form, BindingContext ctx)
        {
            // The instance ID is copied from the form only if the context does not carry one
            // already.
            AddFormInstanceIdIfNotExist(form, ctx);

            AddPatientIfNotPresent(ctx);

            AddScheinIfNotPresent(ctx);

            AddScheinManagmentServiceIfNotPresent(ctx);

            AddSelectedCostCenterIfNotPresent(ctx);

            AddCurrentCareProviderIfNotPresent(ctx);

            AddKtServiceIfNotPresent(ctx);

            AddDiagnosisServiceIfNotPresent(ctx);

            AddUserManagmentServiceIfNotPresent(ctx);

            AddHausarztPlusServiceIfNotPresent(ctx);

            AddPatientManagementServiceIfNotPresent(ctx);

            AddMedicationServiceIfNotPresent(ctx);

            AddAidServiceIfNotPresent(ctx);

            AddPrintingSettingsServiceIfNotPresent(ctx);

            AddLayoutManagerIfNotPresent(ctx);

            // Runs last because it reads the diagnosis service that
            // AddDiagnosisServiceIfNotPresent may just have added.
            FillAdditionalProperties(form, ctx);
        }

        private void FillAdditionalProperties(IForm form, BindingContext ctx)
        {
            // With no diagnosis service bound, the form's ShowDiagnosisTextOnForms keeps its
            // current value.
            var diagnosisService = ctx.Get<IDiagnosisService>();
            if (diagnosisService != null)
            {
                form.ShowDiagnosisTextOnForms = diagnosisService.ShowDiagnosisTextsOnForms;
            }
        }

        public IBindingService CreateBindingService()
        {
            // A new binding service is created on every call; nothing is cached.
            return new FormBindingService();
        }

        /// <summary>
        /// Stores every value as a string. IDs are formatted with the invariant culture so that
        /// GetValue can parse them back with Convert.ToInt64, and missing bindings become "0".
        /// Reading the cost center and care provider may also update the configuration's binding
        /// context.
        /// </summary>
        public void CompleteParameters(OperationParameters parameters, FormConfiguration config)
        {
            parameters.SetData("CostCenterId", CostCenterIdOrDefault(config));
            parameters.SetData("CareProviderId", CareProviderIdOrDefault(config));
            // The user ID comes from the logged-in user, not from the configuration.
            parameters.SetData("UserId", GetUserId());
            parameters.SetData("PatientId", PatientIdOrDefault(config));
            parameters.SetData("ScheinId", ScheinIdOrDefault(config));
            parameters.SetData("DisplayTypeId", config.DisplayAs);
            parameters.SetData("RegistryTypeId", config.RegistryType.ToString());

            // bool.ToString yields "True" or "False"; a configuration marked IsPreventFromSave
            // always stores "False", whatever its SaveAfterPrint says.
            if (!config.IsPreventFromSave)
            {
                parameters.SetData("SaveAfterPrint", config.SaveAfterPrint.ToString());
            }
            else
            {
                parameters.SetData("SaveAfterPrint", false.ToString());
            }
        }

        /// <summary>
        /// The ID fields are parsed from keys that CompleteParameters writes, so the parameters
        /// must have passed through it first.
        /// </summary>
        public IPrintDocumentDescriptor CreatePrintDescriptor(IClientForm clientForm, OperationParameters parameters)
        {
            Guard.ArgumentNotNull(clientForm, "form");
            Guard.ArgumentNotNull(parameters, "parameters");

            var result = new CentralPrintItem();

            // Without an identity the item gets no DocumentID or OptionalKey. The token combines
            // form ID, registry type and display type, and OpenContextIfNecessary later searches
            // this key for DisplayContext.SubView.
            if (clientForm.Identity != null)
            {
                result.DocumentID = clientForm.Identity.Id;
                result.OptionalKey =
                    CentralPrintToken.CreateToken(clientForm.Identity.Id, clientForm.Identity.RegistryType,
                        parameters.GetData("DisplayTypeId"));
            }

            // DocumentName has the shortcut suffix removed, while DocumentTypeCaption keeps the
            // raw display name.
            result.DocumentName = GetFormDisplayName(clientForm);
            result.DocumentTypeCaption = clientForm.DisplayName;
            result.DocumentType = clientForm.UniqueName;
            // Invariant formatting keeps the version string independent of the user's culture.
            result.DocumentVersion =
                clientForm.ValidFrom.ToString(CultureInfo.InvariantCulture);

            result.CostCenterID = GetValue("CostCenterId", parameters);
            result.ServiceGUID = RuntimeProperties.PrintClientIdentifier;
            result.UserID = GetValue("UserId", parameters);

            // For the two contact forms excluded below, the patient, care provider and Schein IDs
            // are not copied into the item.
            if (UsePatientAndCareProviderDataForCentralPrintItem(clientForm))
            {
                result.PatientID = GetValue("PatientId", parameters);
                result.CareProviderID = GetValue("CareProviderId", parameters);
                result.ScheinId = GetValue("ScheinId", parameters);
            }

            return result;
        }

        public FormInfo CreateFormInfo(IClientForm form)
        {
            return FormInfoFactory.CreateFormInfo(form);
        }

        private static bool UsePatientAndCareProviderDataForCentralPrintItem(IClientForm form)
        {
            // Returns false only for exactly these two unique names (case-sensitive, invariant
            // culture); any other name, including null, returns true.
            return string.Compare(form.UniqueName, "DORREZO_DE_KontaktformularAnforderung", StringComparison.InvariantCulture) !=
                       0
                   && string.Compare(form.UniqueName, "DORREZO_DE_KontanktformularFehler",
                                     StringComparison.InvariantCulture) != 0;
        }

        private static string GetFormDisplayName(IClientForm form)
        {
            // Example: "Report (Strg+P)" becomes "Report". "(Strg" is tested before "(Alt", so a
            // name containing both is cut at "(Strg" even if "(Alt" comes first. Null or empty
            // names are returned unchanged.
            var result = form.DisplayName;
            if (!string.IsNullOrEmpty(result))
            {
                if (result.Contains(_StrgShortcut))
                {
                    int index = result.IndexOf(_StrgShortcut);
                    result = result.Substring(0, index).Trim();
                }
                else if (result.Contains(_AltShortcut))
                {
                    int index = result.IndexOf(_AltShortcut);
                    result = result.Substring(0, index).Trim();
                }
            }
            return result;
        }

        /// <summary>
        /// Same pattern as the other Add...IfNotPresent helpers: ServiceManager is asked only when
        /// the type is absent, and a null result adds nothing.
        /// </summary>
        private static void AddDiagnosisServiceIfNotPresent(BindingContext ctx)
        {
            if (!ctx.Contains<IDiagnosisService>())
            {
                IDiagnosisService service = ServiceManager.GetService<IDiagnosisService>();

                if (service != null)
                {
                    ctx.Add(service);
                }
            }
        }

        private static void AddUserManagmentServiceIfNotPresent(BindingContext ctx)
        {
            if (!ctx.Contains<IUserManagementService>())
            {
                IUserManagementService service = ServiceManager.GetService<IUserManagementService>();

                if (service != null)
                {
                    ctx.Add(service);
                }
            }
        }

        private static void AddHausarztPlusServiceIfNotPresent(BindingContext ctx)
        {
            if (!ctx.Contains<IHausarztPlusService>())
            {
                IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>();

                if (service != null)
                {
                    ctx.Add(service);
                }
            }
        }

        private static void AddPatientManagementServiceIfNotPresent(BindingContext ctx)
        {
            if (!ctx.Contains<IPatientManagementService>())
            {
                IPatientManagementService service = ServiceManager.GetService<IPatientManagementService>();

                if (service != null)
                {
                    ctx.Add(service);
                }
            }
        }

        private static void AddMedicationServiceIfNotPresent(BindingContext ctx)
        {
            if (!ctx.Contains<IMedicationService>())
            {
                IMedicationService service = ServiceManager.GetService<IMedicationService>();

                if (service != null)
                {
                    ctx.Add(service);
                }
            }
        }

        private static void AddAidServiceIfNotPresent(BindingContext ctx)
        {
            if (!ctx.Contains<IAidService>())
            {
                IAidService service = ServiceManager.GetService<IAidService>();

                if (service != null)
                {
                    ctx.Add(service);
                }
            }
        }

        private static void AddPrintingSettingsServiceIfNotPresent(BindingContext ctx)
        {
            if (!ctx.Contains<IPrintingSettingsService>())
            {
                IPrintingSettingsService service = ServiceManager.GetService<IPrintingSettingsService>();

                if (service != null)
                {
                    ctx.Add(service);
                }
            }
        }

        private static void AddLayoutManagerIfNotPresent(BindingContext ctx)
        {
            if (!ctx.Contains<LayoutManagerBase>())
            {
                // Taken from the application runtime rather than from ServiceManager.
                LayoutManagerBase layoutManager = AppRuntime.LayoutManager;

                if (layoutManager != null)
                {
                    ctx.Add(layoutManager);
                }
            }
        }

        private static void AddKtServiceIfNotPresent(BindingContext ctx)
        {
            if (!ctx.Contains<IKTService>())
            {
                IKTService service = ServiceManager.GetService<IKTService>();

                if (service != null)
                {
                    ctx.Add(service);
                }
            }
        }

        private static void AddCurrentCareProviderIfNotPresent(BindingContext ctx)
        {
            if (!ctx.Contains<CareProvider>())
            {
                // Binds the user management service's currently selected care provider as a
                // CareProvider object, not as a service.
                CareProvider service = ServiceManager.GetService<IUserManagementService>().SelectedCareProvider;

                if (service != null)
                {
                    ctx.Add(service);
                }
            }
        }

        private static void AddSelectedCostCenterIfNotPresent(BindingContext ctx)
        {
            if (!ctx.Contains<CostCenterBase>())
            {
                // Binds the selected cost center; CostCenterIdOrDefault reads it back later and
                // may refresh it.
                CostCenterBase service = ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter();

                if (service != null)
                {
                    ctx.Add(service);
                }
            }
        }

        private static void AddScheinManagmentServiceIfNotPresent(BindingContext ctx)
        {
            if (!ctx.Contains<IScheinManagementService>())
            {
                IScheinManagementService service = ServiceManager.GetService<IScheinManagementService>();

                ctx.Add(service);
            }
        }

        private static void AddFormInstanceIdIfNotExist(IForm form, BindingContext ctx)
        {
            if (string.IsNullOrEmpty(ctx.FormInstanceId))
            {
                ctx.FormInstanceId = form.InstanceId;
            }
        }

        // Please don't bind Patient during form opening. Use DL_OeffneFormular.CSP scripts or automatic bindings in the registries (*.xml)
        private static void AddPatientIfNotPresent(BindingContext ctx)
        {
            if (!ctx.Contains<Patient>())
            {
                // Falls back to the patient currently open in the patient record service.
                Patient patient = ServiceManager.GetService<IPatientRecordService>().CurrentPatient;

                if (patient != null)
                {
                    ctx.Add(patient);
                }
            }
        }

        // Please don't bind Schein during form opening. Use DL_OeffneFormular.CSP scripts or automatic bindings in the registries (*.xml)
        private static void AddScheinIfNotPresent(BindingContext ctx)
        {
            if (!ctx.Contains<Schein>())
            {
                // Falls back to the Schein currently selected in the Schein management service.
                Schein schein = ServiceManager.GetService<IScheinManagementService>().CurrentSchein;

                if (schein != null)
                {
                    ctx.Add(schein);
                }
            }
        }

        private static string CostCenterIdOrDefault(FormConfiguration config)
        {
            // A cost center that was bound dynamically, not set explicitly, is replaced with the
            // user's current selection before its ID is read, so a selection changed after binding
            // is picked up. Explicit bindings are left as they are. Note that this mutates
            // config.BindingContext.
            BindingInfo info = config.BindingContext.GetInfo<CostCenterBase>();
            if (info != null && info.WasDynamicallyBound)
            {
                var service = ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter();
                if (service != null)
                {
                    config.BindingContext.UpdateWith(service);
                }
            }

            var current = config.BindingContext.Get<CostCenterBase>();
            // Example: no cost center bound gives "0"; ID 17 gives "17" regardless of the current
            // culture.
            return (current?.ID ?? DefaultCostCenterId).ToString(CultureInfo.InvariantCulture);
        }

        private static string PatientIdOrDefault(FormConfiguration config)
        {
            Patient current = config.BindingContext.Get<Patient>();
            // Returns "0" when no patient is bound.
            return (current?.PatientID ?? DefaultPatientId).ToString(CultureInfo.InvariantCulture);
        }

        private static string ScheinIdOrDefault(FormConfiguration config)
        {
            Schein current = config.BindingContext.Get<Schein>();
            // Returns "0" when no Schein is bound.
            return (current?.ScheinId ?? DefaultPatientId).ToString(CultureInfo.InvariantCulture);
        }

        private static string CareProviderIdOrDefault(FormConfiguration config)
        {
            // Same refresh rule as for the cost center: only a dynamically bound care provider is
            // updated to the current selection before its ID is read.
            BindingInfo info = config.BindingContext.GetInfo<CareProvider>();
            if (info != null && info.WasDynamicallyBound)
            {
                var service = ServiceManager.GetService<IUserManagementService>().SelectedCareProvider;
                if (service != null)
                {
                    config.BindingContext.UpdateWith(service);
                }
            }

            var current = config.BindingContext.Get<CareProvider>();
            return (current?.ID ?? DefaultCareProviderId).ToString(CultureInfo.InvariantCulture);
        }

        private static long GetValue(string key, OperationParameters parameters)
        {
            // Parses the invariant-culture strings written by CompleteParameters; a non-numeric
            // string makes Convert.ToInt64 throw FormatException.
            return Convert.ToInt64(parameters.GetData(key), CultureInfo.InvariantCulture);
        }

        private static string GetUserId()
        {
            // Falls back to "0" when World.Instance is null.
            return (World.Instance?.CurrentUser.ID ?? DefaultUserId).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A form counts as filtered as soon as any registered ITemplateFilter rejects either its
        /// resolution key (unique name plus valid-from) or its client version. The loop stops at
        /// the first hit, and with no filters registered the result is false.
        /// </summary>
        public bool IsFiltered(FormInfo formInfo)
        {
            bool result = false;
            IEnumerable<ITemplateFilter> filters = ObjectFactory.GetAllInstances<ITemplateFilter>();
            foreach (ITemplateFilter item in filters)
            {
                result = item.IsFiltered(new FormResolutionKey(formInfo.UniqueName, formInfo.ValidFrom)) ||
                    item.IsFiltered(formInfo.ClientVersion);

                if (result)
                {
                    break;
                }
            }
            return result;
        }

        private static void AddPrintCareProviderToConfiguration(FormConfiguration configuration,
                                                                CentralPrintItem item)
        {
            // Unlike patient and Schein, this ID is looked up without a range check; nothing is
            // bound when the lookup returns null.
            CareProvider careProvider = CareProvider.FindByID(item.CareProviderID);

            if (careProvider != null)
            {
                configuration.AddBinding(careProvider);
            }
        }

        private static void AddPrintCostCenterToConfiguration(FormConfiguration configuration,
                                                              CentralPrintItem item)
        {
            // A cost center ID that FindByID cannot resolve raises KeyNotFoundException. It is
            // swallowed, so the configuration simply gets no cost center binding.
            CostCenter costCenter = null;
            try
            {
                costCenter = CostCenter.FindByID(item.CostCenterID);
            }
            catch (KeyNotFoundException)
            {
            }

            if (costCenter != null)
            {
                configuration.AddBinding(costCenter);
            }
        }

        private static void AddPrintUserToConfiguration(FormConfiguration configuration,
                                                        CentralPrintItem item)
        {
            // A user is bound only when FindByID returns one.
            User user = User.FindByID(item.UserID);

            if (user != null)
            {
                configuration.AddBinding(user);
            }
        }

        private static void AddPrintPatientToConfiguration(FormConfiguration configuration,
                                                           CentralPrintItem item)
        {
            var patientManagement = ServiceManager.GetService<IPatientManagementService>();
            // An ID of 0 or less means no patient was recorded, so no lookup is made at all.
            if (item.PatientID > 0)
            {
                Patient p = patientManagement.GetPatientByID(item.PatientID, AppRuntime.MainWindow);

                if (p != null)
                {
                    configuration.AddBinding(p);
                }
            }
        }

        private static void AddPrintScheinToConfiguration(FormConfiguration configuration,
                                                          CentralPrintItem item)
        {
            var scheinManagement = ServiceManager.GetService<IScheinManagementService>();
            // An ID of 0 or less means no Schein was recorded, so no lookup is made at all.
            if (item.ScheinId > 0)
            {
                Schein s = scheinManagement.GetScheinByID(item.ScheinId);

                if (s != null)
                {
                    configuration.AddBinding(s);
                }
            }
        }
        #endregion
    }
}

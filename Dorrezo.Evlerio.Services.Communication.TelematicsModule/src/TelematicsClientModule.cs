/*
 * Registers a telematics client service with the common service manager and, on request, builds a
 * patient's communication sub-view and adds it to a child window. The view rests on a telematics
 * container created from the selected cost center and the patient's care provider. One storage per
 * health record entry type is bound to that container and patient, and a plugin is built for each
 * type, with catalog code resolvers for vaccination and allergy. Both IDs come from the user
 * management service and fall back to 0 when the service or selection is missing. If no container
 * can be created, no view is built and the window is left unchanged.
 */
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Module.Patient;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Communication.Telematics;
using Dorrezo.Evlerio.Services.Communication.TelematicsModule.Allergy;
using Dorrezo.Evlerio.Services.Communication.TelematicsModule.BloodPressure;
using Dorrezo.Evlerio.Services.Communication.TelematicsModule.Diagnosis;
using Dorrezo.Evlerio.Services.Communication.TelematicsModule.Document;
using Dorrezo.Evlerio.Services.Communication.TelematicsModule.Medication;
using Dorrezo.Evlerio.Services.Communication.TelematicsModule.Temperature;
using Dorrezo.Evlerio.Services.Communication.TelematicsModule.Vaccination;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Common;
using Dorrezo.Common.Services;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule
{
    internal sealed class TelematicsClientModule : IModule
    {
        #region IModule Member

        public void InitializeModule()
        {
            // The factory is handed a TelematicsClientService instance created here, paired with
            // the ITelematicsClientService interface it is registered under.
            Dorrezo.Common.Services.ServiceManager.AddServiceFactory(new StaticChannelFactory(
                typeof(ITelematicsClientService), new TelematicsClientService()));
        }

        #endregion

        private Patient ExtractPatientFromDocument(Dorrezo.Evlerio.Client.DocumentView.Document document)
        {
            if (!(document is PatientDocument patientDocument))
                return null;

            return patientDocument.SelectedPatient;
        }

        /// <summary>
        /// stub, currently not checks requierd because call by every patitent switch
        /// </summary>
        private bool IsPatientRegisteredOnLifeSensor(Patient patient)
        {
            return false;
        }

        /// <summary>
        /// The caller must pass a non-null patient, since CreateCommunicationView reads PatientID
        /// directly; when no view comes back, the window is not touched.
        /// </summary>
        internal void AddCommunicationViewTo(IChildWindow window, Patient patient)
        {
            CommunicationView communicationView = CreateCommunicationView(patient);
            
            if (communicationView == null)
                return;

            // The sub-view goes in under a fixed key, with its caption taken from the SR
            // resources.
            window.AddSubView("communication.subview.key", communicationView, SR.CommunicationSubViewCaption, "KeyPhr");
        }

        /// <summary>
        /// Returns null only when the container factory yields null; otherwise every storage,
        /// resolver and plugin below is built from that same container and patient ID.
        /// </summary>
        private CommunicationView CreateCommunicationView(Patient patient)
        {
            long patientId = patient.PatientID;
            long careProviderId = GetCareProviderId(patientId);
            long costenterId = GetCostCenterId();

            Dorrezo.Common.Services.ServiceManager.GetService<ICommunicationService>();
            // Both IDs may be 0 here when nothing is selected; they are passed on as they are,
            // with an empty string as the third argument.
            TelematicsContainer telematicsContainer = TelematicsContainerFactory.Create(costenterId, careProviderId, string.Empty);

            // create communication container
            if (telematicsContainer == null)
                return null;

            // get storages
            Storage<Dorrezo.Communication.Data.Diagnosis> diagnosisStorage = new Storage<Dorrezo.Communication.Data.Diagnosis>(patientId, telematicsContainer, Dorrezo.Communication.Data.HealthRecordEntryType.Diagnosis );
            // Every storage shares patientId and the container and differs only in its entity type
            // and HealthRecordEntryType.
            Storage<Dorrezo.Communication.Data.Medication> medicationStorage = new Storage<Dorrezo.Communication.Data.Medication>(patientId, telematicsContainer, Dorrezo.Communication.Data.HealthRecordEntryType.Medication);
            Storage<Dorrezo.Communication.Data.Vaccination.Vaccination> vaccinationStorage = new Storage<Dorrezo.Communication.Data.Vaccination.Vaccination>(patientId, telematicsContainer, Dorrezo.Communication.Data.HealthRecordEntryType.Vaccination);
            Storage<Dorrezo.Communication.Data.AllergyObservation.AllergyObservation> allergyStorage = new Storage<Dorrezo.Communication.Data.AllergyObservation.AllergyObservation>(patientId, telematicsContainer, Dorrezo.Communication.Data.HealthRecordEntryType.Allergy);
            Storage<Dorrezo.Communication.Data.DocumentInfo> documentStorage = new Storage<Dorrezo.Communication.Data.DocumentInfo>(patientId, telematicsContainer, Dorrezo.Communication.Data.HealthRecordEntryType.Document);
            Storage<Dorrezo.Communication.Data.BloodPressure> bloodPressureStorage = new Storage<Dorrezo.Communication.Data.BloodPressure>(patientId, telematicsContainer, Dorrezo.Communication.Data.HealthRecordEntryType.BloodPressure);
            // The enum member is spelled Temparature as it stands in the data contract.
            Storage<Dorrezo.Communication.Data.Temperature> temperatureStorage = new Storage<Dorrezo.Communication.Data.Temperature>(patientId, telematicsContainer, Dorrezo.Communication.Data.HealthRecordEntryType.Temparature);

            // resolver

            CodeResolver<VaccinationDescription> vaccinationResolver = new CodeResolver<VaccinationDescription>(telematicsContainer, Dorrezo.Evlerio.Services.Catalogs.Contract.Catalogues.CatalogType.Vaccination);
            // Only vaccination and allergy entries get a catalog resolver; the document plugin
            // instead gets the container itself.
            CodeResolver<AllergyDescription> allergyResolver = new CodeResolver<AllergyDescription>(telematicsContainer, Dorrezo.Evlerio.Services.Catalogs.Contract.Catalogues.CatalogType.AllergyObservation);

            // communication plugin
            DiagnosisPlugin diagnosisPlugin = new DiagnosisPlugin(diagnosisStorage);
            MedicationPlugin medicationPlugin = new MedicationPlugin(medicationStorage);
            VaccinationPlugin vaccinationPlugin = new VaccinationPlugin(vaccinationStorage, vaccinationResolver);
            AllergyPlugin allergyPlugin = new AllergyPlugin(allergyStorage, allergyResolver );
            DocumentPlugin documentPlugin = new DocumentPlugin(documentStorage, telematicsContainer);
            BloodPressurePlugin bloodPressurePlugin = new BloodPressurePlugin(bloodPressureStorage);
            TemperaturePlugin temperaturePlugin = new TemperaturePlugin(temperatureStorage);

            // environment
            ICommunicationViewPlugin[] plugins = new ICommunicationViewPlugin[] { diagnosisPlugin, medicationPlugin, vaccinationPlugin, allergyPlugin, documentPlugin, bloodPressurePlugin, temperaturePlugin };
            // The array fixes the order in which the plugins are handed to CommunicationView.
            UiEnvironment uiEnvironment = new UiEnvironment();

            return new CommunicationView(plugins, uiEnvironment, telematicsContainer);
        }

        /// <summary>
        /// Example: with a selected care provider whose ID is 42 this returns 42; without the
        /// service or without a selection for this patient it returns 0.
        /// </summary>
        private long GetCareProviderId(long patientId)
        {
            IUserManagementService svc = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IUserManagementService>();
            if (svc != null)
            {
                CareProvider cp = svc.GetCareProviderSelectionValue(patientId);
                if (cp != null)
                {
                    return cp.ID;
                }
            }

            return 0;
        }

        /// <summary>
        /// Reads the cost center currently selected in the user management service, not one tied to
        /// a patient, and returns 0 if either the service or the selection is missing.
        /// </summary>
        public long GetCostCenterId()
        {
            IUserManagementService svc = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IUserManagementService>();
            if (svc != null)
            {
                // get selected cost center
                CostCenterBase costCenter = svc.GetSelectedCostCenter();
                if (costCenter != null)
                {
                    return costCenter.ID;
                }
            }

            return 0;
        }
    }
}

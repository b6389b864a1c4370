using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Dorrezo.Evlerio.Beo.Communication;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Communication.Data;
using Dorrezo.Common.Services;

using Dorrezo.Common.DataContainer;
using System.Linq;
using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;


namespace Dorrezo.Evlerio.Client.Services
{
    /// <summary>
    /// Provides the client view of all communication client functions.
    /// </summary>
    public interface ICommunicationService : IService, IDisposable
    {
        /// <summary>
        /// Exports document entries to eGK.
        /// </summary>
        /// <param name="entries">PhrEntries which should be exported</param>
        /// <param name="patient">receiver of eGK</param>
        /// <returns>Indicates if export was successful or not</returns>
        bool ExportEntries(ICollection<PatientRecordEntry> entries, Patient patient);

        /// <summary>
        /// Indicates if telematics function SOLVORO-Terminal is flagged for use
        /// </summary>
        /// <param name="flag">Telematics flag</param>
        /// <returns>true if flag is set, false if not</returns>
        bool IsSetTelematicsFlag(TelematicsFlags flag);

        /// <summary>
        /// Indicates if eGK functionality is flagged for use
        /// </summary>
        /// <returns>true if eGK should be used, false if not</returns>
        bool UseEgk();

        /// <summary>
        /// Indicates if NFD functionality is flagged for use
        /// </summary>
        /// <returns>true if NFD funcionality should be used, false if not</returns>
        bool UseNfd();

        /// <summary>
        /// Gets the telematics status flags
        /// </summary>
        long GetTelematicsStatus();
                
        #region PDF and Print Functionality

        /// <summary>
        /// Creates PDF Document
        /// </summary>
        /// <param name="window">Parent window for savedialog</param>
        /// <param name="user">User for patient security settings</param>
        /// <param name="patient">Current patient</param>
        /// <param name="selectedEntries">Selected entries for pdf</param>
        /// <param name="includeFormulars">Indicates if forms should included into pdf export</param>
        /// <param name="includeAttachments">Indicates if attachments should be included</param>
        string CreatePdfDocument(IWin32Window window, User user, Patient patient, List<Patient> selectedEntries,
                                 bool includeFormulars, bool includeAttachments = true);

        /// <summary>
        /// Creates PDF Document directly bypassing the save dialog.
        /// </summary>
        /// <param name="user"></param>
        /// <param name="cp"></param>
        /// <param name="patient"></param>
        /// <param name="selectedEntries"></param>
        byte[] CreatePdfDocumentDirectly(User user, CareProvider cp, Patient patient, System.Collections.ObjectModel.Collection<PatientRecordEntry> selectedEntries);

        #endregion

        #region VSD/EHC Functions

        /// <summary>
        /// Check if the connector is configured
        /// </summary>
        /// <returns>Boolean --> true, wenn in der Registry der Connector</returns>
        bool IsConnectorConfigured();

        /// <summary>
        /// Liest VS vom eGK aus und legt PatientInfos, wenn ein Patient noch nicht besteht.
        /// Macht ebenfalls einen Eintrag im PHR
        /// </summary>
        /// <param name="kvk">Eingelesene Karte</param>
        /// <param name="patient">Patient</param>
        /// <returns>False falls beim Auslesen des eGK das letzte Quartal überschritten wurde</returns>
        bool ReadDataFromEhc(KVK kvk, Patient patient);

        /// <summary>
        /// Acquires patient data from ehc into selected patient.
        /// </summary>
        /// <param name="readPatientData"></param>
        /// <param name="foundPatientData"></param>
        void UpdatePatientDataFromEhc(Patient readPatientData, Patient foundPatientData);

        #endregion

        #region NFD

        /// <summary>
        /// Saves a NFD document
        /// </summary>
        /// <param name="doc">NFD Document</param>
        /// <param name="patient">Patient</param>
        void SaveDocument(Document doc, Patient patient);

        /// <summary>
        /// Gets all documents associated with current patient
        /// </summary>
        /// <returns>Documentinfos</returns>
        DocumentInfo[] FindDocuments(Patient patient);

        /// <summary>
        /// Loads a NFD document
        /// </summary>
        /// <returns>Document</returns>
        Document LoadDocument(DocumentInfo docinfo, Patient patient);

        #endregion

        // ReSharper disable CommentTypo
        #region Notfalldatenmanagement

        /// <summary>
        /// Gettes the practices settings
        /// </summary>
        /// <returns></returns>
        WorkplaceSetting GetWorkplaceSettings();

        // ReSharper restore CommentTypo
        /// <summary>
        /// Checks if the egk is present
        /// </summary>
        /// <param name="kvk">insertedCard</param>
        /// <param name="owner"></param>
        /// <returns></returns>
        bool IsCardPresent(KVK kvk, IWin32Window owner);

        /// <summary>
        /// Write dataset to card or to persistence
        /// </summary>
        /// <param name="kvk"></param>
        /// <param name="data"></param>
        /// <param name="owner"></param>
        /// <returns></returns>
        bool WriteEmergencyDataset(KVK kvk, string data, IWin32Window owner);

        /// <summary>
        /// Write dataset to card or to persistence
        /// </summary>
        /// <param name="kvk"></param>
        /// <param name="data"></param>
        /// <param name="owner"></param>
        /// <param name="WriteToEgk"></param>
        /// <returns></returns>
        bool WriteEmergencyDataset(KVK kvk, string data, IWin32Window owner, bool WriteToEgk);

        /// <summary>
        /// Reads dataset from card or from persistence
        /// </summary>
        /// <param name="kvk"></param>
        /// <param name="owner"></param>
        /// <returns></returns>
        string ReadEmergencyDataset(KVK kvk, IWin32Window owner);

        /// <summary>
        /// Deletes the notfalldatenmanagement container from egk.
        /// </summary>
        /// <param name="kvk">insertedCard</param>
        /// <param name="owner"></param>
        void DeleteEmergencyDataset(KVK kvk, IWin32Window owner);

        #endregion

        #region Telematics Registration
        /// <summary>
        /// Registers a professional user with the telematics network
        /// </summary>
        /// <param name="owner">window handle of current window</param>
        /// <param name="careProviderId">care provider id</param>
        /// <param name="costCenterId">cost center id</param>
        /// <param name="licenceKey">licence key</param>
        /// <param name="authUser">authentication user</param>
        /// <param name="authPassword">authentication password</param>
        /// <param name="professionalEmail">email of professional</param>
        /// <param name="organisationEmail">email of organisation</param>
        /// <param name="gender">registration gender</param>
        /// <param name="orgaType">Organisation Type</param>
        /// <param name="birthdate">optional birth date</param>
        /// <param name="sponsorId">sponsor id out</param>
        /// <param name="error">error out</param>
        /// <returns>true if succeeded, false otherwise</returns>
        bool RegisterProfessional(IWin32Window owner, long careProviderId, long costCenterId, string licenceKey, string authUser, string authPassword,
            string professionalEmail, string organisationEmail,
            Gender gender, OrganisationType orgaType, DateTime? birthdate, out string sponsorId, out string error);

        /// <summary>
        /// Registers a non professional user with the telematics network
        /// </summary>
        /// <param name="owner">window handle of current window</param>
        /// <param name="careProviderId">care provider id</param>
        /// <param name="costCenterId">cost center id</param>
        /// <param name="licenceKey">licence key</param>
        /// <param name="reg">registration data</param>
        /// <param name="result">registration result out</param>
        /// <returns>operation container result</returns>
        OperationContainer RegisterNonProfessional(IWin32Window owner, long careProviderId, long costCenterId, string licenceKey, NonProfessionalRegistration reg, out NonProfessionalRegistrationResult result);

        /// <summary>
        /// Checks the EHR settings for the given care provider
        /// </summary>
        /// <param name="careProvider">care provider</param>
        /// <returns>true, if settings are valid otherwise false</returns>
        bool CheckEhrSettings(CareProvider careProvider);

        /// <summary>
        /// Performs a operation for the ehc with all regards to interaction & management of the ehc.
        /// </summary>
        /// <param name="los">lengthy operation start object</param>
        /// <param name="description">operation description</param>
        /// <param name="owner">Window which should be used to show dialogs as parent etc.</param>
        void PerformEhcOperation(LengthyOperationStart los, string description, IWin32Window owner);

        /// <summary>
        /// Gets the 'current'(=the first) ehrSystem from LS for the current careProvider and log result
        /// </summary>
        /// <returns>first 'ehrSystem' of all ehrSystems from current careProvider</returns>
        EhrSystem GetLsEhrSystemByCareProviderID(long careProviderID, IWin32Window owner);

        /// <summary>
        /// Saves flags for access to the ehr services
        /// </summary>
        /// <param name="account">access flags</param>
        void SaveEhrAccount(EhrAccount account);

	    /// <summary>
	    /// Ereignis welches signalisiert, dass die Anzahl der neuen Datensätze aktualisiert werden muss.
	    /// </summary>
		event HasNewRecordCountsEventHandler HasNewRecordCountEvent;

        /// <summary>
        /// Kommuniziert dass die Anzahl der neuen Datensätze aktualisiert werden muss.
        /// </summary>
        /// <param name="patientId">ausgewählte Patientenid</param>
        /// <param name="newRecordsCountSum">noch nicht betrachtete Einträge</param>
        void HasNewRecordCount(long patientId, int newRecordsCountSum);
        #endregion
    }
}

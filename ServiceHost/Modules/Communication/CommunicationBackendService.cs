/*
 * Exposes a SOAP web service that stores care providers' health-record accounts and systems in the
 * database and carries out record work on a remote health-record platform. Database calls go
 * through Run, which opens a fresh DbContext for each call and turns any failure into a
 * SoapException. Platform calls pass down a chain: OnRecord picks the record, OnAccount finds the
 * care provider's active account in the telematics group and that account's system, and OnPlatform
 * builds the SDK configuration, opens the platform, sets the account's credentials and runs the
 * job. OnPlatform reports failure in an OperationContainer instead of throwing. Nothing is kept
 * between calls, and operations that are not served throw NotSupportedException.
 */
using System;
using System.Linq;
using System.Web.Services;
using System.Web.Services.Protocols;
using Dorrezo.Common.Data;
using Dorrezo.Communication;
using Dorrezo.Communication.Data;
using Dorrezo.Communication.LifeSensor;
using Dorrezo.Communication.Sdk;
using Dorrezo.Evlerio.Beo.Communication;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Dal.Communication;
using Dorrezo.Evlerio.Services.Legacy.Contract.Communication;
using Microsoft.Web.Services3;

namespace Dorrezo.Evlerio.ServerModule.Communication
{
    using Medication = Dorrezo.Communication.Data.Medication;

    /// <summary>
    /// The communication back end of 044's client: the care providers' health-record accounts and
    /// the systems they log into (103's EhrAccountDataAccess/EhrSystemDataAccess), and the record
    /// work the client hands it (document export and import, the record's emergency data set, the
    /// registrations), done on 085's health-record platform with the care provider's active
    /// account; the platform reaches the native SDK, whose failure comes back in the operation's
    /// error container.
    /// </summary>
    [WebService(Name = "CommunicationBackendService", Namespace = "http://dorrezo.de/p4m")]
    [Policy("ServerPolicy")]
    public class CommunicationBackendService : ICommunicationBackendService
    {
        /// <summary>The group of the telematics (health-record) systems, as the client asks for it.</summary>
        private const int TelematicsGroup = (int)EhrAccount.SystemIds.DorrezoMedicalMhsArterie;

        [WebMethod]
        public void SaveEhrAccount(EhrAccount ea)
        {
            // SaveEhrAccount returns nothing, so the lambda returns null to give Run a result
            // type. Any database failure reaches the client as a SOAP fault.
            Run<object>(db => { new EhrAccountDataAccess(db).SaveEhrAccount(ea); return null; });
        }

        [WebMethod]
        public EhrAccount GetEhrAccount(long partyId, int systemId)
        {
            // Whatever the loader returns, including null for an unknown party or system, is
            // passed through to the client unchanged.
            return Run(db => new EhrAccountDataAccess(db).LoadEhrAccount(partyId, systemId));
        }

        [WebMethod]
        public EhrAccount[] GetEhrAccountList(long partyId)
        {
            // ToArray turns the loaded list into an array for the SOAP response.
            return Run(db => new EhrAccountDataAccess(db).LoadEhrAccountList(partyId).ToArray());
        }

        /// <summary>The party's account that is active in the system group, or null.</summary>
        [WebMethod]
        public EhrAccount GetActiveEhrAccount(long partyId, int systemGroupId)
        {
            // The group match and the choice among several active accounts are done in
            // ActiveAccount.
            return Run(db => ActiveAccount(db, partyId, systemGroupId));
        }

        [WebMethod]
        public void DeleteEhrAccount(long partyId, int systemId)
        {
            // Here the type argument of Run is inferred from the value that DeleteEhrAccount
            // returns.
            Run(db => new EhrAccountDataAccess(db).DeleteEhrAccount(partyId, systemId));
        }

        /// <summary>
        /// Logs into the account's system and stores the account with the id the platform gives
        /// its user; a failed login leaves the stored account as it was.
        /// </summary>
        [WebMethod]
        public OperationContainer UpdateEhrAccount(WorkplaceSetting wp, EhrAccount ea)
        {
            // This is a separate database call through Run, so a failed lookup throws a
            // SoapException before any login is tried.
            EhrSystem system = GetEhrSystem(ea.SystemID);
            // If the system is null, OnPlatform returns an authentication error without logging
            // in. As a result, ReturnCode stays unset and the account is not saved.
            OperationContainer oc = OnPlatform(wp, system, ea, (platform, records) =>
            {
                // The platform user's id is taken only when the first account-data element exists
                // and is non-empty. Otherwise the account keeps the EhrAccountId it arrived with,
                // and that value is saved.
                string[] data = records.GetAccountData();
                if (data.Length > 0 && !string.IsNullOrEmpty(data[0]))
                    ea.EhrAccountId = data[0];
            });
            // ReturnCode is set only after the login and the job both finish. A failed login
            // therefore leaves the stored row unchanged.
            if (oc.ReturnCode)
                SaveEhrAccount(ea);
            return oc;
        }

        [WebMethod]
        public void AddEhrSystem(EhrSystem es)
        {
            // The same void-to-result wrapping as SaveEhrAccount is used, so database errors
            // become SOAP faults.
            Run<object>(db => { new EhrSystemDataAccess(db).AddEhrSystem(es); return null; });
        }

        [WebMethod]
        public void UpdateEhrSystem(EhrSystem es)
        {
            Run<object>(db => { new EhrSystemDataAccess(db).UpdateEhrSystem(es); return null; });
        }

        [WebMethod]
        public void DeleteEhrSystem(int systemId)
        {
            Run<object>(db => { new EhrSystemDataAccess(db).DeleteEhrSystem(systemId); return null; });
        }

        [WebMethod]
        public EhrSystem GetEhrSystem(int systemId)
        {
            // UpdateEhrAccount and OnAccount also call this method to resolve an account's system.
            return Run(db => new EhrSystemDataAccess(db).LoadEhrSystem(systemId));
        }

        [WebMethod]
        public EhrSystem[] GetEhrSystemList(int systemGroupId)
        {
            // The argument is a system group id, not a system id. OnAccount uses TelematicsGroup
            // as this kind of value.
            return Run(db => new EhrSystemDataAccess(db).LoadEhrSystemList(systemGroupId).ToArray());
        }

        [WebMethod]
        public TransferOperationContainer ExportNewRecordEntries(WorkplaceSetting wp, long careProviderId, long costCenterID, long patientId, string phrId)
        {
            // Throws for every call, before any account lookup or platform access.
            throw NotServed();
        }

        [WebMethod]
        public TransferOperationContainer ExportRecordEntries(WorkplaceSetting wp, long careProviderId, long costCenterId, long patientId, string phrId, long[] entryId, out EntryFile[] notExportedEntryFiles)
        {
            throw NotServed();
        }

        /// <summary>Saves the document into the patient's health record (phrId empty: the account's own record).</summary>
        [WebMethod]
        public TransferOperationContainer ExportDocument(WorkplaceSetting wp, long careProviderId, long patientId, string phrId, Document doc)
        {
            TransferOperationContainer toc = new TransferOperationContainer();
            // If there is no active account, or if Save throws, the lambda stops early. In that
            // case EntryId and Count are never set and only the error is returned.
            OperationContainer oc = OnRecord(wp, careProviderId, phrId, record =>
            {
                record.Save(doc);
                // doc.EntryId is copied as it stands after Save returns.
                toc.EntryId = doc.EntryId;
                toc.Count = 1;
            });
            // Only the error container is copied. A successful call leaves it at whatever
            // OperationContainer holds when no error is set.
            toc.ErrorContainer = oc.ErrorContainer;
            return toc;
        }

        [WebMethod]
        public TransferOperationContainer ExportDiagnosis(WorkplaceSetting wp, long careProviderId, long patientId, string phrId, Diagnosis diag)
        {
            throw NotServed();
        }

        [WebMethod]
        public TransferOperationContainer ExportMedication(WorkplaceSetting wp, long careProviderId, long patientId, string phrId, Medication med)
        {
            throw NotServed();
        }

        /// <summary>Reads a document of the patient's health record by its entry id.</summary>
        [WebMethod]
        public TransferOperationContainer ImportDocument(WorkplaceSetting wp, long careProviderId, long patientId, string phrId, string entryId, out Document doc)
        {
            TransferOperationContainer toc = new TransferOperationContainer();
            // An out parameter cannot be assigned inside a lambda, so the result is collected in
            // this local and copied out after the call.
            Document read = null;
            OperationContainer oc = OnRecord(wp, careProviderId, phrId, record =>
            {
                // This Document carries only the entry id and serves as the key for record.Get.
                Document id = new Document();
                id.EntryId = entryId;
                // The as cast gives null when the entry is missing or is not a Document, and Count
                // then becomes 0. For example, an unknown entry id yields EntryId set and Count 0
                // with no error.
                read = record.Get(id) as Document;
                toc.EntryId = entryId;
                toc.Count = read == null ? 0 : 1;
            });
            toc.ErrorContainer = oc.ErrorContainer;
            // On failure, doc is null because the lambda never assigned read.
            doc = read;
            return toc;
        }

        [WebMethod]
        public OperationContainer CheckLogin(WorkplaceSetting wp, EhrSystem eh, EhrAccount ea)
        {
            throw NotServed();
        }

        [WebMethod]
        public OperationContainer GetPersonList(WorkplaceSetting wp, long careProviderId, HealthRecordQuery query, out Person[] list)
        {
            throw NotServed();
        }

        [WebMethod]
        public OperationContainer GetHealthRecord(WorkplaceSetting wp, long careProviderId, KVK kvk, out bool userMappingExists, out bool authorizationGranted, out string healthRecordId, out Person healthRecordPerson)
        {
            throw NotServed();
        }

        [WebMethod]
        public OperationContainer GetGrantedAuthorizations(WorkplaceSetting wp, long careProviderId, long patientId, string phrId, out GrantedAuthorization[] records)
        {
            throw NotServed();
        }

        [WebMethod]
        public OperationContainer GetOwnGrantedAuthorization(WorkplaceSetting wp, long careProviderId, long patientId, string phrId, out GrantedAuthorization auth)
        {
            throw NotServed();
        }

        [WebMethod]
        public OperationContainer CreateAuthorization(WorkplaceSetting wp, long careProviderId, long patientId, string phrId, bool authorizationByPatient, bool ehcAuthentification, string userName, string password, string medProIdentifier, Authorization auth, out string selectedHealthRecordIdentifier)
        {
            throw NotServed();
        }

        [WebMethod]
        public OperationContainer RevokeAuthorization(WorkplaceSetting wp, long careProviderId, long patientId, string phrId, GrantedAuthorization auth)
        {
            throw NotServed();
        }

        [WebMethod]
        public OperationContainer ReadPhrEmergencyDataset(WorkplaceSetting wp, long careProviderId, long patientId, string phrId, out EmergencyDataSet eds)
        {
            EmergencyDataSet read = null;
            // As with ImportDocument, a local collects the data set because eds is an out
            // parameter. eds stays null if the platform call fails.
            OperationContainer oc = OnRecord(wp, careProviderId, phrId, record => read = record.ReadEmergencyDataSet());
            eds = read;
            return oc;
        }

        [WebMethod]
        public OperationContainer WritePhrEmergencyDataset(WorkplaceSetting wp, long careProviderId, long patientId, string phrId, EmergencyDataSet eds)
        {
            // The patientId parameter plays no part here; the target record is chosen only by
            // phrId and the care provider's account.
            return OnRecord(wp, careProviderId, phrId, record => record.WriteEmergencyDataSet(eds));
        }

        [WebMethod]
        public OperationContainer DeletePhrEmergencyDataset(WorkplaceSetting wp, long careProviderId, long patientId, string phrId)
        {
            throw NotServed();
        }

        /// <summary>Registers the care provider (reg.CareProviderID) at the platform of his active account.</summary>
        [WebMethod]
        public OperationContainer RegisterProfessional(WorkplaceSetting wp, ProfessionalRegistration reg, out ProfessionalRegistrationResult result)
        {
            ProfessionalRegistrationResult done = null;
            // The platform argument is used because registration goes through the platform's
            // RegistrationService, not the health-record service.
            OperationContainer oc = OnAccount(wp, reg.CareProviderID, (platform, records) => done = platform.RegistrationService.RegisterProfessional(reg));
            result = done;
            return oc;
        }

        /// <summary>Registers a patient at the platform, signed by the care provider's active account.</summary>
        [WebMethod]
        public OperationContainer RegisterNonProfessional(WorkplaceSetting wp, NonProfessionalRegistration reg, out NonProfessionalRegistrationResult result)
        {
            NonProfessionalRegistrationResult done = null;
            OperationContainer oc = OnAccount(wp, reg.CareProviderID, (platform, records) =>
            {
                // The cast holds because OnPlatform sets Credential to a PlatformUser, built from
                // the account's username and password, just before it runs this job.
                PlatformUser user = (PlatformUser)records.Credential;
                done = platform.RegistrationService.RegisterNonProfessional(reg, user.Name, user.Password);
            });
            result = done;
            return oc;
        }

        /// <summary>
        /// There is nothing to release, because every database context and platform is opened and
        /// disposed within a single call.
        /// </summary>
        public void Dispose()
        {
        }

        private static EhrAccount ActiveAccount(DbContext db, long partyId, int systemGroupId)
        {
            // The first account in loader order that is flagged ActiveInGroup and belongs to the
            // group wins. If several accounts qualify, later ones are ignored, and if none qualify
            // the result is null.
            return new EhrAccountDataAccess(db).LoadEhrAccountList(partyId)
                .FirstOrDefault(a => a.ActiveInGroup && a.SystemGroupID == systemGroupId);
        }

        /// <summary>Runs a job on the given health record (phrId empty: the one of the logged-in account).</summary>
        private OperationContainer OnRecord(WorkplaceSetting wp, long careProviderId, string phrId, Action<IHealthRecord> job)
        {
            // A null or empty phrId selects the logged-in account's own record. Any other value is
            // looked up through a UserMapping built from that id.
            return OnAccount(wp, careProviderId, (platform, records) =>
                job(string.IsNullOrEmpty(phrId) ? records.Get() : records.Get(new UserMapping(phrId))));
        }

        /// <summary>Runs a job on the platform of the care provider's active telematics account.</summary>
        private OperationContainer OnAccount(WorkplaceSetting wp, long careProviderId, Action<IPlatform, IHealthRecordService> job)
        {
            // This goes through the public web method, so a database failure here throws a
            // SoapException to the caller and is not turned into an OperationContainer error.
            EhrAccount account = GetActiveEhrAccount(careProviderId, TelematicsGroup);
            // If there is no active account, the system lookup is skipped and OnPlatform reports
            // the authentication error.
            EhrSystem system = account == null ? null : GetEhrSystem(account.SystemID);
            return OnPlatform(wp, system, account, job);
        }

        /// <summary>
        /// Opens 085's SDK platform for the system and the workplace, logs in with the account and
        /// runs the job; any failure is the operation's error.
        /// </summary>
        internal static OperationContainer OnPlatform(WorkplaceSetting wp, EhrSystem system, EhrAccount account, Action<IPlatform, IHealthRecordService> job)
        {
            OperationContainer oc = new OperationContainer();
            // Either value missing ends the call with an AuthenticationError before any SDK object
            // is created.
            if (system == null || account == null)
            {
                oc.ErrorContainer = new ErrorContainer { Code = SimpleErrorCode.AuthenticationError, Message = "No active health record account with a known system." };
                return oc;
            }
            try
            {
                // Configuration is built inside the try block, so a malformed URL there, which
                // makes the Uri constructor throw, becomes a PlatformException error rather than
                // an unhandled exception.
                using (IPlatform platform = PlatformFactory.CreatePlatform(PlatformType.DorrezoSdk, Configuration(wp, system)))
                {
                    IHealthRecordService records = platform.HealthRecordService;
                    // Credentials are set before the job runs, so every job works under the
                    // account's login.
                    records.Credential = new PlatformUser(account.Username, account.Password);
                    job(platform, records);
                }
                // This line is reached only after the job returned and the platform was disposed.
                // Exceptions thrown during disposal are therefore caught as well.
                oc.ReturnCode = true;
            }
            catch (Exception exc)
            {
                // The exception is not rethrown: the caller sees only the code and message that
                // Error produces.
                oc.ErrorContainer = Error(exc);
            }
            return oc;
        }

        /// <summary>
        /// The SDK configuration of a workplace (connector, workplace id, trusted viewer) and, where
        /// given, a health-record system (its version, login and application address).
        /// </summary>
        internal static SdkConfiguration Configuration(WorkplaceSetting wp, EhrSystem system)
        {
            // Settings whose source value is missing or empty are left as this constructor sets
            // them.
            SdkConfiguration config = new SdkConfiguration(true);
            if (system != null)
            {
                // These values are applied only when a system is given. For example, an empty
                // SystemLoginURL keeps the default login address, while a non-empty one must parse
                // as an absolute URI.
                config.LifeSensorVersion = system.MajorVersion;
                if (!string.IsNullOrEmpty(system.SystemLoginURL))
                    config.LifeSensorLoginUrl = new Uri(system.SystemLoginURL);
                if (!string.IsNullOrEmpty(system.SystemAppURL))
                    config.LifeSensorAppUrl = new Uri(system.SystemAppURL);
            }
            // A null workplace leaves the connector, workplace id and viewer settings at their
            // defaults.
            if (wp != null)
            {
                config.ConnectorProtocol = wp.ConnectorProtocol;
                config.ConnectorHostname = wp.ConnectorHostname;
                config.WorkplaceId = wp.WorkplaceID;
                if (!string.IsNullOrEmpty(wp.TrustedViewerUrl))
                    config.TrustedViewerUrl = new Uri(wp.TrustedViewerUrl);
            }
            return config;
        }

        /// <summary>A failure of the platform or the connector as the operation's error.</summary>
        internal static ErrorContainer Error(Exception exc)
        {
            // Only a ConnectorException from the connector namespace maps to ConnectorException.
            // Every other exception, including URI and cast errors, maps to PlatformException, and
            // the stack trace is dropped.
            return new ErrorContainer
            {
                Code = exc is Dorrezo.Communication.Connector.ConnectorException ? SimpleErrorCode.ConnectorException : SimpleErrorCode.PlatformException,
                Message = exc.Message,
            };
        }

        internal static NotSupportedException NotServed()
        {
            // Callers throw the returned exception; this method does not throw it itself.
            return new NotSupportedException("Not served: no client calls this method.");
        }

        private static T Run<T>(Func<DbContext, T> job)
        {
            // The context is disposed when the job returns and also when it throws.
            using (DbContext db = new DbContext())
            {
                try
                {
                    return job(db);
                }
                catch (Exception exc)
                {
                    // The client receives only the message, with the exception's type name as the
                    // fault code name. The inner exception is not attached.
                    throw new SoapException(exc.Message, new System.Xml.XmlQualifiedName(exc.GetType().Name));
                }
            }
        }
    }
}

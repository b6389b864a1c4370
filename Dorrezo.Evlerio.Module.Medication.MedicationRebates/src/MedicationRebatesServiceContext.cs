namespace Dorrezo.Evlerio.Module.Medication.MedicationRebates
{
    using System;
    using System.Collections.Generic;
    using Dorrezo.Evlerio.Beo.ContractManagement;
    using Dorrezo.Evlerio.Beo.PatientManagement;
    using Dorrezo.Evlerio.Client;
    using Dorrezo.Evlerio.Client.Services;
    using Dorrezo.Evlerio.Security;

    using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;

    /// <summary>
    /// Class MedicationRebatesServiceContext
    /// </summary>
    internal class MedicationRebatesServiceContext : IMedicationRebatesServiceContext, IDisposable
    {
        /// <summary>
        /// Der aktuell angemeldete Mitarbeiter.
        /// </summary>
        private CareProvider _CurrentCareProvider;

        /// <summary>
        /// Die von der Gesundheitseinrichtung ausgewählte Kostenstelle.
        /// </summary>
        private CostCenterBase _CurrentCostCenter;

        /// <summary>
        /// Die aktuell ausgwählte Patient.
        /// </summary>
        private Patient _CurrentPatient;

        /// <summary>
        /// Informationen zur aktuellen Versichertenkarte.
        /// </summary>
        private KVK _CurrentPatientInsuranceData;

        /// <summary>
        /// Die von der Kostenstelle gewählen Patientenbeteiligung.
        /// </summary>
        private List<PatientParticipation> _CurrentPatientParticipations;

        /// <summary>
        /// Eine Instanz der <see cref="IHausarztPlusService" />-Schnittstelle.
        /// </summary>
        private readonly IHausarztPlusService _HausarztPlusTask;

        /// <summary>
        /// Eine Instanz der <see cref="ICatalogsService" />-Schnittstelle.
        /// </summary>
        private readonly SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.ICatalogsService _CatalogsService;

        /// <summary>
        /// Das für die interaktiven Funktionen von Methoden verwendete übergeordnete Objekt.
        /// </summary>
        private System.Windows.Forms.IWin32Window _Owner;

        /// <summary>
        /// Objekt ID des Patienten.
        /// </summary>
        private long? _PatientID;

        /// <summary>
        /// Eine Instanz der <see cref="IPatientManagementService" />-Schnittstelle.
        /// </summary>
        private readonly IPatientManagementService _PatientMgmtTask;

        /// <summary>
        /// Eine Instanz der <see cref="IPatientRecordService" />-Schnittstelle.
        /// </summary>
        private readonly IPatientRecordService _PatientRecordTask;

        /// <summary>
        /// Referenzdatum.
        /// </summary>
        private DateTime _ReferenceDate;

        /// <summary>
        /// Eine Instanz der <see cref="IUserManagementService" />-Schnittstelle.
        /// </summary>
        private readonly IUserManagementService _UserMgmtTask;

        /// <summary>
        /// Der aktuelle <see cref="IDC" />-Kontext.
        /// </summary>
        private string[] _CurrentIdentifyingContractNames;

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="MedicationRebatesServiceContext" />-Klasse.
        /// </summary>
        /// <param name="patientID">Patientenidentifikationsnummer.</param>
        /// <param name="referenceDate">Zu prüfendes Datum.</param>
        /// <param name="haplusTask">Ein Objekt des Typs <see cref="IHausarztPlusService" />.</param>
        /// <param name="catalogsService">Ein Objekt des Typs <see cref="ICatalogsService" />.</param>
        /// <param name="userMgmtTask">Ein Objekt des Typs <see cref="IUserManagementService" />.</param>
        /// <param name="patientMgmtTask">Ein Objekt des Typs <see cref="IPatientManagementService" />.</param>
        /// <param name="patientRecordTask">Ein Objekt des Typs <see cref="IPatientRecordService" />.</param>
        /// <exception cref="ArgumentNullException">Ausgelöst, wenn <paramref name="catalogsService" />, <paramref name="userMgmtTask" />, <paramref name="patientMgmtTask" /> oder <paramref name="patientRecordTask" /> <c>null</c> ist.</exception>
        protected MedicationRebatesServiceContext(long? patientID, DateTime referenceDate, IHausarztPlusService haplusTask, ICatalogsService catalogsService, IUserManagementService userMgmtTask, IPatientManagementService patientMgmtTask, IPatientRecordService patientRecordTask)
        {
            // haplusTask is deliberately not checked; a null value results in an empty
            // participation list.
            Dorrezo.Common.Guard.ArgumentNotNull(catalogsService, "ctalogsservice");
            Dorrezo.Common.Guard.ArgumentNotNull(userMgmtTask, "userMgmtTask");
            Dorrezo.Common.Guard.ArgumentNotNull(patientMgmtTask, "patientMgmtTask");
            Dorrezo.Common.Guard.ArgumentNotNull(patientRecordTask, "patientRecordTask");

            _PatientID = patientID;
            _ReferenceDate = referenceDate;
            _HausarztPlusTask = haplusTask;
            _CatalogsService = catalogsService;
            _UserMgmtTask = userMgmtTask;
            _PatientMgmtTask = patientMgmtTask;
            _PatientRecordTask = patientRecordTask;
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="MedicationRebatesServiceContext" />-Klasse.
        /// </summary>
        /// <param name="patientID">Patientenidentifikationsnummer.</param>
        /// <param name="referenceDate">Zu prüfendes Datum.</param>
        internal MedicationRebatesServiceContext(long? patientID, DateTime referenceDate)
            : this(patientID, referenceDate, Dorrezo.Common.Services.ServiceManager.GetService<IHausarztPlusService>(), Dorrezo.Common.Services.ServiceManager.GetService<ICatalogsService>(), Dorrezo.Common.Services.ServiceManager.GetService<IUserManagementService>(), Dorrezo.Common.Services.ServiceManager.GetService<IPatientManagementService>(), Dorrezo.Common.Services.ServiceManager.GetService<IPatientRecordService>())
        {
        }

        /// <summary>
        /// Ruft den aktuell angemeldeten Mitarbeiter ab.
        /// </summary>
        /// <value>The current care provider.</value>
        private CareProvider CurrentCareProvider
        {
            get
            {
                if (_CurrentCareProvider == null)
                {
                    // Cached after the first non-null lookup; a null result is fetched again on
                    // every access.
                    _CurrentCareProvider = _UserMgmtTask.SelectedCareProvider;
                }

                return _CurrentCareProvider;
            }
        }

        /// <summary>
        /// Gets the current patient insurance data.
        /// </summary>
        /// <value>The current patient insurance data.</value>
        private KVK CurrentPatientInsuranceData
        {
            get
            {
                // The card is looked up for the quarter of the reference date and only once a
                // patient can be resolved.
                if (_CurrentPatientInsuranceData == null && CurrentPatient != null)
                {
                    _CurrentPatientInsuranceData = _PatientMgmtTask.GetKvkForQuarter(CurrentPatient.PatientID, _ReferenceDate, true, Owner);
                }

                return _CurrentPatientInsuranceData;
            }
        }

        /// <summary>
        /// Gets the current patient participations.
        /// </summary>
        /// <value>The current patient participations.</value>
        private List<PatientParticipation> CurrentPatientParticipations
        {
            get
            {
                if (_CurrentPatientParticipations == null && CurrentPatient != null && CurrentCostCenter != null)
                {
                    // Without the HausarztPlus service the context behaves as if the patient has
                    // no contract participations.
                    if (_HausarztPlusTask == null)
                    {
                        _CurrentPatientParticipations = new List<PatientParticipation>(0);
                    }
                    else
                    {
                        _CurrentPatientParticipations = _HausarztPlusTask.GetCurrentPatientParticipations(CurrentPatient, CurrentCostCenter.ID, _ReferenceDate);
                    }
                }

                // Stays null while patient or cost center is missing, so callers must handle a
                // null list.
                return _CurrentPatientParticipations;
            }
        }

        /// <summary>
        /// Ruft das für die interaktiven Funktionen von Methoden verwendete übergeordnete Objekt ab.
        /// </summary>
        /// <value>The owner.</value>
        private System.Windows.Forms.IWin32Window Owner
        {
            get
            {
                if (_Owner == null)
                {
                    _Owner = AppRuntime.MainWindow;
                }

                return _Owner;
            }
        }

        /// <summary>
        /// Nothing to release; all cached values are plain references that are dropped with the
        /// instance.
        /// </summary>
        void IDisposable.Dispose()
        {
        }

        /// <summary>
        /// Gets a value indicating whether this instance is insurance data available.
        /// </summary>
        /// <value><c>true</c> if this instance is insurance data available; otherwise, <c>false</c>.</value>
        bool IMedicationRebatesServiceContext.IsInsuranceDataAvailable
        {
            get
            {
                return CurrentPatientInsuranceData != null;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is cost center available.
        /// </summary>
        /// <value><c>true</c> if this instance is cost center available; otherwise, <c>false</c>.</value>
        bool IMedicationRebatesServiceContext.IsCostCenterAvailable
        {
            get
            {
                return CurrentCostCenter != null;
            }
        }

        /// <summary>
        /// Ruft den aktuell ausgewählten Patienten ab.
        /// </summary>
        /// <value>The current patient.</value>
        public Patient CurrentPatient
        {
            get
            {
                if (_CurrentPatient != null)
                {
                    return _CurrentPatient;
                }

                // The explicit patient ID takes precedence; the patient open in the record is used
                // only when that lookup finds nobody.
                if (_PatientID != null)
                {
                    _CurrentPatient = _PatientMgmtTask.GetPatientByID(_PatientID.Value, Owner);
                }

                if (_CurrentPatient == null)
                {
                    _CurrentPatient = _PatientRecordTask.CurrentPatient;
                }

                // A failed resolution keeps the requested ID, so later accesses retry the lookup
                // by that ID before falling back to the record.
                _PatientID = _CurrentPatient == null ? _PatientID : _CurrentPatient.PatientID;

                return _CurrentPatient;
            }
        }

        /// <summary>
        /// Gets the current cost center.
        /// </summary>
        /// <value>The current cost center.</value>
        public CostCenterBase CurrentCostCenter
        {
            get
            {
                if (_CurrentCostCenter == null)
                {
                    _CurrentCostCenter = _UserMgmtTask.GetSelectedCostCenter();
                }

                return _CurrentCostCenter;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is care provider available.
        /// </summary>
        /// <value><c>true</c> if this instance is care provider available; otherwise, <c>false</c>.</value>
        bool IMedicationRebatesServiceContext.IsCareProviderAvailable
        {
            get
            {
                return CurrentCareProvider != null;
            }
        }

        /// <summary>
        /// Ruft den aktuellen <see cref="IDC" />-Kontext ab.
        /// </summary>
        /// <value>The current identifying contract names.</value>
        public string[] CurrentIdentifyingContractNames
        {
            get
            {
                // Computed once and cached, so participation changes after the first access are
                // not reflected.
                if (_CurrentIdentifyingContractNames == null)
                {
                    List<string> copaList = new List<string>(1);
                    PatientParticipation cPat;
                    // While patient or cost center is missing, no names are available yet and
                    // nothing is cached.
                    if (CurrentPatientParticipations == null)
                    {
                        return new string[0];
                    }

                    for (int I = 0; I < CurrentPatientParticipations.Count; I++)
                    {
                        // Null entries are skipped, so the array can be shorter than the
                        // participation list.
                        if ((cPat = CurrentPatientParticipations[I]) != null)
                        {
                            copaList.Add(cPat.IdentifyingContractName);
                        }
                    }

                    _CurrentIdentifyingContractNames = copaList.ToArray();
                }

                return _CurrentIdentifyingContractNames;
            }
        }

        /// <summary>
        /// Ruft das IK des Kostenträgers des aktuell gechipten Patienten ab.
        /// </summary>
        /// <value>The insurance data ik.</value>
        public string InsuranceDataIK
        {
            get
            {
                if (CurrentPatientInsuranceData == null)
                {
                    // Null means no insurance card for the quarter, which differs from an empty
                    // IK.
                    return null;
                }

                return CurrentPatientInsuranceData.IK;
            }
        }
    }
}

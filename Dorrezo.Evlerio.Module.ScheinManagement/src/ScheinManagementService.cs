/*
 * Keeps one current Schein per patient, builds the type-specific edit forms for new and existing
 * Scheine, and stores new Scheine through the backend Schein service. The map of current Scheine
 * by patient feeds CurrentSchein and CurrentCostCenter. It is emptied for a patient when either
 * accounting service reports that patient's current Schein as accounted, and that report is then
 * passed on to this service's own subscribers. The form builders share one pattern: create a
 * ScheinEditForm for the Schein type, then hand the patient, KVK and Schein to the control that
 * matches the Schein's runtime type. CheckBeforeScheinForFATeilnahmeStatus may query participation
 * data and ask the user before a Schein is saved.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common;
using CommonServiceManager = Dorrezo.Common.Services.ServiceManager;

namespace Dorrezo.Evlerio.Module.ScheinManagement
{
    using Ueberweisung = Dorrezo.Evlerio.Beo.ScheinManagement.Ueberweisung;
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;

    public partial class ScheinManagementService : Dorrezo.Evlerio.Client.Services.IScheinManagementService
    {

        /// <summary>
        /// Per-patient cache of the current Schein, built once in the constructor with this service
        /// as its owner. CurrentSchein reads it, and the accounting handler writes null into it.
        /// </summary>
        private PatientIdIndexedSchein _CurrentScheinByPatientID;

        private IPatientRecordService _PhrService;

        private IHausarztPlusService _HaService;

        private IUserManagementService _UmService;

        private IPatientManagementService _PmService;

        /// <summary>
        /// The constructor only builds the cache and subscribes to the static
        /// InitializationCompleted event; the accounting handlers are attached later, when that
        /// event fires.
        /// </summary>
        public ScheinManagementService()
        {
            _CurrentScheinByPatientID = new PatientIdIndexedSchein(this);
            Dorrezo.Evlerio.Client.Services.ServiceManager.InitializationCompleted += this.ServiceManager_InitializationCompleted;
        }

        private void ServiceManager_InitializationCompleted(object sender, EventArgs e)
        {
            // Handlers are attached only after the service manager has finished initializing,
            // because the accounting services are looked up from it and may not exist while the
            // constructor runs.
            // The KVDT accounting service (017's module registers it) and the family-doctor service
            // may be unavailable when initialization completes; a failure is only traced.
            try
            {
                // Both accounting sources share one handler. The two subscriptions sit in one try
                // block, so if the KVDT lookup or its subscription throws, the HausarztPlus
                // subscription is skipped as well.
                Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IKVDTAccountingService>().ScheineAccounted += new EventHandler<ScheineAccountedEventArgs>(KvdtService_ScheineAccounted);
                HaService.ScheineAccounted += new EventHandler<ScheineAccountedEventArgs>(KvdtService_ScheineAccounted);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Runs once per accounting batch. It clears stale current-Schein entries first and then
        /// re-raises the event, so listeners of ScheineAccounted already see the updated cache.
        /// </summary>
        private void KvdtService_ScheineAccounted(object sender, ScheineAccountedEventArgs e)
        {
            foreach (var accountedScheinId in e.AccountedScheinIds)
            {
                // Each accounted id is loaded again to find the patient it belongs to, because the
                // event args carry only Schein ids.
                Schein tempSchein = GetScheinByID(accountedScheinId);
                // An entry is cleared only when it is exactly the accounted Schein. Example:
                // patient 7 has current Schein 42 and ids {42, 43} arrive; 42 clears patient 7's
                // entry, and for 43 the entry is already null, so nothing more changes. A
                // different current Schein stays in place.
                if (CurrentScheinByPatientID[tempSchein.PatientId] != null && CurrentScheinByPatientID[tempSchein.PatientId].ScheinId == accountedScheinId)
                {
                    CurrentScheinByPatientID[tempSchein.PatientId] = null;
                }
            }
            // The original sender is passed on, so subscribers see the accounting service as the
            // source, not this service.
            if (ScheineAccounted != null) ScheineAccounted.Invoke(sender, e);
        }
        public event EventHandler<ScheinAddedEventArgs> ScheinAdded;

        public event EventHandler<CurrentScheinChangedEventArgs> CurrentScheinChanged;

        public event EventHandler<ScheinUpdatedEventArgs> ScheinUpdated;

        public event EventHandler<ScheinDeletedEventArgs> ScheinDeleted;

        public event EventHandler<ScheinReactivatedEventArgs> ScheinReactivated;

        public event EventHandler<ScheineAccountedEventArgs> ScheineAccounted;


        public event EventHandler<VariantInvoiceRecipientChangedEventArgs> VariantInvoiceRecipientDeleted;

        public event EventHandler<VariantInvoiceRecipientChangedEventArgs> VariantInvoiceRecipientUpdated;

        public event EventHandler<VariantInvoiceRecipientChangedEventArgs> VariantInvoiceRecipientInserted;

        public event EventHandler<ScheinResetForReaccountingEventArgs> ScheinResetForReaccounting;

        /// <summary>
        /// Null when no patient is open in the patient record service; otherwise the cache entry
        /// for that patient, which may itself be null.
        /// </summary>
        public Schein CurrentSchein
        {
            get
            {
                if (PhrService.CurrentPatient == null) return null;
                return _CurrentScheinByPatientID[PhrService.CurrentPatient.PatientID];
            }
        }

        public PatientIdIndexedSchein CurrentScheinByPatientID
        {
            get { return _CurrentScheinByPatientID; }
        }
        /// <summary>
        /// Looks up the cost center through the current Schein's SurgeryId and is null whenever
        /// CurrentSchein is null.
        /// </summary>
        public CostCenter CurrentCostCenter
        {
            get
            {
                if (CurrentSchein == null) return null;
                return CostCenter.FindByID(CurrentSchein.SurgeryId);
            }
        }



        /// <summary>
        /// Checks against today's date; the overload below does the lookup.
        /// </summary>
        public bool IsHzVContract(string identifyingContractName)
        {
            return this.IsHzVContract(identifyingContractName, DateTime.Today);
        }

        /// <summary>
        /// Returns false when no contract management service is registered, so a missing service
        /// reads as "not an HzV contract" and does not throw.
        /// </summary>
        public bool IsHzVContract(string identifyingContractName, DateTime date)
        {
            bool ret = false;
            IContractManagementService contractManagementService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IContractManagementService>();
            if (contractManagementService != null) ret = contractManagementService.IsHzVContract(identifyingContractName, date);
            return ret;
        }

        /// <summary>
        /// Same pattern as IsHzVContract: today's date by default, and false when the contract
        /// service is absent.
        /// </summary>
        public bool IsFaVContract(string identifyingContractName)
        {
            return this.IsFaVContract(identifyingContractName, DateTime.Today);
        }
        public bool IsFaVContract(string identifyingContractName, DateTime date)
        {
            bool ret = false;
            IContractManagementService contractManagementService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IContractManagementService>();
            if (contractManagementService != null) ret = contractManagementService.IsFaVContract(identifyingContractName, date);
            return ret;
        }



        /// <summary>
        /// Uses the runtime type's full name, so a subclass of this service would get its own key.
        /// </summary>
        public string ScheinManagementSubViewDefaultKey
        {
            get
            {
                return this.GetType().FullName;
            }
        }

        /// <summary>
        /// get all non-accounted Scheine by PatientID
        /// </summary>
        /// <param name="patientId"></param>
        /// <returns></returns>
        public List<Schein> GetNonAccountedScheineByPatientID(long patientId, IWin32Window owner)
        {
            // Filled from the combo box's in-memory Schein sources when that patient is cached
            // there. Otherwise it is loaded from the backend service.
            List<Schein> retVal = new List<Schein>();

            //use memory in case of long lists
            if (ScheinManagementService.ScheinSelectionComboBox.ScheinSources.ContainsKey(patientId))
            {
                // The cached branch takes every Schein held for the patient, in dictionary
                // enumeration order, and does not go back to the database.
                foreach (KeyValuePair<long, Schein> valuePair in ScheinSelectionComboBox.ScheinSources[patientId])
                {
                    retVal.Add(valuePair.Value);
                }
            }
            else
            {
                // The backend service is disposed after each call, so every uncached lookup gets a
                // fresh service from the common service manager.
                using (var scheinManagementService = CommonServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement.IScheinManagementService>())
                {
                    retVal = new List<Schein>(scheinManagementService.GetNonAccountedScheineByPatient(patientId));
                }
            }


            // Without the FE_AGH license function, every IvSchein is removed from the result,
            // whichever branch supplied it. With the function the list is returned as loaded.
            if (!AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.FE_AGH))
            {
                Predicate<Schein> scheinNotValidPredicate = delegate (Schein item)
                {
                    return item is IvSchein;
                };
                retVal.RemoveAll(scheinNotValidPredicate);
                return retVal;
            }

            return retVal;
        }

        /// <summary>
        /// get the non-accounted Scheine of the current quarter and the selected cost center by PatientID
        /// </summary>
        /// <param name="patientId"></param>
        /// <returns></returns>
        public List<Schein> GetCurrentScheinByPatientId(long patientId, IWin32Window owner)
        {
            // Narrows the non-accounted Scheine to those whose FK4101 equals GetCurrentQuarter()
            // and whose SurgeryId equals the selected cost center's ID. Example: with selected
            // cost center 5, a Schein of the current quarter at surgery 5 is kept, and the same
            // Schein at surgery 6 is dropped.
            List<Schein> filtered = new List<Schein>();
            List<Schein> all = this.GetNonAccountedScheineByPatientID(patientId, owner);
            // The selected cost center is read once before the loop, so every Schein is compared
            // against the same ID.
            long selectedCCId = this.UmService.GetSelectedCostCenter().ID;

            foreach (Schein schein in all)
            {
                if (schein.FK4101 == GetCurrentQuarter() && schein.SurgeryId == selectedCCId)
                {
                    filtered.Add(schein);
                }

            }
            return filtered;
        }

        /// <summary>
        /// Returns the schein (from database, not the cash version) by the given ID
        /// </summary>
        /// <param name="patientVisitId">PatientVisitID</param>
        /// <returns></returns>
        public Schein GetScheinByIdPatientVisit(long patientVisitId, IWin32Window owner)
        {
            // Always goes to the backend service; neither the combo box sources nor the
            // current-Schein cache is consulted.
            using (var scheinManagementService = CommonServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement.IScheinManagementService>())
            {
                return scheinManagementService.GetScheinByIdPatientVisit(patientVisitId);
            }
        }

        /// <summary>
        /// Soll an dieser Stelle aufgerufen werden, wenn ein neuer Schein in die Datenbank eingefügt wird.
        /// </summary>
        /// <param name="schein"></param>
        /// <param name="owner"></param>
        public long InsertSchein(Schein schein, IWin32Window owner)
        {
            // Order matters: the backend returns both ids, the ids are written back onto the
            // object, the type-specific id is set, ScheinAdded is raised, and then permanent
            // diagnoses are assigned. Subscribers therefore receive a Schein that already carries
            // its database ids.
            using (var scheinManagementService = CommonServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement.IScheinManagementService>())
            {
                long scheinDetailId = 0;
                // CreateSchein returns the Schein id and delivers the detail-row id through the
                // out parameter. The detail id is also the id of the type-specific record.
                long scheinId = scheinManagementService.CreateSchein(schein, out scheinDetailId);
                schein.ScheinId = scheinId;
                schein.ScheinDetailId = scheinDetailId;

                // The cast follows ScheinType, not the runtime type, so a Schein whose ScheinType
                // does not match its class throws InvalidCastException here. Types without a case,
                // such as DmpKostenerstattung, keep only ScheinDetailId.
                switch (schein.ScheinType)
                {
                    case ScheinType.AmbulanteBehandlung:
                        {
                            ((AmbulanteBehandlung)schein).AmbulanteBehandlungId = scheinDetailId;
                            break;
                        }
                    case ScheinType.Ueberweisung:
                        {
                            ((Ueberweisung)schein).UeberweisungId = scheinDetailId;
                            break;
                        }
                    case ScheinType.BelegaerztlicheBehandlung:
                        {
                            ((BelegaerztlicheBehandlung)schein).BelegaerztlicheBehandlungId = scheinDetailId;
                            break;
                        }
                    case ScheinType.Notfall:
                        {
                            ((NotfallSchein)schein).NotfallScheinId = scheinDetailId;
                            break;
                        }
                    case ScheinType.Privat:
                    // PrivatNachBema is stored as a PrivatSchein (see CreateNewSchein), so it
                    // shares the PrivatScheinId assignment.
                    case ScheinType.PrivatNachBema:
                        {
                            ((PrivatSchein)schein).PrivatScheinId = scheinDetailId;
                            break;
                        }
                    case ScheinType.IGel:
                        {
                            ((IGELSchein)schein).IGELScheinId = scheinDetailId;
                            break;
                        }
                    case ScheinType.BG:
                        {
                            ((BGSchein)schein).BGScheinId = scheinDetailId;
                            break;
                        }
                    case ScheinType.IV:
                        {
                            ((IvSchein)schein).IvScheinId = scheinDetailId;
                            break;
                        }
                }

                // Raised before the diagnoses are assigned, so handlers cannot yet see the
                // permanent diagnoses on the new Schein.
                if (this.ScheinAdded != null) this.ScheinAdded(this, new ScheinAddedEventArgs(schein));

                //assign permanent the diagnoses to the schein
                Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IDiagnosisService>().AssignPermanentDiagnosisToSchein(schein, schein.CreationDate, World.Instance.CurrentUser.ID, owner);
                // The caller gets the Schein id; the detail id is available only through the
                // Schein object.
                return scheinId;
            }
        }

        /// <summary>
        /// Returns the UC for editing or creating new Scheine. You only have to add it to the GUI. This UC will handle the further stuff
        /// </summary>
        /// <param name="schein"></param>
        /// <param name="kvk"></param>
        /// <param name="patient"></param>
        /// <returns></returns>
        public System.Windows.Forms.Form GetCreateNewScheinForm(Schein schein, KVK kvk, Patient patient, DateTime? falltrennung = null)
        {
            // Main builder for the create forms. The other create overloads all end here. It
            // returns null instead of a form when the KVK requirements of the Schein type are not
            // met.
            if (schein == null) throw new ArgumentNullException("schein");
            if (patient == null) throw new ArgumentNullException("patient");
            bool showAdvancedCareProviderProps = false;
            KeyValuePair<long, string[]> selectedCareProviderNumber = this.UmService.SelectedCareProviderNumber;
            // The advanced care-provider fields are shown only when the selected care provider
            // number maps to more than one string. Example: {"A","B"} shows them, while {"A"} or
            // null hides them.
            if (selectedCareProviderNumber.Value != null && selectedCareProviderNumber.Value.Length > 1) showAdvancedCareProviderProps = true;

            ScheinEditForm editform = ScheinEditForm.CreateByScheinType(schein.ScheinType, showAdvancedCareProviderProps);

            if (schein is PrivatSchein)
            {
                // Reads the per-workstation "AccountingAsInvoice" flag for the current user, with
                // true as the default. True sets RechnungsStellung.Rechnung, false sets PVS. The
                // IGeL and BG branches do the same under their own property paths.
                bool scheinauto = AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsUncPath("/PLAccounting/ComputerName/" + AppRuntime.GetWorkStationName() + "/"), false).GetBoolean("AccountingAsInvoice", true);
                (schein as PrivatSchein).RechnungsStellung = scheinauto ? RechnungsStellung.Rechnung : RechnungsStellung.PVS;

                editform.ScheinPrivatEditControl.Kvk = kvk;
                // The KVK is assigned before the check, and null is returned when there is no KVK,
                // so callers must handle a null form. Private, IGeL and BG Scheine need no IK.
                if (kvk == null) return null;
                editform.ScheinPrivatEditControl.Patient = patient;
                editform.ScheinPrivatEditControl.Schein = schein as PrivatSchein;
            }
            else if (schein is IGELSchein)
            {
                bool scheinauto = AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsUncPath("/IGeLAccounting/ComputerName/" + AppRuntime.GetWorkStationName() + "/"), false).GetBoolean("AccountingAsInvoice", true);
                (schein as IGELSchein).RechnungsStellung = scheinauto ? RechnungsStellung.Rechnung : RechnungsStellung.PVS;

                editform.IGeLScheinEditControl.Kvk = kvk;
                if (kvk == null) return null;
                editform.IGeLScheinEditControl.Patient = patient;
                editform.IGeLScheinEditControl.Schein = schein as IGELSchein;
            }
            else if (schein is BGSchein)
            {
                bool scheinauto = AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsUncPath("/BGAccounting/ComputerName/" + AppRuntime.GetWorkStationName() + "/"), false).GetBoolean("AccountingAsInvoice", true);
                (schein as BGSchein).RechnungsStellung = scheinauto ? RechnungsStellung.Rechnung : RechnungsStellung.PVS;

                editform.BGScheinEditControl.Kvk = kvk;
                if (kvk == null) return null;
                editform.BGScheinEditControl.Patient = patient;
                editform.BGScheinEditControl.Schein = schein as BGSchein;
            }
            else if (schein is IvSchein)
            {
                editform.IvScheinEditControl.Kvk = kvk;
                // IV Scheine also need an IK on the KVK; an empty IK returns null as well.
                if (kvk == null || string.IsNullOrEmpty(kvk.IK)) return null;
                editform.IvScheinEditControl.Patient = patient;
                editform.IvScheinEditControl.Schein = schein as IvSchein;
            }
            else if (schein is DmpKostenerstattung)
            {
                editform.DmpKostenerstattungEditControl.Kvk = kvk;
                // DmpKostenerstattung has the same requirement as IV: a KVK with a non-empty IK.
                if (kvk == null || string.IsNullOrEmpty(kvk.IK)) return null;
                editform.DmpKostenerstattungEditControl.Patient = patient;
                editform.DmpKostenerstattungEditControl.Schein = schein as DmpKostenerstattung;
            }
            else
            {
                editform.ScheinEditControl.Patient = patient;
                editform.ScheinEditControl.Kvk = kvk;
                // All other types need a KVK, and it must have an IK unless its insurance type is
                // Selbstzahler. Example: a Selbstzahler KVK with an empty IK passes, and any other
                // insurance type with an empty IK returns null.
                if (kvk == null || (kvk.InsuranceType != InsuranceTypes.Selbstzahler && string.IsNullOrEmpty(kvk.IK))) return null;
                editform.ScheinEditControl.Schein = schein;
                // A case-split date is applied only when given and later than DateTime.MinValue.
                // It then becomes the new Schein's ValidFrom.
                if (falltrennung.HasValue && falltrennung.Value > DateTime.MinValue)
                {
                    editform.ScheinEditControl.Schein.ValidFrom = falltrennung.Value == DateTime.MinValue ? DateTime.Today : falltrennung.Value;
                }
            }

            return editform;
        }

        /// <summary>
        /// Returns the Sscheinform for creating new Scheine, based on the patient ID of the current patient and the scheintype
        /// </summary>
        /// <param name="scheinType"></param>
        /// <param name="kvk">The current kvk</param>
        /// <returns></returns>
        public System.Windows.Forms.Form GetCreateNewScheinForm(ScheinType scheinType, KVK kvk)
        {
            // kvk must not be null, since its PatientID selects the patient. An unknown patient
            // throws ArgumentOutOfRangeException.
            Patient p = this.PmService.GetPatientByID(kvk.PatientID, AppRuntime.MainWindow);
            if (p == null) throw new ArgumentOutOfRangeException("patientID");

            return this.GetCreateNewScheinForm(scheinType, kvk, p);
        }

        /// <summary>
        /// Returns the Scheinform for creating new Scheine, based on the selected kvk of the patient
        /// </summary>
        /// <param name="kvkID"></param>
        /// <param name="patientID"></param>
        /// <returns></returns>
        public System.Windows.Forms.Form GetCreateNewScheinForm(ScheinType scheinType, long kvkID, long patientID)
        {
            Patient p;
            // When no main window exists, a temporary Form serves as dialog owner for the lookup
            // and is disposed right afterwards. When a main window exists, the using resource is
            // null and nothing is disposed.
            using (Form tempOwner = AppRuntime.MainWindow == null ? new Form() : null)
                p = this.PmService.GetPatientByID(patientID, AppRuntime.MainWindow ?? tempOwner);
            if (p == null) throw new ArgumentOutOfRangeException("patientID");
            // The KVK comes from the loaded patient via GetKvk, not from kvkID.
            KVK kvk = p.GetKvk();
            return this.GetCreateNewScheinForm(scheinType, kvk, p);
        }

        /// <summary>
        /// Returns the UC for editing or creating new Scheine. You only have to add it to the GUI. This UC will handle the further stuff
        /// </summary>
        /// <param name="scheinType"></param>
        /// <param name="kvk"></param>
        /// <param name="patient"></param>
        /// <returns></returns>
        public System.Windows.Forms.Form GetCreateNewScheinForm(ScheinType scheinType, KVK kvk, Patient patient)
        {
            if (patient == null) throw new ArgumentNullException("patient");
            // CreateNewSchein throws NotImplementedException for types it does not know, before
            // any form is built.
            Schein schein = this.CreateNewSchein(scheinType);
            return this.GetCreateNewScheinForm(schein, kvk, patient);
        }

        /// <summary>
        /// Private variant that passes a case-split date through to the main builder.
        /// </summary>
        private System.Windows.Forms.Form GetCreateNewScheinForm(ScheinType scheinType, KVK kvk, Patient patient, System.DateTime falltrennung)
        {
            if (patient == null) throw new ArgumentNullException("patient");
            Schein schein = this.CreateNewSchein(scheinType);
            return this.GetCreateNewScheinForm(schein, kvk, patient, falltrennung);
        }

        /// <summary>
        /// Returns the UC for editing or creating new Scheine. You only have to add it to the GUI. This UC will handle the further stuff
        /// </summary>
        /// <param name="schein"></param>
        /// <returns></returns>
        public System.Windows.Forms.Form GetEditScheinForm(Schein schein)
        {
            if (schein == null) throw new ArgumentNullException("schein");
            // The KVK is loaded by the Schein's KvkId without checking whether it is valid for the
            // quarter; the patient is loaded with the same temporary-owner pattern as above.
            KVK ret = this.PmService.GetKvkByKvkID(schein.KvkId);
            Patient patient;
            using (Form tempOwner = AppRuntime.MainWindow == null ? new Form() : null)
                patient = this.PmService.GetPatientByID(schein.PatientId, AppRuntime.MainWindow ?? tempOwner);
            return this.GetEditScheinForm(schein, ret, patient);
        }

        /// <summary>
        /// Returns the UC for editing or creating new Scheine. You only have to add it to the GUI. This UC will handle the further stuff
        /// </summary>
        /// <param name="schein"></param>
        /// <param name="kvk"></param>
        /// <param name="patient"></param>
        /// <returns></returns>
        public System.Windows.Forms.Form GetEditScheinForm(Schein schein, KVK kvk, Patient patient)
        {
            // Unlike the create builder, editing never returns null for a missing KVK or IK and
            // does not overwrite RechnungsStellung. The Schein keeps its stored values.
            if (schein == null) throw new ArgumentNullException("schein");
            if (patient == null) throw new ArgumentNullException("patient");

            bool showAdvancedCareProviderProps = false;
            KeyValuePair<long, string[]> selectedCareProviderNumber = this.UmService.SelectedCareProviderNumber;
            if (selectedCareProviderNumber.Value != null && selectedCareProviderNumber.Value.Length > 1) showAdvancedCareProviderProps = true;

            ScheinEditForm editform = ScheinEditForm.CreateByScheinType(schein.ScheinType, showAdvancedCareProviderProps);

            if (schein is PrivatSchein)
            {
                editform.ScheinPrivatEditControl.Kvk = kvk;
                editform.ScheinPrivatEditControl.Patient = patient;
                editform.ScheinPrivatEditControl.Schein = schein as PrivatSchein;
            }
            else if (schein is IGELSchein)
            {
                editform.IGeLScheinEditControl.Kvk = kvk;
                editform.IGeLScheinEditControl.Patient = patient;
                editform.IGeLScheinEditControl.Schein = schein as IGELSchein;
            }
            else if (schein is BGSchein)
            {
                editform.BGScheinEditControl.Kvk = kvk;
                editform.BGScheinEditControl.Patient = patient;
                editform.BGScheinEditControl.Schein = schein as BGSchein;
            }
            else if (schein is IvSchein)
            {
                editform.IvScheinEditControl.Patient = patient;
                editform.IvScheinEditControl.Kvk = kvk;
                editform.IvScheinEditControl.Schein = schein as IvSchein;
            }
            else if (schein is DmpKostenerstattung)
            {
                editform.DmpKostenerstattungEditControl.Patient = patient;
                editform.DmpKostenerstattungEditControl.Kvk = kvk;
                editform.DmpKostenerstattungEditControl.Schein = schein as DmpKostenerstattung;
            }
            else
            {
                editform.ScheinEditControl.Patient = patient;
                editform.ScheinEditControl.Kvk = kvk;
                editform.ScheinEditControl.Schein = schein;
            }

            return editform;
        }


        /// <summary>
        /// Returns the UC for editing or creating new Scheine. You only have to add it to the GUI. This UC will handle the further stuff
        /// </summary>
        /// <param name="schein"></param>
        /// <param name="patient"></param>
        /// <returns></returns>
        public System.Windows.Forms.Form GetEditScheinForm(Schein schein, Patient patient)
        {
            if (schein == null) throw new ArgumentNullException("schein");
            if (patient == null) throw new ArgumentNullException("patient");
            KVK ret = null;
            // Prefers the patient's already loaded KVK with the Schein's KvkId that is approved
            // for today's quarter. Otherwise the KVK is loaded by id from the patient management
            // service.
            foreach (KVK kvk in patient.KVKs)
            {
                if (kvk.KVKID == schein.KvkId && kvk.IsApprovedForQuarter(DateTime.Today))
                {
                    ret = kvk;
                    break;
                }
            }
            if (ret == null) ret = this.PmService.GetKvkByKvkID(schein.KvkId);
            return this.GetEditScheinForm(schein, ret, patient);
        }

        /// <summary>
        /// Checks the patient visit before it is saved for his FA-V participation status
        /// </summary>
        /// <returns></returns>
        public bool CheckBeforeScheinForFATeilnahmeStatus()
        {
            // Returns whether saving may go on. The result is true on every path except one: a
            // patient with a consultant contract who takes part in HzV, where the user answers Yes
            // to immediate accounting in the dialog.
            bool continueSaving = true;
            bool hasFAVContract = false;
            bool hasHAVContract = false;
            Dorrezo.Evlerio.Client.Services.IContractManagementService contractManagementService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IContractManagementService>();
            List<Dorrezo.Evlerio.Security.Wrapper.CareProviderParticipation> careProviderContracts = null;
            Patient currentPatient = null;

            // Everything below runs only when the selected cost center has AbrechnungsArtIV and a
            // care provider is selected; otherwise the method returns true at once.
            if (UmService.GetSelectedCostCenter().AbrechnungsArtIV && UmService.SelectedCareProvider != null)
            {
                if (UmService.SelectedCareProvider != null)
                {
                    // The care provider's participations are read for the selected cost center and
                    // today. One FA-V contract among them is enough to set hasFAVContract.
                    careProviderContracts = Dorrezo.Evlerio.Security.CareProvider.FindByID(UmService.SelectedCareProvider.ID).getCareProviderParticipations(UmService.GetSelectedCostCenter().ID, DateTime.Today);
                    if (careProviderContracts != null && careProviderContracts.Count > 0)
                    {
                        foreach (Dorrezo.Evlerio.Security.Wrapper.CareProviderParticipation participation in careProviderContracts)
                        {
                            // Each participation is tested with its ParticipationFrom date, or
                            // today when that is empty.
                            if (contractManagementService.IsFaVContract(participation.IdentifyingContractName, participation.ParticipationFrom.HasValue ? participation.ParticipationFrom.Value : DateTime.Today))
                            {
                                hasFAVContract = true;
                                break;
                            }
                        }
                    }
                }

                // When the care provider has an FA-V contract, the current patient's
                // participations are checked next. If the patient already takes part in an FA-V
                // contract, the flags switch to the hasHAVContract branch below.
                if (hasFAVContract)
                {
                    currentPatient = PhrService.CurrentPatient;
                    List<PatientParticipation> patientContracts = null;
                    // currentPatient is set only inside this block. The later online check and the
                    // hasHAVContract branch both run only after it.
                    patientContracts = HaService.GetCurrentPatientParticipations(currentPatient, UmService.GetSelectedCostCenter().ID);
                    if (patientContracts != null)
                    {
                        foreach (PatientParticipation participation in patientContracts)
                        {
                            if (contractManagementService.IsFaVContract(participation.IdentifyingContractName, participation.ParticipationFrom.HasValue ? participation.ParticipationFrom.Value : DateTime.Today))
                            {
                                hasFAVContract = false;
                                hasHAVContract = true;
                                break;
                            }
                        }
                    }
                }

                if (hasFAVContract)
                {
                    // Online check for patient - whether consultant participation or not
                    // Call the server function to check for the patient states of the contracts
                    PatientParticipationContractResult onlineCheckResult = _HaService.DoOnlinePatientParticipationCheck(DateTime.Today, currentPatient, false, false, false, "");
                    if (onlineCheckResult != null)
                    {
                        if (onlineCheckResult.ContractsOnlineState.Exists(p => p.Consultant == true))
                        {
                            bool hasConsultantContracts = false;
                            foreach (PatientParticipationContract contract in onlineCheckResult.ContractsOnlineState.FindAll(p => p.Consultant == true))
                            {
                                if (contract.Consultant == true)
                                {
                                    Dorrezo.Evlerio.Security.Wrapper.IntegratedCareContract iCC = World.Instance.IntegratedCareContracts.getIntegratedCareContract(contract.IdentifyingName);
                                    if (iCC != null)
                                    {
                                        // Only consultant contracts whose integrated care contract
                                        // has the software function VERT582 for the selected cost
                                        // center today count here. A contract unknown to
                                        // World.Instance is ignored.
                                        bool hasVERT582 = iCC.hasSoftwareFunction(UmService.GetSelectedCostCenter(), "VERT582", DateTime.Today);
                                        if (hasVERT582)
                                        {
                                            hasConsultantContracts = true;
                                        }
                                    }
                                }
                            }

                            if (hasConsultantContracts)
                            {
                                // FaV participation is checked before HzV. A patient with both
                                // only gets the information message, and saving goes on.
                                if (onlineCheckResult.IsParticipatingFaV)
                                {
                                    MessageDialog.ShowInformation("Dieser Patient darf nur im organisierten Notfalldienst über die KV abgerechnet werden");
                                    continueSaving = true;
                                }
                                else if (onlineCheckResult.IsParticipatingHzV)
                                {
                                    // The dialog asks about immediate accounting after enrollment.
                                    // Saving goes on only when the user answers No, so Yes stops
                                    // the save.
                                    continueSaving = MessageDialog.YesNo((Control)null, "Der Patient kann über den Facharztvertrag abgerechnet werden, wenn er eine Teilnahmeerklärung für das Facharztprogramm unterzeichnet hat und Sie diese versendet haben (Sofortabrechnung nach Einschreibung) und der Patient bereits am Hausarztvertrag teilnimmt. Alternativ kann dieser Patient über die KV abgerechnet werden." + Environment.NewLine + Environment.NewLine + "Sofortabrechnung nach Einschreibung?") == System.Windows.Forms.DialogResult.No;
                                }
                            }
                        }
                    }
                }
                else if (hasHAVContract)
                {
                    // When the patient's stored participation already is FA-V, the VERT582 check
                    // goes through the HausarztPlus service for the patient and cost center
                    // instead of the online result. It only shows information and never blocks the
                    // save.
                    if (this.HaService.CheckPatientContractSoftwareFunction(currentPatient, this.UmService.GetSelectedCostCenter().ID, DateTime.Today, "VERT582"))
                    {
                        MessageDialog.ShowInformation("Dieser Patient darf nur im organisierten Notfalldienst über die KV abgerechnet werden");
                        continueSaving = true;
                    }
                }
            }

            contractManagementService = null;
            return continueSaving;
        }



        /// <summary>
        /// Maps each supported ScheinType to a new object of its class. Unknown types throw
        /// NotImplementedException, so callers such as the create forms fail before any form
        /// exists.
        /// </summary>
        public global::Dorrezo.Evlerio.Beo.ScheinManagement.Schein CreateNewSchein(global::Dorrezo.Evlerio.Beo.ScheinManagement.ScheinType scheinType)
        {
            Schein schein = null;
            switch (scheinType)
            {
                case Dorrezo.Evlerio.Beo.ScheinManagement.ScheinType.AmbulanteBehandlung:
                    schein = new AmbulanteBehandlung();
                    break;
                case Dorrezo.Evlerio.Beo.ScheinManagement.ScheinType.Ueberweisung:
                    schein = new Ueberweisung();
                    break;
                case Dorrezo.Evlerio.Beo.ScheinManagement.ScheinType.BelegaerztlicheBehandlung:
                    schein = new BelegaerztlicheBehandlung();
                    break;
                case Dorrezo.Evlerio.Beo.ScheinManagement.ScheinType.Notfall:
                    schein = new NotfallSchein();
                    break;
                case Dorrezo.Evlerio.Beo.ScheinManagement.ScheinType.Privat:
                    schein = new PrivatSchein();
                    // Privat, IGel and PrivatNachBema set ScheinType explicitly: Privat and
                    // PrivatNachBema share the PrivatSchein class, so the type is what tells them
                    // apart. The other classes are created without setting it.
                    schein.ScheinType = Dorrezo.Evlerio.Beo.ScheinManagement.ScheinType.Privat;
                    break;
                case Dorrezo.Evlerio.Beo.ScheinManagement.ScheinType.IGel:
                    schein = new IGELSchein();
                    schein.ScheinType = Dorrezo.Evlerio.Beo.ScheinManagement.ScheinType.IGel;
                    break;
                case Dorrezo.Evlerio.Beo.ScheinManagement.ScheinType.PrivatNachBema:
                    // PrivatNachBema reuses PrivatSchein; InsertSchein then stores its detail id
                    // in PrivatScheinId.
                    schein = new PrivatSchein();
                    schein.ScheinType = Dorrezo.Evlerio.Beo.ScheinManagement.ScheinType.PrivatNachBema;
                    break;
                case Dorrezo.Evlerio.Beo.ScheinManagement.ScheinType.BG:
                    schein = new BGSchein();
                    break;
                case Dorrezo.Evlerio.Beo.ScheinManagement.ScheinType.IV:
                    schein = new IvSchein();
                    break;
                case Dorrezo.Evlerio.Beo.ScheinManagement.ScheinType.DmpKostenerstattung:
                    schein = new DmpKostenerstattung();
                    break;
                default:
                    throw new NotImplementedException();
            }
            return schein;
        }


        /// <summary>
        /// Returns the UC for editing or creating new Scheine. You only have to add it to the GUI. This UC will handle the further stuff
        /// </summary>
        /// <param name="scheinID"></param>
        /// <returns></returns>
        public System.Windows.Forms.Form GetEditScheinForm(long scheinID)
        {
            // Loads the Schein through GetScheinByID. An unknown id throws
            // ArgumentOutOfRangeException; otherwise the KVK and patient are resolved through the
            // single-argument overload.
            Schein schein = this.GetScheinByID(scheinID);
            if (schein == null) throw new ArgumentOutOfRangeException("scheinID");
            return this.GetEditScheinForm(schein);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Beo.Gdt;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.PatientManagement.Contacts;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.TelematikInfrastruktur;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Patient.PatientManagement;
using Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs;
using Dorrezo.Evlerio.Module.Patient.PatientManagement.Library;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Helpers;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using SOLVORO.Evlerio.Services.Communication.Contract.Telematik;

using BeoPatient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
using ClientServiceManager = Dorrezo.Evlerio.Client.Services.ServiceManager;
using CommonServiceManager = Dorrezo.Common.Services.ServiceManager;
using GdtProcedureType = Dorrezo.Evlerio.Client.Services.Gdt.GdtProcedureType;
using LegacyContactService = Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IContactService;
using LegacyKvkService = Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IKvkService;
using LegacyPatientService = Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService;
using LegacyPhrService = Dorrezo.Evlerio.Services.Legacy.Contract.Phr.IPhrService;
using SR = Dorrezo.Evlerio.Module.Patient.StringResources.SR;

namespace Dorrezo.Evlerio.Module.Patient
{
    /// <summary>
    /// The client's patient administration service (088's IPatientManagementService), registered
    /// by the module's initialisation. Each call goes to the back end through the legacy proxies
    /// (patients, cards, contacts, record) or the connector service; the dialogs the calls need
    /// are the module's own. Every proxy is opened for one call and disposed after it.
    /// </summary>
    public class PatientManagementService : IPatientManagementService, IDisposable
    {
        /// <summary>User property that says whether the optional GDT fields are asked for.</summary>
        private const string OptionalGdtFieldsProperty = "OptionalGdtFields";

        #region Events

        public event EventHandler<PatientUpdatedEventArgs> PatientUpdated;

        public event EventHandler<PatientFlagUpdatedEventArgs> PatientFlagUpdated;

        public event EventHandler<PatientRecallUpdatedEventArgs> PatientRecallUpdated;

        public event EventHandler<KvkUpdatedEventArgs> KvkUpdated;

        public void ThrowPatientUpdated(BeoPatient patient)
        {
            var handler = PatientUpdated;
            if (handler != null && patient != null)
                handler(this, new PatientUpdatedEventArgs(patient));
        }

        public void ThrowPatientFlagUpdated(PatientFlag patientFlag)
        {
            var handler = PatientFlagUpdated;
            if (handler != null && patientFlag != null)
                handler(this, new PatientFlagUpdatedEventArgs(patientFlag));
        }

        public void ThrowPatientRecallUpdated(Recall patientRecall)
        {
            var handler = PatientRecallUpdated;
            if (handler != null && patientRecall != null)
                handler(this, new PatientRecallUpdatedEventArgs(patientRecall));
        }

        private void ThrowKvkUpdated(KVK kvk)
        {
            var handler = KvkUpdated;
            if (handler != null && kvk != null)
                handler(this, new KvkUpdatedEventArgs(kvk));
        }

        #endregion

        #region Helpers

        private static IUserManagementService UmService
        {
            get { return ClientServiceManager.GetService<IUserManagementService>(); }
        }

        /// <summary>ID of the selected cost centre, 0 without one.</summary>
        private static long SelectedCostCenterId
        {
            get
            {
                IUserManagementService ums = UmService;
                CostCenterBase cc = ums == null ? null : ums.GetSelectedCostCenter();
                return cc == null ? 0 : cc.ID;
            }
        }

        private static LegacyPatientService PatientProxy()
        {
            return CommonServiceManager.GetService<LegacyPatientService>();
        }

        private static LegacyKvkService KvkProxy()
        {
            return CommonServiceManager.GetService<LegacyKvkService>();
        }

        private static LegacyContactService ContactProxy()
        {
            return CommonServiceManager.GetService<LegacyContactService>();
        }

        /// <summary>The open record of the patient, null when none is open.</summary>
        private static PatientDocument FindPatientDocument(long patientId)
        {
            return AppRuntime.LayoutManager.FindDocument(PatientDocument.GenerateID(patientId)) as PatientDocument;
        }

        /// <summary>The patient of the active child window, null when it shows no patient.</summary>
        private static BeoPatient ActivePatient
        {
            get
            {
                IChildWindow window = AppRuntime.LayoutManager.ActiveChildWindow;
                PatientDocument pd = window == null ? null : window.Document as PatientDocument;
                return pd == null ? null : pd.SelectedPatient;
            }
        }

        /// <summary>
        /// Runs a patient search through the search parameters the search view uses, for one cost
        /// centre (0: the selected one). The key of the result is the error message, empty when the
        /// search ran.
        /// </summary>
        private static IDictionary<string, DataSet> RunPatientSearch(string searchString, long costCenterId)
        {
            IDictionary<string, DataSet> result = new Dictionary<string, DataSet>();
            try
            {
                SearchParameter[] parameters = Tools.CreateSearchParameters(searchString, Tools.GetSearchExpressionType(searchString));
                if (costCenterId > 0)
                {
                    foreach (SearchParameter parameter in parameters)
                    {
                        if (parameter != null && parameter.Key == "CostCenterID")
                            parameter.Value = costCenterId;
                    }
                }
                using (LegacyPatientService proxy = PatientProxy())
                {
                    result[string.Empty] = proxy.FindPatientPaging(parameters);
                }
            }
            catch (ArgumentException ex)
            {
                // input too short or not understood: the message goes to the caller
                result[ex.Message] = null;
            }
            return result;
        }

        #endregion

        #region Patients

        [Obsolete("Pärsistenzschicht!")]
        public PatientRecordEntry InsertFileForPatient(string filePath, IWin32Window win)
        {
            BeoPatient patient = ActivePatient;
            if (patient == null)
                return null;
            return InsertFileForPatient(new string[] { filePath }, win, patient);
        }

        [Obsolete("Persistenzschicht!")]
        public PatientRecordEntry InsertFileForPatient(string[] filePath, IWin32Window win, BeoPatient patient)
        {
            if (patient == null || filePath == null)
                return null;

            List<EntryFile> files = new List<EntryFile>();
            foreach (string path in filePath)
            {
                if (string.IsNullOrEmpty(path) || !File.Exists(path))
                    return null;
                files.Add(new EntryFile(path, Path.GetFileName(path), File.ReadAllBytes(path), Path.GetFileName(path), true));
            }

            IPatientRecordService prs = ClientServiceManager.GetService<IPatientRecordService>();
            EntryType entryType = prs.GetEntryTypeBySystemEntryType(SystemEntryType.Attachment, win);
            return InsertEntryFilesForPatient(entryType, files.ToArray(), Path.GetFileName(filePath[0]), win, patient);
        }

        public PatientRecordEntry InsertEntryFilesForPatient(EntryType pEntryType, EntryFile[] pEntryFiles, string pEntryText, IWin32Window win, BeoPatient patient)
        {
            return InsertEntryFilesForPatient(pEntryType, pEntryFiles, pEntryText, win, patient, DateTime.Now);
        }

        public PatientRecordEntry InsertEntryFilesForPatient(EntryType pEntryType, EntryFile[] pEntryFiles, string pEntryText, IWin32Window win, BeoPatient patient, DateTime entryDate)
        {
            if (patient == null || pEntryType == null)
                return null;

            PatientRecordEntry entry = EntryDetailFactory.CreateEmptyEntry(patient.PatientID, entryDate, pEntryType);
            entry.DetailText = pEntryText;
            SimpleTextEntryDetail textDetail = entry.EntryDetail as SimpleTextEntryDetail;
            if (textDetail != null)
                textDetail.Text = pEntryText;
            entry.UserId = World.Instance.CurrentUser.ID;
            entry.CostCenterId = SelectedCostCenterId;
            IUserManagementService ums = UmService;
            if (ums != null && ums.SelectedCareProvider != null)
                entry.CareProviderId = ums.SelectedCareProvider.ID;

            if (pEntryFiles != null)
            {
                foreach (EntryFile file in pEntryFiles)
                    entry.EntryFiles.Add(-1 - entry.EntryFiles.Count, new EntryFile(entry, file.FileUrl, file.FileDescription, file.File));
            }

            using (LegacyPhrService phr = CommonServiceManager.GetService<LegacyPhrService>())
            {
                return phr.SaveSimpleTextEntryDetail(entry);
            }
        }

        public void AddNewPatient(BeoPatient newPatient, IWin32Window winContext)
        {
            if (newPatient == null)
                throw new ArgumentNullException("newPatient");

            using (LegacyPatientService proxy = PatientProxy())
            {
                BeoPatient saved;
                if (newPatient.KVK != null && newPatient.KVK.IsNew)
                {
                    newPatient.KVK.Quarter = KVK.StartOfQuarter(newPatient.KVK.Quarter == DateTime.MinValue ? DateTime.Now : newPatient.KVK.Quarter);
                    saved = proxy.InsertPatientAndKvk(newPatient);
                    if (saved.KVK != null)
                    {
                        newPatient.KVK.KVKID = saved.KVK.KVKID;
                        newPatient.KVK.PatientID = saved.KVK.PatientID;
                    }
                }
                else
                {
                    saved = proxy.CreateNewPatient(newPatient);
                }
                newPatient.PatientID = saved.PatientID;
                newPatient.PatientGuid = saved.PatientGuid;
                newPatient.PatientNumber = saved.PatientNumber;
            }
            ThrowPatientUpdated(newPatient);
        }

        public IList<BeoPatient> FindPatients(
           BeoPatient patient,
           string externalPatientKey,
           DateTime? entryDate,
           FindPatientOptions options,
           ref GdtProcedureType procedureType,
           GdtInstruction gdtInstuction,
           IWin32Window winContext,
           out CareProvider selectedCareProvider,
           ref string selectedCareProviderNumber,
           ref string selectedCostCenterBsnr)
        {
            IUserManagementService ums = UmService;
            selectedCareProvider = ums == null ? null : ums.SelectedCareProvider;
            CostCenterBase costCenter = ums == null ? null : ums.GetSelectedCostCenter();
            if (string.IsNullOrEmpty(selectedCostCenterBsnr) && costCenter != null)
                selectedCostCenterBsnr = costCenter.BSNR;
            long costCenterId = costCenter == null ? 0 : costCenter.ID;

            List<BeoPatient> found = new List<BeoPatient>();
            using (LegacyPatientService proxy = PatientProxy())
            {
                // the external key names one patient; the other filters narrow a search by name
                if ((options & FindPatientOptions.UseExternalPatientKey) != 0 && !string.IsNullOrEmpty(externalPatientKey))
                {
                    BeoPatient[] byKey = proxy.GetPatientsByExternalKey(costCenterId, externalPatientKey);
                    if (byKey != null)
                        found.AddRange(byKey);
                }
                if (found.Count == 0 && patient != null)
                {
                    if (patient.PatientID > 0)
                    {
                        BeoPatient byId = proxy.GetPatientByID(patient.PatientID);
                        if (byId != null)
                            found.Add(byId);
                    }
                    else if ((options & FindPatientOptions.UseNameFilter) != 0)
                    {
                        BeoPatient[] byName = proxy.FindPatient(costCenterId, null, patient.Name, patient.FirstName, null, null, null, null, null, null, null, patient.BirthDate, 0);
                        if (byName != null)
                            found.AddRange(byName);
                    }
                }
            }

            if ((options & FindPatientOptions.UseSexFilter) != 0 && patient != null && patient.Gender != GenderDef.None)
                found.RemoveAll(p => p.Gender != patient.Gender);

            if (found.Count > 1 && (options & FindPatientOptions.Select) != 0)
            {
                // the user picks one of several matches
                using (ExistingPatientChoiceDialog dialog = new ExistingPatientChoiceDialog(found, patient))
                {
                    if (dialog.ShowDialog(winContext) != DialogResult.OK)
                        return new List<BeoPatient>();
                    long selectedId = dialog.SelectedPatientID;
                    found = found.FindAll(p => p.PatientID == selectedId);
                }
            }

            if (found.Count == 0 && patient != null && (options & FindPatientOptions.CreateNew) != 0)
            {
                AddNewPatient(patient, winContext);
                found.Add(patient);
            }
            return found;
        }

        public IDictionary<string, DataSet> FindPatientsForCostCenters(string searchString, List<long> listCC)
        {
            IDictionary<string, DataSet> result = new Dictionary<string, DataSet>();
            DataSet merged = null;
            foreach (long costCenterId in listCC)
            {
                foreach (KeyValuePair<string, DataSet> part in RunPatientSearch(searchString, costCenterId))
                {
                    if (part.Value == null)
                        return new Dictionary<string, DataSet> { { part.Key, null } };
                    if (merged == null)
                        merged = part.Value;
                    else if (part.Value.Tables.Count > 0)
                        merged.Tables[0].Merge(part.Value.Tables[0]);
                }
            }
            result[string.Empty] = merged;
            return result;
        }

        public IDictionary<string, DataSet> FindPatientsForAppointment(string searchString)
        {
            return RunPatientSearch(searchString, 0);
        }

        public DataSet SearchPatients(string searchExpression)
        {
            using (LegacyPatientService proxy = PatientProxy())
            {
                return proxy.FindPatientDS(SelectedCostCenterId, null, searchExpression);
            }
        }

        public string CreateFindPatientSearchString(string searchInput)
        {
            return Tools.CreateSearchString(searchInput);
        }

        public void ApplyExternalPatientKey(string externalPatientKey, BeoPatient patient, IWin32Window winContext)
        {
            if (patient == null || string.IsNullOrEmpty(externalPatientKey) || !patient.ExternalPatientKeys.ContainsKey(externalPatientKey))
                return;
            using (LegacyPatientService proxy = PatientProxy())
            {
                foreach (ExternalPatientKey key in patient.ExternalPatientKeys.ExternalPatientKeys)
                {
                    if (string.Compare(key.ExternalPatientKeyValue, externalPatientKey, true) == 0)
                        proxy.CreateExternalPatientKey(patient.PatientID, key, patient.CostCenterId);
                }
            }
        }

        public BeoPatient GetPatientByID(long patientID, IWin32Window owner)
        {
            using (LegacyPatientService proxy = PatientProxy())
            {
                return proxy.GetPatientByID(patientID);
            }
        }

        public string GetPatientDocumentId(long patientID)
        {
            return PatientDocument.GenerateID(patientID);
        }

        public void UpdatePatient(BeoPatient patient)
        {
            using (LegacyPatientService proxy = PatientProxy())
            {
                // The host numbers the phones it inserts and deletes the removed ones: the
                // patient's own items take its numbers and count as stored, so the next save
                // neither inserts them again nor keeps a deleted one.
                BeoPatient stored = proxy.UpdatePatientData(patient);
                KeepStoredItems(patient.PhonesPrivate, stored.PhonesPrivate);
                KeepStoredItems(patient.PhonesWork, stored.PhonesWork);
                KeepStoredItems(patient.PhonesMobile, stored.PhonesMobile);
            }
            ThrowPatientUpdated(patient);
        }

        private static void KeepStoredItems(ContactItemCollection items, ContactItemCollection stored)
        {
            foreach (ContactItem item in stored)
                items.FindByItemIdentifier(item.ItemIdentifier)?.UpdateContent(item);
            items.MarkAllAsPersisted();
        }

        public GenderDef GetGenderFromFirstName(string firstName, IWin32Window owner)
        {
            if (string.IsNullOrEmpty(firstName))
                return GenderDef.None;
            using (LegacyPatientService proxy = PatientProxy())
            {
                return proxy.GetGenderFromFirstName(firstName);
            }
        }

        [Obsolete("Is now in validatorservice")]
        public bool IsValidZipCode(string zipCode)
        {
            using (LegacyPatientService proxy = PatientProxy())
            {
                return proxy.FindZipCode(zipCode);
            }
        }

        /// <summary>
        /// A card date (ddMMyyyy, 00 for an unknown day or month) as dd.MM.yyyy; other input is
        /// returned unchanged.
        /// </summary>
        public string TransformKVDateString(string dateString, IWin32Window winContext)
        {
            if (dateString == null || !Regex.IsMatch(dateString, @"^\d{8}$"))
                return dateString;
            return dateString.Substring(0, 2) + "." + dateString.Substring(2, 2) + "." + dateString.Substring(4, 4);
        }

        public bool IsPatientDocument(Document document)
        {
            return document is PatientDocument;
        }

        public void ForceIconUpdate(long patientId)
        {
            PatientDocument pd = FindPatientDocument(patientId);
            if (pd != null)
                pd.ForceIconUpdate();
        }

        /// <summary>Whether the private insurance is chosen in the active patient's master data.</summary>
        public bool IsPrivateKVChecked()
        {
            IChildWindow window = AppRuntime.LayoutManager.ActiveChildWindow;
            PatientDocument pd = window == null ? null : window.Document as PatientDocument;
            PatientView view = pd == null ? null : pd.GetSubViewByKey(PatientDocument.KeyPatientView) as PatientView;
            return view != null && view.IsPrivateKVChecked();
        }

        public Contact GetEmergencyContactByPatientID(long patientID, IWin32Window owner)
        {
            using (LegacyContactService proxy = ContactProxy())
            {
                return proxy.GetEmergencyContactByPatientID(patientID);
            }
        }

        #endregion

        #region Contracts

        public void SetHzVFAPState(BeoPatient patient)
        {
            using (LegacyPatientService proxy = PatientProxy())
            {
                proxy.SetHzVFAPState(patient);
            }
        }

        public void CheckTeilnahmeState(BeoPatient patient, bool forceCheck)
        {
            IHausarztPlusService hps = ClientServiceManager.GetService<IHausarztPlusService>();
            if (hps != null && patient != null)
                hps.CheckOBVINORTeilnahmeState(patient, forceCheck);
        }

        /// <summary>
        /// A service bound to a participation context fits a participation of that kind (by
        /// proxy or in person); otherwise the user decides whether it is entered anyway.
        /// </summary>
        public bool CheckParticipationContext(PatientParticipation ScheinPatientParticipation, ParticipationContextType type, string leistungsName, Control owner)
        {
            if (ScheinPatientParticipation == null || type == ParticipationContextType.None)
                return true;
            bool byProxy = type == ParticipationContextType.Proxy;
            if (ScheinPatientParticipation.IsParticipationByProxy == byProxy)
                return true;
            string message = string.Format(byProxy ? SR.PatientManagementService_ServiceNeedsProxyParticipation : SR.PatientManagementService_ServiceNeedsNormalParticipation, leistungsName);
            return MessageDialog.YesNo(owner, message, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
        }

        public void SavePatientCareProvider(PatientCareProvider patientCareProvider)
        {
            using (LegacyPatientService proxy = PatientProxy())
            {
                proxy.SavePatientCareProvider(patientCareProvider);
            }
        }

        public List<PatientCareProvider> GetPatientCareProvider()
        {
            using (LegacyPatientService proxy = PatientProxy())
            {
                PatientCareProvider[] list = proxy.GetPatientCareProviderList(World.Instance.CurrentUser.ID);
                return list == null ? new List<PatientCareProvider>() : new List<PatientCareProvider>(list);
            }
        }

        #endregion

        #region Insurance cards

        public KVK GetKvkForQuarter(long patientID, DateTime dateInQuarter, bool fuzzy, IWin32Window owner)
        {
            using (LegacyKvkService proxy = KvkProxy())
            {
                return proxy.GetKvkForQuarter(patientID, SelectedCostCenterId, dateInQuarter, fuzzy);
            }
        }

        public KVK GetKvkByKvkID(long kvkID)
        {
            using (LegacyKvkService proxy = KvkProxy())
            {
                return proxy.GetKvkByID(kvkID);
            }
        }

        public List<KVK> GetAllKvkByPatientID(long patientID, bool includeDeleted, IWin32Window owner)
        {
            using (LegacyKvkService proxy = KvkProxy())
            {
                KVK[] cards = proxy.GetAllKvkByPatientID(patientID, includeDeleted);
                return cards == null ? new List<KVK>() : new List<KVK>(cards);
            }
        }

        /// <summary>The patient's latest card, whatever its quarter; null without one.</summary>
        public KVK GetKVKByPatient(long patientId)
        {
            KVK latest = null;
            foreach (KVK kvk in GetAllKvkByPatientID(patientId, false, null))
            {
                if (latest == null || kvk.Quarter > latest.Quarter)
                    latest = kvk;
            }
            return latest;
        }

        /// <summary>The card of the quarter whose insurance is of the given kind; null without one.</summary>
        public KVK GetKvkForQuarterAndInsuranceType(long patientID, DateTime dateInQuarter, InsuranceTypes type, IWin32Window owner)
        {
            DateTime start = KVK.StartOfQuarter(dateInQuarter);
            KVK match = null;
            foreach (KVK kvk in GetAllKvkByPatientID(patientID, false, owner))
            {
                if (KVK.StartOfQuarter(kvk.Quarter) == start && kvk.GetInsuranceType() == type
                    && (match == null || kvk.KVKID > match.KVKID))
                    match = kvk;
            }
            return match;
        }

        public void InsertKvk(KVK kvk)
        {
            CheckKVKData(kvk);
            using (LegacyKvkService proxy = KvkProxy())
            {
                kvk.KVKID = proxy.InsertKVK(kvk);
                kvk.IsNew = false;
            }
            ThrowKvkUpdated(kvk);
        }

        /// <summary>Throws when the card holds errors (validity, eGK number, birth date).</summary>
        public void CheckKVKData(KVK kvk)
        {
            if (kvk == null)
                throw new ArgumentNullException("kvk");
            Dorrezo.Common.DataContainer.ValidationResultSet result = kvk.Validate(true);
            if (result.HasEntries(Dorrezo.Common.DataContainer.SeverityCode.Error))
                throw new ApplicationException(result.AllMessages());
        }

        public void UpdateKvk(KVK kvk)
        {
            using (LegacyKvkService proxy = KvkProxy())
            {
                proxy.UpdateKVK(kvk);
            }
            ThrowKvkUpdated(kvk);
        }

        public void DeleteKVK(long kvkId, long patientId)
        {
            using (LegacyKvkService proxy = KvkProxy())
            {
                proxy.DeleteKVK(kvkId, patientId);
            }
        }

        /// <summary>The card in the terminal, read as the user's card reader profile says.</summary>
        public KVK ReadInsuranceCard(IWin32Window owner, bool forRealAdmission)
        {
            return AdmissionHelper.ReadHealthCard(AdmissionMode.KVK);
        }

        /// <summary>
        /// A new card of the patient for the quarter: read from the terminal, or taken from the
        /// patient's data and latest card. It is not saved.
        /// </summary>
        public KVK CreateKvk(BeoPatient patient, bool readKvk, DateTime dateInQuarter, IWin32Window owner)
        {
            if (patient == null)
                throw new ArgumentNullException("patient");

            KVK kvk;
            if (readKvk)
            {
                kvk = ReadInsuranceCard(owner, false);
                if (kvk == null)
                    return null;
            }
            else
            {
                KVK last = patient.PatientID > 0 ? GetKVKByPatient(patient.PatientID) : null;
                kvk = new KVK();
                kvk.Name = patient.Name;
                kvk.FirstName = patient.FirstName;
                kvk.DateOfBirth = patient.BirthDate;
                kvk.ZipCode = patient.ZipCode;
                kvk.City = patient.City;
                kvk.Gender = patient.Gender;
                kvk.CardType = KVKCardType.No;
                if (last != null)
                {
                    kvk.IK = last.IK;
                    kvk.VKNR = last.VKNR;
                    kvk.MembershipID = last.MembershipID;
                    kvk.KVName = last.KVName;
                }
            }
            kvk.KVKID = 0;
            kvk.IsNew = true;
            kvk.PatientID = patient.PatientID;
            kvk.CostCenterId = SelectedCostCenterId;
            kvk.Quarter = KVK.StartOfQuarter(dateInQuarter);
            return kvk;
        }

        /// <summary>Moves the card into the quarter and saves it; without a card a new one is made.</summary>
        public KVK EditKvk(BeoPatient patient, KVK kvk, DateTime dateInQuarter, IWin32Window owner)
        {
            if (kvk == null)
                return CreateKvk(patient, false, dateInQuarter, owner);
            kvk.Quarter = KVK.StartOfQuarter(dateInQuarter);
            if (kvk.IsNew)
                InsertKvk(kvk);
            else
                UpdateKvk(kvk);
            return kvk;
        }

        #endregion

        #region Signing and e-prescriptions

        /// <summary>
        /// The sign request of the documents for the signing card of the user's connector
        /// profile.
        /// </summary>
        public SignRequestDTO PrepareSigning(List<DocumentToBeSigned> DocumentsToBeSignedList)
        {
            return new TIConnectorClientService().PrepareSigning(DocumentsToBeSignedList);
        }

        public List<DocumentToBeSigned> SignDocumentsQES(SignRequestDTO p4mSignRequest)
        {
            return new TIConnectorClientService().SignDocumentsQES(p4mSignRequest);
        }

        public List<DocumentToBeSigned> SignDocuments_NonQES(SignRequestDTO p4mSignRequest)
        {
            return new TIConnectorClientService().SignDocuments_NonQES(p4mSignRequest);
        }

        public ERP_TaskResponse Create_eRezeptTask(string bearerTokenAsBase64, string nutzerPseudonym)
        {
            return new TIConnectorClientService().Create_eRezeptTask(bearerTokenAsBase64, nutzerPseudonym);
        }

        public ERP_TaskResponse Activate_eRezeptTask(string bearerTokenAsBase64, SignedDocumentDTO signedERp, string nutzerPseudonym)
        {
            return new TIConnectorClientService().Activate_eRezeptTask(bearerTokenAsBase64, signedERp, nutzerPseudonym);
        }

        public bool Abort_eRezeptTask(string bearerTokenAsBase64, string TaskId, string TaskAccessCode, string nutzerPseudonym)
        {
            return new TIConnectorClientService().Abort_eRezeptTask(bearerTokenAsBase64, TaskId, TaskAccessCode, nutzerPseudonym);
        }

        public string GetIDPToken(IdpApplication idpType)
        {
            return new TIConnectorClientService().GetIDPToken(idpType);
        }

        /// <summary>
        /// Writes the earliest certificate expiry date the connector reports into each connector
        /// profile that lacks one (all of them with forceUpdate) and saves those profiles.
        /// </summary>
        public void AddCertificateExpiryDateToConnecotrProfilesIfNecessary(bool forceUpdate)
        {
            List<ConnectorConfigProfile> profiles = TIConnectorClientService.ConnectorReaderProfiles;
            if (profiles == null)
                return;
            List<ConnectorConfigProfile> changed = new List<ConnectorConfigProfile>();
            foreach (ConnectorConfigProfile profile in profiles)
            {
                if (!forceUpdate && profile.CertificateExpiryDate.HasValue)
                    continue;
                Dorrezo.Common.DataContainer.CertificateExpiryInfo[] infos = new TIConnectorClientService(profile).GetCertificateExpiryDates(true);
                DateTime? earliest = null;
                if (infos != null)
                {
                    foreach (var info in infos)
                    {
                        if (info.ExpiryDate.HasValue && (!earliest.HasValue || info.ExpiryDate.Value < earliest.Value))
                            earliest = info.ExpiryDate;
                    }
                }
                if (!earliest.HasValue)
                    continue;
                profile.CertificateExpiryDate = earliest;
                changed.Add(profile);
            }
            if (changed.Count > 0)
                TIConnectorClientService.ConnectorReaderProfiles = changed;
        }

        #endregion

        #region Cave

        /// <summary>Saves the cave the patient carries and keeps its new ID.</summary>
        public void CreateCave(BeoPatient patient)
        {
            if (patient == null || patient.Cave == null)
                return;
            patient.Cave.PatientID = patient.PatientID;
            patient.Cave.CaveID = CreateCave(patient.Cave);
        }

        public Cave GetCave(long patientId)
        {
            using (LegacyPatientService proxy = PatientProxy())
            {
                return proxy.GetCave(patientId);
            }
        }

        public void DeleteCave(long patientID)
        {
            using (LegacyPatientService proxy = PatientProxy())
            {
                proxy.DeleteCave(patientID);
            }
        }

        public long CreateCave(Cave cave)
        {
            using (LegacyPatientService proxy = PatientProxy())
            {
                return proxy.CreateCave(cave);
            }
        }

        /// <summary>Reloads the patient's cave (its pregnancy part included) and the open record's views.</summary>
        public void RefreshCavePregnancy(BeoPatient patient)
        {
            if (patient == null)
                return;
            patient.Cave = GetCave(patient.PatientID);
            PatientDocument pd = FindPatientDocument(patient.PatientID);
            if (pd != null)
                pd.ForceUpdatePatientView();
        }

        #endregion

        #region Waiting rooms

        /// <summary>
        /// Fills the waiting-room list of the search menu with the rooms of the selected cost
        /// centre; each item searches its room.
        /// </summary>
        public void BuildWaitingRooms()
        {
            IUIService ui = ClientServiceManager.GetService<IUIService>();
            IWaitingRoomService wrService = ClientServiceManager.GetService<IWaitingRoomService>();
            if (ui == null || wrService == null || World.Instance.CurrentUser == null)
                return;

            UIPopupMenu menu = ui.GetMenu(RibbonRes.Popup_Patient_Search, "ribbon.defaultgroup", true);
            ApplicationCommand command = ui["OnSearchContextMenuSingleWR"];
            long orgId = ((Party)World.Instance.CurrentUser.Organisation).ID;
            WaitingRoom[] rooms = wrService.GetWaitingRooms(orgId, UmService.GetSelectedCostCenter());
            if (rooms == null)
                return;
            foreach (WaitingRoom room in rooms)
            {
                string key = PMLibrary.SearchContextMenuWRAddOn + room.WaitingRoomID;
                menu.AddItem(key, string.IsNullOrEmpty(room.WaitingRoomName) ? key : room.WaitingRoomName, command, key);
            }
        }

        public void RefreshAppWaitingRooms()
        {
            BuildWaitingRooms();
        }

        #endregion

        #region GDT

        public void SetOptionalGdtFieldsForUser(User user, bool displayDialog)
        {
            IPropertyContainer container = GetUserContainer(user);
            container.SetBoolean(OptionalGdtFieldsProperty, displayDialog);
            AppRuntime.PropertyService.SaveProperties(container);
        }

        public bool GetOptionalGdtFieldsOfUser(User user)
        {
            return GetUserContainer(user).GetBoolean(OptionalGdtFieldsProperty, false);
        }

        private static IPropertyContainer GetUserContainer(User user)
        {
            return AppRuntime.PropertyService.GetPropertyContainer(user.ID, UncPathHelper.BuildDbsWorkstationUncPath("PatientManagement/Gdt/"), false);
        }

        public GdtProcedureType GetPcdStaticProcedureType(string actionKey)
        {
            return StaticProcedureType(actionKey);
        }

        public GdtProcedureType GetHaevStaticProcedureType(string actionKey)
        {
            return StaticProcedureType(actionKey);
        }

        /// <summary>The fixed procedure type the action key (ALLGnn) names.</summary>
        private static GdtProcedureType StaticProcedureType(string actionKey)
        {
            ProcedureType type = ProcedureTypeConverter.TypeFromString(actionKey);
            GdtProcedureType result = new GdtProcedureType();
            result.IdentName = type.ToString();
            result.DisplayName = ProcedureTypeConverter.TypeToHumanReadableString(type) ?? type.ToString();
            result.Type = ProcedureTypeConverter.TypeToString(type);
            result.IsVisible = type != ProcedureType.None;
            result.Load = GdtProcedureType.LoadAttribute.isStatic;
            return result;
        }

        #endregion

        #region Employment state

        public EmploymentState SaveEmploymentState(EmploymentState state)
        {
            using (LegacyPatientService proxy = PatientProxy())
            {
                return proxy.SaveEmploymentState(state);
            }
        }

        public EmploymentState GetEmploymentStateOfPatient(long patientId)
        {
            using (LegacyPatientService proxy = PatientProxy())
            {
                return proxy.GetEmploymentStateOfPatient(patientId);
            }
        }

        /// <summary>Shows the state in the employment dialog; on OK it is saved for the patient.</summary>
        public bool ShowEmploymentStateDialog(EmploymentState state, long patientId)
        {
            using (EmploymentStateDialog dialog = new EmploymentStateDialog())
            {
                dialog.EmploymentState = state ?? new EmploymentState();
                if (dialog.ShowDialog(AppRuntime.MainWindow) != DialogResult.OK)
                    return false;
                EmploymentState edited = dialog.EmploymentState;
                edited.PatientId = patientId;
                SaveEmploymentState(edited);
                return true;
            }
        }

        #endregion

        #region Contacts

        /// <summary>A new contact of the kind, entered in its dialog and saved; null when cancelled.</summary>
        public Contact CreateContact(ContactTypes ct)
        {
            Contact contact = ShowContactDialog(null, ct);
            if (contact == null)
                return null;
            using (LegacyContactService proxy = ContactProxy())
            {
                return proxy.CreateContact(contact);
            }
        }

        /// <summary>Edits the contact in its dialog and saves it; false when cancelled.</summary>
        public bool EditContact(Contact contact, ContactTypes ct)
        {
            Contact edited = ShowContactDialog(contact, ct);
            if (edited == null)
                return false;
            using (LegacyContactService proxy = ContactProxy())
            {
                proxy.UpdateContact(edited, 0L);
            }
            return true;
        }

        /// <summary>
        /// The dialog of the contact's kind: the BG dialog for a BG, the doctor dialog for doctors
        /// and group practices, the address dialog for the rest. Returns the entered contact, null
        /// when cancelled.
        /// </summary>
        private static Contact ShowContactDialog(Contact contact, ContactTypes ct)
        {
            if (ct == ContactTypes.BG || ct == ContactTypes.Insurer_BG)
            {
                using (BGDialog dialog = new BGDialog(contact, ct))
                {
                    return dialog.ShowDialog(AppRuntime.MainWindow) == DialogResult.OK ? dialog.Item : null;
                }
            }
            string caption = contact == null ? string.Empty : contact.ToString();
            if (ct == ContactTypes.ExternalDoctor || ct == ContactTypes.GmbPraxis || ct == ContactTypes.GroupPraxis)
            {
                // A new contact opens the dialog without an entry (both dialogs create it on OK).
                ContactEntry entry = contact == null ? null : new ContactEntry(caption, string.Empty, ContactDataEntryType.Doctor, contact);
                using (ExternalDoctorDialog dialog = new ExternalDoctorDialog(entry, ct))
                {
                    return dialog.ShowDialog(AppRuntime.MainWindow) == DialogResult.OK ? dialog.Item.EntryContact : null;
                }
            }
            ContactEntry item = contact == null ? null : new ContactEntry(caption, string.Empty, ContactDataEntryType.Unknown, contact);
            using (AdditionalAddressesDialog dialog = new AdditionalAddressesDialog(item))
            {
                return dialog.ShowDialog(AppRuntime.MainWindow) == DialogResult.OK ? dialog.Item.EntryContact : null;
            }
        }

        public Contact SearchContact(ContactTypes ct, bool checkForExistance)
        {
            return SearchContact(null, new List<ContactTypes> { ct }, checkForExistance);
        }

        public Contact SearchContact(BeoPatient patient, ContactTypes ct, bool checkForExistance)
        {
            return SearchContact(patient, new List<ContactTypes> { ct }, checkForExistance);
        }

        /// <summary>
        /// Searches the contact in the contact search; its New and Edit buttons open the contact's
        /// dialog. With checkForExistance a contact the patient already has is not added twice
        /// (null, so the caller lists nothing new); otherwise (and for a new contact) it is linked
        /// to the patient.
        /// </summary>
        public Contact SearchContact(BeoPatient patient, List<ContactTypes> cts, bool checkForExistance)
        {
            using (ContactSearchDialog dialog = new ContactSearchDialog())
            {
                if (dialog.ShowDialog(cts) != DialogResult.OK)
                    return null;

                ContactTypes ct = cts.Count > 0 ? cts[0] : ContactTypes.None;
                Contact contact = dialog.SelectedContact;
                if (dialog.NewContact)
                {
                    contact = CreateContact(ct);
                }
                else if (dialog.EditContact && contact != null)
                {
                    if (!EditContact(contact, contact.ContactType))
                        return null;
                }
                if (contact == null || patient == null || patient.PatientID <= 0)
                    return contact;

                bool known = false;
                if (checkForExistance && patient.Contacts != null)
                {
                    foreach (Contact existing in patient.Contacts)
                        known |= existing.ContactID == contact.ContactID;
                }
                if (!known)
                {
                    using (LegacyContactService proxy = ContactProxy())
                    {
                        proxy.AddPatientContactAssoc(patient.PatientID, contact.ContactID);
                    }
                    // the patient's contacts hold every linked contact, as a reload gives them
                    if (patient.Contacts != null)
                        patient.Contacts.Add(contact);
                }
                return known ? null : contact;
            }
        }

        public Contact SelectContact(BeoPatient patient, ContactTypes ct)
        {
            return SelectContact(patient, new List<ContactTypes> { ct });
        }

        /// <summary>A contact of the patient of one of the kinds, or one found in the contact search.</summary>
        public Contact SelectContact(BeoPatient patient, List<ContactTypes> cts)
        {
            using (SelectContactDialog dialog = new SelectContactDialog())
            {
                return dialog.ShowDialog(patient, cts) == DialogResult.OK ? dialog.SelectedContact : null;
            }
        }

        #endregion

        #region Merge

        public PatientMergeStatus MergeSubtables(long OldPatientId, long NewPatientId)
        {
            using (LegacyPatientService proxy = PatientProxy())
            {
                return proxy.MergeSubtables(OldPatientId, NewPatientId);
            }
        }

        public PatientMergeStatus MergeScheine(long OldScheinId, long NewScheinId)
        {
            using (LegacyPatientService proxy = PatientProxy())
            {
                return proxy.MergeScheine(OldScheinId, NewScheinId);
            }
        }

        public PatientMergeStatus MergePatientTable(long OldPatientId, long NewPatientId)
        {
            using (LegacyPatientService proxy = PatientProxy())
            {
                return proxy.MergePatientTable(OldPatientId, NewPatientId);
            }
        }

        public PatientMergeStatus MergeKVKsSameIK(long OldKVKId, long NewKVKId, DateTime? ValidUntilDate)
        {
            using (LegacyPatientService proxy = PatientProxy())
            {
                return proxy.MergeKVKsSameIK(OldKVKId, NewKVKId, ValidUntilDate);
            }
        }

        public PatientMergeStatus MergeKVKsDifferentIKs(long OldKVKId, long NewKVKId, DateTime? BlockDate)
        {
            using (LegacyPatientService proxy = PatientProxy())
            {
                return proxy.MergeKVKsDifferentIKs(OldKVKId, NewKVKId, BlockDate);
            }
        }

        public bool MovePatientToOtherCostCenter(long CostCenterIdOld, long CostCenterIdNew, long PatientId)
        {
            using (LegacyPatientService proxy = PatientProxy())
            {
                return proxy.MovePatientToOtherCostCenter(CostCenterIdOld, CostCenterIdNew, PatientId);
            }
        }

        public DigMusResult DigMusGetList(DigMusRequest req)
        {
            using (LegacyPatientService proxy = PatientProxy())
            {
                return proxy.DigMusGetList(req);
            }
        }

        #endregion

        #region IService Members

        public Guid ServiceID
        {
            get { return new Guid("5E0B6C1D-2F43-4C8A-9A57-6B1E4D2C7F10"); }
        }

        public string Name
        {
            get { return this.ToString(); }
        }

        public string Description
        {
            get { return "Provides the patient administration (patients, insurance cards, contacts, cave)"; }
        }

        public void Initialize()
        {
        }

        public void Shutdown()
        {
        }

        public void Dispose()
        {
        }

        #endregion
    }
}

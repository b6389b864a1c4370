using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Beo.Medication;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Module.Medication;
using Dorrezo.Evlerio.Module.Medication.Facades;
using Dorrezo.Evlerio.Module.Medication.Search;
using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;
using Dorrezo.Evlerio.Win;
using Dorrezo.Common;
using Dorrezo.Common.Diagnostics;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using LegacyMedication = Dorrezo.Evlerio.Services.Legacy.Contract.Medication;
using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Client.Services.Medication
{
    /// <summary>
    /// The medication module's client service: continuous medication and medication categories
    /// through the legacy medication web service, package, substitution and alternative data
    /// through the catalogue service, the medication search windows of the views, and the
    /// prescription and continuous-medication requests the search hands to the forms.
    /// </summary>
    public class MedicationService : IMedicationService, IDisposable
    {
        /// <summary>
        /// Key of the DiGA search window; every other key opens the medicament search.
        /// </summary>
        private const string DiGASearchKey = "digasearch";

        public event EventHandler<MedicationCategoryChangedEventArgs> MedicationCategoryAdded;
        public event EventHandler<MedicationCategoryChangedEventArgs> MedicationCategoryUpdated;
        public event EventHandler<MedicationCategoryChangedEventArgs> MedicationCategoryDeleted;
        public event EventHandler<ContinuousMedicationChangedEventArgs> ContinousMedicationAdded;
        public event EventHandler<ContinuousMedicationChangedEventArgs> ContinousMedicationUpdated;
        public event EventHandler<ContinuousMedicationChangedEventArgs> ContinousMedicationDeleted;
        public event EventHandler<PackagePrescriptionRequestedEventArgs> PackagePrescriptionRequested;
        public event EventHandler<PrescriptionSavedEventArgs> PrescriptionSaved;

        public IWin32Window CurrentWindow { get; set; }

        public Guid ServiceID => new Guid("3C0C6E1D-52C4-4C4B-9B57-2E3B0F5E8A11");

        public string Name => "MedicationService";

        public string Description => "Provides medication services";

        public void Initialize()
        {
            IPrescriptionFormularService formulars = Dorrezo.Common.Services.ServiceManager.GetService<IPrescriptionFormularService>();
            if (formulars != null)
            {
                formulars.FormularSaved += OnPrescriptionFormularSaved;
            }
        }

        /// <summary>
        /// A saved prescription form's packages, with their catalogue data, are kept by the
        /// prescription service under the form's id (106 CreateFormularPrescription).
        /// </summary>
        private void OnPrescriptionFormularSaved(object sender, PrescriptionFormularChangedEventArgs e)
        {
            PrescriptionFormular formular = e.Formular;
            if (formular == null || formular.Packages == null || CurrentPatient == null)
            {
                return;
            }
            PackageDataRequest request = GetPackageDataRequestForActualPatient(DateTime.Now);
            request.RequestType = PackagaDataRequestType.Pcns;
            request.Pcns = new List<string>();
            foreach (Package package in formular.Packages)
            {
                request.Pcns.Add(package.Pcn);
            }
            PackageDataResult result = GetPackageDataFromRequest(request);
            PackageData[] catalogPackages = new PackageData[formular.Packages.Length];
            for (int i = 0; i < catalogPackages.Length; i++)
            {
                catalogPackages[i] = result == null || result.Data == null ? null : result.Data.Find(d => d != null && d.PCN == formular.Packages[i].Pcn);
            }
            using (IMedicamentPrescriptionService service = Dorrezo.Common.Services.ServiceManager.GetService<IMedicamentPrescriptionService>())
            using (PrescriptionServiceFacade facade = new PrescriptionServiceFacade(service))
            using (Dorrezo.Evlerio.Module.Medication.Presenter.MedicationServiceContext context = new Dorrezo.Evlerio.Module.Medication.Presenter.MedicationServiceContext(DateTime.Now))
            {
                facade.SavePrescriptionData(formular.Packages, catalogPackages, formular, DateTime.Now, context);
            }
        }

        public void Shutdown()
        {
        }

        public void Dispose()
        {
        }

        private static LegacyMedication.IMedicationService LegacyService
        {
            get { return Dorrezo.Common.Services.ServiceManager.GetService<LegacyMedication.IMedicationService>(); }
        }

        private static ICatalogsService CatalogsService
        {
            get { return Dorrezo.Common.Services.ServiceManager.GetService<ICatalogsService>(); }
        }

        #region Continuous medication

        public ContinuousMedication CreateContinuousMedicationForPatient(PharmaceuticalOccurence pharmaceuticalOccurence, long patientID)
        {
            Guard.ArgumentNotNull(pharmaceuticalOccurence, "pharmaceuticalOccurence");
            ContinuousMedication continuousMedication = new ContinuousMedication();
            continuousMedication.PatientID = patientID;
            continuousMedication.PharmaceuticalCentralNumber = pharmaceuticalOccurence.PharmaceuticalCentralNumber;
            continuousMedication.PharmaceuticalOccurence = pharmaceuticalOccurence;
            continuousMedication.IntakeStart = DateTime.Today;

            PatientRecordEntry entry = new PatientRecordEntry();
            entry.PatientId = patientID;
            entry.EntryDetail = continuousMedication;
            entry.TimeInserted = DateTime.Now;
            entry.TimeUpdated = entry.TimeInserted;
            // The host stores the entry under its entry type, user and cost center (103 InsertPatientRecordEntry).
            entry.EntryType = Dorrezo.Common.Services.ServiceManager.GetService<IPatientRecordService>().GetEntryTypeBySystemEntryType(continuousMedication.SystemEntryType, AppRuntime.MainWindow);
            entry.UserId = World.Instance.CurrentUser.ID;
            entry.CostCenterId = Dorrezo.Common.Services.ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter().ID;

            PatientRecordEntry created = LegacyService.CreateContinuousMedicationForPatient(entry);
            ContinuousMedication result = (created != null ? created.EntryDetail as ContinuousMedication : null) ?? continuousMedication;
            ContinousMedicationAdded?.Invoke(this, new ContinuousMedicationChangedEventArgs(result));
            return result;
        }

        public ContinuousMedication CheckContinuousMedicationExistsForPatient(string pharmaceuticalCentralNumber, long patientID)
        {
            return LegacyService.CheckContinuousMedicationExistsForPatient(pharmaceuticalCentralNumber, patientID);
        }

        public void DeleteContinousMedication(long continousMedicationID)
        {
            LegacyService.DeleteContinousMedication(continousMedicationID);
            ContinousMedicationDeleted?.Invoke(this, new ContinuousMedicationChangedEventArgs(continousMedicationID));
        }

        public List<ContinuousMedication> FindContinuousMedicationsByPatientID(long patientID)
        {
            ContinuousMedication[] found = LegacyService.FindContinuousMedicationsByPatientID(patientID);
            return found == null ? new List<ContinuousMedication>() : new List<ContinuousMedication>(found);
        }

        public void UpdateContinuousMedication(ContinuousMedication continuousMedication)
        {
            Guard.ArgumentNotNull(continuousMedication, "continuousMedication");
            PatientRecordEntry entry = new PatientRecordEntry();
            entry.PatientId = continuousMedication.PatientID;
            entry.EntryDetail = continuousMedication;
            entry.TimeUpdated = DateTime.Now;
            LegacyService.UpdateContinuousMedication(entry);
            ContinousMedicationUpdated?.Invoke(this, new ContinuousMedicationChangedEventArgs(continuousMedication));
        }

        /// <summary>
        /// Tells the lists of continuous medication to reload (they listen to the update event).
        /// </summary>
        public void UpdateContinuousMedicationListViews()
        {
            ContinousMedicationUpdated?.Invoke(this, new ContinuousMedicationChangedEventArgs(0L));
        }

        public CreateContinuousMedicationsResponse CreateContinuousMedications(CreateContinuousMedicationsRequest request)
        {
            CreateContinuousMedicationsResponse response = new CreateContinuousMedicationsResponse();
            if (request == null || request.Packages == null || request.Packages.Length == 0)
            {
                response.State = ResultCode.InvalidRequest;
                return response;
            }
            try
            {
                using (LegacyMedicamentCatalogServiceFacade catalog = new LegacyMedicamentCatalogServiceFacade())
                {
                    foreach (PharmaceuticalOccurence occurence in catalog.GetPharmaceuticalOccurences(request.Packages))
                    {
                        if (occurence != null)
                        {
                            CreateContinuousMedicationForPatient(occurence, request.PatientID);
                        }
                    }
                }
                response.State = ResultCode.Succeeded;
            }
            catch (Exception ex)
            {
                Log.Error("creating continuous medications failed", ex);
                response.State = ResultCode.UnhandledException;
                response.ErrorMessage = ex.Message;
            }
            return response;
        }

        /// <summary>
        /// The AMTHO form takes the packages as a package prescription request of its own type.
        /// </summary>
        public CreateAMTHOMedicationsResponse CreateAMTHOMedications(CreateAMTHOMedicationsRequest request)
        {
            CreateAMTHOMedicationsResponse response = new CreateAMTHOMedicationsResponse();
            if (request == null || request.Packages == null || request.Packages.Length == 0)
            {
                response.State = ResultCode.InvalidRequest;
                return response;
            }
            response.State = RaisePackagePrescriptionRequested(request.Packages, request.PatientID, PrescriptionRequestType.AMTHO, false)
                ? ResultCode.Succeeded : ResultCode.CanceledByUser;
            return response;
        }

        #endregion

        #region Medication categories

        public List<MedicationCategory> FindMedicationCategoriesByEvlerioUserID(long evlerioUserID)
        {
            MedicationCategory[] found = LegacyService.FindMedicationCategoriesByEvlerioUserID(evlerioUserID);
            return found == null ? new List<MedicationCategory>() : new List<MedicationCategory>(found);
        }

        public void CreateMedicationCategory(MedicationCategory medicationCategory)
        {
            MedicationCategory created = LegacyService.CreateMedicationCategory(medicationCategory) ?? medicationCategory;
            MedicationCategoryAdded?.Invoke(this, new MedicationCategoryChangedEventArgs(created));
        }

        public void UpdateMedicationCategory(MedicationCategory medicationCategory)
        {
            LegacyService.UpdateMedicationCategory(medicationCategory);
            MedicationCategoryUpdated?.Invoke(this, new MedicationCategoryChangedEventArgs(medicationCategory));
        }

        public void DeleteMedicationCategory(MedicationCategory medicationCategory, bool deep)
        {
            LegacyService.DeleteMedicationCategory(medicationCategory, deep);
            MedicationCategoryDeleted?.Invoke(this, new MedicationCategoryChangedEventArgs(medicationCategory));
        }

        public List<MedicationCategoryEntry> FindMedicationCategoryEntriesByCategoryID(long medicationCategoryID)
        {
            MedicationCategoryEntry[] found = LegacyService.FindMedicationCategoryEntriesByCategoryID(medicationCategoryID);
            return found == null ? new List<MedicationCategoryEntry>() : new List<MedicationCategoryEntry>(found);
        }

        public void CreateMedicationCategoryEntry(MedicationCategoryEntry entry)
        {
            LegacyService.CreateMedicationCategoryEntry(entry);
        }

        public void DeleteMedicationCategoryEntry(MedicationCategoryEntry entry)
        {
            LegacyService.DeleteMedicationCategoryEntry(entry);
        }

        public bool CheckMedicationCategoryEntryExists(long medicationCategoryID, string pharmaceuticalCentralNumber)
        {
            return LegacyService.CheckMedicationCategoryEntryExists(medicationCategoryID, pharmaceuticalCentralNumber);
        }

        #endregion

        #region Search windows

        public string AddNewSearchWindowToSubView(SubView subView, string windowKey, string windowCaption, string windowCaptionToolTip,
                                                  string windowTab, string windowTabToolTip, bool flySearchWindowOut)
        {
            Guard.ArgumentNotNull(subView, "subView");
            Guard.ArgumentNotNull(windowKey, "windowKey");
            SearchWindow existing = SearchWindow.GetSearchWindowByKey(windowKey, subView);
            if (existing != null)
            {
                if (flySearchWindowOut)
                {
                    subView.ActivateFlyoutWindow(windowKey);
                }
                return windowKey;
            }
            SearchWindow window = string.Equals(windowKey, DiGASearchKey, StringComparison.OrdinalIgnoreCase)
                ? (SearchWindow)new DiGaSearchWindow()
                : new MedicamentSearchWindow();
            SearchWindow.AddNewSearchWindowToSubView(window, subView, windowKey, windowCaption, windowCaptionToolTip, windowTab, windowTabToolTip, flySearchWindowOut);
            return windowKey;
        }

        public void AddNewSearchWindowToSubView(SearchWindow searchWindowInstance, SubView subView, string windowKey, string windowCaption, string windowCaptionToolTip,
                                                string windowTab, string windowTabToolTip, bool flySearchWindowOut)
        {
            SearchWindow.AddNewSearchWindowToSubView(searchWindowInstance, subView, windowKey, windowCaption, windowCaptionToolTip, windowTab, windowTabToolTip, flySearchWindowOut);
        }

        public void AddNewSearchWindowToSubView(SubView subView, string key, bool flySearchWindowOut)
        {
            AddNewSearchWindowToSubView(subView, key, Dorrezo.Evlerio.Module.Medication.SR.MedicationSearch_Name, Dorrezo.Evlerio.Module.Medication.SR.MedicationSearch_Name, Dorrezo.Evlerio.Module.Medication.SR.MedicationSearch_Name, Dorrezo.Evlerio.Module.Medication.SR.MedicationSearch_Name, flySearchWindowOut);
        }

        /// <summary>
        /// Shows the medication search of the view with the given key: added where it is missing,
        /// flown out (or hidden again when it is showing and no flyout is forced).
        /// </summary>
        public void AddNewSearchWindowToSubView(string subViewKey, bool forceFlyout)
        {
            Guard.ArgumentNotNull(subViewKey, "subViewKey");
            SubView subView = FindSubView(AppRuntime.LayoutManager, subViewKey);
            if (subView == null)
            {
                return;
            }
            SearchWindow window = SearchWindow.GetSearchWindowByKey(subViewKey, subView);
            if (window == null)
            {
                AddNewSearchWindowToSubView(subView, subViewKey, true);
            }
            else if (!forceFlyout && window.Visible)
            {
                subView.HideAllFlyoutWindows();
                subView.Focus();
            }
            else
            {
                subView.ActivateFlyoutWindow(subViewKey);
            }
        }

        public bool InitializeMedicationSearch(string viewKey, LayoutManagerBase layoutManager)
        {
            SubView subView = FindSubView(layoutManager, viewKey);
            if (subView == null)
            {
                return false;
            }
            AddNewSearchWindowToSubView(subView, viewKey, false);
            return SearchWindow.GetSearchWindowByKey(viewKey, subView) != null;
        }

        public void ProcessMedicationSearch(string searchString, SubView subView, bool disableResultsContextMenu)
        {
            Guard.ArgumentNotNull(searchString, "searchString");
            Guard.ArgumentNotNull(subView, "subView");
            string key = subView.Key;
            MedicamentSearchWindow window = SearchWindow.GetSearchWindowByKey(key, subView) as MedicamentSearchWindow;
            if (window == null)
            {
                AddNewSearchWindowToSubView(subView, key, true);
                window = SearchWindow.GetSearchWindowByKey(key, subView) as MedicamentSearchWindow;
            }
            if (window == null)
            {
                return;
            }
            window.DisableResultsContextMenu = disableResultsContextMenu;
            subView.ActivateFlyoutWindow(key);
            window.ProcessSearch("catalogBasedSearch", "simpleSearch", searchString);
        }

        /// <summary>
        /// Runs a search (a search text or a request object) in the medication search of the view
        /// with the given key; false when the view has none.
        /// </summary>
        public bool ProcessMedicationSearch(string viewKey, object request)
        {
            if (string.IsNullOrEmpty(viewKey) || request == null)
            {
                return false;
            }
            foreach (SearchWindow window in SearchWindow.GetSearchWindowsByKey(viewKey) ?? new List<SearchWindow>())
            {
                if (window is MedicamentSearchWindow && !window.IsDisposed)
                {
                    window.ProcessSearch("catalogBasedSearch", "simpleSearch", request);
                    return true;
                }
            }
            return false;
        }

        private static SubView FindSubView(LayoutManagerBase layoutManager, string key)
        {
            if (layoutManager == null || layoutManager.ActiveChildWindow == null || key == null)
            {
                return null;
            }
            SubView subView;
            return layoutManager.ActiveChildWindow.Views.TryGetValue(key, out subView) ? subView : null;
        }

        #endregion

        #region Prescriptions

        /// <summary>
        /// Hands the packages to the open prescription form (the form bindings listen to the
        /// package prescription request); the response tells whether a form took them.
        /// </summary>
        public CreatePrescriptionResponse CreatePrescription(CreatePrescriptionRequest request)
        {
            CreatePrescriptionResponse response = new CreatePrescriptionResponse();
            if (request == null || request.Packages == null || request.Packages.Length == 0)
            {
                response.State = ResultCode.InvalidRequest;
                return response;
            }
            PrescriptionRequestType type = request.Type;
            bool taken = true;
            if (request.CreateFormularContainers)
            {
                // Each package goes to the open prescription form it fits, else to a new form of its
                // kind (a KV prescription where none is asked for), opened through the prescription
                // form service as the ribbon's prescription menu does; it is put on its form before
                // the next one is placed, so the next can join it there.
                using (PrescriptionFormularServiceFacade formulars = new PrescriptionFormularServiceFacade(AppRuntime.LayoutManager,
                    Dorrezo.Common.Services.ServiceManager.GetService<IPrescriptionFormularService>(), this,
                    Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.IFormInfoService>()))
                {
                    foreach (Package package in request.Packages)
                    {
                        if (package.RequestedFormularType == PrescriptionFormularType.None)
                        {
                            package.RequestedFormularType = PrescriptionFormularType.Kv;
                        }
                        string formularID;
                        if (!formulars.TryGetNextPrescriptionFormularForPackage(package, out formularID))
                        {
                            formularID = formulars.OpenNewPrescription(package.RequestedFormularType, null);
                        }
                        package.RequestedFormularInstanceID = formularID;
                        taken &= RaisePackagePrescriptionRequested(new[] { package }, request.PatientID, PrescriptionRequestType.KVFormular, request.CheckRebatesCategories);
                    }
                }
            }
            else
            {
                taken = RaisePackagePrescriptionRequested(request.Packages, request.PatientID, type, request.CheckRebatesCategories);
            }
            response.CanceledForActions = !taken;
            response.State = taken ? ResultCode.Succeeded : ResultCode.CanceledByUser;
            if (taken && request.SavePrescriptionContainers)
            {
                PrescriptionSaved?.Invoke(this, new PrescriptionSavedEventArgs() { PatientID = request.PatientID, PrescriptionKey = request.Packages[0].RequestedFormularInstanceID });
            }
            return response;
        }

        private bool RaisePackagePrescriptionRequested(Package[] packages, long patientID, PrescriptionRequestType type, bool allowRebates)
        {
            EventHandler<PackagePrescriptionRequestedEventArgs> handler = PackagePrescriptionRequested;
            if (handler == null)
            {
                return false;
            }
            PackagePrescriptionRequestedEventArgs args = new PackagePrescriptionRequestedEventArgs();
            args.Packages = packages;
            args.PatientID = patientID;
            args.RequestType = type;
            args.AllowRebates = allowRebates;
            handler(this, args);
            return !args.Canceled;
        }

        public void HidePrescriptionData(HidePrescriptionDataRequest req)
        {
            using (IMedicamentPrescriptionService service = Dorrezo.Common.Services.ServiceManager.GetService<IMedicamentPrescriptionService>())
            {
                service.HidePrescriptionData(req);
            }
        }

        /// <summary>
        /// The pharmaceuticals of a prescription form: the packages the prescription service
        /// keeps under the form's instance id, each looked up in the catalogue.
        /// </summary>
        public List<PharmaceuticalOccurence> ExtractMedicationsFromPrescription(FormularContainer prescription)
        {
            List<PharmaceuticalOccurence> result = new List<PharmaceuticalOccurence>();
            if (prescription == null || prescription.FormularInstanceID == null)
            {
                return result;
            }
            GetFormularPrescriptionResponse stored;
            using (IMedicamentPrescriptionService service = Dorrezo.Common.Services.ServiceManager.GetService<IMedicamentPrescriptionService>())
            {
                stored = service.GetFormularPrescription(new GetFormularPrescriptionRequest() { ReferenceKey = prescription.FormularInstanceID.Value.ToString() });
            }
            if (stored == null || stored.Packages == null)
            {
                return result;
            }
            using (LegacyMedicamentCatalogServiceFacade catalog = new LegacyMedicamentCatalogServiceFacade())
            {
                foreach (PrescriptionPackage package in stored.Packages)
                {
                    PharmaceuticalOccurence occurence = string.IsNullOrEmpty(package.PCN) ? null : catalog.GetPharmaceuticalOccurences(new[] { package.PCN })[0];
                    if (occurence != null)
                    {
                        occurence.Amount = package.Amount;
                        result.Add(occurence);
                    }
                }
            }
            return result;
        }

        #endregion

        #region Catalogue

        public PharmaceuticalOccurence FindPharmaceuticalOccurenceByPcn(string pcn, bool isDiGA = false)
        {
            if (string.IsNullOrEmpty(pcn))
            {
                return null;
            }
            PackageDataRequest request = GetPackageDataRequestForActualPatient(DateTime.Now);
            request.RequestType = PackagaDataRequestType.PCN;
            request.Pcn = pcn;
            return FindPharmaceuticalOccurenceByPcn(request);
        }

        public PharmaceuticalOccurence FindPharmaceuticalOccurenceByPcn(PackageDataRequest r)
        {
            PackageDataResult result = GetPackageDataFromRequest(r);
            if (result == null || !result.Successful || !result.HasData)
            {
                return null;
            }
            using (LegacyMedicamentCatalogServiceFacade catalog = new LegacyMedicamentCatalogServiceFacade())
            {
                PharmaceuticalOccurence[] occurences = catalog.GetPharmaceuticalOccurences(result);
                return occurences.Length > 0 ? occurences[0] : null;
            }
        }

        public void ShowMedicamentDetailsFormModal(string pcn, IWin32Window owner)
        {
            PackageDataRequest request = GetPackageDataRequestForActualPatient(DateTime.Now);
            request.RequestType = PackagaDataRequestType.PCN;
            request.Pcn = pcn;
            PackageDataResult result = GetPackageDataFromRequest(request);
            if (result == null || !result.HasData)
            {
                return;
            }
            using (PackageDetailsDialog dialog = new PackageDetailsDialog())
            {
                dialog.Load(result.Data[0]);
                dialog.ShowDialog(owner);
            }
        }

        public PackageDataRequest GetPackageDataRequestForActualPatient(DateTime date)
        {
            return GetPackageDataRequestForPatient(date, CurrentPatient, CurrentSchein);
        }

        public PackageDataRequest GetPackageDataRequestForPatient(DateTime date, Patient patient, Schein schein)
        {
            return Fill(new PackageDataRequest(), date, patient, schein);
        }

        public PackageDataResult GetPackageDataFromRequest(PackageDataRequest pdr)
        {
            return CatalogsService.GetPackageDataFromRequest(pdr);
        }

        public SubstitutionRequest GetSubstitutionRequestForActualPatient(DateTime date)
        {
            return GetSubstitutionRequestForPatient(date, CurrentPatient, CurrentSchein);
        }

        public SubstitutionRequest GetSubstitutionRequestForPatient(DateTime date, Patient patient, Schein schein)
        {
            return Fill(new SubstitutionRequest(), date, patient, schein);
        }

        public SubstitutionResult[] GetSubstitutionDataFromRequest(SubstitutionRequest sr)
        {
            return CatalogsService.GetSubstitutionDataFromRequest(sr);
        }

        public SubstitutionResult[] GetAlternativeDataFromRequest(SubstitutionRequest r)
        {
            return CatalogsService.GetAlternativeDataFromRequest(r);
        }

        private static Patient CurrentPatient
        {
            get
            {
                IPatientRecordService phr = Dorrezo.Common.Services.ServiceManager.GetService<IPatientRecordService>();
                return phr != null ? phr.CurrentPatient : null;
            }
        }

        private static Schein CurrentSchein
        {
            get
            {
                IScheinManagementService scheins = Dorrezo.Common.Services.ServiceManager.GetService<IScheinManagementService>();
                return scheins != null ? scheins.CurrentSchein : null;
            }
        }

        /// <summary>
        /// Puts the date, the patient, the Schein and the selected practice and doctor on a
        /// catalogue request.
        /// </summary>
        private static T Fill<T>(T request, DateTime date, Patient patient, Schein schein) where T : BaseRequest
        {
            request.Date = date;
            if (patient != null)
            {
                request.PatientID = patient.PatientID;
                request.PatientBirthDate = patient.BirthDayAsDateTime;
            }
            if (schein != null)
            {
                request.ScheinId = schein.ScheinId;
            }
            IUserManagementService users = Dorrezo.Common.Services.ServiceManager.GetService<IUserManagementService>();
            if (users != null)
            {
                CostCenterBase costCenter = users.GetSelectedCostCenter();
                if (costCenter != null)
                {
                    request.CostCenterId = costCenter.ID;
                    request.BSNR = costCenter.BSNR;
                }
                if (users.SelectedCareProvider != null)
                {
                    request.CareProviderId = users.SelectedCareProvider.ID;
                }
            }
            return request;
        }

        #endregion
    }
}

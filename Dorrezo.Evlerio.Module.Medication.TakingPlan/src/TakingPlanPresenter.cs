/*
 * Mediates between a taking-plan view and the medication, patient, prescription, user, printing
 * and taking-plan services. The view is either a BMPView, which edits a BMPlan, or another view,
 * which edits a Plan; nearly every handler tests this and takes one of two branches. A new view is
 * prefilled from today's prescriptions and from continuous medication, or an existing plan is
 * loaded. The user then edits, saves, prints or queues the plan for central printing, and on close
 * is offered to save or to delete a saved plan that has become empty. State shared between
 * handlers includes the last loaded or saved plan, a pending print date that the next save
 * consumes, a flag that stops a second save prompt, and a per-PCN cache of catalogue package data.
 * The constructor subscribes to the medication service's package-prescription event, and OnAbort
 * or OnViewClosing removes that subscription again.
 */
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.Medication;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.Medication;
using Dorrezo.Evlerio.Client.UI;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;
using Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract;
using Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP;
using Dorrezo.Evlerio.Services.Printing.Common;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common;
using Dorrezo.Common.Diagnostics;
using Dorrezo.Common.Print;
using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Security;

using Infragistics.Win;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using Package = Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.Package;
using PrescriptionPackageType = Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.PrescriptionPackageType;
using ResultCode = Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.ResultCode;

namespace Dorrezo.Evlerio.Module.Medication.TakingPlan
{
    /// <summary>
    /// Dispose does not release the event subscription made in the constructor; one of the closing
    /// handlers has to run for that.
    /// </summary>
    class TakingPlanPresenter : IDisposable
    {
        #region fields

        /// <summary>
        /// Its runtime type decides the branch in OnPrint, OnSave, OnViewClosing, AskforDeletion
        /// and OnNewPlanViewLoading: BMPView selects the BMPlan path, and any other view selects
        /// the Plan path.
        /// </summary>
        protected ITakingPlanView _View;
        /// <summary>
        /// The plan last loaded, created or saved. OnExistingPlanLoading and OnNewPlanViewLoading
        /// (non-BMP view) set it, and OnSave replaces it with the plan reloaded after each save.
        /// HasChanged compares against it, and the non-BMP save and print paths read from it, so
        /// one of the loading methods has to run first.
        /// </summary>
        private Plan _Plan;
        /// <summary>
        /// Set once OnSave has closed the view or a deletion has succeeded. OnViewClosing then
        /// skips its save question, so the user is not asked to save a plan that was just saved or
        /// deleted.
        /// </summary>
        private bool doNotSavePlanAgain = false;
        /// <summary>
        /// DateTime.MinValue means nothing has been printed since the last save. OnPrint sets it
        /// after a real print, and OnSave treats any other value as a change, writes it into the
        /// plan and forces a save. Only the Plan branch of OnSave resets it.
        /// </summary>
        private DateTime _PrintDate = DateTime.MinValue;
        /// <summary>
        /// Backing fields for the lazily resolved service properties below. The second constructor
        /// fills them directly; otherwise the first use of each property fills them.
        /// </summary>
        private IMedicationService _MedService;
        private IPatientRecordService _PhrService;
        private IPatientManagementService _PmService;
        private IMedicamentPrescriptionService _PrescriptionService;
        private IUserManagementService _UserManagementService;
        private ITakingPlanService _TakingPlanService;
        private IPdfHandlingService _PdfService;
        private IPrintService _PrintService;
        private ITakingPlanClientService _TakingPlanClientService;
        private IPrintingSettingsService _PrinterProfileService;

        /// <summary>
        /// Catalogue data by PCN, filled by GetMedicationPackage so that a repeated PCN costs no
        /// second service call. Keys use the default string comparer, so PCNs that differ only in
        /// case become separate entries, unlike the case-insensitive match in
        /// OnMedicationServicePackagePrescriptionRequested.
        /// </summary>
        private SortedList<string, PackageData> _PackageResultList = new SortedList<string, PackageData>();

        /// <summary>
        /// Read once in the constructor. A later change of the current patient does not reach this
        /// presenter. Values below zero make both prefill methods return null.
        /// </summary>
        private readonly long _PatientID = -1;
        #endregion

        #region Ctor / Dtor

        /// <summary>
        /// The subscription goes in first so that package selections raised by the medication
        /// service reach this presenter from the start. Both MedicationService and PhrService
        /// resolve themselves here on first use. When this body runs through the second
        /// constructor, the injected services are not yet assigned. The subscription and the
        /// patient ID therefore come from the instances that ServiceManager returns, and the
        /// injected ones replace the fields only afterwards.
        /// </summary>
        internal TakingPlanPresenter(ITakingPlanView view)
        {
            // The view is the one dependency that cannot be resolved later, so it is required up
            // front.
            if (view == null)
            {
                throw new ArgumentNullException("view");
            }

            _View = view;

            //Please be aware that for example at 'OnExistingPlanLoading' PhrService 
            //lazy emitt In the correct order
            MedicationService.PackagePrescriptionRequested += OnMedicationServicePackagePrescriptionRequested;

            // PhrService is touched for the first time here, which triggers its lazy lookup.
            _PatientID = PhrService.GetCurrentPatientID();
        }

        /// <summary>
        /// Lets callers inject every service except patient management. Each argument is checked
        /// after the chained constructor has already subscribed and read the patient ID.
        /// </summary>
        internal TakingPlanPresenter(
            ITakingPlanView view,
            IMedicationService medService,
            IPatientRecordService phrService,
            IMedicamentPrescriptionService prescriptionService,
            IUserManagementService userManagementService,
            ITakingPlanService takingPlanService,
            IPdfHandlingService pdfService,
            IPrintService printService,
            IPrintingSettingsService printerProfileSevice,
            ITakingPlanClientService takingPlanClientService)
            :
                this(view)
        {
            if (medService == null)
            {
                throw new ArgumentNullException("medService");
            }
            if (phrService == null)
            {
                throw new ArgumentNullException("phrService");
            }
            if (prescriptionService == null)
            {
                throw new ArgumentNullException("prescriptionService");
            }
            if (userManagementService == null)
            {
                throw new ArgumentNullException("userManagementService");
            }
            if (takingPlanService == null)
            {
                throw new ArgumentNullException("takingPlanService");
            }
            if (pdfService == null)
            {
                throw new ArgumentNullException("pdfService");
            }
            if (printService == null)
            {
                throw new ArgumentNullException("printService");
            }
            if (printerProfileSevice == null)
            {
                throw new ArgumentNullException("printerProfileSevice");
            }
            if (takingPlanClientService == null)
            {
                throw new ArgumentNullException("takingPlanClientService");
            }

            // Patient management is always fetched from the Client.Services ServiceManager,
            // whereas the PmService property falls back to the Dorrezo.Common.Services one.
            _PmService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IPatientManagementService>();
            // These assignments overwrite any instances that the chained constructor resolved
            // lazily, for example the medication service it subscribed to.
            _MedService = medService;
            _PhrService = phrService;
            _PrescriptionService = prescriptionService;
            _UserManagementService = userManagementService;
            _TakingPlanService = takingPlanService;
            _PdfService = pdfService;
            _PrintService = printService;
            _PrinterProfileService = printerProfileSevice;
            _TakingPlanClientService = takingPlanClientService;
        }
        #endregion

        #region PropServices

        /// <summary>
        /// Every service property follows this pattern. On the first get with an empty field it
        /// asks ServiceManager, caches the result and throws InvalidOperationException if nothing
        /// is registered, so a get returns a non-null service or throws. The setter replaces the
        /// cached instance, and a null set makes the next get resolve again.
        /// </summary>
        internal IMedicationService MedicationService
        {
            get
            {
                if (_MedService == null)
                {
                    _MedService = Dorrezo.Common.Services.ServiceManager.GetService<IMedicationService>();
                    if (_MedService == null)
                    {
                        throw new InvalidOperationException("IMedicationService missing.");
                    }
                }
                return _MedService;
            }
            set { _MedService = value; }
        }

        /// <summary>
        /// Same lazy pattern. Supplies the current patient ID and the current patient record that
        /// the print, central-print and BMP paths use.
        /// </summary>
        internal IPatientRecordService PhrService
        {
            get
            {
                if (_PhrService == null)
                {
                    _PhrService = Dorrezo.Common.Services.ServiceManager.GetService<IPatientRecordService>();
                    if (_PhrService == null)
                    {
                        throw new InvalidOperationException("IPatientRecordService missing.");
                    }
                }
                return _PhrService;
            }
            set { _PhrService = value; }
        }

        /// <summary>
        /// Same lazy pattern. The presenter's own methods never read this property.
        /// </summary>
        internal IPatientManagementService PmService
        {
            get
            {
                if (_PmService == null)
                {
                    _PmService = Dorrezo.Common.Services.ServiceManager.GetService<IPatientManagementService>();
                    if (_PmService == null)
                    {
                        throw new InvalidOperationException("IPatientManagementService missing.");
                    }
                }
                return _PmService;
            }
            set { _PmService = value; }
        }

        /// <summary>
        /// Same lazy pattern. GetPrescriptionPackages uses it to read the patient's prescriptions.
        /// </summary>
        internal IMedicamentPrescriptionService PrescriptionService
        {
            get
            {
                if (_PrescriptionService == null)
                {
                    _PrescriptionService = Dorrezo.Common.Services.ServiceManager.GetService<IMedicamentPrescriptionService>();
                    if (_PrescriptionService == null)
                    {
                        throw new InvalidOperationException("IMedicamentPrescriptionService missing.");
                    }
                }
                return _PrescriptionService;
            }
            set { _PrescriptionService = value; }
        }

        /// <summary>
        /// Same lazy pattern. Supplies the selected cost center and care provider that saving,
        /// loading and printing stamp onto plans.
        /// </summary>
        internal IUserManagementService UserManagementService
        {
            get
            {
                if (_UserManagementService == null)
                {
                    _UserManagementService = Dorrezo.Common.Services.ServiceManager.GetService<IUserManagementService>();
                    if (_UserManagementService == null)
                    {
                        throw new InvalidOperationException("IUserManagementService missing.");
                    }
                }
                return _UserManagementService;
            }
            set { _UserManagementService = value; }
        }

        /// <summary>
        /// Same lazy pattern. Loads, saves and deletes plans and BMPs, and renders BMP PDFs.
        /// </summary>
        internal ITakingPlanService TakingPlanService
        {
            get
            {
                if (_TakingPlanService == null)
                {
                    _TakingPlanService = Dorrezo.Common.Services.ServiceManager.GetService<ITakingPlanService>();
                    if (_TakingPlanService == null)
                    {
                        throw new InvalidOperationException("ITakingPlanService missing.");
                    }
                }
                return _TakingPlanService;
            }
            set { _TakingPlanService = value; }
        }

        /// <summary>
        /// Same lazy pattern. Shows PDF bytes in a viewer or sends them to a printer.
        /// </summary>
        internal IPdfHandlingService PdfService
        {
            get
            {
                if (_PdfService == null)
                {
                    _PdfService = Dorrezo.Common.Services.ServiceManager.GetService<IPdfHandlingService>();
                    if (_PdfService == null)
                    {
                        throw new InvalidOperationException("IPdfHandlingService missing.");
                    }
                }
                return _PdfService;
            }
            set { _PdfService = value; }
        }

        /// <summary>
        /// Same lazy pattern. Used only by OnCentralPrint to build print settings and queue the
        /// document.
        /// </summary>
        internal IPrintService PrintService
        {
            get
            {
                if (_PrintService == null)
                {
                    _PrintService = Dorrezo.Common.Services.ServiceManager.GetService<IPrintService>();
                    if (_PrintService == null)
                    {
                        throw new InvalidOperationException("IPrintService missing.");
                    }
                }
                return _PrintService;
            }
            set { _PrintService = value; }
        }

        /// <summary>
        /// Same lazy pattern. OnCentralPrint uses its ServiceID as the document source of the
        /// central-print item.
        /// </summary>
        internal ITakingPlanClientService TakingPlanClientService
        {
            get
            {
                if (_TakingPlanClientService == null)
                {
                    _TakingPlanClientService = Dorrezo.Common.Services.ServiceManager.GetService<ITakingPlanClientService>();
                    if (_TakingPlanClientService == null)
                    {
                        throw new InvalidOperationException("ITakingPlanClientService missing.");
                    }
                }
                return _TakingPlanClientService;
            }
            set { _TakingPlanClientService = value; }
        }

        /// <summary>
        /// Same lazy pattern, but public. CreateProfileSettings reads the standard printer profile
        /// through it.
        /// </summary>
        public IPrintingSettingsService PrinterProfileService
        {
            get
            {
                if (_PrinterProfileService == null)
                {
                    _PrinterProfileService = Dorrezo.Common.Services.ServiceManager.GetService<IPrintingSettingsService>();
                    if (_PrinterProfileService == null)
                    {
                        throw new InvalidOperationException("IPrinterProfileService missing.");
                    }
                }
                return _PrinterProfileService;
            }
            set { _PrinterProfileService = value; }
        }

        /// <summary>
        /// The patient ID captured at construction.
        /// </summary>
        public long PatientId
        {
            get { return _PatientID; }
        }
        #endregion

        #region PresenterMethods

        /// <summary>
        /// Serves catalogue data for one PCN from _PackageResultList when it can. Otherwise it
        /// takes a request prepared for the current patient as of now, sets the PCN, queries the
        /// medication service and keeps the first returned entry. For example, the first call for a
        /// PCN fetches and caches it, and a second call returns the cached entry with no service
        /// call. The result is null when no request can be built or the service returns no data,
        /// and null results are never cached.
        /// </summary>
        public PackageData GetMedicationPackage(string pcn)
        {
            PackageData result = null;

            if (_PackageResultList.ContainsKey(pcn))
            {
                return _PackageResultList[pcn];
            }

            if (MedicationService != null)
            {
                PackageDataRequest pdr = MedicationService.GetPackageDataRequestForActualPatient(DateTime.Now);
                if (pdr != null)
                {
                    pdr.Pcn = pcn;
                    PackageDataResult temp = MedicationService.GetPackageDataFromRequest(pdr);

                    if (temp != null && temp.HasData)
                    {
                        // When the service returns several entries for one PCN, only the first one
                        // is used.
                        result = temp.Data[0];

                        lock (_PackageResultList)
                        {
                            // The check is repeated inside the lock so that a concurrent insert of
                            // the same PCN cannot make Add throw a duplicate-key
                            // ArgumentException.
                            if (!_PackageResultList.ContainsKey(pcn))
                            {
                                _PackageResultList.Add(pcn, result);
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Passes the search setup straight to the medication service and returns its success flag.
        /// </summary>
        public bool InitializeMedicationSearch(string viewKey, LayoutManagerBase layoutManager)
        {
            return MedicationService.InitializeMedicationSearch(viewKey, layoutManager);
        }

        /// <summary>
        /// Maps catalogue data to a taking-plan Package: name, PCN and the amount unit. The unit is
        /// parsed from the integer value of AmountUnit; if parsing throws, the error is logged and
        /// Unit.ST is kept, so the conversion itself never fails on an unknown unit. The package
        /// argument must not be null.
        /// </summary>
        public static Package ConvertPackage(PackageData package)
        {
            Package newPackage = new Package();

            newPackage.DisplayText = package.Name;
            newPackage.PCN = package.PCN;
            Unit unit = Unit.ST;
            try
            {
                unit = UnitHelper.ParseAmontUnit((int)(package.AmountUnit));
            }
            catch (Exception e)
            {
                Log.Error(string.Format("Unable to parse AmountUnit: '{0}' as a Unit.",package.AmountUnit), e);
            }

            newPackage.Unit = unit;

            return newPackage;
        }

        /// <summary>
        /// Returns the date until which a package lasts. The amount is divided by the daily dose
        /// and truncated to whole intakes, then multiplied by the repetition interval in days.
        /// Example: 100 units at 3 per day every 2 days gives (int)33.3 = 33, then 33 * 2 = 66 days
        /// after creation. A dose of zero or less adds no days.
        /// </summary>
        public static DateTime CalculateEnoughUntilDate(DateTime takingPlanCreationDate, double dailyTakingAdvice, double packageAmount, int repetitionDays)
        {
            int numberOfDays = 0;
            if (dailyTakingAdvice > 0)
            {
                int date = (int)(packageAmount / dailyTakingAdvice);
                numberOfDays = repetitionDays * date;
            }
            return takingPlanCreationDate.AddDays(numberOfDays);
        }

        /// <summary>
        /// Reports "unchanged" only when a saved plan is held (PlanId other than -1) and it equals
        /// the given plan by Plan.Equals. A freshly created plan with PlanId -1 therefore always
        /// counts as changed.
        /// </summary>
        public bool HasChanged(Plan plan)
        {
            if (_Plan != null && _Plan.PlanId != -1 && this._Plan.Equals(plan))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// BMP plans are never compared, so every BMPlan counts as changed and OnSave and
        /// OnViewClosing always go on to save or ask.
        /// </summary>
        public bool HasChanged(BMPlan plan)
        {
            return true;
        }

        /// <summary>
        /// Collects packages from prescriptions whose LastUpdate falls on today's local date;
        /// prescriptions from earlier days are ignored. Packages with a PCN are resolved through
        /// the catalogue and dropped if the catalogue has no data for them. Packages without a PCN
        /// become a name-only Package. Each result is marked as coming from a prescription.
        /// </summary>
        protected Package[] GetPrescriptionPackages()
        {
            List<Package> packageList = new List<Package>();

            if (_PatientID > -1)
            {
                GetPrescriptionsByPatientIDRequest request = new GetPrescriptionsByPatientIDRequest();
                request.PatientId = _PatientID;

                var prescriptions = MedicamentPrescriptionConverter.ConvertPrescriptionResponses(PrescriptionService.GetPrescriptionsByPatientID(request));
                foreach (Prescription prescription in prescriptions)
                {
                    // Only the date part is compared, so a prescription updated at any time today
                    // counts.
                    if (prescription.LastUpdate.Date != DateTime.Now.Date)
                    {
                        continue;
                    }
                    foreach (AbstractMedication abstractMedication in prescription.Medicaments)
                    {
                        // Individual preparations (recipes) and free-text packages have no catalogue
                        // data and are left out of the taking plan.
                        if (abstractMedication.Package != null && (abstractMedication.Package.Type == PrescriptionPackageType.Recipe || abstractMedication.Package.Type == PrescriptionPackageType.MedicamentFreetext))
                        {
                            // don't convert, not needed for taking plan
                        }
                        else
                        {
                            // Stays null, and is skipped below, when the catalogue returns nothing
                            // for the PCN.
                            Package package = null;

                            if (!string.IsNullOrEmpty(abstractMedication.Package.PCN))
                            {
                                PackageData data = GetMedicationPackage(abstractMedication.Package.PCN);
                                if (data != null)
                                {
                                    // Add PackageData to the internal PackageData list to prevent IPC access. The data has been loaded already!
                                    if (!_PackageResultList.ContainsKey(abstractMedication.Package.PCN))
                                    {
                                        _PackageResultList.Add(abstractMedication.Package.PCN, data);
                                    }
                                    package = ConvertPackage(data);
                                }
                            }
                            else
                            {
                                package = new Package();
                                package.DisplayText = abstractMedication.Package.PackageName;
                            }

                            // Only packages that resolved are tagged with their source and kept.
                            if (package != null)
                            {
                                package.Source = Source.Prescription;
                                packageList.Add(package);
                            }
                        }
                    }
                }
            }
            // Returns null rather than an empty array when nothing qualifies; OnNewPlanViewLoading
            // replaces null with an empty array.
            return packageList.Count > 0 ? packageList.ToArray() : null;
        }

        /// <summary>
        /// Builds taking-plan packages from the patient's continuous medication. Entries without a
        /// PCN, or whose PCN has no catalogue data, are skipped entirely. This differs from
        /// prescriptions, where a package without a PCN is still kept by name.
        /// </summary>
        protected Package[] GetContinuousMedicationPackage()
        {
            List<Package> packageList = new List<Package>();

            if (_PatientID > -1)
            {
                foreach (ContinuousMedication med in MedicationService.FindContinuousMedicationsByPatientID(_PatientID))
                {
                    if (!string.IsNullOrEmpty(med.PharmaceuticalCentralNumber))
                    {
                        PackageData data = GetMedicationPackage(med.PharmaceuticalCentralNumber);
                        if (data != null)
                        {
                            // Add PackageData to the internal PackageData list to prevent IPC access. The data has been loaded already!
                            if (!_PackageResultList.ContainsKey(med.PharmaceuticalCentralNumber))
                            {
                                _PackageResultList.Add(med.PharmaceuticalCentralNumber, data);
                            }
                            // Unlike the prescription path, a package here always comes from
                            // catalogue data, so its PCN and unit are set.
                            Package package = ConvertPackage(data);
                            package.Source = Source.ContinuousMedication;
                            packageList.Add(package);
                        }
                    }
                }
            }
            // Same null-for-empty contract as GetPrescriptionPackages.
            return packageList.Count > 0 ? packageList.ToArray() : null;
        }

        #endregion

        #region ViewMethods

        /// <summary>
        /// Populates the Repetition Value list.
        /// </summary>
        /// <param name="valueList">The ValueList for the repetition.</param>
        internal static void PopulateRepetitionValueList(ValueList valueList)
        {
            // The enum's zero value goes in first, then the named intervals in the order the list
            // shows them. Each item's data value is the enum member and its display text is the
            // localized name.
            valueList.ValueListItems.Add(default(RepetitionAdvice), RepetitionAdviceHelper.Localize(default(RepetitionAdvice)));
            valueList.ValueListItems.Add(RepetitionAdvice.Daily, RepetitionAdviceHelper.Localize(RepetitionAdvice.Daily));
            valueList.ValueListItems.Add(RepetitionAdvice.SecondDay, RepetitionAdviceHelper.Localize(RepetitionAdvice.SecondDay));
            valueList.ValueListItems.Add(RepetitionAdvice.ThirdDay, RepetitionAdviceHelper.Localize(RepetitionAdvice.ThirdDay));
            valueList.ValueListItems.Add(RepetitionAdvice.FourthDay, RepetitionAdviceHelper.Localize(RepetitionAdvice.FourthDay));
            valueList.ValueListItems.Add(RepetitionAdvice.FifthDay, RepetitionAdviceHelper.Localize(RepetitionAdvice.FifthDay));
            valueList.ValueListItems.Add(RepetitionAdvice.SixthDay, RepetitionAdviceHelper.Localize(RepetitionAdvice.SixthDay));
            valueList.ValueListItems.Add(RepetitionAdvice.Weekly, RepetitionAdviceHelper.Localize(RepetitionAdvice.Weekly));
            valueList.ValueListItems.Add(RepetitionAdvice.SecondWeek, RepetitionAdviceHelper.Localize(RepetitionAdvice.SecondWeek));
            valueList.ValueListItems.Add(RepetitionAdvice.ThirdWeek, RepetitionAdviceHelper.Localize(RepetitionAdvice.ThirdWeek));
            valueList.ValueListItems.Add(RepetitionAdvice.FourthWeek, RepetitionAdviceHelper.Localize(RepetitionAdvice.FourthWeek));
            valueList.ValueListItems.Add(RepetitionAdvice.WhenNecessary, RepetitionAdviceHelper.Localize(RepetitionAdvice.WhenNecessary));
        }

        /// <summary>
        /// Populates the Meal Value list.
        /// </summary>
        /// <param name="valueList">The ValueList for the meal.</param>
        internal static void PopulateMealValueList(ValueList valueList)
        {
            // These items are added with a single argument, unlike the repetition and unit lists,
            // which pass an enum value and a separate display text.
            valueList.ValueListItems.Add(SR.TakingPlanView_MealEmpty);
            valueList.ValueListItems.Add(SR.TakingPlanView_MealBefore);
            valueList.ValueListItems.Add(SR.TakingPlanView_MealInBetween);
            valueList.ValueListItems.Add(SR.TakingPlanView_MealAfter);
        }

        /// <summary>
        /// Populates the Unit value list.
        /// </summary>
        /// <param name="unitValueList">the value list for the units</param>
        internal static void PopulateUnitValueList(ValueList unitValueList)
        {
            // Enum.GetValues returns the members in ascending order of their numeric values, which
            // is the order in which the units appear.
            foreach (Unit unit in Enum.GetValues(typeof(Unit)))
            {
                unitValueList.ValueListItems.Add(unit, UnitHelper.Localize(unit));
            }
        }

        /// <summary>
        /// The search runs only when the view is a SubView with a key, because the medication
        /// service addresses results by that key. Otherwise the call is ignored.
        /// </summary>
        internal void OnMedicationSearch(string medication)
        {
            SubView baseView = _View as SubView;
            if (baseView != null && baseView.Key != null)
            {
                MedicationService.ProcessMedicationSearch(baseView.Key, medication);
            }
        }

        /// <summary>
        /// Passes straight to CreatePrescription.
        /// </summary>
        internal void OnCreatePrescription(List<string> pcns)
        {
            CreatePrescription(pcns);
        }

        /// <summary>
        /// Saves and closes the view first, so that _Plan holds the plan reloaded after saving. Its
        /// PlanId becomes the document ID of the central-print item. This requires _Plan to be
        /// non-null after the save. The caption adds the current patient's first and last name when
        /// a patient is available, and the print settings are created before the item is queued.
        /// </summary>
        internal void OnCentralPrint()
        {
            OnSave(true);

            CentralPrintItem item = new CentralPrintItem(TakingPlanClientService.ServiceID.ToString(), _Plan.PlanId, SR.TakingPlanView_Caption);
            item.DocumentType = "PDF";
            item.UserID = World.Instance.CurrentUser.ID;
            item.CostCenterID = UserManagementService.GetSelectedCostCenter().ID;

            Dorrezo.Evlerio.Beo.PatientManagement.Patient patient = PhrService.CurrentPatient;
            if (patient != null)
            {
                item.DocumentTypeCaption = string.Format("{0} - {1} {2}", SR.TakingPlanView_Caption, patient.FirstName, patient.Name);
                item.PatientID = patient.PatientID;
            }
            else
                item.DocumentTypeCaption = SR.TakingPlanView_Caption;

            PrintService.CreatePrintSettings(item);

            PrintService.Put2CentralPrint(item);
        }

        internal void OnPrint(bool preview, bool bold, bool showSettings)
        {
            // For a BMP, the view first returns the plan together with a count of invalid entries.
            if (_View is BMPView)
            {
                int tmpErrors = 0;
                BMPlan takingBMP = _View.GetBMP(true, false, out tmpErrors);
                if (tmpErrors > 0)
                {
                    // Yes stops printing so the user can correct the entries. No fetches the BMP
                    // again with the second flag set, which drops the invalid entries as the
                    // message states.
                    if (MessageBox.Show("Der BMP enthält ungültige oder unvollständige Angaben. Möchten Sie diese jetzt korrigieren (mit einem Klick auf Nein werden die entsprechenden Eingaben verworfen)?", "Fehler: Ungültige Angaben", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        takingBMP = _View.GetBMP(true, true, out tmpErrors);
                    }
                    else
                        return;
                }
                if (takingBMP != null)
                {
                    // The service renders the BMP to PDF bytes; a null or empty array is reported
                    // as a failed creation.
                    byte[] result = TakingPlanService.CreateBMP(takingBMP);
                    if (result != null && result.Length > 0)
                    {
                        if (preview)
                        {
                            // Path.GetTempFileName already returns a full path to a new empty
                            // file, and Path.Combine with an absolute second argument returns that
                            // argument, so tempPath is simply that temp file.
                            string tempPath = Path.Combine(Path.GetTempPath(), Path.GetTempFileName());
                            PdfService.ShowPDFInAnyViewer(result, tempPath, false);
                        }
                        else
                        {
                            // After a real print, the print date is recorded and the plan is saved
                            // and the view closed. OnSave reads a fresh BMP from the view and
                            // applies _PrintDate to it itself.
                            PdfService.Print(result, true, showSettings);
                            _PrintDate = DateTime.Now;
                            takingBMP.PrintedDatum = _PrintDate;
                            OnSave(true);
                        }

                        // A successful preview or print ends here so that the failure message
                        // below is not shown.
                        return;
                    }
                    else
                        MessageBox.Show("Die Erstellung des BMP ist fehlgeschlagen.", "Fehler: Leeres Dokument", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                    MessageBox.Show("Der Plan ist leer. Ein leerer BMP kann nicht erstellt werden.", "Fehler: Leerer Plan", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // Non-BMP path: a plan with no packages cannot be printed.
                Plan takingPlan = _View.Get();

                if (takingPlan != null && takingPlan.Packages != null && takingPlan.Packages.Length > 0)
                {

                    TakingPlanDocument document = CreatePrintDocument(takingPlan, bold);
                    // The document is first rendered without header and footer on the first page.
                    // If that produces more than one page, it is rendered again with them.
                    // Example: a one-page plan is rendered once, and a three-page plan is rendered
                    // twice.
                    document.HeaderFooterOnFirstPage = false;

                    string path = Path.Combine(Path.GetTempPath(), Path.GetTempFileName());
                    int pageCount;
                    byte[] pdfData = document.Print(out pageCount);

                    if (pageCount > 1)
                    {
                        document.HeaderFooterOnFirstPage = true;
                        pdfData = document.Print(out pageCount);
                    }

                    if (preview)
                    {
                        PdfService.ShowPDFInAnyViewer(pdfData, path, false);
                    }
                    else
                    {
                        PdfService.Print(pdfData, true, showSettings);
                        _PrintDate = DateTime.Now;
                        // _Plan must already be loaded. OnSave sees the non-default _PrintDate,
                        // writes it into the plan from the view and forces a save.
                        _Plan.PrintDate = _PrintDate;
                        // C# evaluates the _Plan reference before it calls OnSave. The returned
                        // date is therefore written to the plan object held before the save, not
                        // to the one OnSave reloads into _Plan.
                        _Plan.CreatedDate = OnSave(true);
                    }
                }
                else
                {
                    MessageBox.Show("Der Plan ist leer und kann daher nicht gedruckt werden.", "Fehler: leerer Plan", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        internal void OnChangeSort()
        {
        }

        internal void OnChangeTakingAdvice()
        {
        }

        /// <summary>
        /// The view removes whatever packages are selected in it.
        /// </summary>
        internal void OnDeletePackages()
        {
            _View.DeleteSelectedPackages();
        }

        ///<summary>
        ///Returns CreatedDate of the plan
        ///</summary>
        internal DateTime OnSave(bool closeView)
        {
            // Fallback result. The BMP branch overwrites it with the print date or the save time,
            // and the Plan branch with the CreatedDate of _Plan.
            DateTime result = DateTime.Now;

            if (_View is BMPView)
            {
                int tmpErrors = 0;
                // The flags passed here differ from those in OnPrint and OnViewClosing.
                BMPlan takingBMP = _View.GetBMP(false, true, out tmpErrors);
                if (takingBMP != null)
                {
                    // Always true for a BMP, so every non-null BMP from the view is saved.
                    bool somethingChanged = HasChanged(takingBMP);

                    // A pending print date is written to both the author and the BMP and forces a
                    // save even for an unchanged plan.
                    if (_PrintDate != DateTime.MinValue)
                    {
                        takingBMP.Author.PrintingDate = _PrintDate;
                        takingBMP.PrintedDatum = _PrintDate;
                        result = _PrintDate;
                        somethingChanged = true;
                    }

                    if (somethingChanged)
                    {
                        // Cost center and care provider are looked up only when a save actually
                        // happens; the care provider is the one selected for this patient.
                        long costCenterId = UserManagementService.GetSelectedCostCenter().ID;
                        long careProviderId = UserManagementService.GetCareProviderSelectionValue(_PatientID).ID;

                        // The BMP is cleaned up before it is serialized to the XML carrier that
                        // SaveBMP stores.
                        takingBMP.CleanUpForExport();

                        // The existing BMPId is passed along with the content, and the ID the
                        // service returns is written back onto this BMP object.
                        long bmpId = TakingPlanService.SaveBMP(takingBMP.BMPId, _PatientID, DateTime.Now, takingBMP.ToXmlCarrier(), careProviderId, costCenterId, false, takingBMP.PrintedDatum);
                        // Once a save has happened, the save time replaces the print date as the
                        // return value.
                        result = DateTime.Now;
                        takingBMP.BMPId = bmpId;
                    }
                }
            }
            else
            {
                // Non-BMP path: an empty plan is neither saved nor counted as changed, but the
                // CreatedDate of _Plan is still returned at the end.
                Plan takingPlan = _View.Get();

                if (takingPlan != null && takingPlan.Packages != null && takingPlan.Packages.Length > 0)
                {

                    bool somethingChanged = HasChanged(takingPlan);

                    if (_PrintDate != DateTime.MinValue)
                    {
                        takingPlan.PrintDate = _PrintDate;
                        somethingChanged = true;
                    }

                    if (somethingChanged)
                    {
                        try
                        {
                            // Create a new GUID if nothing changes!
                            // Otherwise, a package will be deleted if the plan is printed.
                            if (_Plan != null)
                            {
                                // The GUID is kept only when _Plan was created today and already
                                // has a positive PlanId. An unsaved plan from today, or any plan
                                // created on another day, gets a new GUID. The plan from the view
                                // then takes over the GUID of _Plan. Example: a plan loaded from
                                // yesterday and saved today gets a fresh GUID.
                                if (_Plan.CreatedDate.Date.Equals(DateTime.Today.Date))
                                {
                                    if (_Plan.PlanId <= 0)
                                    {
                                        _Plan.PrescriptionGUID = Guid.NewGuid();
                                    }
                                }
                                else
                                {
                                    _Plan.PrescriptionGUID = Guid.NewGuid();
                                }

                                takingPlan.PrescriptionGUID = _Plan.PrescriptionGUID;
                            }

                            // Just change CreatedDate if the target date is in the past!
                            if (!takingPlan.CreatedDate.Date.Equals(DateTime.Today.Date))
                            {
                                takingPlan.CreatedDate = DateTime.Now;
                            }

                            // Save the plan!
                            long id = TakingPlanService.SaveTakingPlan(takingPlan, World.Instance.CurrentUser.ID);

                            // Please reload the plan to display the renewed plan!
                            _Plan = TakingPlanService.LoadTakingPlan(id);

                            // Remove print DateTime if the new plan doens't get printed!
                            if (_Plan != null)
                            {
                                // The print date is cleared only on the reloaded copy held in
                                // memory. _PrintDate is reset so that the next save without a new
                                // print is not stamped again and not forced.
                                _Plan.PrintDate = null;
                                _PrintDate = DateTime.MinValue;
                            }
                        }
                        catch (Exception ex)
                        {
                            Log.Error("Unable to save medication taking plan.", ex);
                            // The failure is logged and then passed on to the caller.
                            throw ex;
                        }

                    }
                }

                // Requires _Plan to be set, by loading or by an earlier save, even when nothing
                // was saved.
                result = _Plan.CreatedDate;
            }

            // The flag is set before OnAbort removes the view, so a closing handler that runs
            // afterwards does not ask to save again.
            if (closeView)
            {
                doNotSavePlanAgain = true;
                OnAbort();
            }

            return result;
        }

        /// <summary>
        /// Asks whether to delete a plan that has become empty and maps the answer to a ResultCode.
        /// Cancel gives Cancel and No gives Warning. Yes deletes either the BMP, by the BMPId read
        /// freshly from the view, or the plan, by the PlanId of _Plan. For a plan, the service's
        /// own response is returned; for a BMP, Succeeded is reported once DeleteBMP returns.
        /// </summary>
        private DeleteTakingPlanResponse AskforDeletion()
        {
            DialogResult result = MessageDialog.YesNoCancel(_View as Control, SR.TakingPlanView_AskForDeletionOfEmptyPlan);
            DeleteTakingPlanResponse resp = new DeleteTakingPlanResponse();
            switch (result)
            {
                case DialogResult.Cancel:
                    resp.State = ResultCode.Cancel;
                    break;
                case DialogResult.Yes:
                    if (_View is BMPView)
                    {
                        int tmpErrors = 0;
                        BMPlan takingBMP = _View.GetBMP(false, true, out tmpErrors);
                        DeleteTakingPlanRequest req = new DeleteTakingPlanRequest(_Plan.PlanId);
                        TakingPlanService.DeleteBMP(takingBMP.BMPId, false);
                        resp = new DeleteTakingPlanResponse();
                        resp.ErrorMessage = null;
                        resp.State = ResultCode.Succeeded;
                    }
                    else
                    {
                        DeleteTakingPlanRequest req = new DeleteTakingPlanRequest(_Plan.PlanId);
                        resp = TakingPlanService.DeleteTakingPlan(req);
                    }
                    break;
                case DialogResult.No:
                    resp.State = ResultCode.Warning;
                    break;
            }
            return resp;
        }

        /// <summary>
        /// Removing a newly created delegate works because delegates compare equal by target and
        /// method. The view is removed only when the active subview of the active child window
        /// carries the taking-plan key, so any other active subview is left alone.
        /// </summary>
        internal void OnAbort()
        {
            if (MedicationService != null)
            {
                MedicationService.PackagePrescriptionRequested -= new EventHandler<PackagePrescriptionRequestedEventArgs>(OnMedicationServicePackagePrescriptionRequested);
            }

            if (AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView.Key == "Medication.TakingPlan.View.Plan")
            {
                AppRuntime.LayoutManager.ActiveChildWindow.RemoveSubView("Medication.TakingPlan.View.Plan");
            }
        }

        internal void OnAdd()
        {
            _View.Add();
        }
        #endregion

        #region IView Methods

        /// <summary>
        /// Returns Yes, No or Cancel to the caller. Yes stays the result when no question is
        /// needed, for example when a saved plan is unchanged. Cancel comes from a cancelled
        /// deletion or save question, and in that case the event subscription is kept.
        /// </summary>
        internal DialogResult OnViewClosing()
        {
            DialogResult dialogResult = DialogResult.Yes;
            //DialogResult = Objekte der Klasse System.Windows.Forms.DialogResult geben das Resultat eines modalen Dialogfensters wieder.

            if (_View is BMPView)
            {
                int tmpErrors = 0;
                // The BMP is read here without the correction prompt that OnPrint uses.
                BMPlan takingBMP = _View.GetBMP(false, false, out tmpErrors); //false: dialog may not be shown; false: close without show dialog
                if (takingBMP != null)
                {
                    bool somethingChanged = HasChanged(takingBMP);

                    // A pending print date marks the BMP as changed, as in OnSave.
                    if (_PrintDate != DateTime.MinValue)
                    {
                        takingBMP.Author.PrintingDate = _PrintDate;
                        takingBMP.PrintedDatum = _PrintDate;
                        somethingChanged = true;
                    }

                    if (somethingChanged)
                    {
                        // An empty BMP that was never stored only gets an information message. One
                        // that was stored (positive BMPId) is offered for deletion.
                        if (takingBMP.IsEmpty)
                        {
                            if (takingBMP.BMPId <= 0)
                            {
                                MessageDialog.ShowInformation(_View as Control, SR.TakingPlanView_EmptyPlanNoSave);
                            }
                            else
                            {
                                DeleteTakingPlanResponse response = AskforDeletion();
                                switch (response.State)
                                {
                                    case ResultCode.Succeeded:
                                        doNotSavePlanAgain = true;
                                        break;
                                    case ResultCode.Cancel:
                                        dialogResult = DialogResult.Cancel;                             //don't save 
                                        break;
                                    case ResultCode.UnhandledException:
                                        // A service failure during deletion is surfaced as an
                                        // exception carrying the service's message.
                                        throw new Exception(response.ErrorMessage);
                                    case ResultCode.Warning:
                                        dialogResult = DialogResult.No;                                 //save
                                        break;
                                }
                            }
                        }

                        // Skipped when the view was already saved and closed or the plan has just
                        // been deleted.
                        if (!doNotSavePlanAgain)
                        {
                            string question = string.Format(SR.TakingPlanView_SafeChangesQuestion, SR.TakingPlanView_Caption);
                            dialogResult = MessageDialog.YesNoCancel(_View as Control, question);

                            if (dialogResult == DialogResult.Yes)
                            {
                                OnSave(false);
                            }
                        }
                    }
                }
            }
            else 
            {
                // Non-BMP path: a null plan or one without packages counts as empty.
                Plan takingPlan = _View.Get();
                bool noPackages = false;
                if (takingPlan == null || takingPlan.Packages == null || takingPlan.Packages.Length <= 0)
                {
                    noPackages = true;
                }

                // An unchanged, already stored plan closes without any question.
                if (HasChanged(takingPlan))
                {
                    if (noPackages)
                    {
                        // An empty plan never stored is only reported as not saved; a stored plan
                        // that is now empty is offered for deletion.
                        if (takingPlan == null || takingPlan.PlanId <= 0)
                        {
                            MessageDialog.ShowInformation(_View as Control, SR.TakingPlanView_EmptyPlanNoSave);
                        }
                        else
                        {
                            DeleteTakingPlanResponse response = AskforDeletion();
                            switch (response.State)
                            {
                                case ResultCode.Succeeded:
                                    doNotSavePlanAgain = true;
                                    break;
                                case ResultCode.Cancel:
                                    dialogResult = DialogResult.Cancel;
                                    break;
                                case ResultCode.UnhandledException:
                                    throw new Exception(response.ErrorMessage);
                                case ResultCode.Warning:
                                    dialogResult = DialogResult.No;
                                    break;
                            }
                        }

                    }
                    else if (!doNotSavePlanAgain)
                    {
                        string question = string.Format(SR.TakingPlanView_SafeChangesQuestion, SR.TakingPlanView_Caption);
                        dialogResult = MessageDialog.YesNoCancel(_View as Control, question);

                        if (dialogResult == DialogResult.Yes)
                        {
                            // As in OnPrint, the _Plan reference is evaluated before OnSave
                            // reloads it, so the date lands on the earlier plan object.
                            _Plan.CreatedDate = OnSave(false);
                        }
                    }
                }
            }


            // Once closing goes ahead, the package-selection event is no longer needed; a
            // cancelled close keeps it so the open view still receives selections.
            if (dialogResult != DialogResult.Cancel && MedicationService != null)
            {
                MedicationService.PackagePrescriptionRequested -= new EventHandler<PackagePrescriptionRequestedEventArgs>(OnMedicationServicePackagePrescriptionRequested);
            }
            return dialogResult;
        }

        /// <summary>
        /// Loads a plan built from a scanned BMP into the view. It stamps the plan with the
        /// selected cost center, using the annex ID when an annex is selected, and with the care
        /// provider selected for the plan's own patient. A null plan is ignored. _Plan is not
        /// updated here.
        /// </summary>
        internal void LoadScannedInBMP(Plan takingPlan)
        {
            if (takingPlan == null)
                return;

            var selectedCostCenter = UserManagementService.GetSelectedCostCenter();

            if (selectedCostCenter is CostCenterAnnex)
                takingPlan.CostCenterId = ((CostCenterAnnex)selectedCostCenter).AnnexID;
            else
                takingPlan.CostCenterId = selectedCostCenter.ID;

            long careProviderId = UserManagementService.GetCareProviderSelectionValue(takingPlan.PatientId).ID;
            takingPlan.CareProviderId = careProviderId;

            _View.Load(takingPlan);
        }

        /// <summary>
        /// Loads a stored plan into _Plan and the view, overriding its cost center with the
        /// currently selected one, so the next save assigns it to that cost center. When the
        /// service returns null, the plan is treated as damaged and the user may delete it.
        /// </summary>
        internal void OnExistingPlanLoading(long planId)
        {
            _Plan = TakingPlanService.LoadTakingPlan(planId);

            if (_Plan != null)
            {
                var selectedCostCenter = UserManagementService.GetSelectedCostCenter();

                if (selectedCostCenter is CostCenterAnnex)
                    _Plan.CostCenterId = ((CostCenterAnnex)selectedCostCenter).AnnexID;
                else
                    _Plan.CostCenterId = selectedCostCenter.ID;

                _View.Load(_Plan);
            }
            else
            {
                if (MessageBox.Show("Der Plan ist beschädigt und kann nicht geladen werden. Bitte verwenden Sie ggf. eine ältere Version. Möchten Sie den Plan löschen?", "Plan beschädigt", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The response of the deletion is not inspected.
                    DeleteTakingPlanRequest req = new DeleteTakingPlanRequest(planId);
                    TakingPlanService.DeleteTakingPlan(req);
                }
            }
        }

        /// <summary>
        /// Collects the needed data for the PlanView and initializes the View. 
        /// Should be called by the DocumentView to load an empty PlanView.
        /// </summary>
        internal void OnNewPlanViewLoading()
        {
            // Prescription packages are added first and continuous-medication packages after them,
            // which sets their order in the new plan.
            var packages = new List<Package>();

            bool isRepetProscription = true;
            bool isRepetContinuous = true;

            // Both options default to true when there is no property service, no container for the
            // user, or no stored value.
            IPropertyContainer personalClientValues;
            if (AppRuntime.PropertyService != null)
            {
                personalClientValues = AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsUncPath(@"MedicamentTakingPlan"), true);
                if (personalClientValues != null)
                {
                    isRepetContinuous = personalClientValues.GetBoolean(@"AdoptPermanentMedication", true);
                    isRepetProscription = personalClientValues.GetBoolean(@"AdoptPrescriptionMedication", true);
                }
            }

            if (isRepetProscription)
            {
                // The null-for-empty results of the two loaders are coalesced to empty arrays
                // before use.
                Package[] packagesPresc = GetPrescriptionPackages() ?? new Package[] { };
                if (packagesPresc != null && packagesPresc.Length > 0)
                {
                    packages.AddRange(packagesPresc);
                }
            }
            if (isRepetContinuous)
            {
                Package[] packagesCont = GetContinuousMedicationPackage() ?? new Package[] { };
                if (packagesCont != null && packagesCont.Length > 0)
                {
                    packages.AddRange(packagesCont);
                }
            }

            // -----------------------------------------------------

            var selectedCostCenter = UserManagementService.GetSelectedCostCenter();
            // The BMP branch below requires a selected care provider, because it reads that
            // provider's numbers; only the Plan branch handles null.
            CareProvider currentCareProvider = UserManagementService.SelectedCareProvider;

            // For a BMP, the plan gets the current patient and an author built from cost center
            // and care provider, and the packages are grouped into medication blocks.
            if (_View is BMPView)
            {
                var takingBMP = new BMPlan();
                var bmpPatient = new BMPMikroPatient(PhrService.CurrentPatient);
                takingBMP.BmpPatient = bmpPatient;

                var bmpAuthor = new BMPAuthor(selectedCostCenter, currentCareProvider);
                takingBMP.Author = bmpAuthor;

                // PCN abgleich der Medikamente
                PackageDataResult newList = null;
                if (packages.Count > 0)
                {
                    var pcns = new List<string>();
                    var continuous = new List<Package>();
                    var prescription = new List<Package>();

                    // Only packages with a PCN reach the BMP; name-only prescription packages are
                    // dropped. A PCN is requested once even when several packages share it.
                    // Example: two prescription packages with PCN A plus one continuous package
                    // with PCN B give two PCNs, a prescription block with two items and a
                    // continuous block with one item.
                    foreach (Package package in packages)
                    {
                        if (!string.IsNullOrWhiteSpace(package.PCN))
                        {
                            if (!pcns.Contains(package.PCN))
                            {
                                pcns.Add(package.PCN);
                            }

                            if (package.Source == Source.ContinuousMedication)
                            {
                                continuous.Add(package);
                            }
                            else
                            {
                                prescription.Add(package);
                            }
                        }
                    }

                    if (pcns.Count > 0)
                    {
                        var pcnReq = new PackageDataRequest();
                        // The first care-provider number goes into the request, or null when the
                        // provider has none.
                        string lanr = currentCareProvider.CareProviderNumbers.Items.FirstOrDefault(); //2.5.3397
                        pcnReq.LANR = lanr;
                        pcnReq.Pcns = pcns;
                        // Uses the field directly; it is already filled because the constructor
                        // touched MedicationService.
                        newList = _MedService.GetPackageDataFromRequest(pcnReq);
                    }

                    // The prescription block is added before the continuous block, so it comes
                    // first in the plan.
                    if (prescription.Count > 0)
                    {
                        // Prescribed medication are collected in a block without headline.
                        var medBlock = new MedicationBlock();
                        medBlock.BlockItems = new List<object>();

                        foreach (Package package in prescription)
                        {
                            var medItem = new MedicationItem(package);
                            medBlock.BlockItems.Add(medItem);
                        }

                        if (takingBMP.MedicationBlocks == null)
                        {
                            takingBMP.MedicationBlocks = new List<MedicationBlock>();
                        }

                        takingBMP.MedicationBlocks.Add(medBlock);
                    }

                    if (continuous.Count > 0)
                    {
                        // Continuous medication are collected in a block with 'Dauermedikation' as headline.
                        var medBlock = new MedicationBlock();

                        medBlock.CodierteUeberschrift = ZwischenueberschriftCode.Dauermedikation;
                        medBlock.BlockItems = new List<object>();

                        foreach (Package package in continuous)
                        {
                            var medItem = new MedicationItem(package);
                            medBlock.BlockItems.Add(medItem);
                        }

                        if (takingBMP.MedicationBlocks == null)
                        {
                            takingBMP.MedicationBlocks = new List<MedicationBlock>();
                        }

                        takingBMP.MedicationBlocks.Add(medBlock);
                    }
                }

                // The catalogue data is handed over together with the BMP when the service
                // returned any; otherwise the view gets null.
                if (newList != null && newList.Data != null)
                {
                    _View.LoadBMP(takingBMP, newList.Data);
                }
                else
                {
                    _View.LoadBMP(takingBMP, null);
                }
            }
            else //TakingPlanView is shown
            {
                // Non-BMP path: a new, unsaved plan (PlanId as created by Plan), so HasChanged
                // treats it as changed until it is saved.
                _Plan = new Plan();

                if (selectedCostCenter is CostCenterAnnex)
                    _Plan.CostCenterId = ((CostCenterAnnex)selectedCostCenter).AnnexID;
                else
                    _Plan.CostCenterId = selectedCostCenter.ID;

                // Without a selected care provider, the first care provider of the cost center is
                // used. Any exception during that lookup is swallowed and CareProviderId keeps its
                // default.
                if (currentCareProvider != null)
                    _Plan.CareProviderId = currentCareProvider.ID;
                else
                {
                    try
                    {
                        // default(int) is 0, so this checks for at least one care provider.
                        if (selectedCostCenter.CareProviders.Length > default(int))
                        {
                            _Plan.CareProviderId = selectedCostCenter.CareProviders[0].ID;
                        }
                    }
                    catch
                    {
                    }
                }

                _Plan.CreatedDate = DateTime.Now;
                _Plan.PatientId = _PatientID;
                
                // Packages stays unset for an empty prefill, which the print and save paths treat
                // as an empty plan.
                if (packages.Count > 0)
                {
                    _Plan.Packages = packages.ToArray();
                }

                _View.Load(_Plan);
            }
        }
        #endregion

        /// <summary>
        /// This Method is only for the old deposit migration!!!
        /// </summary>
        internal void PrintBMP(bool preview, bool showSettings)
        {
            // Renders the plan from the view with CreateBMPOld, then previews or prints it. After
            // printing, it saves and closes. Unlike OnPrint, it leaves _PrintDate unset, so OnSave
            // does not use a print date to force the save.
            Plan takingPlan = _View.Get();

            if (takingPlan != null && takingPlan.Packages != null && takingPlan.Packages.Length > 0)
            {
                byte[] result = TakingPlanService.CreateBMPOld(takingPlan);
                if (result != null && result.Length > 0)
                {
                    if (preview)
                    {
                        string tempPath = Path.Combine(Path.GetTempPath(), Path.GetTempFileName());
                        PdfService.ShowPDFInAnyViewer(result, tempPath, false);
                    }
                    else
                    {
                        PdfService.Print(result, true, showSettings);
                        takingPlan.PrintDate = DateTime.Now;
                        takingPlan.CreatedDate = OnSave(true);
                    }

                    return;
                }
                else
                    MessageBox.Show("Die Erstellung des BMP ist fehlgeschlagen.", "Fehler: Leeres Dokument", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
                MessageBox.Show("Der Plan ist leer. Ein leerer BMP kann nicht erstellt werden.", "Fehler: Leerer Plan", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Creates the taking plan print document.
        /// </summary>
        /// <param name="plan">The taking plan.</param>
        /// <returns>The taking plan print document.</returns>
        private TakingPlanDocument CreatePrintDocument(Plan plan, bool bold)
        {
            // Builds the printable document for a plan. The cost-center stamp is added only when
            // it has at least one line, and the address block is filled from the current patient
            // when one is available.
            var result = new TakingPlanDocument(plan);

            // Increase the font size by 25% from 16 to 20.
            if (bold)
                result.FontAdder = 4f;

            CostCenterBase costCenter = UserManagementService.GetSelectedCostCenter();

            if (costCenter != null)
            {
                if (costCenter.StampLines != null && costCenter.StampLines.Length > 0)
                {
                    result.CostCenterStamp = costCenter.StampLines;
                }
            }
            
            Dorrezo.Evlerio.Beo.PatientManagement.Patient patient = PhrService.CurrentPatient;
            if (patient != null)
            {
                result.PatientAddress.City = patient.City;
                result.PatientAddress.FirstName = patient.FirstName;
                result.PatientAddress.LastName = patient.Name;
                result.PatientAddress.Street = patient.Street;
                result.PatientAddress.ZipCode = patient.ZipCode;
                result.PatientAddress.Title = patient.Title;
                result.PatientAddress.NameAffix = patient.NameAffix;
                result.PatientAddress.Vorsatzwort = patient.VorsatzWort;
                result.PatientAddress.TitleFirstnameAffixPrefix = patient.TitleFirstnameAffixPrefix;
            }

            return result;
        }

        private ProfileSettings CreateProfileSettings()
        {
            // Starts from the standard printer profile and forces landscape, with the taking-plan
            // caption as print file name.
            PrinterProfile standPrinterProfile = PrinterProfileService.GetStandardPrinterProfile(null);
            ProfileSettings result = PrinterProfileService.GetProfileSettingsByPrinterProfile(standPrinterProfile);

            result.ProfilePageSettings.Landscape = true;
            result.ProfilePageSettings.PrinterSettings.PrintFileName = SR.TakingPlanView_Caption;

            return result;
        }

        /// <summary>
        /// Turns a list of PCNs into a prescription request. Null entries are removed, and repeated
        /// PCNs are merged into one package with a higher amount; each package keeps the index of
        /// its first occurrence. Example: A, null, A, B gives A with amount 2 and index 0, and B
        /// with amount 1 and index 2. The packages go into the request in PCN order because they
        /// are collected in a SortedList.
        /// </summary>
        private void CreatePrescription(List<string> pcns)
        {
            Guard.ArgumentNotNull(pcns, "pcns");

            List<string> realPcns = new List<string>(pcns);

            for (int i = realPcns.Count - 1; i >= 0; i--)
            {
                // Walking backwards keeps the indices of the original list and the copy aligned
                // while entries are removed from the copy.
                if (pcns[i] == null)
                {
                    realPcns.RemoveAt(i);
                }
            }

            SortedList<string, Dorrezo.Evlerio.Client.Services.Medication.Package> packages = new SortedList<string,Dorrezo.Evlerio.Client.Services.Medication.Package>();
            for (int i = 0; i < realPcns.Count; i++)
            {
                string pcn = realPcns[i];
                Dorrezo.Evlerio.Client.Services.Medication.Package package;
                if (!packages.ContainsKey(pcn))
                {
                    package = new Dorrezo.Evlerio.Client.Services.Medication.Package();
                    package.Pcn = pcn;
                    package.PrescriptionIndex = i;
                    // Catalogue data comes from the cache or the service; its name and first ATC
                    // code describe the package.
                    PackageData data = GetMedicationPackage(pcn);
                    package.Description = data.Name;
                    package.ATC = data.FirstATCCode;
                    package.Amount = 1;
                    // Every package is marked as aut idem, which matches request.SetAutIdem below.
                    packages.Add(pcn, package);
                }
                else
                {
                    package = (packages[pcn]);
                    package.Amount += 1;
                }
                package.Type = Dorrezo.Evlerio.Client.Services.Medication.PrescriptionPackageType.AutIdem;
            }

            Dorrezo.Evlerio.Client.Services.Medication.Package[] packageArray = new Dorrezo.Evlerio.Client.Services.Medication.Package[packages.Count];
            packages.Values.CopyTo(packageArray, 0);

            Dorrezo.Evlerio.Client.Services.Medication.CreatePrescriptionRequest request = new Dorrezo.Evlerio.Client.Services.Medication.CreatePrescriptionRequest();
            request.AllowOutOfSale = false;
            request.CheckClinicSizePackages = true;
            request.CheckFormularTypes = true;
            request.CheckRebatesCategories = false;
            request.Packages = packageArray;
            request.ReferenceDate = DateTime.Now;
            request.SavePrescriptionContainers = false;
            request.SetAutIdem = true;
            // With this flag set, the medication service raises PackagePrescriptionRequested,
            // which this presenter handles below.
            request.ThrowPackagePrescriptionRequested = true;
            request.Type = Dorrezo.Evlerio.Client.Services.Medication.PrescriptionRequestType.PrescriptionFormular;
            request.CreateFormularContainers = true;

            // Uses the field directly; the constructor has filled it through MedicationService.
            _MedService.CreatePrescription(request);
        }

        /// <summary>
        /// Reacts only to taking-plan requests for this presenter's patient, which ignores events
        /// meant for other views or patients. Null packages are dropped, and catalogue data for all
        /// remaining PCNs is fetched in one request. Each returned entry is passed to the view
        /// together with the type of the package whose PCN matches, ignoring case; when no package
        /// matches, the overload without a type is used.
        /// </summary>
        private void OnMedicationServicePackagePrescriptionRequested(object sender, PackagePrescriptionRequestedEventArgs e)
        {
            Guard.ArgumentNotNull(e, "e");

            if (e.Packages == null || e.RequestType != PrescriptionRequestType.MedicationTakingPlan || e.PatientID != _PatientID)
                return;

            List<Dorrezo.Evlerio.Client.Services.Medication.Package> packages = new List<Dorrezo.Evlerio.Client.Services.Medication.Package>(e.Packages);

            for (int i = packages.Count - 1; i >= 0; i--)
            {
                if (packages[i] == null)
                {
                    packages.RemoveAt(i);
                }
            }

            int count = packages.Count;
            if (count <= 0)
                return;

            PackageDataResult result;
            if (MedicationService != null)
            {
                PackageDataRequest req = MedicationService.GetPackageDataRequestForActualPatient(DateTime.Now);
                // Without a request for the current patient, nothing can be looked up and the
                // event is ignored.
                if (req == null)
                    return;

                for (int i = 0; i < count; i++)
                    req.AddPcn(packages[i].Pcn);

                PackageDataResult temp = MedicationService.GetPackageDataFromRequest(req);

                result = temp;
                // Nothing reaches the view unless the lookup succeeded and returned data.
                if (result == null || !result.Successful || !result.HasData)
                    return;
            }
            else
                return;

            // The loop runs over the number of entries the result reports, and null entries are
            // skipped.
            int packageDataCount = result.Count;
            for (int i = 0; i < packageDataCount; i++)
            {
                PackageData pd;
                pd = result.Data[i];
                if (pd != null)
                {
                    Dorrezo.Evlerio.Client.Services.Medication.Package package = packages.Find(delegate (Dorrezo.Evlerio.Client.Services.Medication.Package p) { return string.Compare(p.Pcn, pd.PCN, StringComparison.InvariantCultureIgnoreCase) == 0; });
                    if (package != null)
                        _View.SetSelectedMedication(pd, package.Type);
                    else
                        _View.SetSelectedMedication(pd);
                }
            }
        }

        /// <summary>
        /// Returns the form hosting the taking-plan view registered under this key in the active
        /// child window's document, or null when that document has no such view.
        /// </summary>
        internal Form TakingPlanForm
        {
            get
            {
                if (AppRuntime.LayoutManager.ActiveChildWindow.Document.Views.ContainsKey("Medication.TakingPlan.View.Plan"))
                    return (AppRuntime.LayoutManager.ActiveChildWindow.Document.Views["Medication.TakingPlan.View.Plan"] as ContainerControl).ParentForm;
                else
                    return null;
            }
        }

        /// <summary>
        /// Releases nothing; OnAbort or OnViewClosing removes the event subscription instead.
        /// </summary>
        public void Dispose()
        {

        }
    }
}

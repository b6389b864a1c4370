/*
 * Gives the client side a single entry point for medication plans: opening stored, scanned or
 * merged plans in a sub-view of the patient's document window, merging a scanned plan with the
 * patient's most recent stored one, deleting plans, and printing a plan as a PDF. Five services
 * are held in private fields. The protected constructor supplies them, or each is fetched from
 * ServiceManager the first time its property is read. Every open method follows the same path: ask
 * the patient record service to open the patient document, find a child window whose DocumentId
 * contains that patient's document id, then add or reuse the plan sub-view in the active child
 * window and activate it. Printing loads the plan, patient and cost center, renders a
 * TakingPlanDocument to bytes in a temp file, and then either previews it or prints it with the
 * standard printer profile.
 */
using System;
using System.IO;
using System.Threading;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using System.Collections.Generic;
using Dorrezo.Common;
using System.Data;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Client.DocumentView;
using ServiceManager = Dorrezo.Common.Services.ServiceManager;


namespace Dorrezo.Evlerio.Module.Medication.TakingPlan
{
    /// <summary>
    /// Implements both the plan client contract and the print client contract on one object.
    /// Instances made with the public constructor start with no services and resolve each one
    /// lazily; instances made through the protected constructor have all five set from the start.
    /// </summary>
    public class TakingPlanClientService : ITakingPlanClientService, IPrintClientService
	{
		#region Fields (5) 

        /// <summary>
        /// Cache fields behind the single-underscore properties below. Each stays null until the
        /// constructor sets it or its property is first read; methods go through the properties,
        /// not these fields.
        /// </summary>
        Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService __PatientMgmtService = null;
        Dorrezo.Evlerio.Client.Services.IPdfHandlingService __PdfHandlingService = null;    
        Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.ITakingPlanService __TakingPlanService = null;
        Dorrezo.Evlerio.Services.Printing.UI.Contract.IPrintingSettingsService __PrinterProfileService = null;
        Dorrezo.Evlerio.Client.Services.IPatientRecordService __PhrService = null;
        
		#endregion Fields 

        /// <summary>
        /// Lazy getter, used in the same form by all five properties: on first read it asks
        /// ServiceManager for the service and caches the result. If ServiceManager returns null,
        /// the field stays null, that null reaches the caller, and the next read asks again.
        /// </summary>
        private Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService _PatientMgmtService
        {
            get
            {
                if (__PatientMgmtService == null)
                {
                    __PatientMgmtService = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>();
                }
                return __PatientMgmtService;
            }
        }

        private Dorrezo.Evlerio.Client.Services.IPdfHandlingService _PdfHandlingService
        {
            get
            {
                if (__PdfHandlingService == null)
                {
                    __PdfHandlingService = ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IPdfHandlingService>();
                }
                return __PdfHandlingService;
            }
        }

        private Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.ITakingPlanService _TakingPlanService
        {
            get
            {
                if (__TakingPlanService == null)
                {
                    __TakingPlanService = ServiceManager.GetService<Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.ITakingPlanService>();
                }
                return __TakingPlanService;
            }
        }

        private IPrintingSettingsService _PrinterProfileService
        {
            get
            {
                if (__PrinterProfileService == null)
                {
                    __PrinterProfileService = ServiceManager.GetService<IPrintingSettingsService>();
                }
                return __PrinterProfileService;
            }
        }

        /// <summary>
        /// Used by every open method to bring the patient's document forward, and by
        /// OpenMarcumarPlan to get the current patient id for a new plan.
        /// </summary>
        private IPatientRecordService _PhrService
        {
            get
            {
                if (__PhrService == null)
                {
                    __PhrService = ServiceManager.GetService<IPatientRecordService>();
                }
                return __PhrService;
            }
        }
        

        #region Constructors (2) 

        /// <summary>
        /// Rejects a null for any of the five services with ArgumentNullException before assigning
        /// anything, then seeds the caches so the lazy getters never consult ServiceManager.
        /// IMedicationService is not among them: fillUpScannedInPlan and GetPCNDetailsForBMP fetch
        /// it from ServiceManager on every call.
        /// </summary>
        protected TakingPlanClientService(ITakingPlanService takingPlanService,
                                        Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService patientMgmtService,
                                        IPdfHandlingService pdfHandlingService,
                                        IPrintingSettingsService printerProfileService,
                                        IPatientRecordService phrService)
        {
							if (takingPlanService == null) {
				throw new ArgumentNullException("takingPlanService");
			}
			if (patientMgmtService == null) {
				throw new ArgumentNullException("patientMgmtService");
			}
			if (pdfHandlingService == null) {
				throw new ArgumentNullException("pdfHandlingService");
			}
			if (printerProfileService == null) {
				throw new ArgumentNullException("printerProfileService");
			}
			if (phrService == null) {
				throw new ArgumentNullException("phrService");
			}
			__TakingPlanService = takingPlanService;
			__PatientMgmtService = patientMgmtService;
			__PdfHandlingService = pdfHandlingService;
			__PrinterProfileService = printerProfileService;
			__PhrService = phrService;
		}

        /// <summary>
        /// Default constructor
        /// </summary>
        public TakingPlanClientService()
        {
            
        }
		#endregion Constructors 

		#region Methods (17) 

		// Public Methods (17) 

        /// <summary>
        /// Opens the Plan form for the plan with the passed id.
        /// </summary>
        /// <param name="planId">Id of the plan to open</param>
        public bool OpenTakingPlan(long planId)
        {
            // The loaded plan is passed on as it is; if the service returns null, the overload
            // returns false. fillUpPlan is false because a stored plan needs no completion.
            Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.Plan takingPlan = _TakingPlanService.LoadTakingPlan(planId);
            return OpenTakingPlan(takingPlan, false);
        }

        /// <summary>
        /// Load the BMP with the passed ID and opens it
        /// </summary>
        /// <param name="BMPId"></param>
        /// <returns></returns>
        public bool OpenBMPFromID(long BMPId, long PatientId)
        {
            // A missing plan ends here with false, before any window is touched.
            Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP.BMPlan bmp = _TakingPlanService.GetFullBMPByID(BMPId);
            if (bmp == null)
            {
                return false;
            }
            return OpenBMP(bmp, PatientId);
        }

        /// <summary>
        /// Open a passed BMP in the BMP view
        /// </summary>
        /// <param name="BMP"></param>
        /// <returns></returns>
        public bool OpenBMP(Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP.BMPlan BMP, long PatientId)
        {
            // Returns true whenever BMP is not null, even when no window of that patient is found
            // and nothing is shown.
            if (BMP != null)
            {
                //open phr to the correct patient
                _PhrService.OpenPatientDocument(PatientId);

                //display in phr if patient document of this patient is already open
                string searchedDocument = string.Format("Dorrezo.Evlerio.Module.Patient.PatientDocument{0}", PatientId);

                // Looks for the window whose DocumentId contains the patient document id, ignoring
                // case. For patient 42 the searched text is
                // "Dorrezo.Evlerio.Module.Patient.PatientDocument42". The loop stops after the
                // first match.
                foreach (Dorrezo.Evlerio.Client.Layouts.IChildWindow childwindow in AppRuntime.LayoutManager.ChildWindows)
                {
                    // Once a window matches, the sub-view work below is done on
                    // LayoutManager.ActiveChildWindow, not on the matched childwindow variable.
                    if (childwindow.Document != null && childwindow.Document.DocumentId.IndexOf(searchedDocument, StringComparison.InvariantCultureIgnoreCase) != -1)
                    {
                        if (childwindow.Document != null)
                        {
                            SubView takingPlanView;
                            // An open plan view is not reused, since LoadBMP would add the
                            // requested plan's blocks to those shown. It is removed first, which
                            // runs its closing and save prompt; if the user cancels there, it stays
                            // open as it is and is only activated.
                            if (!AppRuntime.LayoutManager.ActiveChildWindow.Document.Views.ContainsKey("Medication.TakingPlan.View.Plan")
                                || AppRuntime.LayoutManager.ActiveChildWindow.RemoveSubView("Medication.TakingPlan.View.Plan"))
                            {
                                // Not found or removed, so create a new one.
                                takingPlanView = new BMPView();
                                // May be null when no medication service is available, the plan
                                // has no medication blocks, no item carries a PZN, or the lookup
                                // finds no data. LoadBMP receives it as it is.
                                List<SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.PackageData> pkgData = GetPCNDetailsForBMP(BMP);
                                ((BMPView)takingPlanView).LoadBMP(BMP, pkgData);
                                // The view is keyed by the literal
                                // "Medication.TakingPlan.View.Plan"; the tab caption comes from
                                // the SR resources.
                                AppRuntime.LayoutManager.ActiveChildWindow.AddSubView("Medication.TakingPlan.View.Plan", takingPlanView, Dorrezo.Evlerio.Module.Medication.TakingPlan.SR.TakingPlanView_Caption);
                            }

                            // Runs in both cases: after a fresh view has been added, and when the
                            // old view stayed because its removal was cancelled.
                            AppRuntime.LayoutManager.ActiveChildWindow.ActivateSubView("Medication.TakingPlan.View.Plan");
                            break;
                        }
                    }
                }
                return true;
            }
            return false;
           
        }

        /// <summary>
        /// Opens the Plan in the passed Plan from.
        /// </summary>
        /// <param name="takingPlan">The Plan to show</param>
        /// <param name="fillUpPlan">based on fillUpPlan (MedVerordnung vs Klarstellung) 
        /// some Plan properties will be filled up automatically to show the Plan in a valid Plan view</param>
        public bool OpenTakingPlan(Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.Plan takingPlan, bool fillUpPlan)
        {
            // The only false result is for a null plan; a plan with no matching window still
            // returns true.
            if (takingPlan != null)
            {
                if (fillUpPlan)
                {
                    // Done before the view opens, so scanned packages that have a PCN but no
                    // display text get one from the catalog.
                    fillUpScannedInPlan(takingPlan);
                }

                //open phr to the correct patient
                _PhrService.OpenPatientDocument(takingPlan.PatientId);
        
                //display in phr if patient document of this patient is already open
                string searchedDocument = string.Format("Dorrezo.Evlerio.Module.Patient.PatientDocument{0}", takingPlan.PatientId);

                foreach (Dorrezo.Evlerio.Client.Layouts.IChildWindow childwindow in AppRuntime.LayoutManager.ChildWindows)
                {
                    if (childwindow.Document != null && childwindow.Document.DocumentId.IndexOf(searchedDocument, StringComparison.InvariantCultureIgnoreCase) != -1)
                    {
                        if (childwindow.Document != null)
                        {
                            SubView takingPlanView;
                            // Available to reuse?
                            if (AppRuntime.LayoutManager.ActiveChildWindow.Document.Views.ContainsKey(TakingPlanView.ViewName))
                            {
                                takingPlanView = AppRuntime.LayoutManager.ActiveChildWindow.Document.Views[TakingPlanView.ViewName];
                            }
                            else
                            {
                                // Not found, so create a new one.
                                takingPlanView = new TakingPlanView();
                                AppRuntime.LayoutManager.ActiveChildWindow.AddSubView(TakingPlanView.ViewName, takingPlanView, Dorrezo.Evlerio.Module.Medication.TakingPlan.SR.TakingPlanView_Caption);
                            }

                            // Guards the cast: if something of another type is stored under that
                            // key, it is only activated and nothing is loaded into it.
                            if (takingPlanView is ITakingPlanView)
                            {
                                long id = takingPlan.PlanId;
                                // A PlanId above 0 marks a stored plan, which the view reloads by
                                // id. For 0 or a negative id, for example a scanned plan not saved
                                // yet, the plan object itself is handed over.
                                if (id > 0)
                                {
                                    // saved plan
                                    ((ITakingPlanView)takingPlanView).OpenTakingPlan(id);
                                }
                                else
                                {
                                    // only scanned in plan
                                    ((ITakingPlanView)takingPlanView).OpenTakingPlan(takingPlan);
                                }
                            }

                            AppRuntime.LayoutManager.ActiveChildWindow.ActivateSubView(TakingPlanView.ViewName);
                            break;
                        }
                    }
                }

                return true;
            }
            return false;
        }


        /// the given scanned in plan might not have all the properties set which are required to be shown 
        /// correctly eg. the packages do not have DisplayText (which is displayed in MedV)
        private void fillUpScannedInPlan(Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.Plan takingPlan)
        {
            // Fetched on each call, not cached. Without the service the method returns and leaves
            // every package unchanged.
            Dorrezo.Evlerio.Client.Services.IMedicationService _medicationService = ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IMedicationService>();
            if (_medicationService == null) return;

            // Changes the packages of the passed plan in place, so the caller's plan object
            // carries the filled-in names afterwards.
            foreach (Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.Package package in takingPlan.Packages)
			{
				// Only packages with a blank DisplayText and a non-blank PCN are looked up. A
				// package with DisplayText already set is never overwritten, and one without a PCN
				// stays blank.
				if (String.IsNullOrWhiteSpace(package.DisplayText) && !String.IsNullOrWhiteSpace(package.PCN))
				{
					// One catalog request per qualifying package, so a plan with five such
					// packages makes five service calls.
					SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.PackageDataRequest request = new SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.PackageDataRequest();
					request.RequestType = SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.PackagaDataRequestType.PCN;
					request.Pcn = package.PCN;

					SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.PackageDataResult result = _medicationService.GetPackageDataFromRequest(request);

					// Only the Name of the first returned entry is used; any further matches are
					// ignored.
					if (result != null && result.HasData)
					{
						package.DisplayText = result.Data[0].Name;
					}
				}

			}
        }

        
        /// <summary>
        /// Collects the PZN of every medication item in every block and asks the catalog for all of
        /// them in one request. Returns the catalog data list, or null when there is no service, no
        /// blocks, no PZNs, or no data.
        /// </summary>
        private List<SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.PackageData> GetPCNDetailsForBMP(Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP.BMPlan takingPlan)
        {
            Dorrezo.Evlerio.Client.Services.IMedicationService _medicationService = ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IMedicationService>();
            if (_medicationService == null) return null;

            if (takingPlan.MedicationBlocks != null && takingPlan.MedicationBlocks.Count > 0)
            {
                List<string> pzns = new List<string>();
                foreach (var block in takingPlan.MedicationBlocks)
                {
                    // BlockItems is cast to List<object>; any other runtime type makes the cast
                    // throw InvalidCastException.
                    foreach (object item in (List<object>)block.BlockItems)
                    {
                        // Items that are not MedicationItem, or whose PZNSpecified is false, are
                        // skipped.
                        if (item is Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP.MedicationItem && ((Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP.MedicationItem)item).PZNSpecified)
                        {
                            // Formatted with leading zeros to at least eight digits, so a PZN of
                            // 1234567 becomes "01234567".
                            pzns.Add(((Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP.MedicationItem)item).PZN.ToString("00000000"));
                        }
                    }

                }

                // No request is sent when no item had a PZN; the method then falls through to
                // return null.
                if (pzns.Count > 0)
			    {
				    SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.PackageDataRequest request = new SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.PackageDataRequest();
				    request.RequestType = SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.PackagaDataRequestType.PCN;
				    // Uses the list property Pcns for a batch lookup, where fillUpScannedInPlan
				    // sets the single Pcn.
				    request.Pcns = pzns;

				    SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.PackageDataResult result = _medicationService.GetPackageDataFromRequest(request);

                    if (result.HasData)
                    {
                        return result.Data;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Merges a scanned MEP plan into the stored plan with the given id. Every path returns
        /// true, whether the user confirmed, cancelled or nothing differed.
        /// </summary>
        public bool MergePlans(long mostRecentMEP_ID, Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.Plan takingPlan)
        {
            Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.Plan mostRecentPlan = _TakingPlanService.LoadTakingPlan(mostRecentMEP_ID);
            //usually this method is called to merge the plan from the scanner with the most recent plan
            //but in this case the plan from the scanner has to be "filled up" because still some properties need to be set
            //this has already been done in TakingPlanView.cs (ReceivedScannedInPlan) but now we have to do it on our own

            fillUpScannedInPlan(takingPlan);
            // The comparer returns a DataTable of differences for the dialog and, through the out
            // flag, whether the plans are definitely different.
            TakingPlanComparer comparer = new TakingPlanComparer(mostRecentPlan, takingPlan);
            bool definitelDifferent = false;
            DataTable table = comparer.ComparePlans(out definitelDifferent);

            // When they differ, the user picks packages in a modal dialog. When they do not
            // differ, the stored plan is opened and the scanned one is dropped without saving.
            if (definitelDifferent)
            {
                PlanComparisonAndSelectionDialog ui = new PlanComparisonAndSelectionDialog();
                ui.ShowDifferences(table);

                // The main window is the dialog owner. On OK the merged package list replaces the
                // stored plan's packages. On cancel nothing is saved or opened.
                if (ui.ShowDialog((System.Windows.Forms.IWin32Window)AppRuntime.MainWindow) == System.Windows.Forms.DialogResult.OK)
                {
                    List<Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.Package> mergedPackageList = ui.MergedPackages;
                    mostRecentPlan.Packages = mergedPackageList.ToArray();

                    // Saved under the current user's id. The id returned by the service is opened,
                    // so the view reloads the saved plan rather than showing the in-memory object.
                    long planId = _TakingPlanService.SaveTakingPlan(mostRecentPlan, Dorrezo.Evlerio.Security.World.Instance.CurrentUser.ID);
                    OpenTakingPlan(planId);
                }
            }
            else
            {
                // Reloads the stored plan by id, since the scanned plan adds nothing.
                OpenTakingPlan(mostRecentMEP_ID);
            }
            return true;
        }

        /// <summary>
        /// Loads the stored BMP by id and passes the result, null or not, to the comparing
        /// overload.
        /// </summary>
        public bool MergePlans(long mostRecentBMPID, Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP.BMPlan scannedInBMP, long PatientID)
        {
            Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP.BMPlan mostRecentPlan = _TakingPlanService.GetFullBMPByID(mostRecentBMPID);
            return MergePlans(mostRecentPlan, scannedInBMP, PatientID);
        }

        /// <summary>
        /// Merges a scanned BMP with a stored one. Unlike the MEP merge, this saves nothing: the
        /// merged result is only shown through OpenBMP. It returns false only when the user cancels
        /// the dialog, and the result of OpenBMP is ignored.
        /// </summary>
        public bool MergePlans(Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP.BMPlan mostRecentBMP, Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP.BMPlan scannedInBMP, long PatientID)
        {
            BMPComparer comparer = new BMPComparer(mostRecentBMP, scannedInBMP);
            bool definitelDifferent = false;
            DataTable table = comparer.ComparePlans(out definitelDifferent);

            if (definitelDifferent)
            {
                //the plans differ
                PlanComparisonAndSelectionDialog ui = new PlanComparisonAndSelectionDialog(mostRecentBMP, scannedInBMP);
                ui.ShowDifferences(table);

                if (ui.ShowDialog((System.Windows.Forms.IWin32Window)AppRuntime.MainWindow) == System.Windows.Forms.DialogResult.OK)
                {
                    OpenBMP(ui.MergedBMP, PatientID);
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // No real difference, so the stored BMP is shown and the scanned one is discarded.
                OpenBMP(mostRecentBMP, PatientID);
            }
            return true;
        }


        /// <summary>
        /// Deletes the plan with the passed id
        /// </summary>
        /// <param name="takingPlanId">Id of the plan to delete</param>
        public void DeleteTakingPlan(long takingPlanId)
        {
            // Wraps the id in a DeleteTakingPlanRequest and passes it straight to the service.
            _TakingPlanService.DeleteTakingPlan(new DeleteTakingPlanRequest(takingPlanId));
        }

        /// <summary>
        /// Opens the plan form with the Pinzettenbefund of the passed plan
        /// </summary>
        /// <param name="marcumarPlanId"></param>
        public void OpenMarcumarPlan(long marcumarPlanId)
        {
            // Stays null unless an id above 0 is given; 0 means a new plan for the current
            // patient.
            MarcumarPlanContainer container = null;
            if (marcumarPlanId > 0)
            {
                container = _TakingPlanService.LoadMarcumarPlan(new MarcumarPlanRequest() 
                { 
                    Id = marcumarPlanId
                });

            }
            
            // For an id above 0 the method continues only if the service returned at least one
            // entry, and the patient id is then taken from the first entry. For 0 the current
            // patient from the patient record service is used.
            if (marcumarPlanId == 0 || container.Count > 0)
            {
                long patientId = 0;
                if (marcumarPlanId == 0)
                {
                    patientId = _PhrService.GetCurrentPatientID();
                }
                else
                {
                    patientId = container.Data[0].PatientId;
                }

                //open phr to the correct patient
                _PhrService.OpenPatientDocument(patientId);
              
                //display in phr if patient document of this patient is already open
                string searchedDocument = string.Format("Dorrezo.Evlerio.Module.Patient.PatientDocument{0}", patientId);

                foreach (Dorrezo.Evlerio.Client.Layouts.IChildWindow childwindow in AppRuntime.LayoutManager.ChildWindows)
                {
                    // Unlike the other two open methods, this match uses the default
                    // culture-sensitive, case-sensitive IndexOf.
                    if (childwindow.Document != null && childwindow.Document.DocumentId.IndexOf(searchedDocument) != -1)
                    {
                        if (childwindow.Document != null)
                        {
                            SubView MarcumarPlanView;
                            // Available to reuse?
                            if (AppRuntime.LayoutManager.ActiveChildWindow.Document.Views.ContainsKey("Medication.MarcumarPlan.View.Plan"))
                            {
                                MarcumarPlanView = AppRuntime.LayoutManager.ActiveChildWindow.Document.Views["Medication.MarcumarPlan.View.Plan"];
                            }
                            else
                            {
                                // Not found, so create a new one.
                                MarcumarPlanView = new MarcumarPlan.MarcumarPlanView();
                                AppRuntime.LayoutManager.ActiveChildWindow.AddSubView("Medication.MarcumarPlan.View.Plan", MarcumarPlanView, Dorrezo.Evlerio.Module.Medication.TakingPlan.SR.MarcumarPlanView_Caption);
                            }

                            // The view gets both the plan id (0 for a new plan) and the resolved
                            // patient id, so it can load an existing plan or start one for that
                            // patient.
                            if (MarcumarPlanView is MarcumarPlan.MarcumarPlanView)
                            {
                                ((MarcumarPlan.MarcumarPlanView)MarcumarPlanView).OpenPlan(new MarcumarPlanRequest()
                                {
                                    Id = marcumarPlanId,
                                    PatientId = patientId
                                });
                            }

                            AppRuntime.LayoutManager.ActiveChildWindow.ActivateSubView("Medication.MarcumarPlan.View.Plan");
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Passes both ids unchanged to the service.
        /// </summary>
        public void DeleteMarcumarPlan(long patientId, long marcumarPlanId)
        {
            _TakingPlanService.DeleteMarcumarPlan(patientId, marcumarPlanId);
        }


        #region ICommonService

        /// <summary>
        /// The ICommonService members return constants, and Initialize and Shutdown do nothing, so
        /// the service has no start-up or tear-down order to respect.
        /// </summary>
        public string Description
        {
            get { return @"MEP services for the client."; }
        }

        public void Initialize()
        {
            // Nothing to do here.
        }

        public string Name
        {
            get { return @"TakingPlanClientService"; }
        }

        public Guid ServiceID
        {
            // A new Guid is parsed from the same literal on each read, so every call yields an
            // equal value.
            get { return new Guid("3A6DDBEE-89A9-4873-A32B-22A5455BDC2A"); }
        }

        public void Shutdown()
        {
            // Nothing to do here.
        }

        #endregion ICommonService

        #region IPrintClientService

        /// <summary>
        /// Throws ArgumentNullException for a null array, skips null entries, and prints each
        /// descriptor without preview through the single-document overload. The delegate is
        /// therefore invoked once per successfully printed document, not once for the batch.
        /// </summary>
        void IPrintClientService.PrintDocument(IPrintDocumentDescriptor[] printDocuments,
                                                   SynchronizationContext context,
                                                   DocumentsPrintedDelegate printDocumentDelegate)
        {
            if (printDocuments == null) throw new ArgumentNullException("printDocuments");

            foreach (IPrintDocumentDescriptor p in printDocuments)
            {
                if (p == null) continue;

                ((IPrintClientService)this).PrintDocument(p, false,
                                                              context, printDocumentDelegate);
            }
        }

        /// <summary>
        /// When the plan, its patient or its cost center cannot be found, the method returns
        /// silently: no message is shown and the delegate is not called.
        /// </summary>
        void IPrintClientService.PrintDocument(IPrintDocumentDescriptor printDocument,
                                                   bool showPreview,
                                                   SynchronizationContext context,
                                                   DocumentsPrintedDelegate printDocumentDelegate)
        {
            if (printDocument == null) throw new ArgumentNullException("printDocument");

            Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.Plan loadedPlan = _TakingPlanService.LoadTakingPlan(printDocument.DocumentID);
            if(loadedPlan == null) return;

            Dorrezo.Evlerio.Beo.PatientManagement.Patient patient = _PatientMgmtService.GetPatientByID(loadedPlan.PatientId);
            if(patient == null) return;

            Dorrezo.Evlerio.Security.CostCenterBase cc = Dorrezo.Evlerio.Security.CostCenterBase.FindCCBaseById(loadedPlan.CostCenterId);
            if(cc == null) return;

            // Path.GetTempFileName creates an empty file on disk and returns its path. Because
            // this call sits outside the try block, an IOException from it reaches the caller
            // instead of the error dialog.
            string tempFile = Path.GetTempFileName();
            if(tempFile == null) return;
            
            // The document gets the cost center's stamp lines and an address built from the
            // patient record; note that patient.Name goes into LastName.
            TakingPlanDocument doc = new TakingPlanDocument(loadedPlan);
            doc.CostCenterStamp = cc.StampLines;

            doc.PatientAddress = new Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.PatientAddress();
            doc.PatientAddress.City = patient.City;
            doc.PatientAddress.FirstName = patient.FirstName;
            doc.PatientAddress.LastName = patient.Name;
            doc.PatientAddress.Street = patient.Street;
            doc.PatientAddress.ZipCode = patient.ZipCode;

            doc.PatientAddress.TitleFirstnameAffixPrefix = patient.TitleFirstnameAffixPrefix;
            doc.PatientAddress.Title = patient.Title;
            doc.PatientAddress.NameAffix = patient.NameAffix;
            doc.PatientAddress.Vorsatzwort = patient.VorsatzWort;
   
            // Any exception during rendering, writing, profile lookup, printing or saving is
            // caught and its message is shown; the delegate is not called in that case.
            try
            {
                byte[] content = doc.Print();
                // A null render result is turned into an exception so it reaches the same error
                // dialog.
                if (content == null) throw new InvalidOperationException("printing failed.");

                File.WriteAllBytes(tempFile, content);
                
                // Preview only opens the PDF; it neither records a print date nor calls the
                // delegate.
                if (showPreview)
                {
                    _PdfHandlingService.ShowPDFInAnyViewer(tempFile, true);
                }
                else
                {
                    // The delegate is required only for real printing, and it is checked after the
                    // PDF has been written.
                    if (printDocumentDelegate == null) throw new InvalidOperationException("print document delegate missing.");

                    // Asks for the standard profile with a null argument. Each link of the chain
                    // from profile to settings to page settings to printer settings must be
                    // non-null, otherwise the same InvalidOperationException is thrown and shown.
                    Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.PrinterProfile profile = _PrinterProfileService.GetStandardPrinterProfile(null);
                    if(profile == null) throw new InvalidOperationException("error while profiling print of taking plan.");

                    ProfileSettings settings = _PrinterProfileService.GetProfileSettingsByPrinterProfile(profile);
                    if(settings == null) throw new InvalidOperationException("error while profiling print of taking plan.");

                    System.Drawing.Printing.PageSettings pageSettings = settings.ProfilePageSettings;
                    if(pageSettings == null) throw new InvalidOperationException("error while profiling print of taking plan.");

                    System.Drawing.Printing.PrinterSettings printerSettings = pageSettings.PrinterSettings;
                    if(printerSettings == null) throw new InvalidOperationException("error while profiling print of taking plan.");

                    // Forces landscape and sets PrintFileName to the plan view caption before
                    // handing the settings to the PDF service.
                    pageSettings.Landscape = true;
                    printerSettings.PrintFileName = Dorrezo.Evlerio.Module.Medication.TakingPlan.SR.TakingPlanView_Caption;

                    _PdfHandlingService.Print(tempFile, printerSettings, pageSettings);

                    // PrintDate is set to now and the plan is saved only when a World instance and
                    // a current user exist. Without them, the print still counts as successful.
                    if (Dorrezo.Evlerio.Security.World.Instance != null)
                    {
                        Dorrezo.Evlerio.Security.User user = Dorrezo.Evlerio.Security.World.Instance.CurrentUser;
                        if (user != null)
                        {
                            loadedPlan.PrintDate = DateTime.Now;
                            _TakingPlanService.SaveTakingPlan(loadedPlan, user.ID);
                        }
                    }
                    
                    // The descriptor is flagged as printed and then reported alone, in a
                    // one-element array.
                    printDocument.SuccessfulPrinted = true;
                    printDocumentDelegate(new IPrintDocumentDescriptor[] { printDocument });
                }
            }
            catch (Exception ex)
            {
                MessageDialog.ShowError(ex.Message);
            }
        }

        void IPrintClientService.ShowDocument(IPrintDocumentDescriptor document)
        {
            // Opens the plan whose id is the descriptor's DocumentID, through the id overload.
            OpenTakingPlan(document.DocumentID);
        }

        /// <summary>
        /// Passes straight through to the service and returns the plan id it reports for the
        /// patient.
        /// </summary>
        public long GetMostRecentMEPForPatient(long PatientID)
        {
            return _TakingPlanService.GetMostRecentMEPForPatient(PatientID);
        }

        /// <summary>
        /// Same pass-through as above, for the patient's most recent BMP id.
        /// </summary>
        public long GetMostRecentBMPIdByPatient(long PatientID)
        {
            return _TakingPlanService.GetMostRecentBMPIdByPatient(PatientID);
        }
        #endregion IPrintClientService

		#endregion Methods 

	}
}

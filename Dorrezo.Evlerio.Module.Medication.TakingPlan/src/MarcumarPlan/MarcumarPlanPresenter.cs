/*
 * Mediates between a MarcumarPlanView and the backend services, which each property resolves
 * lazily from ServiceManager and caches. OnPlanLoading fetches a plan container, fills in a
 * missing patient and cost center, and then has the view load. OnSave reads the view's current
 * container and stores it only when the view reports changes. It can then remove the plan subview.
 * OnPrint renders the view's content to PDF bytes and either previews them or prints and then
 * saves and closes. The shared _Container field holds the current plan, and loading, saving,
 * printing and the Container property all replace it.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Common;
using Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract;
using System.Data;
using Dorrezo.Common.Diagnostics;
using Dorrezo.Common.Data;
using System.Drawing.Printing;
using Dorrezo.Evlerio.Client;
using System.IO;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using System.Reflection;
using Dorrezo.Evlerio.Services.Printing.Common;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;
using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;
using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;
using ServiceManager = Dorrezo.Common.Services.ServiceManager;


namespace Dorrezo.Evlerio.Module.Medication.TakingPlan.MarcumarPlan
{
    internal class MarcumarPlanPresenter : IDisposable
    {
        private IMedicationService _MedService;
        private IPatientRecordService _PhrService;
        private IMedicamentPrescriptionService _PrescriptionService;
        private IUserManagementService _UserManagementService;
        private ITakingPlanService _TakingPlanService;
        private IPdfHandlingService _PdfService;
        private IPrintService _PrintService;
        private ITakingPlanClientService _TakingPlanClientService;
        private IPrintingSettingsService _PrinterProfileService;
        readonly private Int64 _PatientID;
        private MarcumarPlanView _View;
        /// <summary>
        /// Current plan container, replaced by loading, saving and printing; the Container getter
        /// rebuilds a default one whenever it is null.
        /// </summary>
        private MarcumarPlanContainer _Container;



        internal MarcumarPlanPresenter(MarcumarPlanView view)
        {
            // The PhrService getter resolves the patient record service here, so construction
            // throws InvalidOperationException if that service is not registered.
            _PatientID = PhrService.GetCurrentPatientID();
            _View = view;
        }

        /// <summary>
        /// Every service property follows this pattern: the first get asks ServiceManager and
        /// caches the result, and the setter lets a caller inject an instance instead; setting null
        /// makes the next get resolve again.
        /// </summary>
        internal IMedicationService MedicationService
        {
            get
            {
                if (_MedService == null)
                {
                    // The assignment inside the condition caches the lookup; a null result is not
                    // cached, so after the exception a later get tries the lookup again.
                    if ((_MedService = ServiceManager.GetService<IMedicationService>()) == null)
                    {
                        throw new InvalidOperationException("IMedicationService missing.");
                    }
                }
                return _MedService;
            }

            set { _MedService = value; }
        }

        internal IPatientRecordService PhrService
        {
            get
            {
                if (_PhrService == null)
                {
                    if ((_PhrService = ServiceManager.GetService<IPatientRecordService>()) == null)
                    {
                        throw new InvalidOperationException("IPatientRecordService missing.");
                    }
                }
                return _PhrService;
            }

            set { _PhrService = value; }
        }

        internal IMedicamentPrescriptionService PrescriptionService
        {
            get
            {
                if (_PrescriptionService == null)
                {
                    if ((_PrescriptionService = ServiceManager.GetService<IMedicamentPrescriptionService>()) == null)
                    {
                        throw new InvalidOperationException("IMedicamentPrescriptionService missing.");
                    }
                }
                return _PrescriptionService;
            }

            set { _PrescriptionService = value; }
        }

        internal IUserManagementService UserManagementService
        {
            get
            {
                if (_UserManagementService == null)
                {
                    if ((_UserManagementService = ServiceManager.GetService<IUserManagementService>()) == null)
                    {
                        throw new InvalidOperationException("IUserManagementService missing.");
                    }
                }
                return _UserManagementService;
            }
            set { _UserManagementService = value; }
        }

        internal ITakingPlanService TakingPlanService
        {
            get
            {
                if (_TakingPlanService == null)
                {
                    if ((_TakingPlanService = ServiceManager.GetService<ITakingPlanService>()) == null)
                    {
                        throw new InvalidOperationException("ITakingPlanService missing.");
                    }
                }
                return _TakingPlanService;
            }
            set { _TakingPlanService = value; }
        }

        internal IPdfHandlingService PdfService
        {
            get
            {
                if (_PdfService == null)
                {
                    if ((_PdfService = ServiceManager.GetService<IPdfHandlingService>()) == null)
                    {
                        throw new InvalidOperationException("IPdfHandlingService missing.");
                    }
                }
                return _PdfService;
            }
            set { _PdfService = value; }
        }

        internal IPrintService PrintService
        {
            get
            {
                if (_PrintService == null)
                {
                    if ((_PrintService = ServiceManager.GetService<IPrintService>()) == null)
                    {
                        throw new InvalidOperationException("IPrintService missing.");
                    }
                }
                return _PrintService;
            }
            set { _PrintService = value; }
        }

        internal ITakingPlanClientService TakingPlanClientService
        {
            get
            {
                if (_TakingPlanClientService == null)
                {
                    if ((_TakingPlanClientService = ServiceManager.GetService<ITakingPlanClientService>()) == null)
                    {
                        throw new InvalidOperationException("ITakingPlanClientService missing.");
                    }
                }
                return _TakingPlanClientService;
            }
            set { _TakingPlanClientService = value; }
        }

        public IPrintingSettingsService PrinterProfileService
        {
            get
            {
                if (_PrinterProfileService == null)
                {
                    if ((_PrinterProfileService = ServiceManager.GetService<IPrintingSettingsService>()) == null)
                    {
                        throw new InvalidOperationException("IPrinterProfileService missing.");
                    }
                }
                return _PrinterProfileService;
            }
            set { _PrinterProfileService = value; }
        }

        public MarcumarPlanView View
        {
            get { return _View; }
        }


        /// <summary>
        /// On first access, or after _Container was set to null, builds an empty container stamped
        /// with the current patient's ID and the selected cost center's ID; either field stays
        /// unassigned when no patient or no cost center is selected.
        /// </summary>
        public MarcumarPlanContainer Container
        {
            get 
            {
                if (_Container == null)
                {
                    _Container = new MarcumarPlanContainer();
                    if (PhrService.CurrentPatient != null)
                    {
                        _Container.PatientId = PhrService.CurrentPatient.PatientID;
                    }
                    CostCenterBase cc = UserManagementService.GetSelectedCostCenter();
                    if(cc != null)
                    {
                        _Container.CostCenterId = cc.ID;
                    }
                    
                }

                return _Container;
            }
            // A null value is replaced by the same default container the getter builds, so a null
            // is never stored through this setter.
            set 
            {
                if (value != null)
                {
                    _Container = value;
                }
                else
                {
                    _Container = new MarcumarPlanContainer();
                    if (PhrService.CurrentPatient != null)
                    {
                        _Container.PatientId = PhrService.CurrentPatient.PatientID;
                    }
                    CostCenterBase cc = UserManagementService.GetSelectedCostCenter();
                    if (cc != null)
                    {
                        _Container.CostCenterId = cc.ID;
                    }
                }


            }
        }

        /// <summary>
        /// From and Until bound the printed document; in this class only CreatePrintDocument reads
        /// them, so set them before calling OnPrint.
        /// </summary>
        internal DateTime From
        {
            get;set;
        }

        internal DateTime Until
        {
            get;set;
        }

        /// <summary>
        /// Reports only the view's Changed flag; edits in the presenter's own container are not
        /// considered.
        /// </summary>
        public bool HasChanges()
        {
            return _View.Changed;
        }

        /// <summary>
        /// Saves and closes the plan subview; no document is rendered on this path.
        /// </summary>
        internal void OnCentralPrint()
        {           
           OnSave(true);     
        }

        internal void OnPrint(bool preview, bool bold, bool showSettings)
        {             
            // Prints what the view currently holds, including unsaved edits, not the presenter's
            // stored container.
            MarcumarPlanContainer container = _View.Get();
            MarcumarPlanDocument doc = CreatePrintDocument(container, bold);
            // Renders once without header and footer on the first page; if the result spans more
            // than one page it renders again with them, e.g. a 3-page result is rendered a second
            // time and those bytes are used, while a 1-page result is used as is.
            doc.HeaderFooterOnFirstPage = false;
            int pages;
            byte[] byteArray = doc.Print(out pages);
            if (pages > 1)
            {
                doc.HeaderFooterOnFirstPage = true;
                byteArray = doc.Print(out pages);
            }

            // A preview only writes the PDF to a temporary file and opens a viewer, with no save;
            // a real print also saves and closes the subview, and because OnSave returns null on a
            // validation error, _Container can become null here.
            if (preview)
            {
                String tempPdfPath = Path.Combine(Path.GetTempPath(),Path.GetTempFileName());
                PdfService.ShowPDFInAnyViewer(byteArray, tempPdfPath, false);
            }
            else
            {                
                PdfService.Print(byteArray, true, showSettings);
                _Container = OnSave(true);
            }
        }

        /// <summary>
        /// Returns null after showing the container's error message when the view's content fails
        /// validation; otherwise it calls the service only if the view reports changes, and
        /// closeView removes the subview even when nothing was saved.
        /// </summary>
        internal MarcumarPlanContainer OnSave(bool closeView)
        {                      
            MarcumarPlanContainer container = _View.Get();
            if (container.HasError)
            {
                MessageDialog.ShowError(container.ErrorMsg);
                return null;
            }
            else
            {
                if (_View.Changed)
                {
                    try
                    {
                        _Container = TakingPlanService.SaveMarcumarPlan(container);
                        // The flag is cleared only after the service call succeeds; after a
                        // failure it stays true, so OnViewClosing still asks about unsaved
                        // changes.
                        _View.Changed = false;
                    }
                    catch (Exception ex)
                    {
                        // The exception is logged and passed on, leaving _Container and the
                        // Changed flag as they were.
                        Log.Error("Unable to save marcumarplan.", ex);
                        throw ex; 
                    }
                }

                if (closeView)
                {
                    OnAbort();
                }
            }

            // Returns the container held by the presenter, which after a save is the one returned
            // by the service.
            return _Container;
        }

        /// <summary>
        /// Removes the plan subview only when it is the active subview of the active child window;
        /// in any other state nothing happens.
        /// </summary>
        internal void OnAbort()
        {
            if (AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView.Key == "Medication.MarcumarPlan.View.Plan")
            {
                AppRuntime.LayoutManager.ActiveChildWindow.RemoveSubView("Medication.MarcumarPlan.View.Plan");
            }
        }

        internal void OnAdd()
        {
            _View.Add();
        }

        internal void OnDelete()
        {
           _View.Delete();
        }

        /// <summary>
        /// Returns Yes when nothing changed. Otherwise it asks the user: Yes saves without closing,
        /// because the view is already closing, No discards, and Cancel keeps the view open.
        /// </summary>
        internal DialogResult OnViewClosing()
        {
            DialogResult result = DialogResult.Yes;
            if (_View.Changed)
            {
                String text = String.Format(SR.MarcumarPlanView_SafeChangesQuestion, SR.MarcumarPlanView_Caption);
                result = MessageDialog.YesNoCancel(View,text);
                if (result == DialogResult.Yes)
                {
                    // A validation failure turns the answer into Cancel so the view stays open
                    // with the user's edits; an exception from the service propagates out of this
                    // method.
                    if (OnSave(false) == null)
                    {
                        result = DialogResult.Cancel;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// A null or empty result from the service is replaced by a fresh container, and a zero
        /// patient ID or cost center ID is filled from the request and the selected cost center
        /// before the view loads.
        /// </summary>
        internal void OnPlanLoading(MarcumarPlanRequest req)
        {
            _Container = TakingPlanService.LoadMarcumarPlan(req);
            if (_Container == null || _Container.Count == 0)
            {
                _Container = new MarcumarPlanContainer();
            }
            if (_Container.PatientId == 0)
            {
                _Container.PatientId = req.PatientId;
            }
            if (_Container.CostCenterId == 0)
            {
                CostCenterBase cc = UserManagementService.GetSelectedCostCenter();
                if (cc != null)
                {
                    _Container.CostCenterId = cc.ID;
                }
            }
            
            // Runs last, after _Container has been replaced and completed.
            _View.Load();
        }

        /// <summary>
        /// Reads the month count stored under the key "LastXMonth" at the system MarcumarPlan
        /// property path, falling back to 6 when no value is stored.
        /// </summary>
        internal int GetNumberOfMonths()
        {
            IPropertyContainer propCont = AppRuntime.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsUncPath("System/MarcumarPlan/"), false);
            return propCont.GetInt32("LastXMonth", 6);
        }

        /// <summary>
        /// Writes the same key that GetNumberOfMonths reads and persists it at once through
        /// SaveProperties.
        /// </summary>
        internal void SetNumberOfMonths(int months)
        {
            IPropertyContainer propCont = AppRuntime.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsUncPath("System/MarcumarPlan/"), false);
            propCont.SetInt32("LastXMonth", months);
            AppRuntime.PropertyService.SaveProperties(propCont);
        }

        /// <summary>
        /// Builds the printable plan from the given container and the From/Until range; bold sets
        /// FontAdder to 4 instead of leaving its default.
        /// </summary>
        private MarcumarPlanDocument CreatePrintDocument(MarcumarPlanContainer container, bool bold)
        {
            MarcumarPlanDocument doc = new MarcumarPlanDocument(container, From, Until);
            if (bold)
            {
                doc.FontAdder = 4;
            }
            CostCenterBase cc = UserManagementService.GetSelectedCostCenter();


            // The stamp is copied only when the selected cost center has at least one stamp line;
            // an empty array leaves the document's default.
            if (cc != null && cc.StampLines != null && cc.StampLines.Length > 0)
            {
                doc.CostCenterStamp = cc.StampLines;
            }

            // Address fields come from the current patient; note the patient's Name maps to
            // LastName, and with no current patient the address stays unfilled.
            Dorrezo.Evlerio.Beo.PatientManagement.Patient patient = PhrService.CurrentPatient;
            if (patient != null)
            {
                doc.PatientAddress.City = patient.City;
                doc.PatientAddress.FirstName = patient.FirstName;
                doc.PatientAddress.LastName = patient.Name;
                doc.PatientAddress.Street = patient.Street;
                doc.PatientAddress.ZipCode = patient.ZipCode;
                doc.PatientAddress.Title = patient.Title;
                doc.PatientAddress.NameAffix = patient.NameAffix;
                doc.PatientAddress.Vorsatzwort = patient.VorsatzWort;
                doc.PatientAddress.TitleFirstnameAffixPrefix = patient.TitleFirstnameAffixPrefix;
            }

            return doc;
        }

        private ProfileSettings CreateProfileSettings()
        {
            PrinterProfile pp = PrinterProfileService.GetStandardPrinterProfile(null);
            ProfileSettings ps = PrinterProfileService.GetProfileSettingsByPrinterProfile(pp);
            ps.ProfilePageSettings.Landscape = true;
            ps.ProfilePageSettings.PrinterSettings.PrintFileName = SR.MarcumarPlanView_Caption;
            return ps;
        }

        /// <summary>
        /// Returns the parent form of the plan view when the active child window's document has
        /// registered that view key, otherwise null.
        /// </summary>
        internal Form MarcumarPlanForm
        {
            get
            {
                Form frm = null;
                if (AppRuntime.LayoutManager.ActiveChildWindow.Document.Views.ContainsKey("Medication.MarcumarPlan.View.Plan"))
                {
                    frm = AppRuntime.LayoutManager.ActiveChildWindow.Document.Views["Medication.MarcumarPlan.View.Plan"].ParentForm;
                }
                return frm;
            }
        }
        public void Dispose()   
        {

        }
    }
}

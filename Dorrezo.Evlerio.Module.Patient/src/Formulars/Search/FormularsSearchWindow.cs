/*
 * Search window for a patient's form documents that adds its tabbed child searches when it loads.
 * On load it adds a patient-based search for a current patient with a positive ID, plus a
 * form-template search when the surgical licence function is present. It subscribes to the current
 * Schein change to refresh catalog inputs and removes that subscription on dispose. Date provides
 * a one-shot date override that otherwise falls back to the date selected in an active PhrView or
 * to the current time. The helpers fill a forms request with the entry types to fetch and set a
 * child window's splitter positions from its height.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Beo.Phr;
using System.Resources;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Patient.Formulars.Search
{
    /// <summary>
    ///  Searchwindow for searching in ehr documents
    /// </summary>
    [ToolboxItem(false)]
    public class FormularsSearchWindow : SearchWindow
    {
        private long _UserId;
        /// <summary>
        /// One-shot date set through Date; the getter clears it after each read, so a value that
        /// was set applies only to the next read.
        /// </summary>
        private DateTime? _Date;


        /// <summary>
        /// Gets or sets the current user id. If set to non zero value, the client no longer uses the current user.
        /// </summary>
        /// <value>The user id.</value>
        public long UserId
        {
            get
            {
                return _UserId;
            }
            set
            {
                _UserId = value;
            }
        }

        /// <summary>
        /// Gets or sets the date. If not set, the current date or last selected date will used.
        /// </summary>
        /// <value>The date.</value>
        public DateTime Date
        {
            get
            {
                // Fallback order: the explicitly set date first, then the selected date of the
                // active PhrView sub-view, then the current time.
                DateTime d = DateTime.Now;
                if (_Date != null)
                {
                    d = (DateTime)_Date;
                }
                else if (AppRuntime.LayoutManager.ActiveChildWindow != null
                    && AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView != null
                    && AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView is PhrView)
                {
                    PhrView v = AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView as PhrView;
                    if (v != null)
                    {
                        d = v.SelectedDate;
                    }
                }
                // Clearing here makes the override single-use: after Date = d, the first read
                // returns d and the next read again uses the PhrView date or the current time.
                _Date = null;
                return d;
            }
            set
            {
                _Date = value;
            }
        }

        #region initializing and shutdown
        private System.ComponentModel.IContainer components = null;

        public FormularsSearchWindow()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);


            IPatientRecordService patientService = (IPatientRecordService)ServiceManager.GetService(typeof(IPatientRecordService)); ;


            // Child searches are added only for a loaded patient with a positive ID; without one,
            // neither of them is added.
            if (patientService.CurrentPatient != null && patientService.CurrentPatient.PatientID > 0)
            {
                this.AddSearchChildWindow("patientBasedSearch", SR.FormularsSearchWindow_PatientSearch, typeof(FormularsSearchChildWindowPatient));

                // The template search depends on the SURGICAL licence function, so clients without
                // it see only the patient search.
                if (AppRuntime.FeatureProvider.hasFunction(Dorrezo.Common.AppClientLicenseFunction.SURGICAL))
                {
                    this.AddSearchChildWindow("surgeryBasedSearch", SR.FormularsSearchWindow_FormularTemplateSearch, typeof(FormularsSearchChildWindowFormularTemplate));
                }
            }

            this.DefaultChildWindow = "patientBasedSearch";

            // Subscribed once per load; Dispose removes this handler again so the service stops
            // calling into the window.
            ServiceManager.GetService<IScheinManagementService>().CurrentScheinChanged += new EventHandler<CurrentScheinChangedEventArgs>(FormularsSearchWindow_CurrentScheinChanged);


        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

            }

            if (disposing)
            {
                // A new delegate for the same instance method compares equal to the one added in
                // OnLoad, so this detaches it. Without this step the service would keep a
                // reference to the disposed window.
                ServiceManager.GetService<IScheinManagementService>().CurrentScheinChanged -= new EventHandler<CurrentScheinChangedEventArgs>(FormularsSearchWindow_CurrentScheinChanged);
            }
            base.Dispose(disposing);

        }

        /// <summary>
        /// Runs on every Schein change while the window is subscribed and refreshes the catalog
        /// inputs registered for this window type.
        /// </summary>
        void FormularsSearchWindow_CurrentScheinChanged(object sender, CurrentScheinChangedEventArgs e)
        {
            // no filtering here, refresh only  
            RefreshCatalogInputs(typeof(FormularsSearchWindow));
        }


        #endregion
        #region tools

        // synchronize with PatientManagementComponent.GetPhrEntriesChangedResponse()
        internal void AddValidEntryTypesToRequest(Dorrezo.Evlerio.Beo.PatientManagement.PatientFormularsRequest r)
        {
            // Appends each entry type the forms search should fetch to r.EntryTypes without
            // clearing the list first, so any types a caller added beforehand are kept alongside
            // these.
            r.EntryTypes.Add(SystemEntryType.EhrailPhase);                          // 13
            r.EntryTypes.Add(SystemEntryType.Allergy);
            r.EntryTypes.Add(SystemEntryType.AnesthesiaRiskQuestion);               // 41
            r.EntryTypes.Add(SystemEntryType.Cave);   // CAVE types are linked with an entry    
            r.EntryTypes.Add(SystemEntryType.DeclarationOfConsent);                 // 43
            r.EntryTypes.Add(SystemEntryType.ManualVisit);
            r.EntryTypes.Add(SystemEntryType.SpecialDowntime);
            r.EntryTypes.Add(SystemEntryType.Procedure);
            r.EntryTypes.Add(SystemEntryType.NurseReport);
            r.EntryTypes.Add(SystemEntryType.ProceduralData);
            r.EntryTypes.Add(SystemEntryType.Examination);
            r.EntryTypes.Add(SystemEntryType.EcgData);
            r.EntryTypes.Add(SystemEntryType.CPlusPlusData);
            r.EntryTypes.Add(SystemEntryType.MailData);
            r.EntryTypes.Add(SystemEntryType.PostOpCheckupData);
            r.EntryTypes.Add(SystemEntryType.VitalSignsGroup);
            r.EntryTypes.Add(SystemEntryType.DataContainer);
            r.EntryTypes.Add(SystemEntryType.RiskFactor);                           // 54
            r.EntryTypes.Add(SystemEntryType.MedicationAdministration);
            r.EntryTypes.Add(SystemEntryType.SurveyHeader);
            r.EntryTypes.Add(SystemEntryType.VitalSigns);
            r.EntryTypes.Add(SystemEntryType.ScanResult);                           // 82
            r.EntryTypes.Add(SystemEntryType.ArztbericWahleingriffe180316);          // 73    
            r.EntryTypes.Add(SystemEntryType.GenericEformResult);                   // 78
            r.EntryTypes.Add(SystemEntryType.TeamConfigurationLog);                 // 97
            r.EntryTypes.Add(SystemEntryType.BarthelIndex);                         // 89
            r.EntryTypes.Add(SystemEntryType.LatexData);                            // 87
            r.EntryTypes.Add(SystemEntryType.VteRiskFactor);                        // 88
            r.EntryTypes.Add(SystemEntryType.IcpVisit);                             // 81
            r.EntryTypes.Add(SystemEntryType.Infection);                            // 77
            r.EntryTypes.Add(SystemEntryType.Malnutrition);                         // 90
            r.EntryTypes.Add(SystemEntryType.WarningSign);                          // 93
            r.EntryTypes.Add(SystemEntryType.Complication);                         // 92
            r.EntryTypes.Add(SystemEntryType.ProceduralDocuEntry);                  // 86
            r.EntryTypes.Add(SystemEntryType.DoctorsLetter);                        // 91
            r.EntryTypes.Add(SystemEntryType.ArztbericWahleingriffe210618);
            r.EntryTypes.Add(SystemEntryType.ArztbericWahleingriffe220919);
            r.EntryTypes.Add(SystemEntryType.ArztbericWahleingriffe221119);
            r.EntryTypes.Add(SystemEntryType.ArztbericWahleingriffe120314);
            r.EntryTypes.Add(SystemEntryType.DiagnosisSummary);
            r.EntryTypes.Add(SystemEntryType.FormularDocument);
        }

        /// <summary>
        /// Uses activatedControl only for the null check; if either argument is null, nothing
        /// changes. Places the upper splitter at half the window height minus 80 and the lower one
        /// at the remaining height. For a height of 400, the upper distance is 200 - 80 = 120 and
        /// the lower is 400 - 120 = 280.
        /// </summary>
        internal void ValidateSplitterDistances(
            SearchCustomControl activatedControl,
            SearchChildWindow searchChildWindow)
        {
            if (activatedControl == null
                || searchChildWindow == null)
            {
                return;
            }

            // Any exception from setting the distances is written to the trace and not rethrown.
            // With a height under 160, the computed upper distance comes out negative.
            try
            {
                searchChildWindow.DistanceUpperSplitContainer = searchChildWindow.Height / 2 - 80;
                // The upper property is read back after assignment, so the lower distance is
                // derived from whatever value the upper property now holds.
                searchChildWindow.DistanceLowerSplitContainer = searchChildWindow.Height - searchChildWindow.DistanceUpperSplitContainer;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {    
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormularsSearchWindow));
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControlMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "FormularsSearchWindow";
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControlMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

/*
 * Fills the catalog tree of the formulars search with the entry types of the current patient's
 * formulars and keeps it current. On load the control takes the user ID from the enclosing
 * FormularsSearchWindow, subscribes to the form-record service's save and delete events and builds
 * the tree. Each save or delete event with a positive form ID rebuilds the tree and reselects the
 * current-Schein node. When there is no current patient, the tree instead shows one wrapped
 * information node. The service properties fetch their service lazily and stay null in design
 * mode, and Dispose removes the two event handlers added in OnLoad.
 */
#region using directives
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Common.Resources;
using Dorrezo.Evlerio.Beo.Text;
using Dorrezo.Evlerio.Services.Printing.Common;
using Dorrezo.Evlerio.Services.FormRuntime.UI;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
#endregion using directives

namespace Dorrezo.Evlerio.Module.Patient.Formulars.Search
{
    /// <summary>
    /// Customized search catalog control
    /// </summary>
    [ToolboxItem(false)]
    public class FormularsSearchCatalogInputControlPatient : SearchCatalogInputControl
    {
        #region Services

        private IHausarztPlusService _HAService = null;
        /// <summary>
        /// Service prepared to the class
        /// </summary>
        private IHausarztPlusService HAService
        {
            get
            {
                // The service is looked up once and then cached; in design mode no lookup is made
                // and null is returned. UMService and FRMService follow the same pattern.
                if (_HAService == null && !DesignMode)
                    _HAService = ServiceManager.GetService<IHausarztPlusService>();
                return _HAService;
            }
        }

        private IUserManagementService _UMService = null;
        private IUserManagementService UMService
        {
            get
            {
                if (_UMService == null && !DesignMode)
                    _UMService = ServiceManager.GetService<IUserManagementService>();
                return _UMService;
            }
        }

        private IFormRecordManagementService _FRMService = null;

        /// <summary>
        /// Erstellt bzw. liefert die Instanz des FormRecordManagementService.
        /// </summary>
        private IFormRecordManagementService FRMService
        {
            get
            {
                if (_FRMService == null && !DesignMode)
                    _FRMService = ServiceManager.GetService<IFormRecordManagementService>();
                return _FRMService;
            }
        }

        #endregion

        #region Variables

        /// <summary>
        /// Set from the current patient on each load that finds one; otherwise it keeps its
        /// previous value.
        /// </summary>
        private long _PatientId;
        private long _UserId;
        /// <summary>
        /// Starts empty and is replaced on each LoadData that finds a patient; AddPatientBasedTree
        /// builds one child node per entry.
        /// </summary>
        private List<EntryType> _PatientFormularEntryTypes;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Constructors

        public FormularsSearchCatalogInputControlPatient()
        {
            InitializeComponent();
            _PatientFormularEntryTypes = new List<EntryType>();
        }

        #endregion Constructors

        #region EventHandler

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            FormularsSearchWindow window = GetFormularsSearchWindow(this);
            // The user ID is taken from the search window found by walking up the parent chain.
            _UserId = window.UserId;

            // The handlers are subscribed before the first load, so a form saved or deleted
            // afterwards triggers RefreshData; Dispose removes these same two handlers.
            FRMService.FormSaved += new EventHandler<Dorrezo.Evlerio.Services.FormRuntime.UI.Common.FormSavedEventArgs>(FormRecordManagementService_FormSaved);
            FRMService.FormDeleted += new EventHandler<Dorrezo.Evlerio.Services.FormRuntime.UI.Common.FormDeletedEventArgs>(FormRecordManagementService_FormDeleted);
            LoadData();
        }

        /// <summary>
        /// Loads the data f0r the registers used for the search.
        /// </summary>
        private void LoadData()
        {
            FormularsSearchWindow window = GetFormularsSearchWindow(this);
            IPatientRecordService phrService = ServiceManager.GetService<IPatientRecordService>();
            // InProgress covers the whole load and is reset in finally, so an exception from a
            // service call does not leave the control marked busy.
            base.InProgress = true;
            try
            {
                // A PatientID of -1 counts as no patient: with ID 42 the patient tree is built,
                // and with -1 the information node is shown.
                if (phrService != null && phrService.CurrentPatient != null
                    && phrService.CurrentPatient.PatientID != -1)
                {
                    _PatientId = phrService.CurrentPatient.PatientID;

                    // The patient management service is obtained per load and disposed by the
                    // using block once the entry types are read.
                    using (Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService patientManagementService =
                        Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>())
                    {
                        Dorrezo.Evlerio.Beo.PatientManagement.PatientFormularsRequest pFRequest = new Dorrezo.Evlerio.Beo.PatientManagement.PatientFormularsRequest();
                        pFRequest.PatientId = _PatientId;
                        // The window adds its valid entry types to the request before it is sent.
                        window.AddValidEntryTypesToRequest(pFRequest);
                        // The returned sequence is copied into a new list, which replaces the
                        // types from the previous load.
                        _PatientFormularEntryTypes = new List<EntryType>(patientManagementService.GetPatientFormularEntryTypes(pFRequest));
                    }
                    AddPatientBasedTree();
                }
                else
                    AddInformationToTree();
            }
            finally
            {
                base.InProgress = false;
            }
        }

        /// <summary>
        /// Refresh current results.
        /// </summary>
        private void RefreshData()
        {
            LoadData();
            // Reloading clears the tree, so the selection is restored after LoadData has rebuilt
            // it.
            SelectFirstNode();
        }

        /// <summary>
        /// Get the formularssearchwindow
        /// </summary>
        /// <param name="dscicp"></param>
        /// <returns></returns>
        private FormularsSearchWindow GetFormularsSearchWindow(Control dscicp)
        {
            // The search starts at the parent, so the control itself is never returned. The as
            // test also accepts subclasses of FormularsSearchWindow, and null comes back when the
            // top of the chain is reached without a match.
            if (dscicp.Parent == null)
                return null; 
            else if (dscicp.Parent as FormularsSearchWindow != null)
                return (FormularsSearchWindow)dscicp.Parent;
            else return GetFormularsSearchWindow(dscicp.Parent);
        }

        /// <summary>
        /// Adds the data to the patient based tree.
        /// </summary>
        private void AddPatientBasedTree()
        {
            // Each build starts from an empty tree, so repeated refreshes do not duplicate nodes.
            ultraTreeCatalog.Nodes.Clear();
            // Root nodes use their resource text as both key and label; SelectFirstNode finds the
            // current-Schein node by that key.
            ultraTreeCatalog.Nodes.Add(SR.FormularsView_CurrentSchein, SR.FormularsView_CurrentSchein);
            UltraTreeNode allRegisters = ultraTreeCatalog.Nodes.Add(SR.FormularsView_AllPatientFormulars, SR.FormularsView_AllPatientFormulars);
            foreach (EntryType et in _PatientFormularEntryTypes)
            {
                // Each child is keyed by the short type name, and its label joins the long name
                // and the description: TypeLong "A" with Description "B" gives "A - B". The tag
                // keeps the EntryType, and the back color comes from EntryColor.
                UltraTreeNode ultraTreeNode = allRegisters.Nodes.Add(et.TypeShort, et.TypeLong + " - " + et.Description);
                ultraTreeNode.Override.NodeAppearance.BackColor = et.EntryColor;
                ultraTreeNode.Tag = et;
            }
            // The all-formulars node starts collapsed, hiding the entry type children until it is
            // expanded.
            allRegisters.Expanded = false;
        }

        /// <summary>
        /// Adds information to current tree.
        /// </summary>
        private void AddInformationToTree()
        {
            ultraTreeCatalog.Nodes.Clear();
            // Without a patient, one message node built from two resource strings replaces the
            // catalog.
            ultraTreeCatalog.Nodes.Add(string.Format(SR.FormularsView_NoPatientAvailable, SR.FormularsView_PatientBasedSearch));
            ultraTreeCatalog.ShowLines = false;
            // Multiline labels with a maximum label width of 375 let the message wrap instead of
            // running on one line.
            ultraTreeCatalog.Nodes.Override.Multiline = DefaultableBoolean.True;
            ultraTreeCatalog.Nodes.Override.MaxLabelWidth = 375;
        }

        /// <summary>
        /// Selects the first node in the current tree structure.
        /// </summary>
        internal void SelectFirstNode()
        {
            // The selection is cleared first. Only the current-Schein node is selected, and only
            // when it exists, so after the no-patient message nothing is selected.
            ultraTreeCatalog.SelectedNodes.Clear();
            if (ultraTreeCatalog.Nodes.Count > 0)
                if (ultraTreeCatalog.Nodes.Exists(SR.FormularsView_CurrentSchein))
                    ultraTreeCatalog.Nodes[SR.FormularsView_CurrentSchein].Selected = true;
        }

        private void FormRecordManagementService_FormSaved(object sender, Dorrezo.Evlerio.Services.FormRuntime.UI.Common.FormSavedEventArgs e)
        {
            // Only positive form IDs cause a reload; events with a zero or negative ID are
            // ignored.
            if (e.FormId > 0)
            {
                RefreshData();
            }
        }

        private void FormRecordManagementService_FormDeleted(object sender, Dorrezo.Evlerio.Services.FormRuntime.UI.Common.FormDeletedEventArgs e)
        {
            // The same rule applies here as in the save handler: only a positive form ID triggers
            // RefreshData.
            if (e.FormId > 0)
            {
                RefreshData();
            }
        }
        #endregion EventHandler

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Removing a newly created delegate works because delegates compare equal when they
            // wrap the same method on the same instance, so this undoes the subscriptions made in
            // OnLoad.
            if (FRMService != null)
            {
                FRMService.FormSaved -= new EventHandler<Dorrezo.Evlerio.Services.FormRuntime.UI.Common.FormSavedEventArgs>(FormRecordManagementService_FormSaved);
                FRMService.FormDeleted -= new EventHandler<Dorrezo.Evlerio.Services.FormRuntime.UI.Common.FormDeletedEventArgs>(FormRecordManagementService_FormDeleted);
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormularsSearchCatalogInputControlPatient));
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeCatalog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTreeCatalog
            // 
            this.ultraTreeCatalog.AllowDrop = true;
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "FormularsSearchCatalogInputControlPatient";
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeCatalog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Component Designer generated code
    }
}

/*
 * Hosts the laboratory module's client side: a sub-view that embeds the LDT import control, the
 * module start-up that registers the lab service and ribbon commands, and a helper that turns
 * order search criteria into a list of orders. At start-up, the lab service and all lab ribbon
 * buttons are wired only when the client has the laboratory feature. Each button's handler either
 * brings an existing child window forward or opens a new document window. Cost-center-bound
 * windows open only if the selected cost center has at least one laboratory. The LDT import view
 * ties the ribbon cancel button to its document while shown and unbinds it when hidden.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Lab;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;

namespace Dorrezo.Evlerio.Module.Lab
{
    #region LDTImportView
    /// <summary>
    /// Sub-view for an LDTImportDocument; it is hidden from the designer toolbox, and its content
    /// control is created by InitializeControls rather than by the constructor.
    /// </summary>
    [ToolboxItem(false)]
    public class LDTImportView : SubView
    {
        #region private members
        /// <summary>
        /// Document passed in by the owning LDTImportDocument; it supplies the cancel handler and
        /// the unsaved-data check used on closing.
        /// </summary>
        private LDTImportDocument _Document = null;
        /// <summary>
        /// Resolved once, when the view is constructed, and used for every command lookup and
        /// ribbon button change in this view.
        /// </summary>
        private IUIService _UIService = ServiceManager.GetService<IUIService>();
        /// <summary>
        /// Stays null until InitializeControls runs; Refresh and OnClosing dereference it, so that
        /// method must be called before either of them.
        /// </summary>
        private LDTImportControl _LDTImportControl = null;
        /// <summary>
        /// Command looked up under "Patient.RootData.Cancel"; while the view is shown it is bound
        /// to the ribbon cancel button.
        /// </summary>
        private ApplicationCommand _CancelLDTImportCommand;
        #endregion

        #region Constructor
        /// <summary>
        /// The steps run in a fixed order: _Document must be assigned before InitUICommands,
        /// because that method builds its command handler from _Document.CloseLDTImport.
        /// </summary>
        internal LDTImportView(LDTImportDocument pDoc)
        {
            InitializeComponent();
            _Document = pDoc;
            InitUICommands();
        }
        #endregion

        public LDTImportControl LDTImportControl { get => _LDTImportControl; set => _LDTImportControl = value; }

        /// <summary>
        /// Builds the import control, initializes it against this view and the base Document, docks
        /// it to fill the view and adds it on top; layout is suspended so the control is laid out
        /// once at ResumeLayout.
        /// </summary>
        public void InitializeControls()
        {
            SuspendLayout();

            _LDTImportControl = new LDTImportControl();
            _LDTImportControl.BaseInit4UC(this, base.Document);
            _LDTImportControl.MoreInitialization();
            this.AutoScroll = true;

            _LDTImportControl.Dock = DockStyle.Fill;
            this.Controls.Add(_LDTImportControl);
            _LDTImportControl.BringToFront();

            ResumeLayout();
        }

        #region overrides and event handlers
        /// <summary>
        /// Refreshes the view, then the embedded control, then reapplies the command states, so the
        /// cost-center command stays disabled after every refresh.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            _LDTImportControl.Refresh();
            this.EnableDisableCommands();
        }

        #region Initialization
        /// <summary>
        /// Attaches the document's close routine as the handler of the shared cancel command;
        /// invoking the command then closes the LDT import through the document.
        /// </summary>
        private void InitUICommands()
        {
            _CancelLDTImportCommand = _UIService["Patient.RootData.Cancel"];
            _CancelLDTImportCommand.CommandHandler = new CommandEventHandler(this._Document.CloseLDTImport);
        }
        #endregion

        #region UI Handling
        /// <summary>
        /// Links the global "ribbon.cancel" button to this view's cancel command by name on every
        /// show, then applies the command states for the active view.
        /// </summary>
        protected override void OnShowUI(EventArgs e)
        {
            base.OnShowUI(e);
            _UIService.BindCommand("ribbon.cancel", _CancelLDTImportCommand.Name);
            EnableDisableCommands();
        }

        /// <summary>
        /// Reverses what OnShowUI and EnableDisableCommands set up: it re-enables the cost-center
        /// command, then disables and unlinks the cancel button so no other view inherits the
        /// import's cancel handler.
        /// </summary>
        protected override void OnHideUI(EventArgs e)
        {
            base.OnHideUI(e);
            _UIService["UserManagement.RootData.CostCenter"].Enabled = true;
            _UIService.GetButton("ribbon.cancel").Enabled = false;
            _UIService.GetButton("ribbon.cancel").LinkedCommand = null;
        }

        protected override void OnDeactivateView(System.ComponentModel.CancelEventArgs e)
        {
            base.OnDeactivateView(e);
        }

        /// <summary>
        /// Refuses to close while the document reports unsaved data, by setting e.Cancel and
        /// skipping the base handler. Otherwise it closes the import control first and then lets
        /// the base closing proceed.
        /// </summary>
        protected override void OnClosing(FormClosingEventArgs e)
        {
            if (this._Document.HasUnsavedData())
            {
                e.Cancel = true;
            }
            else
            {
                _LDTImportControl.Close();
                base.OnClosing(e);
            }
        }
        /// <summary>
        /// While the import view is active, the cancel command is enabled and the cost-center
        /// command is disabled; OnHideUI re-enables the cost-center command.
        /// </summary>
        private void EnableDisableCommands()
        {
            this._CancelLDTImportCommand.Enabled = true;
            _UIService["UserManagement.RootData.CostCenter"].Enabled = false;
        }
        #endregion

        #endregion

        #region Dispose
        /// <summary>
        /// Designer container created in InitializeComponent and disposed only on the managed
        /// (disposing == true) path.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
    #endregion

    #region ModuleInitialization
    /// <summary>
    /// Module entry point that registers the lab service and builds the laboratory ribbon; the two
    /// service fields are resolved when the instance is created.
    /// </summary>
    public class ModuleInitialization : Dorrezo.Common.IModule
    {
        IUIService _UIService = ServiceManager.GetService<IUIService>();
        IUserManagementService _UserService = ServiceManager.GetService<IUserManagementService>();

        public ModuleInitialization()
        {
        }

        #region IModule Members
        /// <summary>
        /// The lab service is registered before the ribbon is built, so the handlers that look up
        /// ILabService find it. Without the LaborSampleView function, neither the service nor any
        /// button is added.
        /// </summary>
        public void InitializeModule()
        {
            //Add Lab Service if Key is set
            if (Dorrezo.Evlerio.Client.AppRuntime.FeatureProvider.hasFunction(Dorrezo.Common.AppClientLicenseFunction.LaborSampleView))
            {
                ServiceManager.AddService<ILabService>(new LabService());

                InitUIControls();
            }
        }

        /// <summary>
        /// Each button follows the same pattern: fetch or create the button under a parent group,
        /// set its text and icon, attach a handler to a named application command, and link the
        /// button to that command. Administration, journal, import, to-do list and import protocol
        /// buttons get their handlers through local command variables. The lab slip and internal
        /// order buttons go into the patient sub-view group and get their handlers through
        /// LinkedCommand after linking.
        /// </summary>
        private void InitUIControls()
        {
            if (Dorrezo.Evlerio.Client.AppRuntime.FeatureProvider.hasFunction(Dorrezo.Common.AppClientLicenseFunction.LaborSampleView))
            {
                // Add laboratory button for administration
                UIButton lablaboratory = _UIService.GetButton("ribbon.administration.laboratory", "ribbon.administration.options", true);
                lablaboratory.Text = SR.RibbonLaboratory;
                lablaboratory.SmallImage = SR.laborverwaltung_16;

                ApplicationCommand KeyLabManagement = _UIService["General.LabManagement"];
                KeyLabManagement.CommandHandler = new CommandEventHandler(ShowLabManagement);
                lablaboratory.LinkedCommand = KeyLabManagement;

                // Add Laboratory
                _UIService.GetGroup("ribbon.laboratory", "ribbon.main").Text = SR.RibbonLaboratory;

                // Lab journal in Laboratory group
                UIButton lab = _UIService.GetButton("ribbon.lab.journal", "ribbon.laboratory", true);
                lab.Text = SR.LabJournalTitle;
                lab.SmallImage = SR.Laborbuch_16;
                ApplicationCommand KeyLabJournal = _UIService["General.LabJournal"];
                KeyLabJournal.CommandHandler = new CommandEventHandler(ShowLabJournal);
                lab.LinkedCommand = KeyLabJournal;

                // LDT Import
                UIButton LDTImport = _UIService.GetButton("ribbon.lab.import", "ribbon.laboratory", true);
                LDTImport.Text = SR.LDTImportTitle;
                LDTImport.SmallImage = SR.ImportLDT_16;
                ApplicationCommand KeyLDTImport = _UIService["General.LDTImport"];
                KeyLDTImport.CommandHandler = new CommandEventHandler(ShowLDTImport);
                LDTImport.LinkedCommand = KeyLDTImport;

                //ToDoList
                UIButton ToDoList = _UIService.GetButton("ribbon.lab.todolist", "ribbon.laboratory", true);
                ToDoList.Text = SR.ToDoListTitle;
                ToDoList.SmallImage = SR.ToDoListe_16;
                ApplicationCommand KeyToDoList = _UIService["General.ToDoList"];
                KeyToDoList.CommandHandler = new CommandEventHandler(ShowToDoList);
                ToDoList.LinkedCommand = KeyToDoList;

                //ImportProtocol
                UIButton ImportProtocol = _UIService.GetButton("ribbon.lab.importprotocol", "ribbon.laboratory", true);
                ImportProtocol.Text = SR.ImportProtocolTitle;
                ImportProtocol.SmallImage = SR.Laborbuch_16;
                ApplicationCommand KeyImportProtocol = _UIService["General.ImportProtocol"];
                KeyImportProtocol.CommandHandler = new CommandEventHandler(ShowImportProtocol);
                ImportProtocol.LinkedCommand = KeyImportProtocol;

                // Lab slip in order management group (quick order)
                UIButton btLabSlip = _UIService.GetButton("ribbon.lab.labslip", "ribbon.patient.subviewcalls", true);
                btLabSlip.Text = SR.LabSlip_Title;
                btLabSlip.SmallImage = SR.Laborbuch_16;
                btLabSlip.LinkedCommand = _UIService["ribbon.Lab.LabSlip"];
                btLabSlip.LinkedCommand.CommandHandler = new CommandEventHandler(ShowLabSlip);

                // Internal lab order in order management group (detailed order)
                UIButton btDetailedOrder = _UIService.GetButton("ribbon.lab.InternalLabOrder", "ribbon.patient.subviewcalls", true);
                btDetailedOrder.Text = SR.Lab_InternalLabOrder_Title;
                btDetailedOrder.SmallImage = SR.laboranforderung_einzeln_16;
                btDetailedOrder.LinkedCommand = _UIService["ribbon.Lab.InternalLabOrder"];
                btDetailedOrder.LinkedCommand.CommandHandler = new CommandEventHandler(ShowInternalLabOrder);
            }
        }

        #region Methods

        /// <summary>
        /// Scans every child window and keeps the last LabManagementDocument it finds; if one
        /// exists it is brought to the front, otherwise a new window is created, so at most one is
        /// opened per invocation.
        /// </summary>
        private void ShowLabManagement(object sender, CommandEventArgs e)
        {
            Dorrezo.Evlerio.Client.Layouts.IChildWindow elem;
            LabManagementDocument labManagementDocument = null;

            for( int i=0; i < AppRuntime.LayoutManager.ChildWindows.Count; i++)
            {
                elem = AppRuntime.LayoutManager.ChildWindows[i];
                if (elem.Document is LabManagementDocument)
                    labManagementDocument = elem.Document as LabManagementDocument;

            }

            if (labManagementDocument != null)
            {
                labManagementDocument.ChildWindow.BringToFront();
            }
            else
            {
                labManagementDocument = new LabManagementDocument();
                AppRuntime.LayoutManager.CreateChildWindow(labManagementDocument, typeof(LabManagementDocument).FullName);
            }
        }

        /// <summary>
        /// A journal window is reused only if its cost-center context matches the currently
        /// selected cost center. For example, with cost center 7 selected and a journal open for
        /// cost center 3, nothing matches and a new journal is considered. It is created only when
        /// cost center 7 has at least one laboratory; otherwise an error box is shown.
        /// </summary>
        private void ShowLabJournal(object sender, CommandEventArgs e)
        {
            long selectedCCID = this._UserService.GetSelectedCostCenter().ID;
            LabJournalDocument labJournalDocument = null;

            Dorrezo.Evlerio.Client.Layouts.IChildWindow elem;
            LabJournalDocument labJournalDocumentElem = null;

            for (int i = 0; i < AppRuntime.LayoutManager.ChildWindows.Count; i++)
            {
                elem = AppRuntime.LayoutManager.ChildWindows[i];
                if (elem.Document is LabJournalDocument)
                {
                    labJournalDocumentElem = elem.Document as LabJournalDocument;
                    if (labJournalDocumentElem.CostCenterContext.ID == selectedCCID)
                     labJournalDocument = labJournalDocumentElem;

                }
            }

            if (labJournalDocument != null)
            {
                labJournalDocument.ChildWindow.BringToFront();
            }
            else
            {
                // A null and an empty list are treated alike, as no laboratory being configured
                // for the cost center.
                List<Laboratory> laboratory = ServiceManager.GetService<ILabService>().LoadLabListForCostCenter(selectedCCID);
                //wenn es für die CC kein Labor im Stammdaten gibt ...
                if (laboratory == null || laboratory.Count == 0)
                {
                    MessageBox.Show(SR.LabJournalCannotOpen, SR.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    labJournalDocument = new LabJournalDocument();
                    AppRuntime.LayoutManager.CreateChildWindow(labJournalDocument, typeof(LabJournalDocument).FullName);
                }
            }
        }

        /// <summary>
        /// Unlike the journal, the LDT import window is not tied to a cost center, so any open
        /// LDTImportDocument is reused.
        /// </summary>
        private void ShowLDTImport(object sender, CommandEventArgs e)
        {
            LDTImportDocument lDTImportDocument = null;
            Dorrezo.Evlerio.Client.Layouts.IChildWindow elem;

            for (int i = 0; i < AppRuntime.LayoutManager.ChildWindows.Count; i++)
            {
                elem = AppRuntime.LayoutManager.ChildWindows[i];
                if (elem.Document is LDTImportDocument)
                    lDTImportDocument = elem.Document as LDTImportDocument;
            }
            if (lDTImportDocument != null)
            {
                lDTImportDocument.ChildWindow.BringToFront();
            }
            else
            {
                lDTImportDocument = new LDTImportDocument();
                AppRuntime.LayoutManager.CreateChildWindow(lDTImportDocument, typeof(LDTImportDocument).FullName);
            }
        }

        /// <summary>
        /// Same lookup as the lab journal: an open to-do list for the selected cost center is
        /// reused; otherwise one is created only if that cost center has a laboratory.
        /// </summary>
        private void ShowToDoList(object sender, CommandEventArgs e)
        {
            long selectedCCID = this._UserService.GetSelectedCostCenter().ID;
            ToDoListDocument toDoListDocument = null;
            Dorrezo.Evlerio.Client.Layouts.IChildWindow elem;
            ToDoListDocument toDoListDocumentElem = null;

            for (int i = 0; i < AppRuntime.LayoutManager.ChildWindows.Count; i++)
            {
                elem = AppRuntime.LayoutManager.ChildWindows[i];
                if (elem.Document is ToDoListDocument)
                {
                    toDoListDocumentElem = elem.Document as ToDoListDocument;
                    if (toDoListDocumentElem.CostCenterContext.ID == selectedCCID)
                        toDoListDocument = toDoListDocumentElem;

                }
            }

            if (toDoListDocument != null)
            {
                toDoListDocument.ChildWindow.BringToFront();
            }
            else
            {
                List<Laboratory> laboratory = ServiceManager.GetService<ILabService>().LoadLabListForCostCenter(selectedCCID);
                //wenn es für die CC kein Labor im Stammdaten gibt ...
                if (laboratory == null || laboratory.Count == 0)
                {
                    MessageBox.Show(SR.ToDoListCannotOpen, SR.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    toDoListDocument = new ToDoListDocument();
                    AppRuntime.LayoutManager.CreateChildWindow(toDoListDocument, typeof(ToDoListDocument).FullName);
                }
            }
        }

        /// <summary>
        /// Same lookup as the lab journal, applied to import protocol windows of the selected cost
        /// center, with its own error text when no laboratory exists.
        /// </summary>
        private void ShowImportProtocol(object sender, CommandEventArgs e)
        {
            long selectedCCID = this._UserService.GetSelectedCostCenter().ID;
            ImportProtocolDocument importProtocolDocument = null;
            Dorrezo.Evlerio.Client.Layouts.IChildWindow elem;
            ImportProtocolDocument importProtocolDocumentElem = null;

            for (int i = 0; i < AppRuntime.LayoutManager.ChildWindows.Count; i++)
            {
                elem = AppRuntime.LayoutManager.ChildWindows[i];
                if (elem.Document is ImportProtocolDocument)
                {
                    importProtocolDocumentElem = elem.Document as ImportProtocolDocument;
                    if (importProtocolDocumentElem.CostCenterContext.ID == selectedCCID)
                        importProtocolDocument = importProtocolDocumentElem;

                }
            }

            if (importProtocolDocument != null)
            {
                importProtocolDocument.ChildWindow.BringToFront();
            }
            else
            {
                List<Laboratory> laboratory = ServiceManager.GetService<ILabService>().LoadLabListForCostCenter(selectedCCID);
                //wenn es für die CC kein Labor im Stammdaten gibt ...
                if (laboratory == null || laboratory.Count == 0)
                {
                    MessageBox.Show(SR.ImportProtocolCannotOpen, SR.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    importProtocolDocument = new ImportProtocolDocument();
                    AppRuntime.LayoutManager.CreateChildWindow(importProtocolDocument, typeof(ImportProtocolDocument).FullName);
                }
            }
        }

        /// <summary>
        /// The service is registered only when the laboratory feature is present; if it is missing,
        /// the command does nothing.
        /// </summary>
        private void ShowLabSlip(object sender, CommandEventArgs e)
        {
            ILabService service = ServiceManager.GetService<ILabService>();
            if (service != null)
                service.OpenSubViewForLabSlip();
        }

        /// <summary>
        /// Same guard as ShowLabSlip, but opens the internal lab order dialog instead of the lab
        /// slip sub-view.
        /// </summary>
        private void ShowInternalLabOrder(object sender, CommandEventArgs e)
        {
            ILabService service = ServiceManager.GetService<ILabService>();
            if (service != null)
                service.OpenDialogForInternalLabOrder();
        }
        #endregion

        #endregion

    }
    #endregion

    #region OrderSearch
    /// <summary>
    /// Runs an order search for one criteria object and may rewrite that object's patient fields
    /// while resolving a free-text patient search.
    /// </summary>
    internal class OrderSearch : IDisposable
    {
        private Dorrezo.Evlerio.Client.Services.IPatientManagementService _PatientService
                    = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IPatientManagementService>();

        private OrderSearchCriteria _SearchCriteria;

        internal OrderSearch(OrderSearchCriteria criteria)
        {
            this._SearchCriteria = criteria;
        }

        /// <summary>
        /// Returns an empty list when the criteria are null. The patient is resolved only when the
        /// search is not by number but has a search string. That lookup sets PatientNumber and
        /// SearchPatientByNumber on the caller's criteria, so they keep those values after the
        /// call. The order list is then loaded, and msg carries either a patient-lookup message or
        /// the no-result text.
        /// </summary>
        internal List<Order> PerformOrderSearch(out string msg)
        {
            List<Order> orders = new List<Order>();
            msg = string.Empty;
            if (this._SearchCriteria == null)
                return orders;

            //wenn nicht mit Patienten-NR gesucht wurde
            if (!this._SearchCriteria.SearchPatientByNumber &&
                !string.IsNullOrEmpty(this._SearchCriteria.PatientSearchString))
            {
                //PatientNummer anhand der Suchkriterien ermitteln
                System.Collections.Generic.IDictionary<string, System.Data.DataSet> dict =
                    this._PatientService.FindPatientsForAppointment(this._SearchCriteria.PatientSearchString);

                // After the loop this holds the dataset of whichever key was enumerated last, and
                // it is the one used to pick the patient.
                System.Data.DataSet patientsds = null;
                //Fehlerbehandlung wenn zu wenig oder zu viele Stellen gefunden wurden
                foreach (string fehlerMsg in dict.Keys)
                {
                    patientsds = dict[fehlerMsg];
                    // Keys are messages: a non-empty key paired with a null dataset is copied to
                    // msg, and the last such key seen wins.
                    if (fehlerMsg != string.Empty && patientsds == null)
                    {

                        msg = fehlerMsg;
                    }
                }

                // Takes the first row's PatientNumber even when several patients match. For
                // example, search text matching three rows selects row 0 and switches the criteria
                // to number search; no rows sets PatientNumber to -1 and keeps name search.
                if (patientsds != null && patientsds.Tables[0] != null && patientsds.Tables[0].Rows.Count > 0)
                {
                    this._SearchCriteria.PatientNumber = (long)patientsds.Tables[0].Rows[0]["PatientNumber"];
                    this._SearchCriteria.SearchPatientByNumber = true;
                }
                else
                {
                    this._SearchCriteria.PatientNumber = -1;
                    this._SearchCriteria.SearchPatientByNumber = false;
                }
            }

            // The no-result message replaces any patient-lookup message in msg whenever the order
            // list is null or empty.
            using (LabService service = new LabService())
            {
                orders = service.LoadOrderList(this._SearchCriteria);
                if (orders == null || orders.Count == 0)
                {
                    msg = SR.MsgNoSearchResultFound;
                }

                return orders;
            }
        }

        /// <summary>
        /// Clears both references without disposing anything; the criteria object itself is left to
        /// the caller.
        /// </summary>
        public void Dispose()
        {
            _SearchCriteria = null;
            _PatientService = null;
        }
    }
    #endregion OrderSearch
}

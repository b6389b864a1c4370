/*
 * Runs the LDT lab-file import as a client document and holds its state between import and save.
 * On opening, InitSubViews loads the cooperating laboratories, picks a default lab and creates an
 * LDTImportView that reads the document's state through its properties and calls back into it.
 * DoLdtImport fills a DataPackageHeader and marks it unsaved. SaveImportData then books services
 * and persists the package, or DiscardImportData drops it. HasUnsavedData asks the user before the
 * window may close. The Ldt* and After* events tell the attached views to redraw after each of
 * these steps.
 */
using Dorrezo.Evlerio.Beo.Lab;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.LeistungService;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Patient;
using Dorrezo.Evlerio.Security;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Lab
{
    internal class LDTImportDocument : Document
    {
        #region Private Members
        /// <summary>
        /// Shared LabHelper instance, so the view keys created here are the ones GetUniqueViewKey
        /// returns when other lab code looks the same views up.
        /// </summary>
        private LabHelper _LabHelper = LabHelper.GetInstance();
        private LabService _LabService = new LabService();
        private IPatientManagementService _PatientService = ServiceManager.GetService<IPatientManagementService>();
        private IPatientRecordService _PatientRecordService = ServiceManager.GetService<IPatientRecordService>();
        private ILeistungsvergabeService _LeistungsService = ServiceManager.GetService<ILeistungsvergabeService>();
        private IUserManagementService _UmService = ServiceManager.GetService<IUserManagementService>();

        /// <summary>
        /// Chosen once in InitSubViews: New when the user may import and a lab exists, otherwise
        /// Read.
        /// </summary>
        private LabHelper.DisplayMode _CurrentDisplayMode;
        /// <summary>
        /// Filled by InitMembers with the loaded labs that have at least one cost-center
        /// cooperation, in sorted order; empty rather than null when nothing loads.
        /// </summary>
        private List<Laboratory> _LabList;
        private Laboratory _Laboratory;
        private DataPackageHeader _DataPackageHeader;

        private string _StatusMessage;
        /// <summary>
        /// True only from a successful DoLdtImport until SaveImportData or DiscardImportData resets
        /// it; HasUnsavedData reads it to decide whether to prompt.
        /// </summary>
        private bool _HasUnsavedImportData;
        #endregion

        #region Public Properties

        public string StatusMessage
        {
            get { return _StatusMessage; }
        }
        internal Laboratory Laboratory
        {
            get { return _Laboratory; }
        }
        internal List<Laboratory> LabList
        {
            get { return _LabList; }
        }
        internal DataPackageHeader DataPackageHeader
        {
            get { return _DataPackageHeader; }
        }
        public LabHelper.DisplayMode CurrentDisplayMode
        {
            get { return _CurrentDisplayMode; }
        }
        public bool HasUnsavedImportData
        {
            get { return _HasUnsavedImportData; }
        }
        public override string Title
        {
            get { return SR.LDTImportTitle; }
        }

        public override string LongTitle
        {
            get { return this.Title; }
        }

        public override string DocumentId
        {
            get { return this.Title; }
        }
        #endregion

        #region Public Events
        public event EventHandler LdtImportCompleted;
        public event EventHandler LdtImportDataSaved;
        public event EventHandler LdtImportDataDiscarded;
        public event EventHandler AfterFindingIsMapped;
        public event EventHandler AfterCostCenterChanged;
        #endregion

        #region Presentation
        /// <summary>
        /// Builds the document's single import view; the view is created first so it can hold a
        /// reference to this document before its controls are initialised.
        /// </summary>
        protected override void InitSubViews(IChildWindow childWindow)
        {
            //init base class
            base.InitSubViews(childWindow);

            // create the import view
            LDTImportView ldtImportView = new LDTImportView(this);

            // Must run before the display mode is chosen, because it sets _Laboratory, which the
            // check below tests for null.
            this.InitMembers();

            if (Security.World.Instance.CurrentUser.Rights.LDTImport 
                && _Laboratory != null)
                _CurrentDisplayMode = LabHelper.DisplayMode.New;
            else
                _CurrentDisplayMode = LabHelper.DisplayMode.Read;

            // Layout stays suspended while the view is added and activated, so InitializeControls
            // lays the controls out once after the mode and lab are known.
            ldtImportView.SuspendLayout();

            // add the view to the document
            childWindow.AddSubView(_LabHelper.CreateUniqueViewKey(LabHelper.ViewKind.LDTImportView), ldtImportView, SR.LdtImportViewTitle);
            childWindow.ActivateSubView(ldtImportView.Key);
            ldtImportView.InitializeControls();
            ldtImportView.ResumeLayout();
        }
        #endregion

        protected override void OnClosing(FormClosingEventArgs e)
        {
            base.OnClosing(e);
        }

        #region Event handling methods
        internal void CloseLDTImport(object sender, CommandEventArgs e)
        {
            base.ChildWindow.Close();
        }

        /// <summary>
        /// Prefers the instance already in _LabList, keeping edits made through the views; only an
        /// unknown ID is loaded fresh from the service. The view is redrawn either way.
        /// </summary>
        internal void LoadLab(long pLabId)
        {
            Laboratory selLab;

            selLab = _LabHelper.FindLabById(pLabId, _LabList);
            if (selLab == null)
            {
                selLab = _LabService.LoadLab(pLabId);
                // A freshly loaded lab and its cooperations are reset to unchanged, so loading by
                // itself does not make the lab look edited.
                selLab.ResetHasChanges();
                foreach (var coop in selLab.LabCostCenterCooperationList)
                    coop.ResetHasChanges();
            }
            _Laboratory = selLab;
            TriggerRefreshLdtImport();
        }

        /// <summary>
        /// Precondition: _Laboratory is set. Earlier results are cleared first, so if the current
        /// lab has no cooperation for the selected cost center the method leaves no header and an
        /// empty status and raises no completed event.
        /// </summary>
        internal void DoLdtImport(string pFilename)
        {
            List<Laboratory> labList;
            string statusMessage;

            _DataPackageHeader = null;
            _HasUnsavedImportData = false;
            _StatusMessage = null;

            var ldtImporter = new ImportHelper();

            LabCostCenterCooperation selLabCostCenterCoop;
            // The cooperation of the current lab with the cost center selected in user management;
            // its customer number decides which other labs take part.
            selLabCostCenterCoop = _Laboratory.LabCostCenterCooperationList.Find(
                p => p.CostCenterID.Equals(_UmService.GetSelectedCostCenter().ID)
                );
            labList = new List<Laboratory>();

            labList.Add(_Laboratory);
            statusMessage = string.Empty;

            if (selLabCostCenterCoop != null)
            {
                foreach (var lab in _LabList)
                {
                    var labCoop = lab.LabCostCenterCooperationList.Find(
                        p => p.CostCenterID.Equals(_UmService.GetSelectedCostCenter().ID)
                        );
                    // A lab joins when it cooperates with the same cost center under the same
                    // customer number and neither its ID nor its lab type is already listed.
                    // Example: the current lab is type A with customer 4711; a second type-A lab
                    // with 4711 is skipped, and a type-B lab with 4711 is added. The current lab
                    // always comes first.
                    if (labCoop != null &&
                        labCoop.CustomerNo.Equals(selLabCostCenterCoop.CustomerNo) &&
                        !labList.Exists(p => p.LabID.Equals(lab.LabID)) &&
                        !labList.Exists(p => p.LabType.Equals(lab.LabType)))
                    {
                        labList.Add(lab);
                    }
                }
                _DataPackageHeader = ldtImporter.DoImportLdt(pFilename, labList, out statusMessage);
                _StatusMessage = statusMessage;
                // A null header from the importer means nothing was imported, so no save prompt
                // will appear later.
                _HasUnsavedImportData = (_DataPackageHeader != null);
                OnLdtImportCompleted();
            }
        }

        internal void OnLdtImportCompleted()
        {
            if (this.LdtImportCompleted != null)
            {
                this.LdtImportCompleted.Invoke(this, null);
            }
        }

        /// <summary>
        /// Precondition: a header from DoLdtImport. Services are created from the findings before
        /// the package is saved, and the state is cleared only after both calls return.
        /// </summary>
        internal void SaveImportData()
        {
            //Leistungsvergabe
            this._LabService.CreateLeistungenAndPhr(_DataPackageHeader.FindingList);

            _LabService.SaveDataPackage(_Laboratory, _DataPackageHeader);

            _DataPackageHeader = null;
            _HasUnsavedImportData = false;

            //Refresh todo view
            SubView todoView;

            // The to-do list is refreshed only if it is open in the currently active child window,
            // looked up by its fixed view key.
            if (AppRuntime.LayoutManager.ActiveChildWindow.Views.TryGetValue
                (_LabHelper.GetUniqueViewKey(LabHelper.ViewKind.ToDoListView), out todoView))
            {
                (todoView as ToDoListView).Refresh(true);
            }

            if (this.LdtImportDataSaved != null)
            {
                this.LdtImportDataSaved.Invoke(this, EventArgs.Empty);
            }

        }

        internal void DiscardImportData()
        {
            _DataPackageHeader = null;
            _HasUnsavedImportData = false;
            if (this.LdtImportDataDiscarded != null)
            {
                this.LdtImportDataDiscarded.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// A mapped finding also raises the cost-center event, so views listening only to that
        /// event still redraw.
        /// </summary>
        internal void OnFindingIsMapped()
        {
            if (this.AfterFindingIsMapped != null)
                this.AfterFindingIsMapped.Invoke(this, EventArgs.Empty);
            OnCostCenterChanged();
        }

        internal void OnCostCenterChanged()
        {
            if (this.AfterCostCenterChanged != null)
                this.AfterCostCenterChanged.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Returns true only when the user cancels, meaning the caller should keep the window open.
        /// Yes saves and No discards, and both return false. With no unsaved data there is no
        /// prompt.
        /// </summary>
        internal bool HasUnsavedData()
        {
            if (this.HasUnsavedImportData)
            {
                DialogResult result = MessageDialog.YesNoCancel
                    (AppRuntime.LayoutManager.MainWindow, SR.LdtImportMsgApplyData);

                if (result == DialogResult.Yes)
                {
                    this.SaveImportData();
                    return false;
                }
                else if (result == DialogResult.No)
                {
                    this.DiscardImportData();
                    return false;
                }
                else
                {
                    // No Save or Discard
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Picks the first lab in sorted order that has a non-empty CurrentDirectory, otherwise the
        /// first lab. With an empty list _Laboratory stays unset, which puts the view in Read mode.
        /// </summary>
        private void InitMembers()
        {
            _LabList = _LabService.LoadLabList();

            if (_LabList == null)
                _LabList = new List<Laboratory>(); //empty list

            // Loops over a copy so labs can be removed from _LabList during the loop.
            foreach (var l in new List<Laboratory>(_LabList))
            {
                if (l.LabCostCenterCooperationList.Count == 0)
                    _LabList.Remove(l);
            }

            _LabList.Sort();

            if (this._LabList.Count > 0)
            {
                foreach (var lab in _LabList)
                {
                    if (!String.IsNullOrEmpty(lab.CurrentDirectory))
                    {
                        _Laboratory = lab;
                        return;
                    }
                }
                _Laboratory = this._LabList[0];
            }

            return;
        }

        /// <summary>
        /// Redraws only when the import view is the active sub view of the active child window.
        /// </summary>
        private void TriggerRefreshLdtImport()
        {
            var activeSubView = AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView;

            if (activeSubView != null && activeSubView is LDTImportView)
            {
                LDTImportView ldtView;

                ldtView = (activeSubView as LDTImportView);

                ((Control)ldtView).Refresh();
            }
        }
        /// <summary>
        /// Groups findings by their order, then books one batch of fee numbers for each order. Only
        /// findings that are mapped (automatically or manually), have fee numbers and belong to a
        /// Schein that is neither accounted nor deleted are taken.
        /// </summary>
        private void CreateLeistungenAndPhr(List<Finding> pFindingList)
        {
            SortedList<Order, List<Finding>> orderList;
            orderList = new SortedList<Order, List<Finding>>();

            //Auftrags-Liste erstellen
            //Teil- und Endbefunde mit dem jeweiligen Auftrag in eine Sortierte-Liste adden
            foreach (Finding f in pFindingList)
            {
                if (f.CurrentMappingState == MappingState.AutomaticallyMapped ||
                    f.CurrentMappingState == MappingState.ManuallyMapped)
                {
                    if (f.NumberOfGNR > 0)
                    {
                        if (!f.Order.Schein.Accounted &&
                        !f.Order.Schein.Deleted)
                        {
                            // An order seen for the first time gets a new list; later findings for
                            // the same order are appended, so each order is booked once.
                            if (!orderList.ContainsKey(f.Order))
                            {
                                List<Finding> tempList;

                                tempList = new List<Finding>();
                                tempList.Add(f);
                                orderList.Add(f.Order, tempList);
                            }
                            else
                            {
                                orderList[f.Order].Add(f);
                            }
                        }
                    }
                }
            }

            //Leistungen anlegen
            foreach (KeyValuePair<Order, List<Finding>> pair in orderList)
            {
                Order order;
                CareProvider lma;
                string anr;
                Schein schein;
                List<Finding> findingList;

                order = pair.Key;
                lma = CareProvider.FindByID(order.CareProviderID);
                anr = order.LANR;
                schein = order.Schein;
                findingList = pair.Value;

                List<Gebuehrennummer> gebuehrennummerList;

                gebuehrennummerList = new List<Gebuehrennummer>();

                //Accounted true and gebuehrennummerList fuellen
                foreach (Finding f in findingList)
                {
                    foreach (Result r in f.Results)
                    {
                        foreach (Gebuehrennummer g in r.Gebuehrennummern)
                        {
                            // Every fee number of a grouped finding is marked accounted, but only
                            // those flagged ToImport are passed on; an order with none flagged
                            // books nothing.
                            g.IsAccounted = true;
                            if (g.ToImport)
                                gebuehrennummerList.Add(g);
                        }
                    }
                }

                if (gebuehrennummerList.Count > 0)
                    _LeistungsService.CreateLeistungenFromLabGebuehrennummern(gebuehrennummerList, schein,
                        lma, anr, order.OrderDate);
            }
        }

        #endregion
    }
}

/*
 * Shows the patient participant directories that the Hausarzt+ service provides for a care
 * provider, cost center, quarter and contract, and lets the user run a check or an import on one
 * of them. The filter panel builds a PatientParticipantRequest, and LoadData stores the answer in
 * _Data. The paging control drives FillGrid, which copies one page of _Data into a DataSet bound
 * to ugData. The context menu acts on the active band-0 row. The test run saves a checked history,
 * and the import needs that history: it reconciles each listed patient with the stored
 * participations, writes changes through the service and prints a protocol.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using System.Collections;

using System.Data;

using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Tools;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Win;
using Infragistics.Win.UltraWinGrid;
using Dorrezo.Evlerio.Services.Legacy.Patient.Contract;
using Dorrezo.Evlerio.Beo.Analyses;
using Dorrezo.Evlerio.Beo.HausarztPlus.Analyses;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus;
using Dorrezo.Evlerio.Services;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using System.Drawing;


namespace Dorrezo.Evlerio.Module.HausarztPlus.PTV
{
    // Beo's Patient: the patient module's namespace Module.Patient would hide it here.
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;

    /// <summary>
    /// Ansicht des Pationenteilnehmerverzeichnisses
    /// </summary>
    [ToolboxItem(false)]
    public class ProvidedPatientParticipantView : PPPSubView, IDisposable
    {
        /// <summary>
        /// private declarations       
        /// </summary>
        #region

        /// <summary>
        /// Row Count per page
        /// </summary>
        private int _PagingMaxRowCount;

        /// <summary>
        /// Settings key
        /// </summary>
        private string _AnalysesListKey = "/System/ProvidedPatientParticipantView/";
        /// <summary>
        /// Settings Paging key
        /// </summary>
        private string _PagingKey = "PagingRowCount";
        /// <summary>
        /// Costcenter
        /// </summary>
        private CostCenterBase _CostCenter;
        /// <summary>
        /// Haausarzt+ service
        /// </summary>
        private Dorrezo.Evlerio.Client.Services.IHausarztPlusService _HaService;
        /// <summary>
        /// IUserManagerService
        /// </summary>
        private IUserManagementService _UMService;
        /// <summary>
        /// Daten
        /// </summary>
        private PatientParticipantResponse _Data;
        /// <summary>
        /// Last AccpetButton
        /// </summary>
        private IButtonControl _FormerAcceptButton = null;
        /// <summary>
        /// Disposed flag
        /// </summary>
        private bool _Disposed = false;
        #endregion
        /// <summary>
        /// Common windows dispose function
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // _Disposed makes every Dispose call after the first do nothing, so the handler is
            // removed and the base control disposed only once per instance.
            if (!_Disposed)
            {
                try
                {
                    if (disposing)
                    {
                        // Removing the handler means later cost center changes no longer call Init
                        // on this disposed view.
                        if (UmService != null)
                        {
                            UmService.CostCenterSelectionChanged -= new EventHandler(userService_CostCenterSelectionChanged);
                        }
                        // The main window's Enter key is handed back to the button saved by
                        // SetStartButtonAsAcceptButton(true). This happens only while the accept
                        // button still is btStart, so a button that another view has set in the
                        // meantime is left alone.
                        if (AppRuntime.MainWindow.AcceptButton == btStart) { SetStartButtonAsAcceptButton(false); }
                        if (components != null)
                        {
                            components.Dispose();
                        }
                    }
                }
                finally
                {
                    // The base runs in finally, so the base control is disposed even when the
                    // cleanup above throws. The line after the finally block is not reached in
                    // that case, so _Disposed stays false and a later call tries the cleanup
                    // again.
                    base.Dispose(disposing);
                }
                _Disposed = true;
            }
        }

        #region public declarations
        /// <summary>
        /// Constructor of class.
        /// </summary>
        public ProvidedPatientParticipantView()
        {
            // The designer controls must exist before Init fills the combos and configures the
            // paging control, so InitializeComponent comes first.
            InitializeComponent();
            if (UmService != null)
            {
                // Dispose removes this subscription again. When UmService is null at construction,
                // no cost center change ever reaches this view.
                UmService.CostCenterSelectionChanged += new EventHandler(userService_CostCenterSelectionChanged);
            }
            // Init puts the filter panel into its starting state. It also runs from
            // InitializeControls and on each cost center change, so it has to tolerate repeated
            // calls.
            Init();
        }
        #endregion

        #region Eventhandler
        /// <summary>
        /// DoCostCenterChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void userService_CostCenterSelectionChanged(object sender, EventArgs e)
        {
            // A new cost center makes the care provider list and the shown rows stale, so the
            // whole filter panel is rebuilt and the grid unbound. _Data itself is not touched
            // here.
            Init();
        }
        #endregion

        #region public properties
        /// <summary>
        /// currently selected cost center
        /// </summary>
        public CostCenterBase CostCenter
        {
            // This holds the cost center read by the last Init. btStart_Click and both context
            // menu actions send its ID, and the protocol printout receives the object itself.
            get { return _CostCenter; }
        }
        /// <summary> 
        /// Subview key of this type. 
        /// </summary> 
        public static string DefaultSubViewKey
        {
            get
            {
                // This returns the same constant text for every instance, so it can be read
                // without creating the view.
                return "ProvidedPatientParticipantView";
            }
        }
        #endregion

        #region private properties
        /// <summary>
        /// HausarztPlusService
        /// </summary>
        private Dorrezo.Evlerio.Client.Services.IHausarztPlusService HaService
        {
            get
            {
                // The service is resolved once and cached. In design mode no lookup happens and
                // null is returned. Outside design mode a missing service raises an exception
                // instead of returning null, so the import code can call the result directly.
                if (_HaService == null && !DesignMode)
                {
                    _HaService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IHausarztPlusService>();
                    if (_HaService == null)
                    {
                        throw new Exception("hp service not found.");
                    }
                }
                return _HaService;
            }
        }
        /// <summary>
        /// UserManagerService
        /// </summary>
        private IUserManagementService UMService
        {
            get
            {
                // The service is looked up lazily and cached. Unlike HaService there is no check
                // here, so an unregistered service yields null, and the lookup is repeated on the
                // next access while it stays null.
                if (_UMService == null)
                {
                    _UMService = ServiceManager.GetService<IUserManagementService>();
                }
                return _UMService;
            }
        }
        #endregion

        #region private methods
        /// <summary>
        /// Filling the grid with data.
        /// </summary>
        /// <param name="index"></param>
        private void FillGrid(KeyValuePair<int, int> index)
        {
            SetWaitCursor(true);

            // A fresh DataSet and table are built on every call and bound as a whole, so the grid
            // always shows exactly one page and its layout is set up again for the new binding.
            DataSet ds = new DataSet("PPP");
            DataTable participantinfoTable = new DataTable("participantinfo");
            // The container column carries the ProvidedParticipantInfo object itself, and
            // getSelectedEntry reads it back from the active row. The other columns are display
            // copies of its fields.
            participantinfoTable.Columns.Add("container", typeof(ProvidedParticipantInfo));
            participantinfoTable.Columns.Add("identifyingname", typeof(string));
            participantinfoTable.Columns.Add("year", typeof(int));
            participantinfoTable.Columns.Add("quarter", typeof(int));
            participantinfoTable.Columns.Add("version", typeof(int));
            participantinfoTable.Columns.Add("cpversion", typeof(int));
            participantinfoTable.Columns.Add("documentidentificator", typeof(string));

            // Key is the 1-based first row of the page and Value the inclusive last row, so i runs
            // over 0-based list positions. Example: with 25 entries, 10 rows per page and the
            // paging control reporting Key 21 and Value 30, i runs from 20 to 29, and the check
            // below stops adding rows after i = 24, so five rows appear.
            for (int i = index.Key - 1; i < index.Value; i++)
            {
                // This guards against an end index past the list, as on a short last page, where
                // indexing ParticipantInfo would otherwise throw.
                if (i < _Data.ParticipantInfo.Count)
                {
                    ProvidedParticipantInfo pi = _Data.ParticipantInfo[i];
                    DataRow dr = participantinfoTable.NewRow();
                    // The contract is looked up in the global contract registry. When the registry
                    // knows the identifier, the grid shows 'Name (identifier)'; otherwise it shows
                    // the raw identifier.
                    Dorrezo.Evlerio.Security.Wrapper.IntegratedCareContract icc = Dorrezo.Evlerio.Security.World.Instance.IntegratedCareContracts.getIntegratedCareContract(pi.IdentifyingName);

                    dr["container"] = pi;

                    dr["year"] = pi.Year;
                    dr["quarter"] = pi.Quarter;
                    if (icc != null)
                    {
                        dr["identifyingname"] = icc.Name + " (" + icc.IdentifyingName + ")";
                    }
                    else
                    {
                        dr["identifyingname"] = pi.IdentifyingName;
                    }
                    dr["version"] = pi.Version;
                    dr["cpversion"] = pi.CPVersion;
                    dr["documentidentificator"] = pi.DokumentIdentifikator;
                    participantinfoTable.Rows.Add(dr);
                }
            }
            ds.Tables.Add(participantinfoTable);
            if (Document != null)
            {
                // The caption carries the total entry count of _Data, not the page size. For
                // example, 23 entries show as 'caption (23)', while an empty list shows the plain
                // caption without brackets.
                Document.ChildWindow.ChangeSubViewCaption(Key, SR.ProvidedPatientParticipantView_Caption + (_Data.ParticipantInfo.Count > 0 ? " (" + _Data.ParticipantInfo.Count.ToString() + ")" : ""));
            }
            // Binding the DataSet makes the grid raise InitializeLayout, handled by
            // GridInitializeLayout, which hides the carrier columns and sets captions, widths and
            // sorting for this page.
            ugData.DataSource = ds;

            // Import PTV: DORREZO #948746
            // Set first Row active and selected
            if (ugData.Rows.Count > 0)
            {
                // Selecting and activating the first row makes the context menu usable at once,
                // because cmsContext_Opening cancels the menu while no row is active.
                ugData.Rows[0].Selected = true;
                ugData.ActiveRow = ugData.Rows[0];
            }

            SetWaitCursor(false);
        }
        /// <summary> 
        /// Retrieve ppp data of selected participation entry. 
        /// </summary> 
        /// <returns>Participation data.</returns> 
        internal ProvidedParticipantInfo getSelectedEntry()
        {
            // The result is null when no row is active or the active row is not in band 0. The
            // bound DataSet has a single table, so its rows are the band-0 rows that carry the
            // container cell.
            ProvidedParticipantInfo pppData = null;
            UltraGridRow activeRow = ugData.ActiveRow;
            if (activeRow != null)
            {
                if (activeRow.Band.Index == 0)
                {
                    // The cast relies on the container cell holding the ProvidedParticipantInfo
                    // that FillGrid stored there. Both the test run and the import take their
                    // request data from this object.
                    pppData = (ProvidedParticipantInfo)activeRow.Cells["container"].Value;
                }
            }
            return pppData;
        }
        /// <summary>
        /// Get CareProvider
        /// </summary>
        /// <returns></returns>
        internal CareProvider GetSelectedCareProvider()
        {
            // -1 stands for 'no selection' and is passed to CareProvider.FindByID unchanged.
            // btStart_Click goes on only when the lookup yields a care provider.
            long selectedValue = -1;
            // The type test keeps the cast from throwing when the combo holds items of another
            // type. Such items also yield -1.
            if (comboBoxCareProviders.SelectedIndex > -1 &&
                comboBoxCareProviders.SelectedItem is KeyValuePair<long, string>
                )
            {
                selectedValue = ((KeyValuePair<long, string>)comboBoxCareProviders.SelectedItem).Key;
            }

            return CareProvider.FindByID(selectedValue);
        }
        internal string GetSelectedContract()
        {
            string selectedValue = string.Empty;
            // Index 0 counts as no selection, as does an item that is not a string pair, and both
            // give an empty string. So the first entry of the combo is never returned as a
            // contract key.
            if (cmbContracts.SelectedIndex > 0 &&
                cmbContracts.SelectedItem is KeyValuePair<string, string>
                )
            {
                selectedValue = ((KeyValuePair<string, string>)cmbContracts.SelectedItem).Key;
            }

            return selectedValue;
        }
        /// <summary>
        /// Initial funtion
        /// </summary>
        internal void Init()
        {
            // The cost center must be read first. The care provider list filled below is built for
            // it, and requests and the import use its ID.
            _CostCenter = UmService.GetSelectedCostCenter();
            // The stored page size is read before it is handed to the paging control, so a size
            // chosen in an earlier session is restored for this user.
            LoadPagingMaxRowCount();
            _CountControl.RowCountPerPage = _PagingMaxRowCount;
            _CountControl.ShowExpandCollapse = true;

            // The period is put back into quarter mode on every re-initialization, which is the
            // only mode this view evaluates in btStart_Click.
            _rbQuarter.Checked = true;
            // Init runs on construction, on InitializeControls and on every cost center change,
            // so the list is cleared before AddRange. The combo is then set back to its first item.
            _cbQuartal.Items.Clear();
            // Index 0 selects the first of the generated quarter items. btStart_Click and the care
            // provider handler turn the selected item into a start date.
            _cbQuartal.Items.AddRange(StatisticHelper.GetQuarterItems(30, 0));
            _cbQuartal.SelectedIndex = 0;


            // The old binding is dropped and the combo disabled before StatisticHelper refills it
            // for the current cost center. A selection change caused by the refill runs
            // comboBoxCareProviders_SelectedIndexChanged, which refills the contract and VPID
            // combos.
            comboBoxCareProviders.DataSource = null;
            comboBoxCareProviders.Enabled = false;
            StatisticHelper.FillCareProviders(CostCenter, comboBoxCareProviders, false);
            // Unbinding empties the grid, so rows loaded for the previous cost center are not
            // shown next to the new filter values.
            ugData.DataSource = null;
        }
        /// <summary>
        /// Subview initial function
        /// </summary>
        public override void InitializeControls()
        {
            // Base initialization runs first and then Init, so the filter panel is rebuilt
            // whenever the host initializes the subview's controls.
            base.InitializeControls();
            Init();
        }
        /// <summary>
        /// Description
        /// </summary>
        /// <param name="r"></param>
        internal void LoadData(PatientParticipantRequest r)
        {
            // The wait cursor covers the service call. The service instance is fetched for this
            // call only and disposed by the using block once _Data holds the result.
            SetWaitCursor(true);

            // Import PTV: DORREZO #948746
            using (Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService hpService = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService>())
            {
                // Import PTV: DORREZO #948746
                _Data = hpService.GetProvidedPatientParticipantInfo(r);
            }

            // Only the total count is passed on here. LoadData does not call FillGrid itself; rows
            // reach the grid through FillGrid, which the paging handler and RefreshGrid call.
            SetPagingTotalRowCount(_Data.ParticipantInfo.Count);

            // Service messages are shown only when the list is empty; when entries exist they stay
            // unread in _Data. Each message becomes one 'Code - Information' line, so code 12 with
            // text 'x' gives the line '12 - x'.
            if (_Data.ParticipantInfo.Count == 0 && _Data.Messages != null && _Data.Messages.Count > 0)
            {
                StringBuilder remark = new StringBuilder();

                foreach (Dorrezo.Evlerio.Beo.HausarztPlus.Analyses.Message remarkInfo in _Data.Messages)
                {
                    remark.Append(remarkInfo.Code);
                    remark.Append(" - ");
                    remark.AppendLine(remarkInfo.Information);
                }

                if (!string.IsNullOrEmpty(remark.ToString()))
                {
                    MessageDialog.ShowError(remark.ToString());
                }
            }

            // Focus moves to the grid after loading, so keyboard navigation and the Enter key
            // start there.
            ugData.Focus();
            ugData.Select();

            SetWaitCursor(false);
        }
        /// <summary> 
        /// Load page-size for paging control. 
        /// </summary> 
        private void LoadPagingMaxRowCount()
        {
            // The container is looked up per user ID, so each user keeps a separate page size
            // under the path part of _AnalysesListKey.
            IPropertyContainer propContainer = AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath(_AnalysesListKey)), false);

            if (propContainer == null)
            {
                // A missing container is reported as ArgumentNullException. Because Init calls
                // this method, the exception aborts Init before the paging control gets its page
                // size.
                throw new ArgumentNullException("property container");
            }
            // The second argument is the fallback, so a user without a stored value gets 10 rows
            // per page.
            _PagingMaxRowCount = propContainer.GetInt32(UncPathHelper.ExtractKey(_PagingKey), 10);

        }
        /// <summary>
        /// Refresh grid
        /// </summary>
        internal void RefreshGrid()
        {
            // The current page bounds are read back from the paging control, so the grid shows the
            // same page of _Data again without a new service call.
            FillGrid(new KeyValuePair<int, int>(_CountControl.PageStartIndex, _CountControl.PageEndIndex));

            // Import PTV: DORREZO #948746
            // Set first Row active and selected
            if (ugData.Rows.Count > 0)
            {
                ugData.Rows[0].Selected = true;
                ugData.ActiveRow = ugData.Rows[0];
            }

        }
        /// <summary>
        /// Description
        /// </summary>
        /// <param name="enable"></param>
        public void SetStartButtonAsAcceptButton(bool enable)
        {
            // Enabling saves the window's current accept button and puts btStart in its place, so
            // Enter starts a load. Disabling restores the saved button. Calls must alternate: two
            // enables in a row would save btStart itself as the former button, and the original
            // button would not come back.
            if (enable)
            {
                _FormerAcceptButton = AppRuntime.MainWindow.AcceptButton;
                AppRuntime.MainWindow.AcceptButton = btStart;
                // Focus and selection move to btStart so that the keyboard input after showing the
                // view lands on the start button.
                btStart.Focus();
                btStart.Select();
            }
            else
            {
                AppRuntime.MainWindow.AcceptButton = _FormerAcceptButton;
            }
        }
        /// <summary> 
        /// Save page-size for paging control. 
        /// </summary> 
        private void SavePagingMaxRowCount()
        {
            // The same per-user container path is used as in LoadPagingMaxRowCount.
            IPropertyContainer propContainer = AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath(_AnalysesListKey)), false);

            if (propContainer == null)
            {
                throw new ArgumentNullException("property container");
            }
            // The key is written under _PagingKey as it stands, while the load side first passes
            // it through UncPathHelper.ExtractKey. Both must resolve to the same key for a saved
            // size to be read back.
            propContainer.SetInt32(_PagingKey, _PagingMaxRowCount);

            // The size is saved at once, so each page size change in the paging control costs one
            // save through the property service.
            AppRuntime.PropertyService.SaveProperties(propContainer);

        }
        /// <summary> 
        /// Set total row count of contact entities that are hit by search criteria and limited by security settings. 
        /// </summary> 
        /// <param name="totalRowCount">Total row count.</param> 
        public override void SetPagingTotalRowCount(int totalRowCount)
        {
            // The base behaviour is kept, and the paging control receives the same count, so its
            // page bounds refer to the entries in _Data.
            base.SetPagingTotalRowCount(totalRowCount);
            _CountControl.TotalRowCount = totalRowCount;
        }
        /// <summary> 
        /// Set/reset wait cursor to/from this subview. 
        /// </summary> 
        /// <param name="set">Flag to set/reset wait cursor.</param> 
        internal void SetWaitCursor(bool set)
        {
            // Both Cursor and UseWaitCursor are set, so child controls such as the grid show the
            // wait cursor too. Callers must call again with false; each loading method here does
            // so on its normal path.
            if (set)
            {
                this.Cursor = Cursors.WaitCursor;
                this.UseWaitCursor = true;
            }
            else
            {
                this.Cursor = Cursors.Default;
                this.UseWaitCursor = false;
            }
        }
        private void SizeGrid(UltraGridLayout layout)
        {
            // The weights add up to 100: contract 40, year and quarter 10 each, and the two
            // version columns 20 each. The hidden container and document columns get no weight.
            SortedList<string, int> colWeights = new SortedList<string, int>();
            colWeights.Add("identifyingname", 40);
            colWeights.Add("year", 10);
            colWeights.Add("quarter", 10);
            colWeights.Add("version", 20);
            colWeights.Add("cpversion", 20);

            GridHelper.StyleUltraGridLayout(layout, colWeights );
        }
        #endregion

        #region private event handlers
        /// <summary> 
        /// Paging event handler. 
        /// </summary> 
        /// <param name="sender">An object containing the event sender.</param> 
        /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param> 
        private void _CountControl_ExpandAll(object sender, EventArgs e)
        {
            // The true argument applies the expansion to descendant rows as well. CollapseAll
            // below works the same way in the other direction.
            ugData.Rows.ExpandAll(true);
        }
        /// <summary> 
        /// Paging event handler. 
        /// </summary> 
        /// <param name="sender">An object containing the event sender.</param> 
        /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param> 
        private void _CountControl_CollapseAll(object sender, EventArgs e)
        {
            ugData.Rows.CollapseAll(true);
        }

        private void btStart_Click(object sender, EventArgs e)
        {
            // The directory request is built from the filter panel and handed to LoadData. The
            // method stops with a message at the first missing piece. The ribbon refresh command
            // runs this method too, with null arguments.
            PatientParticipantRequest r = new PatientParticipantRequest();
            CareProvider selectedCareProvider = GetSelectedCareProvider();
            // When no care provider can be resolved, the click does nothing and shows no message.
            if (selectedCareProvider != null)
            {
                // A care provider ID of 0 is sent as -1. Both context menu actions map the ID the
                // same way.
                r.CareProviderId = selectedCareProvider.ID != 0 ? selectedCareProvider.ID : -1;
                r.CostCenterId = CostCenter.ID;
                // The start date comes from the selected quarter item, with DateTime.MinValue as
                // the third argument. The request's quarter index and year both come from this one
                // date, and the ICode search below compares quarter start dates against it.
                DateTime startDate = StatisticHelper.GetStartDate(_rbQuarter.Checked, _cbQuartal.SelectedItem as StatisticHelper.QuarterItem, DateTime.MinValue);
                r.Quarter = (int)new Quarter(startDate).QuarterIndex;
                r.Year = startDate.Year;
                // The contract is an empty string when nothing or the first combo entry is
                // selected.
                r.Contract = GetSelectedContract();
                // SelectedItem is null when the VPID list is empty. No ICode can be found then, so
                // no request is sent.
                if (cmbVPID.SelectedItem == null)
                {
                    // This is the same message as the empty ICode case below: no ICode is stored
                    // for this care provider in the selected quarter, so the directory could not
                    // be fetched.
                    MessageDialog.ShowInformation("Für das ausgewählte Quartal ist für den Behandler kein ICode hinterlegt. Ein Abrufen des Patiententeilnehmerverzeichnisses (PTV) konnte nicht durchgeführt werden");
                    return;
                }
                // The VPID is the combo item's text. It selects which of the care provider's ICode
                // entries are searched.
                r.VPID = cmbVPID.SelectedItem.ToString();

                // Wenn in Einstellungen vorhanden, dann MASTER-EBM-NR als I-Code verwenden.
                foreach (CareProviderHzVICodeData data in selectedCareProvider.HzVICodesForVPID(r.VPID))
                {
                    // Entries without a quarter (0 or less) are skipped. An entry matches when its
                    // quarter starts on the request's start date. The loop does not stop at a
                    // match, so with several matching entries the code of the last one is sent.
                    if (data.Quarter > 0 )
                    {
                        Quarter quarter = new Quarter(data.Quarter);
                        if (quarter.GetStartDate().Equals(startDate))
                        {
                            r.ICode = data.HzVICode;
                        }
                    }
                }

                // Without a matching entry ICode stays empty and no request is sent.
                if (string.IsNullOrEmpty(r.ICode))
                {
                    MessageDialog.ShowInformation("Für das ausgewählte Quartal ist für den Behandler kein ICode hinterlegt. Ein Abrufen des Patiententeilnehmerverzeichnisses (PTV) konnte nicht durchgeführt werden");
                    return;
                }


                // LoadData replaces _Data and resets the paging total, so the old result is gone
                // after this call.
                LoadData(r);
            }
        }

        private void CloseDocument(object sender, CommandEventArgs e)
        {
            // This is bound to the ribbon cancel command in OnShowUI. It closes the whole document
            // window, not only this subview.
            Document.ChildWindow.Close();
        }

        void _CountControl_PagingChanged(object sender, PagingChangedEventArgs e)
        {
            // The event's start and end are packed into a pair, the form FillGrid expects: 1-based
            // start and inclusive end.
            KeyValuePair<int, int> index = new KeyValuePair<int, int>(e.PageStartIndex, e.PageEndIndex);

            // A changed page size is stored immediately, so the next session starts with it.
            if (_PagingMaxRowCount != e.RowCountPerPage)
            {
                _PagingMaxRowCount = e.RowCountPerPage;
                SavePagingMaxRowCount();
            }

            // Any range with end at or above start, down to a single row where both are equal,
            // fills the grid. The pair (1, 0) is treated as an empty result: the grid is unbound
            // and the caption loses its count. Any other range with end below start changes
            // nothing.
            if (index.Value >= index.Key)
            {
                FillGrid(index);
            }
            else if (index.Key == 1 && index.Value == 0)
            {
                ugData.DataSource = null;
                if (Document != null)
                {
                    // The caption is reset without an entry count.
                    Document.ChildWindow.ChangeSubViewCaption(Key, SR.ProvidedPatientParticipantView);
                }
            }
        }

        private void comboBoxCareProviders_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The period is read the same way btStart_Click reads it, so the contract list matches
            // the quarter selected when the care provider changes. Changing only the quarter
            // afterwards does not refill it here.
            DateTime startDate = StatisticHelper.GetStartDate(_rbQuarter.Checked, _cbQuartal.SelectedItem as StatisticHelper.QuarterItem, DateTime.MinValue);
            long selectedValue = -1;
            // The same selection rule applies as in GetSelectedCareProvider: -1 when nothing or an
            // unexpected item is selected.
            if (comboBoxCareProviders.SelectedIndex > -1 &&
                comboBoxCareProviders.SelectedItem is KeyValuePair<long, string>
                )
            {
                selectedValue = ((KeyValuePair<long, string>)comboBoxCareProviders.SelectedItem).Key;
            }
            // The contract combo is refilled for this care provider and period. The boolean and
            // the trailing string argument are passed to StatisticHelper as given.
            StatisticHelper.FillContracts(cmbContracts, startDate, selectedValue, true, "VERT1482");

            // Import PTV: DORREZO #948746
            StatisticHelper.FillVPID(cmbVPID, selectedValue, false);

        }

        private void GridInitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Any exception is only written to Trace. A failure therefore leaves the layout partly
            // applied while the grid is still shown.
            try
            {
                // The grid is read-only: rows cannot be updated, a cell click selects the whole
                // row, and only one cell and one row can be selected at a time.
                e.Layout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
                e.Layout.Override.AllowRowSummaries = AllowRowSummaries.False;
                e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
                e.Layout.Override.ExpansionIndicator = ShowExpansionIndicator.CheckOnExpand;
                // SortMulti lets header clicks sort by several columns. The initial sort order is
                // set further down.
                e.Layout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
                // Merged cells combine equal adjacent values, such as a contract name repeated
                // over sorted rows, and draw the text in the visible part of the merged area.
                e.Layout.Override.MergedCellStyle = MergedCellStyle.Always;
                e.Layout.Override.MergedCellContentArea = MergedCellContentArea.VisibleRect;
                // Rows grow with their content up to three lines.
                e.Layout.Override.RowSizingAutoMaxLines = 3;
                e.Layout.Override.RowSizing = RowSizing.AutoFree;
                // Alternating rows get a light blue background.
                e.Layout.Override.RowAlternateAppearance.BackColor = Color.FromArgb(222, 231, 245);
                e.Layout.Override.SelectTypeCell = SelectType.Single;
                e.Layout.Override.SelectTypeRow = SelectType.Single;

                // Grid befuellen...
                e.Layout.AutoFitStyle = AutoFitStyle.None;
                // Row selectors are hidden, because a cell click already selects the row.
                e.Layout.Bands[0].Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
                // One entry gives '1 ' plus the singular text; any other count, zero included,
                // gives the number plus the plural text. The no-entry text applies only when
                // _AnalysesListKey is null. The count is that of the whole list in _Data, not of
                // the page.
                e.Layout.Bands[0].SummaryFooterCaption = _AnalysesListKey != null ? _Data.ParticipantInfo.Count == 1 ? "1 " + SR.ProvidedPatientParticipantView_Entry : _Data.ParticipantInfo.Count.ToString() + " " + SR.ProvidedPatientParticipantView_Entries : SR.ProvidedPatientParticipantView_NoEntry;
                // Hidden columns stay in the bound data, so getSelectedEntry can still read the
                // container object from the active row.
                e.Layout.Bands[0].Columns["container"].Hidden = true;
                e.Layout.Bands[0].Columns["documentidentificator"].Hidden = true;

                // The captions come from the resource strings, so the grid headers follow the UI
                // language.
                e.Layout.Bands[0].Columns["identifyingname"].Header.Caption = SR.ProvidedPatientParticipantView_Header_Contract;
                e.Layout.Bands[0].Columns["year"].Header.Caption = SR.ProvidedPatientParticipantView_Header_Year;
                e.Layout.Bands[0].Columns["quarter"].Header.Caption = SR.ProvidedPatientParticipantView_Header_Quarter;
                e.Layout.Bands[0].Columns["version"].Header.Caption = SR.ProvidedPatientParticipantView_Header_Version;
                e.Layout.Bands[0].Columns["cpversion"].Header.Caption = SR.ProvidedPatientParticipantView_Header_CPVersion;
                                
                // Import PTV: DORREZO #948746
                e.Layout.Bands[0].Columns["identifyingname"].MinWidth = 150;
                // The contract column may range from 150 to 500 pixels. The four numeric columns
                // are fixed at 100 by equal minimum and maximum widths and are right-aligned.
                e.Layout.Bands[0].Columns["identifyingname"].MaxWidth = 500;
                e.Layout.Bands[0].Columns["year"].MinWidth = 100;
                e.Layout.Bands[0].Columns["year"].MaxWidth = 100;
                e.Layout.Bands[0].Columns["year"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                e.Layout.Bands[0].Columns["quarter"].MinWidth = 100;
                e.Layout.Bands[0].Columns["quarter"].MaxWidth = 100;
                e.Layout.Bands[0].Columns["quarter"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                e.Layout.Bands[0].Columns["version"].MinWidth = 100;
                e.Layout.Bands[0].Columns["version"].MaxWidth = 100;
                e.Layout.Bands[0].Columns["version"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                e.Layout.Bands[0].Columns["cpversion"].MinWidth = 100;
                e.Layout.Bands[0].Columns["cpversion"].MaxWidth = 100;
                e.Layout.Bands[0].Columns["cpversion"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

                // Clearing first keeps sort columns from an earlier layout from piling up. Rows
                // are then sorted ascending (false means not descending) by contract, year and
                // quarter, and only within the bound page.
                e.Layout.Bands[0].SortedColumns.Clear();
                e.Layout.Bands[0].SortedColumns.Add("identifyingname", false);
                e.Layout.Bands[0].SortedColumns.Add("year", false);
                e.Layout.Bands[0].SortedColumns.Add("quarter", false);

                foreach (UltraGridColumn column in e.Layout.Bands[0].Columns)
                {
                    // Auto-size looks only at rows visible at layout time and is then clamped by
                    // the minimum and maximum widths set above. NoEdit lets cells be activated for
                    // selection but not edited.
                    column.PerformAutoResize(PerformAutoSizeType.VisibleRows);
                    column.CellActivation = Activation.NoEdit;
                }

                e.Layout.AutoFitStyle = AutoFitStyle.None;

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
        }

        private void GridResize(object sender, EventArgs e)
        {
            UltraGridLayout layout = ugData.DisplayLayout;
        }

        /// <summary> 
        /// Raises the  event. 
        /// </summary> 
        /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param> 
        protected override void OnShowUI(EventArgs e)
        {
            try
            {
                // The ribbon setup is wrapped, so a missing command or menu only ends up in Trace;
                // base.OnShowUI and the accept button change still run afterwards.
                UiService.ShowTab("ribbon.main");

                // The shared refresh command is pointed at this view's OnRefresh each time the
                // view is shown, and linked to the print refresh menu entry.
                ApplicationCommand cmd = UiService["General.Analyses.Refresh"];
                if (cmd != null)
                {
                    UiService.GetMenu("ribbon.print.refresh", "ribbon.centralprint.edit").LinkedCommand = cmd;
                    cmd.CommandHandler = OnRefresh;
                    cmd.Enabled = true;
                }

                // The ribbon cancel entry is bound to CloseDocument and enabled.
                cmd = UiService.BindCommand("ribbon.cancel", "Patient.RootData.Cancel", CloseDocument);
                cmd.Enabled = true;

                // Import PTV: DORREZO #948746
                if (ugData.ActiveRow != null)
                {
                    // Focus returns to the grid only when a row is active, as after a load.
                    ugData.Focus();
                }
            }
            catch (Exception ex)
            {

                System.Diagnostics.Trace.WriteLine(string.Format("OnShowUI (ProvidedPatientParticipantView): {0}", ex.Message));
            }
            base.OnShowUI(e);

            // While the view is shown, Enter runs btStart. OnHideUI undoes this, which keeps the
            // enable/disable calls alternating.
            SetStartButtonAsAcceptButton(true);
        }
        /// <summary> 
        /// Raises the  event. 
        /// </summary> 
        /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param> 
        protected override void OnHideUI(EventArgs e)
        {
            // The shared refresh command is disabled, so it cannot run this view's handler while
            // the view is hidden. OnShowUI rebinds and enables it.
            UiService["General.Analyses.Refresh"].Enabled = false;

            base.OnHideUI(e);

            // The accept button saved when the view was shown is restored.
            SetStartButtonAsAcceptButton(false);
        }
        /// <summary>
        /// cmdbind refresh handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnRefresh(object sender, CommandEventArgs e)
        {
            // A refresh repeats a start click with the current filter values. It reloads the list
            // from the service instead of only redrawing the grid page.
            btStart_Click(null, null);
        }

        private void GridAfterCellActivate(object sender, System.EventArgs e)
        {
            if (ugData.ActiveCell == null)
                return;

            if (ugData.ActiveCell.Column == null)
                return;

            // This acts only for a column keyed 'patient'. The row's patientid cell is read as
            // Int64 and the patient document is opened on the participation subview. The cell is
            // then deactivated and the row kept selected.
            if (string.Compare(ugData.ActiveCell.Column.Key, "patient") == 0)
            {
                Int64 patientId = (Int64)ugData.ActiveCell.Row.Cells["patientid"].Value;

                // open patient document
                PhrService.OpenPatientDocument(patientId, PatientSubviewChoice.ParticipationSubview);

                // Clearing ActiveCell lets a later click on the same cell activate it again and so
                // open the document again.
                ugData.ActiveCell.Refresh();
                ugData.ActiveCell = null;

                if (ugData.ActiveRow != null)
                {
                    ugData.ActiveRow.Selected = true;
                }
            }
        }

        private void ugData_AfterRowActivate(object sender, EventArgs e)
        {
            getSelectedEntry();
        }

        private void ugData_BeforeRowDeactivate(object sender, CancelEventArgs e)
        {
        }

        private void ugData_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if (e.ReInitialize)
            {
                return;
            }

            try
            {
                UltraGridBand band = e.Row.Band;
                UltraGridBand queryBand = ugData.DisplayLayout.Bands[0];
            }
            catch (ArgumentException)
            {
            }
        }

        private void ugData_Leave(object sender, System.EventArgs e)
        {
        }

        private void ugData_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                UltraGridRow activeRow = GridHelper.GetRowAtPoint(ugData, e.Location);
                if (activeRow != null)
                {
                    int bandIndex = activeRow.Band.Index;
                }
            }
        }

        private void ugData_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Right-clicking a row selects and activates it before the context menu opens. The
            // test run and the import then act on the clicked row, and cmsContext_Opening finds an
            // active row.
            if (e.Button == MouseButtons.Right)
            {
                UltraGridRow row = Dorrezo.Evlerio.Client.Tools.GridHelper.GetRowAtPoint(this.ugData, e.Location);
                if (row != null)
                {
                    row.Selected = true;
                    ugData.ActiveRow = row;
                }
            }
        }

        private void cmsContext_Opening(object sender, CancelEventArgs e)
        {
           // The menu is cancelled when no band-0 row is active, so both menu actions start with a
           // selected directory entry.
           if (getSelectedEntry() == null)
            {
                    e.Cancel = true;
                    return;
            }

        }

        // Import PTV... Start
        private void _rbQuarter_CheckedChanged(object sender, EventArgs e)
        {
            // The quarter combo is usable only while quarter mode is checked.
            _cbQuartal.Enabled = _rbQuarter.Checked;
        }
        private void tsmiTestRunReport_Click(object sender, EventArgs e)
        {
            // This runs the check (test run) for the selected directory entry and shows the result
            // list. On OK the result is saved as PTV history, which tsmiPTVImport_Click requires
            // before it imports the same entry.
            ProvidedParticipantInfo pppData = getSelectedEntry();

            if (pppData != null)
            {
                bool runTestRun = true;
                // A confirmation is asked only when CPVersion is positive and equals Version, and
                // the dialog defaults to No (Button2). Example: Version 3 with CPVersion 3 asks
                // first; Version 4 with CPVersion 3 runs straight away; CPVersion 0 never asks.
                if (pppData.CPVersion > 0)
                {
                    if (pppData.Version.Equals(pppData.CPVersion))
                    {
                        if (MessageDialog.YesNo(this, SR.ProvidedPatientParticipantView_AskForLoadPTV, MessageBoxDefaultButton.Button2 ) == DialogResult.No)
                        {
                            runTestRun = false;
                        }
                    }
                }

                if (runTestRun)
                {

                    PatientParticipantRequest r = new PatientParticipantRequest();
                    CareProvider selectedCareProvider = GetSelectedCareProvider();
                    // The care provider comes from the combo. Contract, document identifier,
                    // ICode, LANR, VPID, quarter and year come from the selected entry, not from
                    // the filter panel.
                    r.CareProviderId = selectedCareProvider.ID != 0 ? selectedCareProvider.ID : -1;
                    r.Contract = pppData.IdentifyingName;
                    r.CostCenterId = CostCenter.ID;
                    r.DocumentIdentificator = pppData.DokumentIdentifikator;
                    r.ICode = pppData.iCode;
                    r.LANR = pppData.LANr;
                    r.VPID = pppData.VPID;
                    r.Quarter = pppData.Quarter;
                    r.Year = pppData.Year;

                    // The wait cursor covers the service call and the modal dialog, and it is
                    // reset after the service is disposed.
                    SetWaitCursor(true);

                    using (Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService service = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService>())
                    {
                        // The check result is kept apart from _Data, so the grid and paging
                        // still read ParticipantInfo from the directory response.
                        PatientParticipantResponse checkData = service.GetPatientParticipantInfo(r);
                        // Nothing is shown when the service returns null or an empty patient list.
                        if ((checkData != null)
                            && (checkData.Patients.Count > 0))
                        {

                            PatientParticipantCheckList ppChkList = new PatientParticipantCheckList(checkData);
                            if (ppChkList != null)
                            {
                                // The list is shown modal to this view, and only OK stores the
                                // check result.
                                if (ppChkList.ShowDialog(this) == DialogResult.OK)
                                {
                                    // PTVHistoryToDB stores the checked data; its return value is
                                    // not used here.
                                    service.PTVHistoryToDB(checkData);
                                }
                            }
                        }

                    }
                    // The cursor is reset on every path that entered the test run branch,
                    // including an empty or cancelled check.
                    SetWaitCursor(false);
                }

            }


        }
        private void tsmiPTVImport_Click(object sender, EventArgs e)
        {
            // doUpdateDB is set to true here and not changed anywhere in this method, so every
            // write guarded by it runs.
            bool doUpdateDB = true;
            ProvidedParticipantInfo pppData = getSelectedEntry();
            if (pppData != null)
            {
                // The same confirmation rule applies as in the test run: it is asked only when
                // CPVersion is positive and equals Version, with No as default.
                bool doImport = true;
                if (pppData.CPVersion > 0)
                {
                    if (pppData.Version.Equals(pppData.CPVersion))
                    {
                        if (MessageDialog.YesNo(this, SR.ProvidedPatientParticipantView_AskForLoadPTV, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        {
                            doImport = false;
                        }
                    }

                }

                if (doImport)
                {


                    SetWaitCursor(true);
                    using (Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService service = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService>())
                    {

                        PatientParticipantRequest r = new PatientParticipantRequest();
                        CareProvider selectedCareProvider = GetSelectedCareProvider();
                        // A care provider ID of 0 is sent as -1, as in btStart_Click.
                        r.CareProviderId = selectedCareProvider.ID != 0 ? selectedCareProvider.ID : -1;
                        r.CostCenterId = CostCenter.ID;
                        r.Contract = pppData.IdentifyingName;
                        r.CostCenterId = CostCenter.ID;
                        r.ICode = pppData.iCode;
                        r.LANR = pppData.LANr;
                        r.VPID = pppData.VPID;
                        // The entry's quarter, built from its quarter index and year, is the
                        // reference for refusing an import when a newer history exists.
                        Quarter q = new Quarter((QuarterIndex)pppData.Quarter, pppData.Year);
                        // The first history query is made before the document identifier, quarter
                        // and year are set on the request. If any returned history starts after
                        // this entry's quarter start, importing the older directory is refused.
                        List<PatientParticipantResponse>  ppHistory = service.PTVHistoryGetList(r);
                        if (ppHistory != null)
                        {
                            if (ppHistory.Exists(p => p.QuarterStartDate > q.GetStartDate()))
                            {
                                // The message says that newer directories have already been
                                // fetched, so an older one can no longer be imported. The cursor
                                // is reset before the return.
                                MessageDialog.ShowInformation("Sie haben bereits neuere Patiententeilnehmerverzeichnisse abgerufen. Ein Import eines älteren PTVs ist nicht mehr möglich.");
                                SetWaitCursor(false);
                                return;
                            }
                        }
                        // The second history query is made with the document identifier, quarter
                        // and year of the selected entry set on the request.
                        r.DocumentIdentificator = pppData.DokumentIdentifikator;
                        r.Quarter = pppData.Quarter;
                        r.Year = pppData.Year;
                        ppHistory = service.PTVHistoryGetList(r);
                        // Without a stored history for this request the import stops with a
                        // message asking for a test run first. tsmiTestRunReport_Click is what
                        // stores such a history.
                        if (ppHistory == null || ppHistory.Count == 0)
                        {
                            MessageDialog.ShowInformation("Sie müssen erst einen Prüflauf vor dem Import durchführen");
                            SetWaitCursor(false);
                            return;
                        }
                        // The patient list is fetched again for the import; nothing happens when
                        // the answer is null or has no patients.
                        PatientParticipantResponse importData = service.GetPatientParticipantInfo(r);
                        if ((importData != null)
                            && (importData.Patients.Count > 0))
                        {
                            // The import is tied to the first history entry returned by the second
                            // query.
                            importData.PTVHistoryId = ppHistory[0].PTVHistoryId;
                            // The final confirmation names the contract, the quarter/year, the
                            // care provider and the VPID. Any answer other than Yes ends the
                            // import without changes.
                            if (MessageDialog.YesNo(this, "Möchten Sie wirklich das PTV für den Vertrag " + r.Contract + " und das Quartal " + pppData.Quarter.ToString() + "/" + pppData.Year.ToString() + " für den Behandler " + selectedCareProvider.ToString() + " (" + pppData.VPID + ")  importieren?" ) == DialogResult.Yes)
                            {
                                // Yes means a full import, No a standard import, and Cancel stops;
                                // the default is No. FullImport is assigned before the cancel
                                // test, but after a cancel nothing reads it.
                                DialogResult dr = MessageDialog.YesNoCancel(this, "Möchten Sie einen Vollimport <Ja> oder einen Standardimport <Nein> durchführen?", MessageBoxDefaultButton.Button2);
                                importData.FullImport = dr.Equals(DialogResult.Yes);

                                if (dr != DialogResult.Cancel)
                                {
                                    // The check list is built from importData but not shown.
                                    // SetTestRunReportData prepares its data, and the list's Data
                                    // replaces importData, so the loops below work on that
                                    // prepared version.
                                    PatientParticipantCheckList ppChkList = new PatientParticipantCheckList(importData);
                                    if (ppChkList != null)
                                    {
                                        ppChkList.SetTestRunReportData();
                                        importData = ppChkList.Data;
                                        // This collects '|'-separated special-case entries, at
                                        // most one per membership ID, through AddSpecialCase.
                                        string specialCases = string.Empty;

                                        // Protocol entries are keyed by their sort criteria and
                                        // kept in key order. Each insert is guarded by ContainsKey
                                        // because SortedList.Add throws on a duplicate key, so the
                                        // first entry for a key wins.
                                        SortedList<string, PTVImportProtocolData> import = new SortedList<string, PTVImportProtocolData>();
                                        // ppas is the stored participation that is matched or
                                        // created for the current patient. It is reset per patient
                                        // in the loop and reused later for replacing another
                                        // provider's participation.
                                        PatientParticipation ppas = null;

                                        // Patients are processed grouped by state, in the enum's
                                        // declaration order. Each patient falls into exactly one
                                        // group, the one matching its State.
                                        foreach (ParticipationState state in Enum.GetValues(typeof(ParticipationState)))
                                        {
                                            var pps = importData.Patients.PatientList.FindAll(p => p.State.Equals(state));
                                            {
                                                foreach (PatientParticipant pp in pps)
                                                {
                                                    // Patients that are also in the not-in-VSW list are
                                                    // skipped here and handled after this loop.
                                                    if (!importData.Patients.PatientListNotInVSW.Exists(p => p.PatientId.Equals(pp.PatientId)))
                                                    {
                                                        bool handleData = false;
                                                        ppas = null;
                                                        ChangedData changedData = ChangedData.Unchanged;
                                                        // participationStatus keeps the enum default unless
                                                        // a branch below sets it. It is only passed on to
                                                        // UpdatePhrContractEntry.
                                                        ParticipationStatus participationStatus = default(ParticipationStatus);

                                                        // In a standard import, existing participations are
                                                        // matched by contract and care provider and only
                                                        // their dates are adjusted. Without any stored
                                                        // participation, new ones are created. Patients in
                                                        // TestRun state are evaluated but not saved.
                                                        if (!importData.FullImport)
                                                        {

                                                            if ((pp.Participations != null) && (pp.Participations.Count > 0))
                                                            {



                                                                switch (pp.State)
                                                                {
                                                                    case ParticipationState.Requested:
                                                                        // A requested patient first matches a participation
                                                                        // with the same contract and provider and exactly
                                                                        // the same start date.
                                                                        ppas = pp.Participations.Find(p =>
                                                                                                        p.IdentifyingContractName.Equals(pp.Contract) &&
                                                                                                        p.CareProviderId.Equals(importData.CareProviderId) &&
                                                                                                        p.ParticipationFrom.HasValue &&
                                                                                                        p.ParticipationFrom.Equals(pp.ParticipationFrom)
                                                                                                     );

                                                                        // This is the fallback for new participations that
                                                                        // have a start date: a participation that was
                                                                        // requested but never started.
                                                                        if ((ppas == null) && (pp.GroupState == PTVGroupState.NewParticipation) && (pp.ParticipationFrom != DateTime.MinValue))
                                                                        {
                                                                            ppas = pp.Participations.Find(p =>
                                                                                            p.IdentifyingContractName.Equals(pp.Contract) &&
                                                                                            p.CareProviderId.Equals(importData.CareProviderId) &&
                                                                                            p.ParticipationRequested.HasValue &&
                                                                                            !p.ParticipationFrom.HasValue
                                                                                         );
                                                                        }
                                                                        if (ppas != null)
                                                                        {
                                                                            // The start date is taken over in two cases: when
                                                                            // the directory's start equals the import start and
                                                                            // differs from the stored one, or when the stored
                                                                            // record was only requested and the directory now
                                                                            // gives a start. Example: a record with a request
                                                                            // date but no From, and a directory From on the
                                                                            // quarter start, gets that From.
                                                                            if ((pp.ParticipationFrom.Equals(importData.From) && ppas.ParticipationFrom != pp.ParticipationFrom) || (ppas.ParticipationRequested.HasValue && !ppas.ParticipationFrom.HasValue && pp.ParticipationFrom > DateTime.MinValue))
                                                                            {

                                                                                // TestRun patients only get the change flags; their
                                                                                // stored dates stay as they are.
                                                                                if (pp.PTVState != PTVState.TestRun)
                                                                                {
                                                                                    ppas.ParticipationFrom = pp.ParticipationFrom;
                                                                                }
                                                                                changedData |= ChangedData.State | ChangedData.From;
                                                                                handleData = true;
                                                                            }

                                                                            // An end date is applied when the directory has one
                                                                            // and the stored end is missing or falls on another
                                                                            // day. The cancellation date then becomes today.
                                                                            if (pp.ParticipationUntil > DateTime.MinValue)
                                                                            {
                                                                                if ((!ppas.ParticipationUntil.HasValue) ||
                                                                                    (ppas.ParticipationUntil.HasValue && ppas.ParticipationUntil.Value.Date != pp.ParticipationUntil.Date))
                                                                                {

                                                                                    if (pp.PTVState != PTVState.TestRun)
                                                                                    {
                                                                                        ppas.ParticipationUntil = pp.ParticipationUntil;
                                                                                        ppas.PatientCancellationDate = DateTime.Today;
                                                                                    }
                                                                                    changedData |= ChangedData.Until | ChangedData.Cancelled;
                                                                                    handleData = true;
                                                                                    // A reason given by the directory marks the
                                                                                    // participation as a conflict.
                                                                                    if (!string.IsNullOrEmpty(pp.Reason))
                                                                                    {
                                                                                        ppas.ParticipationInfo = ParticipationInfoType.Conflict;
                                                                                    }
                                                                                }
                                                                            }
                                                                            // Status Current is set whenever a matching
                                                                            // participation was found, even when none of its
                                                                            // dates changed.
                                                                            participationStatus = ParticipationStatus.Current;

                                                                        }
                                                                        break;

                                                                    case ParticipationState.Active:
                                                                        // An active patient matches any started
                                                                        // participation of the same contract and provider.
                                                                        ppas = pp.Participations.Find(p =>
                                                                                                        p.IdentifyingContractName.Equals(pp.Contract) &&
                                                                                                        p.CareProviderId.Equals(importData.CareProviderId) &&
                                                                                                        p.ParticipationFrom.HasValue
                                                                                                     );

                                                                        if (ppas != null)
                                                                        {
                                                                            if (pp.ParticipationUntil > DateTime.MinValue)
                                                                            {
                                                                                if ((!ppas.ParticipationUntil.HasValue) ||
                                                                                    (ppas.ParticipationUntil.HasValue && ppas.ParticipationUntil.Value.Date != pp.ParticipationUntil.Date))
                                                                                {

                                                                                    if (pp.PTVState != PTVState.TestRun)
                                                                                    {
                                                                                        ppas.ParticipationUntil = pp.ParticipationUntil;
                                                                                        ppas.PatientCancellationDate = DateTime.Today;
                                                                                    }
                                                                                    // Here the status becomes Cancelled only when the
                                                                                    // end date actually changes.
                                                                                    changedData |= ChangedData.State | ChangedData.Until;
                                                                                    handleData = true;
                                                                                    if (!string.IsNullOrEmpty(pp.Reason))
                                                                                    {
                                                                                        ppas.ParticipationInfo = ParticipationInfoType.Conflict;
                                                                                    }
                                                                                    participationStatus = ParticipationStatus.Cancelled;
                                                                                }
                                                                            }
                                                                        }
                                                                        break;

                                                                    case ParticipationState.Requested90Days:
                                                                        // Requested90Days only locates the participation.
                                                                        // handleData stays false, so in a standard import
                                                                        // such a patient is neither saved nor logged unless
                                                                        // it is a test run entry.
                                                                        ppas = pp.Participations.Find(p =>
                                                                                                        p.IdentifyingContractName.Equals(pp.Contract) &&
                                                                                                        p.CareProviderId.Equals(importData.CareProviderId) &&
                                                                                                        p.ParticipationRequested.HasValue
                                                                                                     );
                                                                        break;

                                                                    case ParticipationState.Rejected:
                                                                        // A rejected patient matches a participation that
                                                                        // was only requested: no start, no end and no
                                                                        // earlier decline.
                                                                        ppas = pp.Participations.Find(p =>
                                                                                                        p.IdentifyingContractName.Equals(pp.Contract) &&
                                                                                                        p.CareProviderId.Equals(importData.CareProviderId) &&
                                                                                                        !p.ParticipationFrom.HasValue &&
                                                                                                        !p.ParticipationUntil.HasValue &&
                                                                                                        p.ParticipationRequested.HasValue &&
                                                                                                        !p.ParticipationDeclined.HasValue
                                                                                                     );

                                                                        if (ppas != null)
                                                                        {
                                                                            if (pp.PTVState != PTVState.TestRun)
                                                                            {
                                                                                // The directory's rejection date becomes the decline
                                                                                // date of the stored participation.
                                                                                ppas.ParticipationDeclined = pp.ParticipationRejected;
                                                                            }
                                                                            changedData |= ChangedData.Rejected | ChangedData.State;
                                                                            handleData = true;
                                                                            if (!string.IsNullOrEmpty(pp.Reason))
                                                                            {
                                                                                ppas.ParticipationInfo = ParticipationInfoType.Conflict;
                                                                            }

                                                                            // Status Declined is set only when a matching
                                                                            // participation was found.
                                                                            participationStatus = ParticipationStatus.Declined;
                                                                        }
                                                                        break;
                                                                    case ParticipationState.Cancelled:
                                                                        // A cancelled patient matches a participation that
                                                                        // was started or requested; only its cancellation
                                                                        // date is set to today.
                                                                        ppas = pp.Participations.Find(p =>
                                                                                                        p.IdentifyingContractName.Equals(pp.Contract) &&
                                                                                                        p.CareProviderId.Equals(importData.CareProviderId) &&
                                                                                                        (p.ParticipationFrom.HasValue || p.ParticipationRequested.HasValue)
                                                                                                     );
                                                                        if (ppas != null)
                                                                        {
                                                                            if (pp.PTVState != PTVState.TestRun)
                                                                            {
                                                                                ppas.PatientCancellationDate = DateTime.Today;
                                                                            }
                                                                            changedData |= ChangedData.State;
                                                                            handleData = true;
                                                                            if (!string.IsNullOrEmpty(pp.Reason))
                                                                            {
                                                                                ppas.ParticipationInfo = ParticipationInfoType.Conflict;
                                                                            }

                                                                            participationStatus = ParticipationStatus.Declined;
                                                                        }
                                                                        break;
                                                                }

                                                            }
                                                            else
                                                            {
                                                                // Neu anlegen
                                                                switch (pp.State)
                                                                {

                                                                    // Without stored participations, new ones are
                                                                    // created. handleData is set at once, so the patient
                                                                    // appears in the protocol even when no participation
                                                                    // can be created.
                                                                    case ParticipationState.Requested:
                                                                        handleData = true;
                                                                        changedData = ChangedData.From | ChangedData.State;

                                                                        if (pp.PatientId > 0)
                                                                        {
                                                                            // A new requested participation is created only when
                                                                            // its start equals the import's start and the care
                                                                            // provider takes part in the contract at that date.
                                                                            // Otherwise ppas stays null and the save step skips
                                                                            // the patient.
                                                                            if (pp.ParticipationFrom.Equals(importData.From))
                                                                            {
                                                                                Dorrezo.Evlerio.Security.Wrapper.CareProviderParticipation careProviderParticipation = selectedCareProvider.getCareProviderParticipation(pp.Contract, importData.CostCenterId, pp.ParticipationFrom);

                                                                                if (careProviderParticipation != null)
                                                                                {

                                                                                    PatientParticipation patientParticipation = new PatientParticipation();

                                                                                    patientParticipation.CareProviderId = importData.CareProviderId;
                                                                                    patientParticipation.CareProviderParticipationID = careProviderParticipation.CareProviderParticipationId;
                                                                                    patientParticipation.CostCenterId = importData.CostCenterId;
                                                                                    patientParticipation.IdentifyingContractName = importData.Contract;
                                                                                    patientParticipation.ParticipationFrom = pp.ParticipationFrom;
                                                                                    patientParticipation.PatientId = pp.PatientId;
                                                                                    // The privacy acknowledgement is set to today, proxy
                                                                                    // is off, and handover and receipt are left empty.
                                                                                    // The other create branches use the same defaults.
                                                                                    patientParticipation.PrivacyPolicyAcknowledged = DateTime.Today;
                                                                                    patientParticipation.IsParticipationByProxy = false;
                                                                                    patientParticipation.ParticipationInfo = ParticipationInfoType.None;
                                                                                    patientParticipation.HandedOver = null;
                                                                                    patientParticipation.Received = null;

                                                                                    ppas = patientParticipation;
                                                                                    // The new participation is added to the patient's
                                                                                    // list, so anything later that reads
                                                                                    // pp.Participations sees it.
                                                                                    pp.Participations.Add(patientParticipation);
                                                                                }
                                                                            }
                                                                        }

                                                                        participationStatus = ParticipationStatus.Current;

                                                                        break;

                                                                    case ParticipationState.Requested90Days:
                                                                        handleData = true;
                                                                        changedData = ChangedData.Requested | ChangedData.State;

                                                                        // Like the other create branches, the care
                                                                        // provider's participation is looked up at
                                                                        // pp.ParticipationFrom.
                                                                        if (pp.PatientId > 0)
                                                                        {
                                                                            Dorrezo.Evlerio.Security.Wrapper.CareProviderParticipation careProviderParticipation = selectedCareProvider.getCareProviderParticipation(pp.Contract, importData.CostCenterId, pp.ParticipationFrom);

                                                                            if (careProviderParticipation != null)
                                                                            {
                                                                                PatientParticipation patientParticipation = new PatientParticipation();

                                                                                patientParticipation.CareProviderId = importData.CareProviderId;
                                                                                patientParticipation.CareProviderParticipationID = careProviderParticipation.CareProviderParticipationId;
                                                                                patientParticipation.CostCenterId = importData.CostCenterId;
                                                                                patientParticipation.IdentifyingContractName = pp.Contract;
                                                                                patientParticipation.ParticipationRequested = pp.ParticipationRequested;
                                                                                patientParticipation.PatientId = pp.PatientId;
                                                                                patientParticipation.PrivacyPolicyAcknowledged = DateTime.Today;
                                                                                patientParticipation.IsParticipationByProxy = false;
                                                                                patientParticipation.ParticipationInfo = ParticipationInfoType.None;
                                                                                patientParticipation.HandedOver = null;
                                                                                patientParticipation.Received = null;

                                                                                ppas = patientParticipation;
                                                                                pp.Participations.Add(patientParticipation);
                                                                            }
                                                                        }

                                                                        break;

                                                                    case ParticipationState.Rejected:
                                                                        handleData = true;
                                                                        changedData = ChangedData.Rejected | ChangedData.State;

                                                                        if (pp.PatientId > 0)
                                                                        {
                                                                            Dorrezo.Evlerio.Security.Wrapper.CareProviderParticipation careProviderParticipation = selectedCareProvider.getCareProviderParticipation(pp.Contract, importData.CostCenterId, pp.ParticipationFrom);

                                                                            if (careProviderParticipation != null)
                                                                            {

                                                                                PatientParticipation patientParticipation = new PatientParticipation();

                                                                                patientParticipation.CareProviderId = importData.CareProviderId;
                                                                                patientParticipation.CareProviderParticipationID = careProviderParticipation.CareProviderParticipationId;
                                                                                patientParticipation.CostCenterId = importData.CostCenterId;
                                                                                patientParticipation.IdentifyingContractName = pp.Contract;


                                                                                // A missing request date (MinValue) falls back to
                                                                                // today, so a new rejected participation always has
                                                                                // a request date.
                                                                                DateTime pr = pp.ParticipationRequested > DateTime.MinValue ? pp.ParticipationRequested : DateTime.Today;

                                                                                patientParticipation.ParticipationRequested = pr;
                                                                                patientParticipation.ParticipationDeclined = pp.ParticipationRejected;
                                                                                patientParticipation.PatientId = pp.PatientId;
                                                                                // Import PTV: DORREZO #948746
                                                                                patientParticipation.PrivacyPolicyAcknowledged = DateTime.Today;
                                                                                patientParticipation.IsParticipationByProxy = false;
                                                                                // New rejected participations are flagged as a
                                                                                // conflict from the start.
                                                                                patientParticipation.ParticipationInfo = ParticipationInfoType.Conflict;
                                                                                patientParticipation.HandedOver = null;
                                                                                patientParticipation.Received = null;

                                                                                ppas = patientParticipation;
                                                                                pp.Participations.Add(patientParticipation);

                                                                            }
                                                                            // Status Declined is set only for a known patient
                                                                            // (ID above 0).
                                                                            participationStatus = ParticipationStatus.Declined;
                                                                        }
                                                                        break;
                                                                }

                                                            }

                                                            // Whatever the branch decided, TestRun patients are
                                                            // not saved; they are logged separately under the
                                                            // special sort key below.
                                                            if (pp.PTVState == PTVState.TestRun)
                                                            {
                                                                handleData = false;
                                                            }
                                                        }
                                                        else if (importData.FullImport)
                                                        {
                                                            // In a full import, an open participation of the
                                                            // contract and provider is updated. Without one a
                                                            // new participation is created, except for active
                                                            // patients handled through their candidate IDs
                                                            // below.
                                                            bool isParticipationUpdate = true;
                                                            if ((pp.Participations != null) && (pp.Participations.Count > 0))
                                                            {
                                                                // Open means not declined and with either no end or
                                                                // an end at or after now. A participation that ended
                                                                // yesterday is not matched, so a new one is created
                                                                // instead.
                                                                ppas = pp.Participations.Find(p => p.IdentifyingContractName.Equals(pp.Contract) && p.CareProviderId.Equals(importData.CareProviderId) && (p.ParticipationDeclined.HasValue == false && (p.ParticipationUntil.HasValue == false || p.ParticipationUntil.Value >= DateTime.Now )));

                                                                if (ppas != null)
                                                                {
                                                                    isParticipationUpdate = false;

                                                                    switch (pp.State)
                                                                    {
                                                                        case ParticipationState.Requested:
                                                                            // A participation held by proxy is noted as special
                                                                            // case PROXY and then turned into a normal
                                                                            // participation.
                                                                            if (ppas.IsParticipationByProxy)
                                                                            {
                                                                                specialCases = AddSpecialCase(pp, specialCases, "PROXY");
                                                                            }
                                                                            ppas.IsParticipationByProxy = false;

                                                                            ppas.ParticipationInfo = ParticipationInfoType.None;
                                                                            if (pp.ParticipationFrom > DateTime.MinValue)
                                                                            {
                                                                                if (ppas.ParticipationRequested.HasValue &&
                                                                                    !ppas.ParticipationFrom.HasValue)
                                                                                {
                                                                                    // The state flag is raised only when the stored
                                                                                    // record was requested but not started and the
                                                                                    // directory gives a start.
                                                                                    changedData |= ChangedData.State;
                                                                                }
                                                                            }

                                                                            // Any difference overwrites the stored start with
                                                                            // the directory's value, MinValue included.
                                                                            if (!ppas.ParticipationFrom.HasValue || (ppas.ParticipationFrom.HasValue && pp.ParticipationFrom != ppas.ParticipationFrom.Value))
                                                                            {
                                                                                ppas.ParticipationFrom = pp.ParticipationFrom;
                                                                                changedData |= ChangedData.From;
                                                                            }

                                                                            if (pp.ParticipationUntil > DateTime.MinValue)
                                                                            {
                                                                                if (!ppas.ParticipationUntil.HasValue || (ppas.ParticipationUntil.HasValue && ppas.ParticipationUntil.Value.Date != pp.ParticipationUntil.Date))
                                                                                {
                                                                                    ppas.ParticipationUntil = pp.ParticipationUntil;
                                                                                    ppas.PatientCancellationDate = DateTime.Today;
                                                                                    changedData |= ChangedData.Until | ChangedData.State;
                                                                                }
                                                                            }
                                                                            participationStatus = ParticipationStatus.Current;
                                                                            // handleData follows the change flags, so an open
                                                                            // participation that matches the directory in every
                                                                            // date is neither saved nor logged.
                                                                            handleData = changedData > ChangedData.Unchanged;

                                                                            break;

                                                                        case ParticipationState.Active:
                                                                            // Active patients get the same start and end rules
                                                                            // as requested ones, but the proxy flag and the
                                                                            // participation info are not reset.
                                                                            if (!ppas.ParticipationFrom.HasValue ||
                                                                                (ppas.ParticipationFrom.HasValue && pp.ParticipationFrom != ppas.ParticipationFrom.Value)
                                                                               )
                                                                            {
                                                                                ppas.ParticipationFrom = pp.ParticipationFrom;
                                                                                changedData |= ChangedData.From;
                                                                            }
                                                                            if (pp.ParticipationUntil > DateTime.MinValue)
                                                                            {
                                                                                if (!ppas.ParticipationUntil.HasValue || (ppas.ParticipationUntil.HasValue && ppas.ParticipationUntil.Value.Date != pp.ParticipationUntil.Date))
                                                                                {
                                                                                    ppas.ParticipationUntil = pp.ParticipationUntil;
                                                                                    ppas.PatientCancellationDate = DateTime.Today;
                                                                                    changedData |= ChangedData.Until | ChangedData.State;
                                                                                    if (!string.IsNullOrEmpty(pp.Reason))
                                                                                    {
                                                                                        ppas.ParticipationInfo = ParticipationInfoType.Conflict;
                                                                                    }
                                                                                    // The status becomes Cancelled only when the end
                                                                                    // date changes.
                                                                                    participationStatus = ParticipationStatus.Cancelled;

                                                                                }
                                                                            }

                                                                            handleData = changedData > ChangedData.Unchanged;
                                                                            break;

                                                                        case ParticipationState.Requested90Days:
                                                                            // The request date is copied whenever the directory
                                                                            // has one and it differs from the stored one.
                                                                            if (pp.ParticipationRequested > DateTime.MinValue &&
                                                                                ppas.ParticipationRequested != pp.ParticipationRequested)
                                                                            {
                                                                                ppas.ParticipationRequested = pp.ParticipationRequested;
                                                                                changedData |= ChangedData.Requested;
                                                                            }
                                                                            handleData = changedData > ChangedData.Unchanged;
                                                                            break;

                                                                        case ParticipationState.Rejected:
                                                                            // Rejected and Cancelled always raise flags, so
                                                                            // patients in these states are always saved and
                                                                            // logged.
                                                                            ppas.ParticipationDeclined = pp.ParticipationRejected;
                                                                            changedData |= ChangedData.Rejected | ChangedData.State;
                                                                            if (!string.IsNullOrEmpty(pp.Reason))
                                                                            {
                                                                                ppas.ParticipationInfo = ParticipationInfoType.Conflict;
                                                                            }
                                                                            participationStatus = ParticipationStatus.Declined;
                                                                            handleData = changedData > ChangedData.Unchanged;
                                                                            break;

                                                                        case ParticipationState.Cancelled:
                                                                            ppas.PatientCancellationDate = DateTime.Today;
                                                                            changedData |= ChangedData.State;
                                                                            if (!string.IsNullOrEmpty(pp.Reason))
                                                                            {
                                                                                ppas.ParticipationInfo = ParticipationInfoType.Conflict;
                                                                            }
                                                                            participationStatus = ParticipationStatus.Declined;
                                                                            handleData = changedData > ChangedData.Unchanged;
                                                                            break;

                                                                    }
                                                                }
                                                            }
                                                            else if (pp.PatientIDs.Count > 0)
                                                            {
                                                                // This runs when there are no stored participations
                                                                // but candidate patient IDs, and only for active
                                                                // patients. For each ID the patient is loaded and
                                                                // its current participations for the cost center are
                                                                // read again. The first active one gets the
                                                                // directory's end date and is saved at once.
                                                                switch (pp.State)
                                                                {
                                                                    case ParticipationState.Active:
                                                                        foreach (long pId in pp.PatientIDs)
                                                                        {
                                                                            IPatientManagementService patientService = ServiceManager.GetService<IPatientManagementService>();
                                                                            IContractManagementService cmService = ServiceManager.GetService<IContractManagementService>();
                                                                            Patient p = patientService.GetPatientByID(pId, this);
                                                                            if (p != null)
                                                                            {
                                                                                // Participations are reloaded from the contract
                                                                                // service before GetActiveParticipations picks the
                                                                                // active ones for the cost center.
                                                                                p.Participations = cmService.GetCurrentPatientParticipations(p, importData.CostCenterId);
                                                                                List<PatientParticipation> pList = p.GetActiveParticipations(importData.CostCenterId);
                                                                                if ((pList != null) && (pList.Count > 0))
                                                                                {
                                                                                    ppas = pList[0];
                                                                                    if (ppas != null)
                                                                                    {
                                                                                        // A patient ID of 0 or less is replaced by the
                                                                                        // patient of the found participation.
                                                                                        if (pp.PatientId <= 0)
                                                                                        {
                                                                                            pp.PatientId = ppas.PatientId;
                                                                                        }

                                                                                        ppas.ParticipationUntil = pp.ParticipationUntil;
                                                                                        if (doUpdateDB)
                                                                                        {
                                                                                            HaService.UpdatePatientParticipation(ppas);
                                                                                        }
                                                                                    }
                                                                                }



                                                                            }
                                                                        }

                                                                        // These patients are not created anew. The flags
                                                                        // force the common save and protocol step, and ppas
                                                                        // there is the participation found for the last
                                                                        // processed ID, or null when none had one.
                                                                        isParticipationUpdate = false;
                                                                        changedData = ChangedData.State | ChangedData.Until;
                                                                        handleData = true;

                                                                        // The directory entry is marked Updated and its
                                                                        // group Unchanged.
                                                                        pp.PTVState = PTVState.Updated;
                                                                        pp.GroupState = PTVGroupState.Unchanged;



                                                                        break;
                                                                }
                                                            }

                                                            // A new participation is created per state. The care
                                                            // provider must take part in the contract at
                                                            // pp.ParticipationFrom; otherwise ppas stays null
                                                            // and nothing is written, though a protocol entry is
                                                            // still made.
                                                            if (isParticipationUpdate)
                                                            {
                                                                ppas = null;

                                                                switch (pp.State)
                                                                {
                                                                    case ParticipationState.Requested:
                                                                        changedData = ChangedData.From | ChangedData.State;

                                                                        if (pp.PatientId > 0)
                                                                        {
                                                                            Dorrezo.Evlerio.Security.Wrapper.CareProviderParticipation careProviderParticipation = selectedCareProvider.getCareProviderParticipation(pp.Contract, importData.CostCenterId, pp.ParticipationFrom);

                                                                            if (careProviderParticipation != null)
                                                                            {

                                                                                ppas = new PatientParticipation();

                                                                                ppas.CareProviderId = importData.CareProviderId;
                                                                                ppas.CareProviderParticipationID = careProviderParticipation.CareProviderParticipationId;
                                                                                ppas.CostCenterId = importData.CostCenterId;
                                                                                ppas.IdentifyingContractName = importData.Contract;
                                                                                ppas.ParticipationFrom = pp.ParticipationFrom;
                                                                                ppas.PatientId = pp.PatientId;
                                                                                ppas.PrivacyPolicyAcknowledged = DateTime.Today;
                                                                                ppas.IsParticipationByProxy = false;
                                                                                ppas.ParticipationInfo = ParticipationInfoType.None;
                                                                                ppas.HandedOver = null;
                                                                                ppas.Received = null;

                                                                                // Optional dates are copied only when the directory
                                                                                // has them (above MinValue), and each raises its own
                                                                                // flag.
                                                                                if (pp.ParticipationRequested > DateTime.MinValue)
                                                                                {
                                                                                    ppas.ParticipationRequested = pp.ParticipationRequested;
                                                                                    changedData |= ChangedData.Requested;
                                                                                }
                                                                                if (pp.ParticipationUntil > DateTime.MinValue)
                                                                                {
                                                                                    ppas.ParticipationUntil = pp.ParticipationUntil;
                                                                                    ppas.PatientCancellationDate = DateTime.Today;
                                                                                    changedData |= ChangedData.Until;
                                                                                }
                                                                                if (pp.ParticipationRejected > DateTime.MinValue)
                                                                                {
                                                                                    ppas.ParticipationDeclined = pp.ParticipationRejected;
                                                                                    changedData |= ChangedData.Rejected;
                                                                                }
                                                                                pp.Participations.Add(ppas);
                                                                            }
                                                                        }
                                                                        handleData = changedData > ChangedData.Unchanged;
                                                                        participationStatus = ParticipationStatus.Current;

                                                                        break;

                                                                    case ParticipationState.Requested90Days:
                                                                        changedData = ChangedData.Requested | ChangedData.State;
                                                                        if (pp.PatientId > 0)
                                                                        {
                                                                            Dorrezo.Evlerio.Security.Wrapper.CareProviderParticipation careProviderParticipation = selectedCareProvider.getCareProviderParticipation(pp.Contract, importData.CostCenterId, pp.ParticipationFrom);

                                                                            if (careProviderParticipation != null)
                                                                            {

                                                                                ppas = new PatientParticipation();

                                                                                ppas.CareProviderId = importData.CareProviderId;
                                                                                ppas.CareProviderParticipationID = careProviderParticipation.CareProviderParticipationId;
                                                                                ppas.CostCenterId = importData.CostCenterId;
                                                                                ppas.IdentifyingContractName = pp.Contract;
                                                                                ppas.ParticipationRequested = pp.ParticipationRequested;
                                                                                ppas.PatientId = pp.PatientId;
                                                                                ppas.PrivacyPolicyAcknowledged = DateTime.Today;
                                                                                ppas.IsParticipationByProxy = false;
                                                                                ppas.ParticipationInfo = ParticipationInfoType.None;
                                                                                ppas.HandedOver = null;
                                                                                ppas.Received = null;

                                                                                pp.Participations.Add(ppas);
                                                                            }
                                                                        }
                                                                        handleData = changedData > ChangedData.Unchanged;
                                                                        break;

                                                                    case ParticipationState.Rejected:
                                                                        changedData = ChangedData.Rejected | ChangedData.State;

                                                                        if (pp.PatientId > 0)
                                                                        {
                                                                            Dorrezo.Evlerio.Security.Wrapper.CareProviderParticipation careProviderParticipation = selectedCareProvider.getCareProviderParticipation(pp.Contract, importData.CostCenterId, pp.ParticipationFrom);

                                                                            if (careProviderParticipation != null)
                                                                            {

                                                                                // The request date defaults to today. When a
                                                                                // rejection lies before it, the request date becomes
                                                                                // the day before the rejection, so the request never
                                                                                // comes after the decline. Example: no request date
                                                                                // and a rejection 10 days ago give a request date 11
                                                                                // days ago.
                                                                                DateTime pr = pp.ParticipationRequested > DateTime.MinValue ? pp.ParticipationRequested : DateTime.Today;
                                                                                if (pp.ParticipationRejected > DateTime.MinValue && pp.ParticipationRejected < pr)
                                                                                {
                                                                                    pr = pp.ParticipationRejected.AddDays(-1);
                                                                                }

                                                                                ppas = new PatientParticipation();
                                                                                ppas.CareProviderId = importData.CareProviderId;
                                                                                ppas.CareProviderParticipationID = careProviderParticipation.CareProviderParticipationId;
                                                                                ppas.CostCenterId = importData.CostCenterId;
                                                                                ppas.IdentifyingContractName = pp.Contract;

                                                                                ppas.ParticipationRequested = pr;
                                                                                ppas.ParticipationDeclined = pp.ParticipationRejected;
                                                                                ppas.PatientId = pp.PatientId;
                                                                                ppas.PrivacyPolicyAcknowledged = DateTime.Today;
                                                                                ppas.IsParticipationByProxy = false;
                                                                                ppas.ParticipationInfo = ParticipationInfoType.Conflict;
                                                                                ppas.HandedOver = null;
                                                                                ppas.Received = null;

                                                                                pp.Participations.Add(ppas);
                                                                            }
                                                                            participationStatus = ParticipationStatus.Declined;
                                                                        }
                                                                        handleData = changedData > ChangedData.Unchanged;
                                                                        break;

                                                                    // As in the Requested branch, the contract name
                                                                    // comes from importData.Contract; the
                                                                    // Requested90Days and Rejected branches use
                                                                    // pp.Contract.
                                                                    case ParticipationState.Active:
                                                                        changedData = ChangedData.From | ChangedData.State;

                                                                        if (pp.PatientId > 0)
                                                                        {
                                                                            Dorrezo.Evlerio.Security.Wrapper.CareProviderParticipation careProviderParticipation = selectedCareProvider.getCareProviderParticipation(pp.Contract, importData.CostCenterId, pp.ParticipationFrom);

                                                                            if (careProviderParticipation != null)
                                                                            {

                                                                                ppas = new PatientParticipation();

                                                                                ppas.CareProviderId = importData.CareProviderId;
                                                                                ppas.CareProviderParticipationID = careProviderParticipation.CareProviderParticipationId;
                                                                                ppas.CostCenterId = importData.CostCenterId;
                                                                                ppas.IdentifyingContractName = importData.Contract;
                                                                                ppas.ParticipationFrom = pp.ParticipationFrom;
                                                                                ppas.PatientId = pp.PatientId;
                                                                                ppas.PrivacyPolicyAcknowledged = DateTime.Today;
                                                                                ppas.IsParticipationByProxy = false;
                                                                                ppas.ParticipationInfo = ParticipationInfoType.None;
                                                                                ppas.HandedOver = null;
                                                                                ppas.Received = null;

                                                                                if (pp.ParticipationRequested > DateTime.MinValue)
                                                                                {
                                                                                    ppas.ParticipationRequested = pp.ParticipationRequested;
                                                                                    changedData |= ChangedData.Requested;
                                                                                }
                                                                                if (pp.ParticipationUntil > DateTime.MinValue)
                                                                                {
                                                                                    ppas.ParticipationUntil = pp.ParticipationUntil;
                                                                                    ppas.PatientCancellationDate = DateTime.Today;
                                                                                    changedData |= ChangedData.Until;
                                                                                }
                                                                                if (pp.ParticipationRejected > DateTime.MinValue)
                                                                                {
                                                                                    ppas.ParticipationDeclined = pp.ParticipationRejected;
                                                                                    changedData |= ChangedData.Rejected;
                                                                                }
                                                                                pp.Participations.Add(ppas);
                                                                            }
                                                                        }
                                                                        handleData = changedData > ChangedData.Unchanged;
                                                                        participationStatus = ParticipationStatus.Current;

                                                                        break;
                                                                }
                                                            }
                                                        }
                                                        // This is the common save and protocol step for
                                                        // every patient a branch chose to handle.
                                                        if (handleData)
                                                        {
                                                            if (doUpdateDB)
                                                            {
                                                                if (ppas != null)
                                                                {
                                                                    // An ID of 0 or -1 marks a participation that is not
                                                                    // stored yet. It is created and the new ID written
                                                                    // back, so the PHR entry below refers to it; any
                                                                    // other ID is updated.
                                                                    if ((ppas.PatientParticipationId == 0) || (ppas.PatientParticipationId == -1))
                                                                    {
                                                                        ppas.PatientParticipationId = HaService.CreatePatientParticipation(ppas);
                                                                    }
                                                                    else
                                                                    {
                                                                        HaService.UpdatePatientParticipation(ppas);
                                                                    }

                                                                    // Only open participations (no end and no decline)
                                                                    // update the PHR contract entry. The start passed is
                                                                    // From, else Requested, else today, and the cost
                                                                    // center is read again from the user service, not
                                                                    // from importData.
                                                                    if (ppas.ParticipationUntil == null && ppas.ParticipationDeclined == null)
                                                                    {
                                                                        HaService.UpdatePhrContractEntry(ppas.PatientParticipationId, this.UMService.GetSelectedCostCenter().ID, ppas.CareProviderId, ppas.PatientId, ppas.IdentifyingContractName, ppas.ParticipationFrom ?? ppas.ParticipationRequested ?? DateTime.Today, participationStatus, ppas.TypeOfParticipation);
                                                                    }
                                                                }

                                                            }


                                                            // The protocol entry starts from the directory data
                                                            // of this patient.
                                                            PTVImportProtocolData data = GetProtocolData(pp);
                                                            if (pp.State == ParticipationState.Rejected)
                                                            {
                                                                // Rejected patients show the import's start as their
                                                                // rejection date in the protocol.
                                                                data.Rejected = importData.From;
                                                            }


                                                            data.Changed = changedData;

                                                            // Where the import did not change From or Until, the
                                                            // protocol shows the stored values instead of the
                                                            // directory's. A missing stored end becomes
                                                            // MinValue.
                                                            if (ppas != null)
                                                            {
                                                                // From from Vertrag
                                                                if ((data.Changed & ChangedData.From) != ChangedData.From)
                                                                {
                                                                    if (ppas.ParticipationFrom.HasValue)
                                                                    {
                                                                        data.From = ppas.ParticipationFrom.Value;
                                                                    }
                                                                }

                                                                // Until from Vertrag
                                                                if ((data.Changed & ChangedData.Until) != ChangedData.Until)
                                                                {
                                                                    if (ppas.ParticipationUntil.HasValue)
                                                                    {
                                                                        data.Until = ppas.ParticipationUntil.Value;
                                                                    }
                                                                    else
                                                                    {
                                                                        data.Until = DateTime.MinValue;
                                                                    }
                                                                }

                                                            }

                                                            // Patients whose sort key is already present are
                                                            // dropped from the protocol; the first entry is
                                                            // kept.
                                                            if (!import.ContainsKey(data.SortCriteria))
                                                            {
                                                                import.Add(data.SortCriteria, data);
                                                            }

                                                        }
                                                        else if (pp.PTVState == PTVState.TestRun)
                                                        {
                                                            // TestRun patients go into the protocol under
                                                            // SortCriteriaSpecial with their computed flags, and
                                                            // nothing is saved for them.
                                                            PTVImportProtocolData data = GetProtocolData(pp);
                                                            data.Changed = changedData;
                                                            if (!import.ContainsKey(data.SortCriteriaSpecial))
                                                            {
                                                                import.Add(data.SortCriteriaSpecial, data);
                                                            }
                                                        }
                                                    }

                                                }
                                            }
                                        }

                                        // Every patient with a conflict text gets an extra entry
                                        // keyed by SortCriteriaPatient, with the conflict as its
                                        // reason.
                                        foreach (PatientParticipant pp in importData.Patients.PatientList.FindAll(p => !string.IsNullOrEmpty(p.Conflict)))
                                        {
                                            PTVImportProtocolData info = GetProtocolData(pp);
                                            info.Reason = pp.Conflict;

                                            if (!import.ContainsKey(info.SortCriteriaPatient))
                                            {
                                                import.Add(info.SortCriteriaPatient, info);
                                            }

                                        }
                                        // In a full import, a requested patient not in the VSW
                                        // whose contract is still open with another care provider
                                        // is moved to the importing provider. Most other cases are
                                        // logged as not found and noted as special case NOTINVSW.
                                        foreach (PatientParticipant pp in importData.Patients.PatientListNotInVSW)
                                        {
                                            if (importData.FullImport && (pp.State == ParticipationState.Requested))
                                            {
                                                // Abgelöst von aktuellem Vertrag
                                                if ((pp.Participations.Count > 0) &&
                                                     pp.Participations.Exists(p => p.IdentifyingContractName.Equals(pp.Contract) && p.CareProviderId != importData.CareProviderId &&
                                                                                    (
                                                                                        p.ParticipationDeclined.HasValue == false &&
                                                                                        (
                                                                                          p.ParticipationUntil.HasValue ?
                                                                                          p.ParticipationUntil.Value >= System.DateTime.Now :
                                                                                          true
                                                                                        )
                                                                                    )
                                                                                  )
                                                )
                                                {
                                                    // The same condition as the Exists test above picks
                                                    // the first open participation of another provider.
                                                    ppas = pp.Participations.Find(p => p.IdentifyingContractName.Equals(pp.Contract) && p.CareProviderId != importData.CareProviderId &&
                                                                                        (
                                                                                            p.ParticipationDeclined.HasValue == false &&
                                                                                            (
                                                                                              p.ParticipationUntil.HasValue ?
                                                                                                p.ParticipationUntil.Value >= System.DateTime.Now :
                                                                                                true
                                                                                            )
                                                                                        )
                                                                                     );

                                                    if (ppas != null)
                                                    {
                                                        // The other provider's participation ends the day
                                                        // before the new start, gets today as cancellation
                                                        // date, is flagged as a conflict and is saved.
                                                        // Example: a new start on a quarter's first day ends
                                                        // the old one on the previous quarter's last day.
                                                        ppas.ParticipationUntil = pp.ParticipationFrom.AddDays(-1);
                                                        ppas.PatientCancellationDate = DateTime.Today;
                                                        ppas.ParticipationInfo = ParticipationInfoType.Conflict;
                                                        if (doUpdateDB)
                                                        {
                                                            HaService.UpdatePatientParticipation(ppas);
                                                        }

                                                        // A participation for the importing provider is
                                                        // created only when that provider takes part in the
                                                        // contract at the new start. Otherwise only the old
                                                        // one has been ended.
                                                        Dorrezo.Evlerio.Security.Wrapper.CareProviderParticipation careProviderParticipation = selectedCareProvider.getCareProviderParticipation(pp.Contract, importData.CostCenterId, pp.ParticipationFrom);

                                                        if (careProviderParticipation != null)
                                                        {

                                                            PatientParticipation newParticipation = new PatientParticipation();

                                                            newParticipation.CareProviderId = importData.CareProviderId;
                                                            newParticipation.CareProviderParticipationID = careProviderParticipation.CareProviderParticipationId;
                                                            newParticipation.CostCenterId = importData.CostCenterId;
                                                            newParticipation.IdentifyingContractName = importData.Contract;
                                                            newParticipation.ParticipationFrom = pp.ParticipationFrom;
                                                            newParticipation.PatientId = pp.PatientId;
                                                            newParticipation.PrivacyPolicyAcknowledged = DateTime.Today;
                                                            newParticipation.IsParticipationByProxy = false;
                                                            newParticipation.ParticipationInfo = ParticipationInfoType.None;
                                                            newParticipation.HandedOver = null;
                                                            newParticipation.Received = null;

                                                            if (pp.ParticipationRequested > DateTime.MinValue)
                                                            {
                                                                newParticipation.ParticipationRequested = pp.ParticipationRequested;

                                                            }

                                                            if (pp.ParticipationUntil > DateTime.MinValue)
                                                            {
                                                                newParticipation.ParticipationUntil = pp.ParticipationUntil;
                                                                newParticipation.PatientCancellationDate = DateTime.Today;
                                                            }

                                                            if (pp.ParticipationRejected > DateTime.MinValue)
                                                            {
                                                                newParticipation.ParticipationDeclined = pp.ParticipationRejected;
                                                            }

                                                            pp.Participations.Add(newParticipation);
                                                            if (doUpdateDB)
                                                            {
                                                                // The created participation gets the ID the service
                                                                // returns.
                                                                newParticipation.PatientParticipationId = HaService.CreatePatientParticipation(newParticipation);
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // This branch is reached only when the Find above
                                                        // returns nothing; the patient is then only noted as
                                                        // special case NOTINVSW, with no protocol entry.
                                                        specialCases = AddSpecialCase(pp, specialCases, "NOTINVSW");
                                                    }



                                                }
                                                else

                                                    if ((pp.PatientId < 0) || (pp.PatientIDs != null && pp.PatientIDs.Count > 1))
                                                    {
                                                        // not found
                                                        PTVImportProtocolData info = GetProtocolData(pp);
                                                        // For a full-import requested patient without
                                                        // another provider's open participation, only an
                                                        // unknown patient (negative ID) or one matching
                                                        // several IDs is logged. A single known patient gets
                                                        // no entry.
                                                        info.Reason = SR.PrintPTVImportProtocol_NotInVSW;

                                                        if (!import.ContainsKey(info.SortCriteriaNotFound))
                                                        {
                                                            import.Add(info.SortCriteriaNotFound, info);
                                                        }
                                                        specialCases = AddSpecialCase(pp, specialCases, "NOTINVSW");
                                                    }

                                            }
                                            else
                                            {
                                                // not found
                                                PTVImportProtocolData info = GetProtocolData(pp);
                                                // Every not-in-VSW patient outside the full-import
                                                // requested case is logged with the NotInVSW reason,
                                                // and rejected ones also get the import start as
                                                // rejection date.
                                                info.Reason = SR.PrintPTVImportProtocol_NotInVSW;
                                                if (pp.State == ParticipationState.Rejected)
                                                {
                                                    info.Rejected = importData.From;
                                                }
                                                if (!import.ContainsKey(info.SortCriteriaNotFound))
                                                {
                                                    import.Add(info.SortCriteriaNotFound, info);
                                                }

                                                specialCases = AddSpecialCase(pp, specialCases, "NOTINVSW");
                                            }
                                        }

                                        // Patients that the practice has but the directory lacks
                                        // are logged with the NotInPTV reason and noted as special
                                        // case NOTINPTV.
                                        foreach (PatientParticipant pp in importData.Patients.PatientListNotInPTV)
                                        {
                                            PTVImportProtocolData info = GetProtocolData(pp);
                                            info.Reason = SR.PrintPTVImportProtocol_NotInPTV;
                                            if (pp.State == ParticipationState.Rejected)
                                            {
                                                info.Rejected = importData.From;
                                            }
                                            if (!import.ContainsKey(info.SortCriteriaNotFound))
                                            {
                                                import.Add(info.SortCriteriaNotFound, info);
                                            }

                                            specialCases = AddSpecialCase(pp, specialCases, "NOTINPTV");
                                        }

                                        // Without any protocol entry nothing more is stored: no
                                        // version, no protocol and no history update.
                                        if (import.Count > 0)
                                        {

                                            // The property path joins contract, year and quarter
                                            // and ends with '/'. For example, contract C, year Y
                                            // and quarter 2 give 'CY2/'. The imported entry's
                                            // Version is stored there in a container of the care
                                            // provider.
                                            string configPath = importData.Contract + importData.Year.ToString() + importData.Quarter.ToString() + "/";
                                            IPropertyContainer config = PropertyServiceProvider.PropertyService.GetPropertyContainer(importData.CareProviderId, UncPathHelper.BuildDbsUncPath("/CareProvider/PTV/" + configPath), true);
                                            if (config != null)
                                            {
                                                config.SetInt64("Version", pppData.Version);
                                                AppRuntime.PropertyService.SaveProperties(config);
                                            }

                                            // The protocol bytes and the special-case string are
                                            // attached before the history save, so both are stored
                                            // with it.
                                            importData.ImportProtocol = GetImportProtocolData(importData, import);
                                            importData.SpecialCases = specialCases;
                                            // The history save returns the updated response, which
                                            // replaces importData.
                                            importData = service.PTVHistoryToDB(importData);
                                            // The protocol shown is the one in the response that
                                            // PTVHistoryToDB returned.
                                            ShowPdfViewer(importData.ImportProtocol, "Importprotokoll");
                                        }


                                    }
                                }
                            }
                        }

                    }
                    SetWaitCursor(false);
                }
            }
        }

        private string AddSpecialCase(PatientParticipant pp, string specialCases, string error)
        {
            // A patient whose membership ID already appears anywhere in the string is skipped, so
            // each patient is noted once, with the first error code it got. Entries are joined by
            // '|': '' becomes 'A', then 'A|B'. The test is a plain substring search, and a null
            // MemberShipId makes string.Contains throw.
            if (!specialCases.Contains(pp.MemberShipId))
            {
                if (!string.IsNullOrEmpty(specialCases))
                {
                    specialCases += "|";
                }

                specialCases += pp.GetSpecialCaseInfo(error);
            }

            return specialCases;
        }

        private PTVImportProtocolData GetProtocolData(PatientParticipant pp)
        {
            // This copies one patient's directory values into a fresh protocol record. Callers
            // then override Reason, Rejected, Changed, From or Until as their case needs. A
            // missing birthday leaves BirthDate at its default.
            PTVImportProtocolData data = new PTVImportProtocolData();

            if (pp.BirthDayAsDateTime.HasValue) { data.BirthDate = pp.BirthDayAsDateTime.Value; }
            data.Cancelled = pp.ParticipationCancelled;
            data.Data = pp;
            data.From = pp.ParticipationFrom;
            data.MemberShipId = pp.MemberShipId;
            data.Name = pp.FullNameBirthDate;
            data.Reason = pp.Reason;
            data.Rejected = pp.ParticipationRejected;
            data.Requested = pp.ParticipationRequested;
            data.State = pp.State;
            data.Until = pp.ParticipationUntil;

            return data;
        }
        private byte[] GetImportProtocolData(PatientParticipantResponse data, SortedList<string, PTVImportProtocolData> import)
        {
            // The protocol is rendered for the cost center captured by Init and returned as bytes,
            // which ShowPdfViewer displays.
            PrintPTVImportProtocoll printImportProtocol = new PrintPTVImportProtocoll();
            printImportProtocol.CreatePrintingData(_CostCenter, data, import, data.FullImport);

            return printImportProtocol.Print();
        }
        internal void ShowPdfViewer(byte[] data, string title)
        {

            // Null or empty data shows nothing.
            if ((data != null) && (data.Length > 0))
            {
                PdfService.ShowPDFInAnyViewer(data, title, false);
            }
        }
        #endregion


        // Import PTV... End

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// The grid holds one page of _Data at a time; each row carries its ProvidedParticipantInfo
        /// in the hidden container column.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid ugData;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox comboBoxCareProviders;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// The start button becomes the main window's accept button while the view is shown.
        /// </summary>
        private System.Windows.Forms.Button btStart;
        /// <summary>
        /// The grid's context menu holds the test run and import entries; its Opening handler
        /// cancels it when no row is active.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cmsContext;
        /// <summary>
        /// The PagingChanged event of this control drives FillGrid, and its page size is stored per
        /// user.
        /// </summary>
        private PagingControl _CountControl;
        private System.Windows.Forms.Label _lblTime;
        private System.Windows.Forms.RadioButton _rbQuarter;
        /// <summary>
        /// The quarter combo is refilled by Init and read as a quarter item when a request is
        /// built.
        /// </summary>
        private System.Windows.Forms.ComboBox _cbQuartal;
        private System.Windows.Forms.Label lblSwitch;
        /// <summary>
        /// The contract combo is refilled per care provider; index 0 counts as no selection.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbContracts;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// The VPID combo is refilled per care provider; a null selection stops a start click
        /// before any request is sent.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbVPID;
        private System.Windows.Forms.ToolStripMenuItem tsmiPTVTestRunReport;
        private System.Windows.Forms.ToolStripMenuItem tsmiPTVImport;

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProvidedPatientParticipantView));
            this.panel1 = new System.Windows.Forms.Panel();
            this._CountControl = new PagingControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbVPID = new System.Windows.Forms.ComboBox();
            this.lblSwitch = new System.Windows.Forms.Label();
            this.cmbContracts = new System.Windows.Forms.ComboBox();
            this._lblTime = new System.Windows.Forms.Label();
            this._rbQuarter = new System.Windows.Forms.RadioButton();
            this._cbQuartal = new System.Windows.Forms.ComboBox();
            this.btStart = new System.Windows.Forms.Button();
            this.comboBoxCareProviders = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ugData = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.cmsContext = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiPTVTestRunReport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPTVImport = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugData)).BeginInit();
            this.cmsContext.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this._CountControl);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Name = "panel1";
            // 
            // _CountControl
            // 
            resources.ApplyResources(this._CountControl, "_CountControl");
            this._CountControl.BackColor = System.Drawing.Color.Transparent;
            this._CountControl.Name = "_CountControl";
            this._CountControl.PagingChanged += new System.EventHandler<Dorrezo.Evlerio.Win.PagingChangedEventArgs>(this._CountControl_PagingChanged);
            this._CountControl.CollapseAll += new System.EventHandler(this._CountControl_CollapseAll);
            this._CountControl.ExpandAll += new System.EventHandler(this._CountControl_ExpandAll);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cmbVPID);
            this.groupBox1.Controls.Add(this.lblSwitch);
            this.groupBox1.Controls.Add(this.cmbContracts);
            this.groupBox1.Controls.Add(this._lblTime);
            this.groupBox1.Controls.Add(this._rbQuarter);
            this.groupBox1.Controls.Add(this._cbQuartal);
            this.groupBox1.Controls.Add(this.btStart);
            this.groupBox1.Controls.Add(this.comboBoxCareProviders);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cmbVPID
            // 
            this.cmbVPID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVPID.FormattingEnabled = true;
            resources.ApplyResources(this.cmbVPID, "cmbVPID");
            this.cmbVPID.Name = "cmbVPID";
            // 
            // lblSwitch
            // 
            resources.ApplyResources(this.lblSwitch, "lblSwitch");
            this.lblSwitch.Name = "lblSwitch";
            // 
            // cmbContracts
            // 
            resources.ApplyResources(this.cmbContracts, "cmbContracts");
            this.cmbContracts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbContracts.FormattingEnabled = true;
            this.cmbContracts.Name = "cmbContracts";
            // 
            // _lblTime
            // 
            resources.ApplyResources(this._lblTime, "_lblTime");
            this._lblTime.Name = "_lblTime";
            // 
            // _rbQuarter
            // 
            resources.ApplyResources(this._rbQuarter, "_rbQuarter");
            this._rbQuarter.Checked = true;
            this._rbQuarter.Name = "_rbQuarter";
            this._rbQuarter.TabStop = true;
            this._rbQuarter.UseVisualStyleBackColor = true;
            this._rbQuarter.CheckedChanged += new System.EventHandler(this._rbQuarter_CheckedChanged);
            // 
            // _cbQuartal
            // 
            resources.ApplyResources(this._cbQuartal, "_cbQuartal");
            this._cbQuartal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbQuartal.FormattingEnabled = true;
            this._cbQuartal.Name = "_cbQuartal";
            // 
            // btStart
            // 
            resources.ApplyResources(this.btStart, "btStart");
            this.btStart.Name = "btStart";
            this.btStart.UseVisualStyleBackColor = true;
            this.btStart.Click += new System.EventHandler(this.btStart_Click);
            // 
            // comboBoxCareProviders
            // 
            resources.ApplyResources(this.comboBoxCareProviders, "comboBoxCareProviders");
            this.comboBoxCareProviders.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCareProviders.FormattingEnabled = true;
            this.comboBoxCareProviders.Name = "comboBoxCareProviders";
            this.comboBoxCareProviders.SelectedIndexChanged += new System.EventHandler(this.comboBoxCareProviders_SelectedIndexChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // ugData
            // 
            resources.ApplyResources(this.ugData, "ugData");
            this.ugData.ContextMenuStrip = this.cmsContext;
            this.ugData.DisplayLayout.MaxColScrollRegions = 1;
            this.ugData.DisplayLayout.MaxRowScrollRegions = 1;
            this.ugData.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.ugData.Name = "ugData";
            this.ugData.AfterCellActivate += new System.EventHandler(this.GridAfterCellActivate);
            this.ugData.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridInitializeLayout);
            this.ugData.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugData_InitializeRow);
            this.ugData.AfterRowActivate += new System.EventHandler(this.ugData_AfterRowActivate);
            this.ugData.BeforeRowDeactivate += new System.ComponentModel.CancelEventHandler(this.ugData_BeforeRowDeactivate);
            this.ugData.Leave += new System.EventHandler(this.ugData_Leave);
            this.ugData.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ugData_MouseDoubleClick);
            this.ugData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ugData_MouseDown);
            this.ugData.Resize += new System.EventHandler(this.GridResize);
            // 
            // cmsContext
            // 
            this.cmsContext.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiPTVTestRunReport,
            this.tsmiPTVImport});
            this.cmsContext.Name = "cmsInvoices";
            resources.ApplyResources(this.cmsContext, "cmsContext");
            this.cmsContext.Opening += new System.ComponentModel.CancelEventHandler(this.cmsContext_Opening);
            // 
            // tsmiPTVTestRunReport
            // 
            this.tsmiPTVTestRunReport.Name = "tsmiPTVTestRunReport";
            resources.ApplyResources(this.tsmiPTVTestRunReport, "tsmiPTVTestRunReport");
            this.tsmiPTVTestRunReport.Click += new System.EventHandler(this.tsmiTestRunReport_Click);
            // 
            // tsmiPTVImport
            // 
            this.tsmiPTVImport.Name = "tsmiPTVImport";
            resources.ApplyResources(this.tsmiPTVImport, "tsmiPTVImport");
            this.tsmiPTVImport.Click += new System.EventHandler(this.tsmiPTVImport_Click);
            // 
            // ProvidedPatientParticipantView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ugData);
            this.Controls.Add(this.panel1);
            this.Name = "ProvidedPatientParticipantView";
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugData)).EndInit();
            this.cmsContext.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

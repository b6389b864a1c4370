/*
 * Shows a sub-view where the user picks a quarter, contract, care provider and send state, loads
 * matching participation send infos through the presenter into a grid, lets the signature and send
 * checkboxes be toggled, saves edits and sends the checked entries. The combo boxes cascade: the
 * quarter choice makes the presenter fill the contracts, the contract choice makes it fill the
 * care providers, and the Start button reads all four selections for the query. Loaded send infos
 * live in _SendInfos, and grid rows are matched back to them by participation id and record entry
 * id. IsDirty mirrors unsaved edits into the ribbon save command, and closing or deactivating asks
 * to save first. _IsInit silences the "no results" message while the view clears its own data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.HausarztPlus.Accounting;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;

using Beo=Dorrezo.Evlerio.Beo;

namespace Dorrezo.Evlerio.Module.HausarztPlus.PatientContractManagement
{
    /// <summary>
    /// Representiert eine Ansicht zum Erfassen und Versenden der Teilnahmeerklärungen von Patienten.
    /// </summary>
    [ToolboxItem(false)]
    public partial class PatientParticipationSendInfoView : SubView, IPatientParticipationSendInfoView
    {
        #region Felder

        /// <summary>
        /// Created in the constructor with this view; the presenter fills the combo boxes and the
        /// grid through the interface setters below and carries out queries, saving, sending and
        /// opening entries.
        /// </summary>
        private PatientParticipationSendInfoPresenter _Presenter;

        /// <summary>
        /// The send infos of the last search, null before any search; grid rows refer back into
        /// this list through their patientParticipationId and identry cells, and saving and sending
        /// work on these objects.
        /// </summary>
        private List<Beo.HausarztPlus.PatientParticipationSendInfo> _SendInfos;

        /// <summary>
        /// Backing field of IsDirty; it starts false, so the save command begins disabled.
        /// </summary>
        private bool _IsDirty;

        #endregion

        #region Eigenschaften

        /// <summary>
        /// Ermittelt, ob der Dialog geändert wurde.
        /// </summary>
        public bool IsDirty
        {
            get
            {
                return _IsDirty;
            }
            set
            {
                _IsDirty = value;

                // Setting the flag also enables or disables the shared save command, so every
                // change of IsDirty shows in the ribbon at once.
                IUIService uiSvc = ServiceManager.GetService<IUIService>();
                uiSvc["Patient.RootData.Save"].Enabled = value;   
            }
        }

        /// <summary>
        /// While true, the SendInfos setter skips the "no search results" message; code that clears
        /// data on its own sets it before the assignment and resets it to false afterwards.
        /// </summary>
        private bool _IsInit = true;

        #endregion


        #region Konstruktoren

        /// <summary>
        /// Initialisiert eine Instanz der <see cref="PatientParticipationSendInfoView"/>-Klasse.
        /// </summary>
        public PatientParticipationSendInfoView()
        {
            // Controls must exist before the presenter runs, because the presenter writes into
            // them through the setters.
            InitializeComponent();

            // The presenter is created before InitializeControls, which calls into it.
            _Presenter = new PatientParticipationSendInfoPresenter(this);

            // Filling the quarters selects the first one, which raises the quarter change and in
            // turn fills contracts and care providers.
            InitializeControls();

            _IsInit = true;
            // Clears the grid while _IsInit is still true, so no message appears on construction.
            SendInfos = null;

            IUserManagementService userManagementSvc = ServiceManager.GetService<IUserManagementService>();
            // Reloads the filters when the cost center changes; OnClosed removes this handler
            // again.
            userManagementSvc.CostCenterSelectionChanged += OnCostCenterSelectionChanged;

            _IsInit = false;
        }
        #endregion

        #region IPatientParticipationSendInfoView Member

        /// <summary>
        /// Setzt oder liefert die SendInfos.
        /// </summary>
        public List<Beo.HausarztPlus.PatientParticipationSendInfo> SendInfos
        {
            get { return _SendInfos; }
            set
            {
                _SendInfos = value;
                // Every assignment, null included, makes the presenter rebuild the grid data from
                // the new list.
                _Presenter.InitializeSendInfoData();

                if (!_IsInit)
                {
                    // The message appears only for a search the user ran; an empty or null result
                    // then gives the same message.
                    if (value == null || value.Count == 0)
                    {
                        MessageDialog.Show(this, SR.Msg_NoSearchResults);
                    }
                }
            }
        }

        /// <summary>
        /// Setzt die Datenquelle für die Anzeige.
        /// </summary>
        public System.Data.DataTable DataSource
        {
            set
            {
                // The value must not be null, because its row count is read right after binding.
                ultraGridSendInfos.DataSource = value;
                // The label shows the number of table rows through the resource format string.
                _LblSearchResultCount.Text = String.Format(SR.PatientParticipation_SearchResultCount, value.Rows.Count);

                // The grid's own row count is checked after binding; the first row is selected and
                // activated so Return can open it at once.
                if (ultraGridSendInfos.Rows.Count > 0)
                {
                    ultraGridSendInfos.Rows[0].Selected = true;
                    ultraGridSendInfos.Rows[0].Activate();

                    ultraGridSendInfos.Focus();
                }
                else
                {
                    // With no rows, focus goes back to the Start button for a new search.
                    buttonStart.Select();
                }
            }
        }

        /// <summary>
        /// Setzt die Quartale, die zur Auswahl stehen.
        /// </summary>
        public List<Beo.Common.Quarter> Quarters
        {
            set
            {
                List<ComboBoxItem> listItems = new List<ComboBoxItem>();
                value.ForEach(quarter =>
                                  {
                                      // Display text is the quarter index as one digit, a slash
                                      // and the year; index 2 with year Y gives "2/Y". The quarter
                                      // object itself becomes the item's Tag.
                                      listItems.Add(
                                          new ComboBoxItem(
                                              ((int)quarter.QuarterIndex).ToString(@"d1") + @"/" + quarter.Year,
                                              quarter));
                                  });

                // Display and value members are set by name on ComboBoxItem, so SelectedValue
                // returns the stored Quarter.
                comboBoxQuarter.DataSource = listItems;
                comboBoxQuarter.DisplayMember = @"Text";
                comboBoxQuarter.ValueMember = @"Tag";

                if (comboBoxQuarter.Items.Count > 0)
                {
                    // Selecting the first quarter raises SelectedValueChanged, which loads the
                    // contracts for that quarter.
                    comboBoxQuarter.SelectedIndex = 0;
                }
                else
                {
                    // With no quarters nothing is selected, so the handler is called directly and
                    // the contracts are loaded with null dates.
                    ComboBoxQuarter_SelectedValueChanged(null, EventArgs.Empty);
                }

                // The box is only enabled when there is a real choice, that is, more than one
                // quarter.
                comboBoxQuarter.Enabled = comboBoxQuarter.Items.Count > 1;
            }
        }

        /// <summary>
        /// Setzt die Verträge, die zur Auswahl stehen.
        /// </summary>
        public SortedList<string, string> Contracts
        {
            set
            {
                List<ComboBoxItem> listItems = new List<ComboBoxItem>();
                // Each key becomes the item's Tag and so the SelectedValue passed on; the mapped
                // string is the shown text, and SortedList keeps the items in key order.
                foreach (string key in value.Keys)
                {
                    listItems.Add(new ComboBoxItem(value[key], key));
                }

                // An "all contracts" entry is added on top only for two or more contracts; its Tag
                // is the same resource text, so that text is what the contract handler and the
                // search receive.
                if (listItems.Count > 1)
                {
                    listItems.Insert(
                        0,
                        new ComboBoxItem(SR.ContractAccountingControl_SelectAllContracts, SR.ContractAccountingControl_SelectAllContracts));
                }

                comboBoxContract.DataSource = listItems;
                comboBoxContract.DisplayMember = @"Text";
                comboBoxContract.ValueMember = @"Tag";

                // The inserted entry counts here: two contracts give three items and an enabled
                // box, one contract gives one item and a disabled box.
                comboBoxContract.Enabled = comboBoxContract.Items.Count > 1;

                if (comboBoxContract.Items.Count > 0)
                {
                    // Selecting the first entry raises the contract change, which loads the care
                    // providers.
                    comboBoxContract.SelectedIndex = 0;
                }
                else
                {
                    // With no contracts the handler runs directly with a null contract, so the
                    // care providers are reloaded as well.
                    ComboBoxContract_SelectedValueChanged(null, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Setzt die verfügbaren Behandler.
        /// </summary>
        public List<KeyValuePair<long, Dorrezo.Evlerio.Security.CareProvider>> CareProviders
        {
            set
            {
                List<ComboBoxItem> listItems = new List<ComboBoxItem>();
                foreach (KeyValuePair<long, Dorrezo.Evlerio.Security.CareProvider> careProvider in value)
                {
                    // The care provider key becomes the Tag, and ButtonStart_Click reads it back
                    // as a long.
                    listItems.Add(new ComboBoxItem(careProvider.Value.ToString(), careProvider.Key));
                }

                if (listItems.Count > 1)
                {
                    // The "all" entry carries Tag 0, which ButtonStart_Click turns into a null
                    // care provider filter.
                    listItems.Insert(
                        0,
                        new ComboBoxItem(SR.ContractAccountingControl_SelectAllCareProvider, 0));
                }

                comboBoxCareProvider.DataSource = listItems;
                comboBoxCareProvider.DisplayMember = @"Text";
                comboBoxCareProvider.ValueMember = @"Tag";

                if (comboBoxCareProvider.Items.Count > 0)
                {
                    comboBoxCareProvider.SelectedIndex = 0;
                }

                // Both checks use listItems, which includes the inserted "all" entry.
                comboBoxCareProvider.Enabled = listItems.Count > 1;
                // Without any care provider the search cannot be started.
                buttonStart.Enabled = listItems.Count > 0;

                if (listItems.Count == 0)
                {
                    // No care providers leaves nothing to search, so the grid is cleared without
                    // the "no results" message.
                    _IsInit = true;
                    SendInfos = null;
                    _IsInit = false;
                }
            }
        }

        /// <summary>
        /// Setzt die verfügbaren Versandstati.
        /// </summary>
        public List<KeyValuePair<Beo.HausarztPlus.PatientParticipationSendState, string>> SendStates
        {
            set
            {
                List<ComboBoxItem> listItems = new List<ComboBoxItem>();
                foreach (KeyValuePair<Beo.HausarztPlus.PatientParticipationSendState, string> sendState in value)
                {
                    // The send state enum is the Tag; ButtonStart_Click casts SelectedValue
                    // straight back to that enum, so this box must hold a selection before a
                    // search.
                    listItems.Add(new ComboBoxItem(sendState.Value, sendState.Key));
                }

                comboBoxSendState.DataSource = listItems;
                comboBoxSendState.DisplayMember = @"Text";
                comboBoxSendState.ValueMember = @"Tag";

                if (comboBoxSendState.Items.Count > 0)
                {
                    comboBoxSendState.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Replaces each entry of _SendInfos by the entry of sendInfos with the same participation
        /// id and record entry id, keeping order and length; entries without a match stay as they
        /// were and unmatched new entries are not added.
        /// </summary>
        public void RefreshView(List<Beo.HausarztPlus.PatientParticipationSendInfo> sendInfos)
        {
            for (int i = 0; i < _SendInfos.Count; i++)
            {
                if (sendInfos.Exists(si => _SendInfos[i].PatientParticipationId == si.PatientParticipationId && _SendInfos[i].PatientRecordEntryId == si.PatientRecordEntryId))
                    _SendInfos[i] = sendInfos.Find(si => _SendInfos[i].PatientParticipationId == si.PatientParticipationId && _SendInfos[i].PatientRecordEntryId == si.PatientRecordEntryId);
            }

            // Reassigning rebuilds the grid and, outside init, shows the "no results" message if
            // the list is empty.
            SendInfos = _SendInfos;
        }

        #endregion

        #region Event Methoden

        /// <summary>
        /// Takes over the shared ribbon commands while this view is visible.
        /// </summary>
        protected override void OnShowUI(EventArgs e)
        {
            base.OnShowUI(e);

            IUIService uiSvc = ServiceManager.GetService<IUIService>();

            ApplicationCommand cancelCmd = uiSvc["Patient.RootData.Cancel"];
            cancelCmd.Enabled = true;
            // Cancel routes to CancelHandler, which closes the document's child window.
            cancelCmd.CommandHandler = CancelHandler;

            ApplicationCommand activateCmd = uiSvc["HP.ActivatePatientParticipation"];
            // Activation and decline of a single participation are not offered in this view.
            activateCmd.Enabled = false;

            ApplicationCommand declineCmd = uiSvc["HP.DeclinePatientParticipation"];
            declineCmd.Enabled = false;

            ApplicationCommand saveCmd = uiSvc["Patient.RootData.Save"];
            // The save command follows the current dirty state and routes to SaveHandler.
            saveCmd.Enabled = IsDirty;
            saveCmd.CommandHandler = SaveHandler;
             
            // Shows the ribbon group that holds the send command.
            uiSvc.GetGroup("ribbon.hp.patientparticipation", "ribbon.main").Visible = true;

            // Handlerüberschreibung, damit standardSave nicht zum verlust führt.
            ApplicationCommand sendPatientParticipationCmd = uiSvc["HP.SendContractParticipation"];
            sendPatientParticipationCmd.CommandHandler = OnSendPatientParticipation;

            // The send command is only enabled while some grid row has its send cell checked.
            CheckSendRibbonVisibility();

            // Puts focus on Start so the user can run a search right away.
            buttonStart.Select();
        }

        protected override void OnHideUI(EventArgs e)
        {
            // Disables cancel, save and send and hides the ribbon group; the handlers set in
            // OnShowUI stay assigned.
            base.OnHideUI(e);

            IUIService uiSvc = ServiceManager.GetService<IUIService>();
            uiSvc["Patient.RootData.Cancel"].Enabled = false;
            uiSvc["Patient.RootData.Save"].Enabled = false;
            uiSvc["HP.SendContractParticipation"].Enabled = false;

            uiSvc.GetGroup("ribbon.hp.patientparticipation", "ribbon.main").Visible = false;
        }

        protected override void OnClosed(FormClosedEventArgs e)
        {
            IUserManagementService userManagementSvc = ServiceManager.GetService<IUserManagementService>();
            // Removes the handler added in the constructor so the service no longer calls into the
            // closed view.
            userManagementSvc.CostCenterSelectionChanged -= OnCostCenterSelectionChanged;

            base.OnClosed(e);
        }

        protected override void OnDeactivateView(System.ComponentModel.CancelEventArgs e)
        {
            // A Cancel answer in the save prompt keeps this view active.
            if (HandleSaving() == DialogResult.Cancel)
                e.Cancel = true;

            base.OnDeactivateView(e);
        }

        protected override void OnClosing(FormClosingEventArgs e)
        {
            // A Cancel answer in the save prompt keeps the window open.
            if (HandleSaving() == DialogResult.Cancel)
                e.Cancel = true;

            base.OnClosing(e);
        }

        /// <summary>
        /// Returns OK when nothing is dirty, Yes after saving, No after discarding edits, and
        /// Cancel when the user aborts; both callers cancel their event only on Cancel.
        /// </summary>
        private DialogResult HandleSaving()
        {
            if (IsDirty)
            {
                switch (MessageDialog.YesNoCancel(this, SR.SendInfoView_SaveChangedData))
                {
                    case DialogResult.Cancel:
                        return DialogResult.Cancel;
                    case DialogResult.Yes:
                        SaveSendInfos();
                        return DialogResult.Yes;
                    case DialogResult.No:
                        // Discarding runs the Start search again with the current selections,
                        // replacing the edited list, and then clears the dirty flag.
                        ButtonStart_Click(null, EventArgs.Empty);
                        IsDirty = false;
                        return DialogResult.No;
                }
            }

            return DialogResult.OK;
        }

        private void OnCostCenterSelectionChanged(object sender, EventArgs e)
        {
            // Reloads quarters and send states, which cascades to contracts and care providers,
            // and clears the grid without the "no results" message.
            _IsInit = true;
            InitializeControls();
            SendInfos = null; // leeren
            _IsInit = false;
        }
        #endregion

        #region Private Methoden

        private void InitializeControls()
        {
            // Quarters first: their selection change drives the contract and care provider lists.
            _Presenter.SetQuarter();
            _Presenter.SetSendStates();

            // The count label starts at zero hits until a search binds data.
            _LblSearchResultCount.Text = String.Format(SR.PatientParticipation_SearchResultCount, "0");
        }

        private void SizeGrid(UltraGridLayout layout)
        {
            // Called from layout initialization and on each resize, so the columns keep filling
            // the grid width.
            layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
        }

        /// <summary>
        /// Initialisiert das Layout des Grids.
        /// </summary>
        private void UltraGridSendInfos_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // ActiveRowApparence macht die ganze Zeile bei einer schon selektierten Zeile Transparent
            e.Layout.Override.ActiveRowAppearance = null;

            // These columns stay in the data: patientParticipationId is read by the key,
            // double-click and send code, and state by InitializeRow.
            e.Layout.Bands[0].Columns["patientParticipationId"].Hidden = true;
            e.Layout.Bands[0].Columns["state"].Hidden = true;
            e.Layout.Bands[0].Columns["tecode"].Hidden = true;

            // Date columns get their own comparers for sorting.
            e.Layout.Bands[0].Columns["birthdate"].SortComparer = new Accounting.BirthDateGridCellComparer();
            e.Layout.Bands[0].Columns["creationDate"].SortComparer = new DateColumnComparer();
            e.Layout.Bands[0].Columns["sendDate"].SortComparer = new DateColumnComparer();

            e.Layout.Bands[0].SortedColumns.Clear();
            // Default sort is by name and then first name, both ascending since the flag means
            // descending.
            e.Layout.Bands[0].SortedColumns.Add("patientName", false);
            e.Layout.Bands[0].SortedColumns.Add("patientFirstName", false);

            // Only the send and signature columns are editable checkboxes; all other cells can be
            // activated for row selection but not edited.
            foreach (UltraGridColumn iColumn in e.Layout.Bands[0].Columns)
            {
                if (iColumn.Key.Equals("send") || iColumn.Key.Equals("hasFirstSignature")
                    || iColumn.Key.Equals("hasSecondSignature"))
                {
                    iColumn.SortIndicator = SortIndicator.Disabled;
                    iColumn.CellClickAction = CellClickAction.Edit;
                    iColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    iColumn.CellActivation = Activation.AllowEdit;
                }
                else
                {
                    iColumn.CellActivation = Activation.ActivateOnly;
                }
            }

            //Ergebniskennzeichen steht nur dann zur Verfügung wenn der Vertrag SVF 1133 unterstützt.
            bool hideResult = true;
            // The "all contracts" entry also arrives here as its resource text; when the lookup
            // gives no contract, hideResult stays true.
            string contract = comboBoxContract.SelectedValue as string;
            if (!string.IsNullOrEmpty(contract))
            {
                IUserManagementService userSvc = ServiceManager.GetService<IUserManagementService>();
                IntegratedCareContract integratedCareContract =
                    World.Instance.IntegratedCareContracts.getIntegratedCareContract(userSvc.GetSelectedCostCenter(),
                                                                                 contract, DateTime.Today);
                if (integratedCareContract != null)
                {
                    hideResult =
                        !integratedCareContract.hasSoftwareFunction(userSvc.GetSelectedCostCenter(), "VERE1133");                                    
                }
            }
            
            // The presenter sets the column captions and hides the result column when hideResult
            // is true.
            _Presenter.SetHeaderCaption(e.Layout, hideResult);

            SizeGrid(e.Layout);

            // A new binding may change which rows have send checked, so the send command is
            // reevaluated.
            CheckSendRibbonVisibility();
        }

        private void CreateHeaderCheckbox()
        {
            // Installs the header checkbox filter for the send column once; later calls only
            // update the existing filter.
            if (ultraGridSendInfos.CreationFilter == null || !(ultraGridSendInfos.CreationFilter is CheckBoxOnHeaderCreationFilter))
            {
                CheckBoxOnHeaderCreationFilter cbhCreationFilter
                    = new CheckBoxOnHeaderCreationFilter(ultraGridSendInfos, new string[] { "send" });
                ultraGridSendInfos.CreationFilter = cbhCreationFilter;
                // Header clicks are handled by HeaderCheckbox_Clicked.
                cbhCreationFilter.Clicked += HeaderCheckbox_Clicked;
            }
            else
            {
                (ultraGridSendInfos.CreationFilter as CheckBoxOnHeaderCreationFilter).Update();
            }
        }

        private void HeaderCheckbox_Clicked(object sender, CheckBoxOnHeaderCreationFilter.HeaderCheckBoxEventArgs e)
        {
            // The header state decides the value of every row's send cell.
            bool isChecked = e.CurrentCheckState == CheckState.Checked;

            foreach (UltraGridRow iRow in ultraGridSendInfos.Rows)
            {
                if (!iRow.Cells["send"].Hidden)
                {
                    iRow.Cells["send"].Value = isChecked;
                }
                else
                {
                    // Hidden send cells are forced to unchecked so a header click never marks them
                    // for sending.
                    iRow.Cells["send"].Value = 0;
                }
            }

            CheckSendRibbonVisibility();
        }

        private void ButtonStart_Click(object sender, EventArgs e)
        {
            // Quarter and contract are read as their Tags; the contract may be the "all contracts"
            // resource text.
            Beo.Common.Quarter selQuarter = comboBoxQuarter.SelectedValue as Beo.Common.Quarter;
            string selContract = comboBoxContract.SelectedValue as string;
            // Convert.ToInt64 returns 0 for a null selection, so no selection and the "all" entry
            // both become a null filter below.
            long selCareProvider = Convert.ToInt64(comboBoxCareProvider.SelectedValue);
            // Throws if the send state box has no selection, since the null value cannot be
            // unboxed to the enum.
            Beo.HausarztPlus.PatientParticipationSendState selSendState = (Beo.HausarztPlus.PatientParticipationSendState)comboBoxSendState.SelectedValue;

            _Presenter.GetSendInfos(selQuarter, selContract, (selCareProvider != 0 ? (long?)selCareProvider : null), selSendState);
        }

        private void ComboBoxQuarter_SelectedValueChanged(object sender, EventArgs e)
        {
            DateTime? startDate = null;
            DateTime? endDate = null;

            // With no quarter selected, the presenter receives null start and end dates.
            if (comboBoxQuarter.SelectedItem != null)
            {
                Beo.Common.Quarter quart =
                    (comboBoxQuarter.SelectedItem as ComboBoxItem).Tag as Beo.Common.Quarter;

                startDate = quart.GetStartDate();
                endDate = quart.GetEndDate();
            }

            // The presenter fills the contracts through the Contracts setter, which in turn
            // triggers the care provider load.
            _Presenter.SetContracts(startDate, endDate);
        }

        private void ComboBoxContract_SelectedValueChanged(object sender, EventArgs e)
        {
            DateTime? startDate = null;
            DateTime? endDate = null;

            // The same quarter date range as in the quarter handler bounds the care provider
            // lookup.
            if (comboBoxQuarter.SelectedItem != null)
            {
                Beo.Common.Quarter quart =
                    (comboBoxQuarter.SelectedItem as ComboBoxItem).Tag as Beo.Common.Quarter;

                startDate = quart.GetStartDate();
                endDate = quart.GetEndDate();
            }

            string contract = comboBoxContract.SelectedValue as string;

            // The presenter fills the care providers through the CareProviders setter, which may
            // clear the grid when none are found.
            _Presenter.SetCareProvider(contract, startDate, endDate);
        }

        private void UltraGridSendInfos_Resize(object sender, EventArgs e)
        {
            // Re-applies the auto fit after every size change.
            SizeGrid(ultraGridSendInfos.DisplayLayout);
        }

        private void CancelHandler(object sender, CommandEventArgs e)
        {
            // Marks the command as handled after closing.
            Document.ChildWindow.Close();
            e.Handled = true;
        }

        private void SaveHandler(object sender, CommandEventArgs e)
        {
            SaveSendInfos();
        }

        private void SaveSendInfos()
        {
            List<Beo.HausarztPlus.PatientParticipationSendInfo> toUpdate = new List<Beo.HausarztPlus.PatientParticipationSendInfo>();
            // Sent or canceled entries are left out; InitializeRow locks their signature cells, so
            // they hold no edits.
            foreach (Beo.HausarztPlus.PatientParticipationSendInfo item in _SendInfos)
            {
                if (item.SendState != Beo.HausarztPlus.PatientParticipationSendState.Canceled && item.SendState != Beo.HausarztPlus.PatientParticipationSendState.SuccessfulSent)
                    toUpdate.Add(item);
            }

            _Presenter.SaveSendInfos(toUpdate);
            // Clearing the flag also disables the save command.
            IsDirty = false;
        }

        private void OnSendPatientParticipation(object sender, CommandEventArgs e)
        {
            List<Beo.HausarztPlus.PatientParticipationSendInfo> toSend =
                new List<Beo.HausarztPlus.PatientParticipationSendInfo>();
            // Picks rows whose send cell is visible and checked and looks up their send info by
            // participation id and record entry id; rows without a match are skipped.
            foreach (UltraGridRow row in ultraGridSendInfos.Rows)
            {
                if (!row.Cells["send"].Hidden && (bool)row.Cells["send"].Value)
                {
                    long patientParticpationId = (long)row.Cells["patientParticipationId"].Value;
                    long idEntry = (long)row.Cells["identry"].Value;

                    if (_SendInfos.Exists(
                            sendInfo =>
                            sendInfo.PatientParticipationId == patientParticpationId &&
                            sendInfo.PatientRecordEntryId == idEntry))
                        toSend.Add(
                            _SendInfos.Find(
                                sendInfo =>
                                sendInfo.PatientParticipationId == patientParticpationId &&
                                sendInfo.PatientRecordEntryId == idEntry));
                }
            }

            // Sendedatum
            DateTime sendDate = DateTime.Now;

            // Ergebnis
            Beo.HausarztPlus.Teilnahmeerklaerung.TeilnahmeerklaerungResult result = new Beo.HausarztPlus.Teilnahmeerklaerung.TeilnahmeerklaerungResult();
            
            

            // The send runs inside the progress dialog; the closure writes the result back, so the
            // empty result created above remains if the action does not run.
            AccountingInProgressDialogHelper dialogHelper = new AccountingInProgressDialogHelper();
            dialogHelper.ShowDialog(SR.SendContractParticipationCaption, null, 
                () => { result = _Presenter.SendPatientParticipations(toSend); });

            // Error texts are collected per PatientRecordEntryId so each sent item can get all of
            // its messages.
            Dictionary<long, List<string>> errorDiagnosticText = new Dictionary<long, List<string>>();

            Dictionary<long, string> idSharesTE = new Dictionary<long, string>();

            // An overall failure with exception text attaches that text to every item that was
            // sent.
            if (result != null && result.Successful == false && !String.IsNullOrEmpty(result.Exception))
            {
                foreach (Beo.HausarztPlus.PatientParticipationSendInfo item in toSend)
                {
                    if (!errorDiagnosticText.ContainsKey(item.PatientRecordEntryId))
                        errorDiagnosticText.Add(item.PatientRecordEntryId, new List<string>());
                    errorDiagnosticText[item.PatientRecordEntryId].Add(result.Exception);
                }
            }
                            

            // Request results add check and participation errors; errors without a PatientId are
            // skipped, and an empty error text still creates the key but adds no text.
            if (result.RequestResults != null)
            {
                foreach (Beo.HausarztPlus.Teilnahmeerklaerung.TeilnahmeerklaerungRequestResult requestResult in result.RequestResults)
                {
                    if (requestResult.PruefungsFehler != null && requestResult.PruefungsFehler.Length > 0)
                    {
                        foreach (Beo.HausarztPlus.Teilnahmeerklaerung.TeilnahmeerklaerungsFehler pruefungsFehler in requestResult.PruefungsFehler)
                        {
                            if (!pruefungsFehler.PatientId.HasValue)
                                continue;

                            if (!errorDiagnosticText.ContainsKey(pruefungsFehler.PatientRecordEntryId.Value))
                                errorDiagnosticText.Add(pruefungsFehler.PatientRecordEntryId.Value, new List<string>());

                            if (!String.IsNullOrEmpty(pruefungsFehler.FehlerText))
                                errorDiagnosticText[pruefungsFehler.PatientRecordEntryId.Value].Add(pruefungsFehler.FehlerText);
                        }
                    }

                    if (requestResult.TeilnahmeFehler != null && requestResult.TeilnahmeFehler.Length > 0)
                    {
                        foreach (Beo.HausarztPlus.Teilnahmeerklaerung.TeilnahmeerklaerungsFehler teilnahmeFehler in requestResult.TeilnahmeFehler)
                        {
                            if (!teilnahmeFehler.PatientId.HasValue)
                                continue;

                            if (!errorDiagnosticText.ContainsKey(teilnahmeFehler.PatientRecordEntryId.Value))
                                errorDiagnosticText.Add(teilnahmeFehler.PatientRecordEntryId.Value, new List<string>());

                            if (!String.IsNullOrEmpty(teilnahmeFehler.FehlerText))
                                errorDiagnosticText[teilnahmeFehler.PatientRecordEntryId.Value].Add(teilnahmeFehler.FehlerText);
                        }
                    }

                    if (requestResult.TeilnahmeTEID != null)
                    {
                        foreach (Beo.HausarztPlus.Teilnahmeerklaerung.TeilnahmeErklaerungRequestResultPatient teilnahmeTEID in requestResult.TeilnahmeTEID)
                        {
                            // Only the first TEID per record id is kept, to be matched to
                            // PatientRecordEntryId in the loop below.
                            if (!idSharesTE.ContainsKey(teilnahmeTEID.PatientRecordId))
                                idSharesTE.Add(teilnahmeTEID.PatientRecordId, teilnahmeTEID.TEID);
                        }
                    }
                }
            }

            // Becomes false as soon as one item has at least one error text.
            bool allSuccess = true;
            foreach (Beo.HausarztPlus.PatientParticipationSendInfo item in toSend)
            {
                // All items of one send share the same timestamp.
                item.SendDate = sendDate;

                // Versand nur mit dem angemeldeten Benutzer
                item.UserId = World.Instance.CurrentUser.ID;

                // A key with no texts counts as success, so only real error texts make an item
                // faulty.
                if (errorDiagnosticText.ContainsKey(item.PatientRecordEntryId) && errorDiagnosticText[item.PatientRecordEntryId].Count > 0)
                {
                    // Each text ends with a line break; texts "A" and "B" give "A", newline, "B",
                    // newline.
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    errorDiagnosticText[item.PatientRecordEntryId].ForEach(
                        errorText => sb.AppendLine(errorText));
                    item.ErrorText = sb.ToString();

                    item.SendState = Beo.HausarztPlus.PatientParticipationSendState.FaultySent;

                    allSuccess = false;
                }
                else
                {
                    // Successful items lose any earlier error text and take the returned TEID if
                    // one exists.
                    item.ErrorText = string.Empty;
                    item.SendState = Beo.HausarztPlus.PatientParticipationSendState.SuccessfulSent;

                    if (idSharesTE.ContainsKey(item.PatientRecordEntryId))
                        item.TEID = idSharesTE[item.PatientRecordEntryId];
                }
            }
            // The updated send infos are saved whether the send succeeded or not.
            _Presenter.SaveSendInfos(toSend);

            IUserManagementService userSvc = ServiceManager.GetService<IUserManagementService>();
            IHausarztPlusService contractSvc;

            // Patient je nach Vertrag automatisch in Kooperation aktivieren (teilnehmen)
            IPatientManagementService patientManagementService;

            // Automatic activation needs both services and a cost center found by the selected
            // center's id.
            if (userSvc != null && (contractSvc = ServiceManager.GetService<IHausarztPlusService>()) != null)
            {
                CostCenter center = CostCenter.FindByID(userSvc.GetSelectedCostCenter().ID);

                if (center != null)
                {
                    List<long> activatePatientParticipations = new List<long>();

                    foreach (Beo.HausarztPlus.PatientParticipationSendInfo ppsi in toSend)
                    {
                        // Only successfully sent items are checked for automatic activation.
                        if (ppsi.SendState == Beo.HausarztPlus.PatientParticipationSendState.SuccessfulSent)
                        {
                            // Relevante Verträge holen
                            patientManagementService = ServiceManager.GetService<IPatientManagementService>();

                            Beo.PatientManagement.Patient p = patientManagementService.GetPatientByID(ppsi.PatientId,
                                                                                         this);

                            Beo.PatientManagement.KVK kvk;
                            // Without a patient the IK passed to the software function check is an
                            // empty string.
                            if (p != null)
                                kvk = p.GetKvk();
                            else
                                kvk = null;
                            
                            // The contract is looked up by the item's own contract name, not by
                            // the combo box selection.
                            IntegratedCareContract contract =
                                    World.Instance.IntegratedCareContracts.getIntegratedCareContract(ppsi.IdentifyingName);

                            if (contract != null)
                            {
                                if (
                                    contract.hasSoftwareFunction(center,
                                                                 "VERE1682",
                                                                 (kvk != null ? kvk.IK : string.Empty)))
                                    activatePatientParticipations.Add(ppsi.PatientParticipationId);
                            }
                        }
                    }

                    // Each qualifying participation is activated on its own, dated by its
                    // ParticipationRequested value or today when that is missing or the
                    // participation is not in the patient's list.
                    if (activatePatientParticipations.Count > 0)
                    {
                        // Patienten aktivieren
                        foreach (Beo.HausarztPlus.PatientParticipationSendInfo ppsi in toSend)
                        {
                            if (ppsi.SendState == Beo.HausarztPlus.PatientParticipationSendState.SuccessfulSent)
                            {
                                bool doActivate = false;
                                if (activatePatientParticipations.Contains(ppsi.PatientParticipationId))
                                    doActivate = true;

                                if (doActivate)
                                {
                                    List<Beo.ContractManagement.PatientParticipation> ppList = contractSvc.GetAllPatientParticipations(ppsi.PatientId, center.ID, this);

                                    if (ppList != null)
                                    {
                                        DateTime partReq = DateTime.Today;

                                        // The lambda parameter p here is the participation, not
                                        // the patient found above.
                                        Beo.ContractManagement.PatientParticipation pp = ppList.Find(p => p.PatientParticipationId.Equals(ppsi.PatientParticipationId));

                                        if (pp != null)
                                        {
                                            if (doActivate)
                                            {
                                                partReq = pp.ParticipationRequested.HasValue ? pp.ParticipationRequested.Value : DateTime.Today;
                                            }
                                        }

                                        List<long> actPPs = new List<long>();
                                        actPPs.Add(ppsi.PatientParticipationId);

                                        // Activation only runs when the patient's participation
                                        // list is not null.
                                        contractSvc.ActivatePatientParticipations(actPPs, partReq);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // One summary message covers all items; details stay in each item's ErrorText.
            if (allSuccess)
                MessageDialog.Show(this, SR.SendInfoView_SendSuccessful);
            else
                MessageDialog.ShowError(this, SR.SendInfoView_SendFaulty);

            // Sent rows keep their checked send cells until the grid is rebound, so the command
            // state is recomputed.
            CheckSendRibbonVisibility();
        }

        private void UltraGridSendInfos_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            Beo.HausarztPlus.PatientParticipationSendState ppsState = (Beo.HausarztPlus.PatientParticipationSendState)e.Row.Cells["state"].Value;
            // Sent or canceled entries cannot have their signatures changed.
            if (ppsState == Beo.HausarztPlus.PatientParticipationSendState.SuccessfulSent || ppsState == Beo.HausarztPlus.PatientParticipationSendState.Canceled)
            {
                e.Row.Cells["hasFirstSignature"].Activation = Activation.NoEdit;
                e.Row.Cells["hasSecondSignature"].Activation = Activation.NoEdit;
            }

            // The send checkbox shows only when the first signature is set and still editable.
            e.Row.Cells["send"].Hidden = !(bool)e.Row.Cells["HasFirstSignature"].Value
                                         || e.Row.Cells["hasFirstSignature"].
                                                Activation == Activation.NoEdit;
        }

        /// <summary>
        /// The SendInfo of a grid row, matched by its participation id and its record entry id.
        /// </summary>
        private Beo.HausarztPlus.PatientParticipationSendInfo FindSendInfo(UltraGridRow row)
        {
            // Returns null when no send info carries both ids of the row.
            return _SendInfos.Find(
                sendInfo =>
                sendInfo.PatientParticipationId == (long)row.Cells["patientParticipationId"].Value &&
                sendInfo.PatientRecordEntryId == (long)row.Cells["identry"].Value);
        }

        private void UltraGridSendInfos_CellChange(object sender, CellEventArgs e)
        {
            // Only the three checkbox columns are handled; the code flips the stored value itself.
            if (e.Cell.Column.Key.Equals("hasFirstSignature") || e.Cell.Column.Key.Equals("send") || e.Cell.Column.Key.Equals("hasSecondSignature"))
            {
                bool processchange = true;

                // Checkboxen toggeln.
                if ((bool)e.Cell.Value)
                    e.Cell.Value = 0;
                else
                    e.Cell.Value = 1;

                //Bei 1. Unterschrift muss der Praxis-TE-Code angezeigt werden
                if (e.Cell.Column.Key.Equals("hasFirstSignature") && (bool)e.Cell.Value)
                {
                    // Checking the first signature shows the entry's TE code when it has one;
                    // cancelling the dialog unchecks the cell again.
                    Beo.HausarztPlus.PatientParticipationSendInfo sendInfo = FindSendInfo(e.Cell.Row);
                    if (sendInfo != null && !string.IsNullOrEmpty(sendInfo.TECode))
                    {
                        PatientParticipationTECodeDialog dialog =
                            new PatientParticipationTECodeDialog(sendInfo.TECode);
                        if (dialog.ShowDialog(this) == DialogResult.OK)
                        {
                            processchange = true;
                        }
                        else
                        {
                            e.Cell.Value = 0;
                        }
                    }
                }

                if (processchange)
                {
                    if (e.Cell.Column.Key.Equals("hasFirstSignature"))
                    {
                        // The send cell follows the first signature: unchecking it hides the send
                        // cell and clears its value so it cannot be sent.
                        e.Cell.Row.Cells["send"].Hidden = !(bool)e.Cell.Value ||
                                                          e.Cell.Row.Cells["hasFirstSignature"].Activation ==
                                                          Activation.NoEdit;
                        if (e.Cell.Row.Cells["send"].Hidden)
                            e.Cell.Row.Cells["send"].Value = 0;

                        // The change is written into the matching send info and marks the view
                        // dirty; toggling send alone does not.
                        FindSendInfo(e.Cell.Row).HasFirstSignature = (bool)e.Cell.Value;
                        IsDirty = true;
                    }

                    if (e.Cell.Column.Key.Equals("hasSecondSignature"))
                    {
                        FindSendInfo(e.Cell.Row).HasSecondSignature = (bool)e.Cell.Value;
                        IsDirty = true;
                    }
                }

                // Any toggle may change whether a row is marked for sending.
                CheckSendRibbonVisibility();
            }
        }

        private void CheckSendRibbonVisibility()
        {
            foreach (UltraGridRow row in ultraGridSendInfos.Rows)
            {
                // The first checked send cell enables the command and ends the scan; if none is
                // found, it is disabled.
                if ((bool)row.Cells["send"].Value)
                {
                    ServiceManager.GetService<IUIService>()["HP.SendContractParticipation"].Enabled = true;
                    return;
                }
            }

            ServiceManager.GetService<IUIService>()["HP.SendContractParticipation"].Enabled = false;
        }

        private void UltraGridSendInfos_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return && ultraGridSendInfos.ActiveRow != null)
            {
                // Return opens the active row's entry; the match uses the participation id only
                // and takes the first hit.
                long participationId = (long)ultraGridSendInfos.ActiveRow.Cells["patientParticipationId"].Value;
                if (_SendInfos.Exists(si => si.PatientParticipationId == participationId))
                {
                    // The presenter opens the participation for the found send info.
                    Beo.HausarztPlus.PatientParticipationSendInfo sendInfo = _SendInfos.Find(si => si.PatientParticipationId == participationId);
                    _Presenter.OpenPatientParticipation(sendInfo);
                }
            }
        }

        private void UltraGridSendInfos_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                UIElement elem = ultraGridSendInfos.DisplayLayout.UIElement.ElementFromPoint(e.Location);
                if (elem != null)
                {
                    UltraGridCell cell;
                    // Double-clicks on the checkbox columns are ignored, so toggling a box never
                    // opens the entry.
                    if ((cell = (elem.GetContext(typeof(UltraGridCell))) as UltraGridCell) != null &&
                        !cell.Column.Key.Equals("send") && !cell.Column.Key.Equals("hasFirstSignature") &&
                        !cell.Column.Key.Equals("hasSecondSignature"))
                    {
                        long participationId = (long)cell.Row.Cells["patientParticipationId"].Value;
                        // As with Return, the entry is found by participation id alone and opened
                        // through the presenter.
                        if (_SendInfos.Exists(si => si.PatientParticipationId == participationId))
                        {
                            Beo.HausarztPlus.PatientParticipationSendInfo sendInfo =
                                _SendInfos.Find(si => si.PatientParticipationId == participationId);
                            _Presenter.OpenPatientParticipation(sendInfo);
                        }
                    }
                }
            }
        }

        #endregion
    }
}

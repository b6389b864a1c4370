/*
 * Edits a care provider's lifelong physician numbers (LANRs), the ASV team numbers linked to each
 * number, the provider's additional qualifications and a few other details. InitializePage copies
 * the provider's numbers into the page's own _CareProviderNumbers collection and fills the list
 * boxes, combos and radio options. From then on the handlers edit that working collection and
 * _CareProviderData. ApplyChanges validates, replaces the provider's number collections with the
 * working ones, calls Update and then copies the other details from the controls. Change handlers
 * stay inactive until OnVisibleChanged sets PageWasInitialized, so values set while loading are
 * not reported as user edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Client.Services.LeistungService;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.UserManagement.View.Base;
using Dorrezo.Evlerio.Security;
using Dorrezo.Common;
using Dorrezo.Common.Util;
using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Module.UserManagement.CacheControl;


namespace Dorrezo.Evlerio.Module.UserManagement.View.Pages
{
    /// <summary>
    /// Settings page for a physician's LANRs, the ASV team numbers per LANR, qualifications and
    /// other details. It edits working copies and writes the numbers back in ApplyChanges.
    /// </summary>
    [ToolboxItem(false)]
    public class CareProviderLANRsPage : Base.ViewPageUMBase
    {
        /// <summary>
        /// Qualification code to display text.
        /// </summary>
        private Dictionary<string, string> _FachgruppenInfoDictionary;
        /// <summary>
        /// List item index to qualification code.
        /// </summary>
        private Dictionary<int, string> _AdditionalQualificationIndicesDictionary;
        /// <summary>
        /// Qualification code to list item index.
        /// </summary>
        private Dictionary<string, int> _EBMCodeIndicesDictionary;
        /// <summary>
        /// Provider being edited. It is null when the page starts without one, until
        /// SetCareProvider supplies it. ApplyChanges writes to it directly.
        /// </summary>
        private CareProvider _CareProvider;
        /// <summary>
        /// Provider data that the qualification checks and the other details are written into.
        /// InitializePage sets it to the provider's Data or to CareProviderData.Default.
        /// </summary>
        private CareProviderData _CareProviderData;
        /// <summary>
        /// Working copy owned by the page. Data holds the LANR entries and ASVData holds the ASV
        /// team entries. Every add, remove and placeholder choice changes only this collection
        /// until ApplyChanges copies it to the provider.
        /// </summary>
        private CareProviderNumber _CareProviderNumbers;
        /// <summary>
        /// EBM master file ID passed to GetFachgruppenInfoByLanrFachgruppe. Zero stands for not yet
        /// determined.
        /// </summary>
        private long _EbmStammdateiID;
        /// <summary>
        /// A LANR has 7 prefix digits plus a 2-digit code, 9 characters in all.
        /// </summary>
        private const int _LanrLenght = 7;
        /// <summary>
        /// Length of the code part that follows the prefix. GetLanrCodes uses it to cut the code
        /// out of each listed number, and it appears in the length error message.
        /// </summary>
        private const int _LanrCodeLenght = 2;
        /// <summary>
        /// Fetched once from the service manager in InitializePage and kept for later calls.
        /// </summary>
        private ILeistungsvergabeService _LeistVergabeService;
        private GroupBox _LANRsGroupBox;
        private RadioButton _LanrNoNeedsRadioButton;
        private RadioButton _LanrNotExistsRadioButton;
        private RadioButton _LanrRadioButton;
        private ListBox _LANRsListBox;
        private Button _AddButton;
        private Button _RemoveButton;
        private MaskedTextBox _LanrCodeTextBox;
        private MaskedTextBox _LanrTextBox;
        private Label _LanrCodeLabel;
        private Label _LanrLabel;
        private Label _LanrInfoLabel;
        private Label _LanrCodeInfoLabel;
        private GroupBox _FachgruppenGroupBox;
        private RadioButton _ShowOnlyForLANRsRadioButton;
        private RadioButton _ShowSelectedRadioButton;
        private RadioButton _ShowAllRadioButton;
        /// <summary>
        /// Holds display texts only. The two index dictionaries link each item position to its
        /// qualification code.
        /// </summary>
        private System.Windows.Forms.CheckedListBox _AdditionalQualificationsCheckedListBox;
        private GroupBox gbASV;
        private Button _AddASVButton;
        private MaskedTextBox _AsvNr_TextBox;
        private Label _ASVNrLabel;
        private Label lblASVNumbers;
        private ListBox _ASVNRsListBox;
        private Label lblValidUntil;
        private Label lblValidFrom;
        private Button _EditASVButton;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpValidUntil;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpValidFrom;
        private Button _RemoveASVButton;
        private GroupBox gbMisc;
        private Label label1;
        private TextBox tbBerufsbezeichnung;
        private CheckBox cbAIW;
        /// <summary>
        /// Both colleague combos hold CareProvider objects, so the selected item's ID is what gets
        /// stored.
        /// </summary>
        private ComboBox cbCPID_VerantwortlicherFuerAIW;
        private Label lblCPID_VerantwortlicherFuerAIW;
        private ComboBox cbCPID_VertretenerVonAIV;
        private Label lblCPID_VertretenerVonAIV;
        private CheckBox cbAIV;


        /// <summary>
        /// Sets the masks and the lookup tables once. InitializePage fills them for each provider.
        /// </summary>
        public CareProviderLANRsPage()
        {
            InitializeComponent();
            Description = SR.UM_GUI_LANR;
            Key = PageKeys.CareProviderLANRsPage;
            // A "9" in the mask stands for an optional digit, which is why the length checks trim
            // the text.
            _LanrTextBox.Mask = "9999999";
            // Two optional digits for the code part after the prefix.
            _LanrCodeTextBox.Mask = "99";
            _FachgruppenInfoDictionary = new Dictionary<string, string>();
            _AdditionalQualificationIndicesDictionary = new Dictionary<int, string>();
            _EBMCodeIndicesDictionary = new Dictionary<string, int>();
            // Start value only. InitializePage either clears and refills this collection or, for a
            // new provider, replaces it.
            _CareProviderNumbers = new CareProviderNumber();
        }

        protected override void InitializePage(TripleOfSBOD TripleOfBSOD)
        {
            base.InitializePage(TripleOfBSOD);
            // If the business object is null or is not a CareProvider, the cast gives null and the
            // new-provider branch below runs.
            _CareProvider = TripleOfBSOD.SecurityBusinessObject as CareProvider;
            if (_CareProvider != null)
            { 
                _CareProviderData = _CareProvider.Data;
            
                // Edits go to the page's own collection. The provider's collection is rewritten
                // from it in ApplyChanges.
                _CareProviderNumbers.Data.Clear();
                _CareProviderNumbers.ASVData.Clear();
                _CareProviderNumbers.AddRange(_CareProvider.CareProviderNumbers.Data.ToArray());
                _CareProviderNumbers.ASVData.AddRange(_CareProvider.CareProviderNumbers.ASVData.ToArray());

                // An empty list or the "has no number" placeholder selects the "not existing"
                // option. Any other pseudo entry leaves the LANR option selected.
                if (_CareProviderNumbers.HasPseudoNumber || _CareProviderNumbers.Items.Count == 0)
                {
                    // Example: if the single entry is the "needs no number" placeholder,
                    // HasPseudoNumber is true and the entry differs from PhysicianHasNoNumber, so
                    // the LANR option is checked.
                    if (_CareProviderNumbers.HasPseudoNumber && _CareProviderNumbers.Data[0].LANR != CareProviderNumberData.PhysicianHasNoNumber)
                    {
                        _LanrRadioButton.Checked = true;
                    }
                    else
                    {
                        _LanrNotExistsRadioButton.Checked = true;
                    }
                }
                else if (_CareProviderNumbers.Items.Count > 0)
                {
                    _LanrRadioButton.Checked = true;
                }
            }
            else
            {
                // A new provider starts from default data with no qualifications, so the later
                // loops see zero items.
                _CareProviderNumbers = new CareProviderNumber();
                _CareProviderData = CareProviderData.Default;
                _CareProviderNumbers.Data.Clear();
                _CareProviderData.Zusatzqualifikationen = new string[0];
            }

            // Fills the list from the provider's own collection, not from the working copy.
            // Deleted entries and placeholder lists are skipped there.
            this.FillLANRsListBox();

            // Kept across calls, so the lookup runs only on the first initialization.
            if (_LeistVergabeService == null)
                _LeistVergabeService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<ILeistungsvergabeService>();

            // Zero means not yet determined. The cached value is tried first, then a lookup by KV
            // region.
            if (_EbmStammdateiID == 0)
            {
                // The cached ID is shared through the static CacheControl.
                _EbmStammdateiID = CacheControl.CacheControl.EbmStammdateiID;

                if (_EbmStammdateiID == 0)
                    InitializeEbmStammDateiId();           
            }

            // A new provider shows all qualifications and preselects "no LANR".
            if (TripleOfBSOD.SecurityBusinessObject != null)
            {
                _ShowSelectedRadioButton.Checked = true;
            }
            else
            {
                _ShowAllRadioButton.Checked = true;
                _LanrNotExistsRadioButton.Checked = true;
            }

            _AdditionalQualificationsCheckedListBox.Items.Clear();
            // Setting Checked in code does not raise Click, so the qualification list is built
            // here explicitly. At this point _ShowSelectedRadioButton.Checked is true for an
            // existing provider and false for a new one.
            UpdateCheckedListBox(_ShowSelectedRadioButton.Checked);
            // Runs after FillLANRsListBox because the prefix lock depends on how many numbers are
            // listed.
            EnableLanrFields(_LanrRadioButton.Checked);

            // The number list is required only under the LANR option.
            mandatoryFieldExtender.SetForceInput(_LANRsListBox, _LanrRadioButton.Checked);

            // FillCareproviderCombo must run before LoadSonstigeAngaben, because the stored IDs
            // are looked up among the combo items.
            InitASVGroupBox();
            FillCareproviderCombo();
            LoadSonstigeAngaben();

            // Runs after FillLANRsListBox, which may have filled the prefix box, so only the code
            // box is emptied.
            _LanrCodeTextBox.Text = string.Empty;
            _LanrTextBox.Focus();
        }

        /// <summary>
        /// Copies the stored job title, the two role flags and the two colleague IDs into the
        /// controls. The combos must already be filled by FillCareproviderCombo.
        /// </summary>
        private void LoadSonstigeAngaben()
        {
            this.tbBerufsbezeichnung.Text = this._CareProviderData.Berufsbezeichnung;

            //Arzt in Weiterbildung
            this.cbAIW.Checked = this._CareProviderData.IsArztInWeiterbildung;
            var tmpCpid_ergtlAIW = this._CareProviderData.CPID_VerantwortlicherFuerAIW;
            // An ID of zero or less means no colleague is assigned; UpdateSonstigeAngaben writes
            // -1 for that case. An ID not found in the combo leaves it at -1, with nothing
            // selected.
            if (tmpCpid_ergtlAIW > 0)
            {
                if (this.cbCPID_VerantwortlicherFuerAIW.Items != null)
                {
                    int selIndex = -1;
                    for (int i = 0; i < this.cbCPID_VerantwortlicherFuerAIW.Items.Count; i++)
                    {
                        // Example: stored ID 42 held by the item at position 3 selects index 3.
                        // The cast holds because FillCareproviderCombo adds only CareProvider
                        // objects.
                        if (((this.cbCPID_VerantwortlicherFuerAIW.Items[i] as CareProvider).ID) == tmpCpid_ergtlAIW)
                        {
                            selIndex = i;
                            break;
                        }
                    }
                    this.cbCPID_VerantwortlicherFuerAIW.SelectedIndex = selIndex;
                }
            }
            else
            {
                if (this.cbCPID_VerantwortlicherFuerAIW.Items != null)
                {
                    this.cbCPID_VerantwortlicherFuerAIW.SelectedIndex = -1;
                }
            }

            //Arzt in Vertretung
            this.cbAIV.Checked = this._CareProviderData.IsArztInVertretung;
            // The substituted colleague's ID is stored in CPID_VerantwortlicherFuerAIV.
            var tmpCpid_ergtlAIV = this._CareProviderData.CPID_VerantwortlicherFuerAIV;
            if (tmpCpid_ergtlAIV > 0)
            {
                if (this.cbCPID_VertretenerVonAIV.Items != null)
                {
                    int selIndex = -1;
                    for (int i = 0; i < this.cbCPID_VertretenerVonAIV.Items.Count; i++)
                    {
                        if (((this.cbCPID_VertretenerVonAIV.Items[i] as CareProvider).ID) == tmpCpid_ergtlAIV)
                        {
                            selIndex = i;
                            break;
                        }
                    }
                    this.cbCPID_VertretenerVonAIV.SelectedIndex = selIndex;
                }
            }
            else
            {
                if (this.cbCPID_VertretenerVonAIV.Items != null)
                {
                    this.cbCPID_VertretenerVonAIV.SelectedIndex = -1;
                }
            }

        }

        private void InitASVGroupBox()
        {
            _AsvNr_TextBox.Text = string.Empty;
            // Setting DataSource to null empties the bound ASV list.
            _ASVNRsListBox.DataSource = null;
            // A null Value leaves the date editors blank. The ASV add handler treats a null value
            // as no date.
            dtpValidFrom.Value = null;
            dtpValidUntil.Value = null;
        }

        /// <summary>
        /// Reports a problem by throwing, with the message text for the user. ApplyChanges catches
        /// it and shows the message.
        /// </summary>
        internal void ValidateLANRs()
        {
            // Under the LANR option at least one real number must be listed.
            if (_LanrRadioButton.Checked && _LANRsListBox.Items.Count == 0)
            {
                _LanrTextBox.Focus();
                throw new Exception(SR.GUI_Message_YouMustHaveOneLANR);
            }

            // The "needs no number" placeholder must not remain among the listed numbers. It is
            // selected so the user sees which entry is meant, and focus moves in finally even if
            // the selection throws.
            foreach (CareProviderNumberData number in _LANRsListBox.Items)
            {
                if (number.LANR.Equals(CareProviderNumberData.PhysicianNeedsNoNumber))
                {
                    try
                    {
                        _LANRsListBox.SelectedItem = number;
                    }
                    finally
                    {
                        _LanrTextBox.Focus();
                    }

                    throw new Exception(SR.GUI_Message_LanrIsPseudo88);
                }
            }
        }

        /// <summary>
        /// Order: validate, make sure a placeholder exists when the list is empty, replace the
        /// provider's collections, set the IDs, call Update, then copy the other details. Any
        /// exception cancels the page change through e.Cancel.
        /// </summary>
        protected override void ApplyChanges(System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Runs first, so nothing is written to the provider when validation throws.
                ValidateLANRs();
                if (_CareProvider != null)
                {
                    // Picks up the provider's current Data object before the details are written
                    // into _CareProviderData.
                    _CareProviderData = _CareProvider.Data;
                }
                // With no number entered, the placeholder for the selected option is stored, so
                // the provider is not written with an empty number list.
                if (_CareProviderNumbers.Data.Count == 0)
                {
                    // Example: with "not existing" chosen and no numbers, ReOrderLANRs receives
                    // that radio button and adds PhysicianHasNoNumber to the working collection.
                    var phyNumber = _LanrNoNeedsRadioButton.Checked
                        ? (Control) _LanrNoNeedsRadioButton
                        : _LanrNotExistsRadioButton;
                    ReOrderLANRs(phyNumber);
                }
                // The provider's number entries are replaced wholesale by the working entries, and
                // the ASV entries the same way on the next lines.
                _CareProvider.CareProviderNumbers.Data.Clear();
                _CareProvider.CareProviderNumbers.AddRange(_CareProviderNumbers.Data.ToArray());
                _CareProvider.CareProviderNumbers.ASVData.Clear();
                _CareProvider.CareProviderNumbers.ASVData.AddRange(_CareProviderNumbers.ASVData.ToArray());
                // Both collections carry the provider ID before Update.
                _CareProvider.CareProviderNumbers.CareProviderID = _CareProvider.ID;
                _CareProviderNumbers.CareProviderID = _CareProvider.ID;

                // Update runs only after both collections have been replaced and both carry the
                // provider ID.
                _CareProvider.CareProviderNumbers.Update();

                // The other details are copied from the controls into _CareProviderData last,
                // after the numbers were updated.
                this.UpdateSonstigeAngaben();
            }
            catch (Exception ex)
            {
                // Switches to the page at index 1 and sets Cancel before showing the error. Under
                // the placeholder options the working list is then cleared.
                this.SelectPageWithIndex(1);
                e.Cancel = true;
                MessageDialog.ShowError(this, ex.Message);
                if (!_LanrRadioButton.Checked)
                    _CareProviderNumbers.Data.Clear();
            }
        }

        /// <summary>
        /// A page started without a provider passes the numbers entered so far to the provider that
        /// is set here. Null is rejected.
        /// </summary>
        internal void SetCareProvider(CareProvider cp)
        {
            if (cp == null)
            {
                throw new Exception("CareProver can not be Null");
            }

            // Hands over the numbers only the first time a provider is set. After that,
            // _CareProvider is no longer null.
            if (_CareProvider == null)
            {
                cp.CareProviderNumbers.Data.Clear();
                cp.CareProviderNumbers.Data.AddRange(_CareProviderNumbers.Data);
            }

            _CareProvider = cp;
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Until PageWasInitialized is set, the change handlers on this page do nothing. Values
            // set before the page is shown inside its three-level parent chain therefore do not
            // count as user changes.
            if (this.Visible && !PageWasInitialized &&
                this.Parent != null && this.Parent.Parent != null && this.Parent.Parent.Parent != null)
            {
                PageWasInitialized = true;
            }

            if (Visible && PageWasInitialized)
            {
                // Runs every time the page becomes visible after initialization, so the enabled
                // state of the LANR fields follows the current option and list.
                EnableLanrFields(_LanrRadioButton.Checked);

                Focus();
            }
        }

        /// <summary>
        /// Determines the EBM master file ID from the KV region of the first statutory cost center
        /// selected on the edit page and stores it in _EbmStammdateiID.
        /// </summary>
        private void InitializeEbmStammDateiId()
        {
            // The cast requires the edit page to be registered under
            // PageKeys.CareProviderEditPage. Only the KV of the first selected statutory cost
            // center is used.
            List<long> kostentrager = ((CareProviderEditPage)Pages[PageKeys.CareProviderEditPage]).GetAllGesetzlichSelectedCostCenterIDs();

            string kvBereichsnummer = null;

            // With no statutory cost center selected, kvBereichsnummer stays null.
            if (kostentrager.Count > 0)
               kvBereichsnummer = CostCenter.FindByID(kostentrager[0]).KV;

            // Reloads whenever the ID is still unknown or a KV region is known.
            if (_EbmStammdateiID == 0 || !string.IsNullOrEmpty(kvBereichsnummer))
            {
                ICacheControlKVBereiche kvBereiche = ServiceManager.GetService<ICacheControlKVBereiche>();
                // The first argument is passed as null. The ID is then read back from CacheControl
                // on the next line.
                kvBereiche.InitialzeEbmStammdateiId(null, kvBereichsnummer);

                _EbmStammdateiID = CacheControl.CacheControl.EbmStammdateiID;
            }
        }

        /// <summary>
        /// Rebuilds the qualification list. showSelected true lists only the provider's stored
        /// codes that have a display text, and false lists every entry of
        /// _FachgruppenInfoDictionary.
        /// </summary>
        private void UpdateCheckedListBox(bool showSelected)
        {
            var keytabEntries = new Dictionary<string, KeytabEntry[]>();
            // Filtering by LANR needs real numbers. With an empty list or a placeholder, the
            // branch below clears the dictionary, so the list stays empty.
            if (_ShowOnlyForLANRsRadioButton.Checked && _CareProviderNumbers != null && _CareProviderNumbers.Items.Count > 0 && !_CareProviderNumbers.HasPseudoNumber)
            {
                // Code parts of the listed numbers, such as "01" for "123456701".
                var lanrCodes = GetLanrCodes();

                // Looked up again on each call, so a change of cost center on the edit page is
                // reflected.
                this.InitializeEbmStammDateiId();

                keytabEntries = _LeistVergabeService.GetFachgruppenInfoByLanrFachgruppe(this._EbmStammdateiID, lanrCodes);

                if (keytabEntries.Count > 0)
                {
                    this._FachgruppenInfoDictionary.Clear();
                    foreach (var ke in keytabEntries.Values)
                        foreach (var entry in ke)
                        {
                            // Several LANR codes can return the same qualification. Only the first
                            // definition of each code is kept. Example: codes "01" and "03" both
                            // return code X, which gives one item.
                            if (!_FachgruppenInfoDictionary.ContainsKey(entry.Code))
                                _FachgruppenInfoDictionary.Add(entry.Code, entry.Definition);
                        }
                }
            }

            // Without the LANR filter, the full qualification list from the service replaces the
            // dictionary.
            if (keytabEntries.Count == 0 && !_ShowOnlyForLANRsRadioButton.Checked)
                _FachgruppenInfoDictionary = _LeistVergabeService.GetFachgruppenInfo(this);
            else if (keytabEntries.Count == 0)
                _FachgruppenInfoDictionary.Clear();

            // Both index maps are rebuilt together with the list: index to code for reading
            // checks, and code to index for restoring them.
            _AdditionalQualificationsCheckedListBox.Items.Clear();
            _AdditionalQualificationIndicesDictionary.Clear();
            _EBMCodeIndicesDictionary.Clear();
            
            if (_FachgruppenInfoDictionary.Count > 0)
            {
                if (showSelected)
                {
                    // Items follow the order of the stored codes. Codes without a display text get
                    // no item.
                    for (int i = 0; i < _CareProviderData.Zusatzqualifikationen.Length; i++)
                    {
                        if (!_FachgruppenInfoDictionary.ContainsKey(_CareProviderData.Zusatzqualifikationen[i]))
                            continue;
                        // Items.Add returns the new item's position. Example: stored ["A","B"]
                        // with only "B" known puts B at 0, giving {0:"B"} and {"B":0}.
                        var itemIndex = _AdditionalQualificationsCheckedListBox.Items.Add(
                            _FachgruppenInfoDictionary[_CareProviderData.Zusatzqualifikationen[i]]);
                        _AdditionalQualificationIndicesDictionary.Add(itemIndex,
                                                                       _CareProviderData.Zusatzqualifikationen[
                                                                           i]);
                        _EBMCodeIndicesDictionary.Add(_CareProviderData.Zusatzqualifikationen[i], itemIndex);
                    }
                }
                else
                {
                    // Items follow the dictionary's enumeration order.
                    foreach (KeyValuePair<string, string> item in _FachgruppenInfoDictionary)
                    {
                        var itemIndex = _AdditionalQualificationsCheckedListBox.Items.Add(item.Value);
                        _AdditionalQualificationIndicesDictionary.Add(itemIndex, item.Key);
                        _EBMCodeIndicesDictionary.Add(item.Key, itemIndex);
                    }
                }

                // Under show-selected every listed item is a stored code, so every listed item
                // ends up checked.
                SetAdditionalQualificationsChecked(_CareProviderData.Zusatzqualifikationen);
            }       
        }

        /// <summary>
        /// ref lets the assignment reach the caller's variable. A null list becomes an empty array.
        /// </summary>
        internal void SetAdditionalQualifications(ref CareProviderData careProvData)
        {
            if (_CareProviderData.Zusatzqualifikationen == null)
            {
                _CareProviderData.Zusatzqualifikationen = new string[0];
            }
            careProvData.Zusatzqualifikationen = _CareProviderData.Zusatzqualifikationen;
        }

        /// <summary>
        /// Control values are copied into _CareProviderData first, so the caller receives the
        /// current entries.
        /// </summary>
        internal void SetSonstigeAngaben(ref CareProviderData careProvData)
        {
            UpdateSonstigeAngaben();           
            careProvData.Berufsbezeichnung = _CareProviderData.Berufsbezeichnung;
            careProvData.IsArztInWeiterbildung = _CareProviderData.IsArztInWeiterbildung;
            careProvData.CPID_VerantwortlicherFuerAIW = _CareProviderData.CPID_VerantwortlicherFuerAIW;
            careProvData.IsArztInVertretung = _CareProviderData.IsArztInVertretung;
            careProvData.CPID_VerantwortlicherFuerAIV = _CareProviderData.CPID_VerantwortlicherFuerAIV;
        }

        /// <summary>
        /// ItemCheck fires before CheckedIndices shows the new state, so the list is built from the
        /// checks already in place and the changing item is then added or removed. Example: items 0
        /// and 2 are checked and the user checks 1; the codes of 0 and 2 are collected, then the
        /// code of 1 is added.
        /// </summary>
        private void UpdateAdditionalQualifications(bool newValueChecked, int index)
        {
            List<string> items = new List<string>();
            // CheckedItems and CheckedIndices have the same count, so the loop index is valid for
            // both.
            for (int i = 0; i < _AdditionalQualificationsCheckedListBox.CheckedItems.Count; i++)
            {
                var itemIndex = _AdditionalQualificationsCheckedListBox.CheckedIndices[i];
                items.Add(_AdditionalQualificationIndicesDictionary[itemIndex]);
            }
            if (newValueChecked)
            {
                items.Add(_AdditionalQualificationIndicesDictionary[index]);
            }
            else
            {
                // When unchecking, the item is still among the checked indices at this point, so
                // its code was collected above and is removed here.
                items.Remove(_AdditionalQualificationIndicesDictionary[index]);
            }
            _CareProviderData.Zusatzqualifikationen = items.ToArray();
        }

        /// <summary>
        /// Copies the control values into _CareProviderData. A missing or non-CareProvider
        /// selection stores -1 as the colleague ID.
        /// </summary>
        private void UpdateSonstigeAngaben()
        {
            _CareProviderData.Berufsbezeichnung = tbBerufsbezeichnung.Text;

            _CareProviderData.IsArztInWeiterbildung = cbAIW.Checked;
            // The ID is taken from the combo whether or not cbAIW is checked.
            if (cbCPID_VerantwortlicherFuerAIW.SelectedItem != null)
            {
                var selCareProv = cbCPID_VerantwortlicherFuerAIW.SelectedItem as CareProvider;
                if(selCareProv != null)
                { 
                    _CareProviderData.CPID_VerantwortlicherFuerAIW = selCareProv.ID;
                }
                else
                {
                    _CareProviderData.CPID_VerantwortlicherFuerAIW = -1;
                }
            }
            else
            {
                _CareProviderData.CPID_VerantwortlicherFuerAIW = -1;
            }
           
            _CareProviderData.IsArztInVertretung = cbAIV.Checked;
            // As above, the ID is taken from the combo whether or not cbAIV is checked.
            if (cbCPID_VertretenerVonAIV.SelectedItem != null)
            {
                var selCareProv = cbCPID_VertretenerVonAIV.SelectedItem as CareProvider;
                if (selCareProv != null)
                {
                    _CareProviderData.CPID_VerantwortlicherFuerAIV = selCareProv.ID;
                }
                else
                {
                    _CareProviderData.CPID_VerantwortlicherFuerAIV = -1;
                }
            }
            else
            {
                _CareProviderData.CPID_VerantwortlicherFuerAIV = -1;
            }
        }

        /// <summary>
        /// Checks the items for the given codes. It needs the two index dictionaries to have been
        /// rebuilt for the current list, since positions come from _EBMCodeIndicesDictionary.
        /// </summary>
        private void SetAdditionalQualificationsChecked(string[] items)
        {
            if (items == null)
            {
                return;
            }

            // The handler is detached while checks are restored, so restoring them neither
            // rewrites Zusatzqualifikationen nor marks the page as changed.
            _AdditionalQualificationsCheckedListBox.ItemCheck -= ClbAdditionalQualifications_ItemCheck;

            for (int i = 0; i < items.Length; i++)
            {
                string itemCode = items[i];
                // Codes with no display text have no item and are skipped. In both fill branches
                // of UpdateCheckedListBox, each code found here also has a position entry.
                if (_FachgruppenInfoDictionary.ContainsKey(itemCode))
                {
                    _AdditionalQualificationsCheckedListBox.SetItemChecked(_EBMCodeIndicesDictionary[itemCode], true);
                }
            }

            _AdditionalQualificationsCheckedListBox.ItemCheck += ClbAdditionalQualifications_ItemCheck;
        }

        /// <summary>
        /// For radio buttons, Click is raised after Checked has changed, so the clicked option is
        /// already checked here. CheckedChanged separately reports the change through
        /// LocalControlChanged.
        /// </summary>
        private void LanrRadioButtonsClicked(object sender, EventArgs e)
        {
            // Only the LANR option enables the entry fields.
            EnableLanrFields(sender == _LanrRadioButton);
            ReOrderLANRs(sender);
            // The number list is marked mandatory only while the LANR option is checked.
            mandatoryFieldExtender.SetForceInput(_LANRsListBox, _LanrRadioButton.Checked);
        }

        /// <summary>
        /// Clears the working numbers and refills them from the chosen option. LANR brings back the
        /// real numbers from the list box; the other options store exactly one placeholder.
        /// </summary>
        private void ReOrderLANRs(object sender)
        {
            RadioButton button = sender as RadioButton;

            if (button == null)
            {
                return;
            }

            if (_CareProviderNumbers.Data.Count > 0)
            {
                RemoveAllLANRs();
            }

            if (button == _LanrRadioButton && button.Checked)
            {
                if (_CareProviderNumbers.Data.Count > 0)
                {
                    ActivateListBoxLANRs();
                }
            }
            else
            {
                // Any sender other than a checked LANR option reaches this branch. "Needs no
                // number" stores PhysicianNeedsNoNumber, and every other button stores
                // PhysicianHasNoNumber.
                if (button == _LanrNoNeedsRadioButton)
                {
                    _CareProviderNumbers.Add(CareProviderNumberData.PhysicianNeedsNoNumber);
                }
                else
                {
                    _CareProviderNumbers.Add(CareProviderNumberData.PhysicianHasNoNumber);
                }
            }
        }

        private void RemoveAllLANRs()
        {
            for (int i = 0; i < _CareProviderNumbers.Data.Count; i++)
            {
                _CareProviderNumbers.Remove(_CareProviderNumbers.Data[i]);
            }
        }

        private void ActivateListBoxLANRs()
        {
            for (int i = 0; i < _LANRsListBox.Items.Count; i++)
            {
                CareProviderNumberData item = (CareProviderNumberData)_LANRsListBox.Items[i];
                // Placeholders in the list box are not brought back under the LANR option.
                if (!item.IsPseudoNumber)
                {
                    // Clears the deleted flag on the listed object itself before its LANR string
                    // is added to the working collection again.
                    item.Deleted = false;
                    _CareProviderNumbers.Add(item.LANR);
                }
            }
        }

        /// <summary>
        /// Both "show all" and "show only for LANRs" pass false and list every dictionary entry.
        /// They differ in how UpdateCheckedListBox fills the dictionary.
        /// </summary>
        private void FachGroupsRadioButtonClicked(object sender, EventArgs e)
        {
            UpdateCheckedListBox(sender == _ShowSelectedRadioButton);
        }

        /// <summary>
        /// Check changes made before initialization are ignored. While checks are restored, this
        /// handler is detached anyway.
        /// </summary>
        private void ClbAdditionalQualifications_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (PageWasInitialized)
            { 
                UpdateAdditionalQualifications(e.NewValue == CheckState.Checked, e.Index);
                this.LocalControlChanged(sender, new EventArgs());
            }
        }

        /// <summary>
        /// Also wired directly to the LANR text boxes and the LANR radio buttons. Before
        /// initialization it does nothing.
        /// </summary>
        internal void LocalControlChanged(object sender, EventArgs e)
        {
            if (PageWasInitialized)
            {
                ControlChanged(sender, e);
                // The edit page is notified only while it has no changes yet.
                if (!Pages[0].HasSomeChanges)
                {
                    ((CareProviderEditPage)Pages[0]).LocalControlChanged(sender, e);
                }
            }
        }

        /// <summary>
        /// Adds one LANR built from the prefix and code boxes. It checks lengths, the validator,
        /// the placeholder and duplicates in that order. Each failure throws, and the catch shows
        /// the message, so nothing is added on error.
        /// </summary>
        private void AddButtonClicked(object sender, EventArgs e)
        {
            try
            {
                // The fields are marked mandatory only during this check; finally resets them on
                // every path.
                SetMandatoryField(true);

                if (!(IsLANRLenghtCorrect()))
                {
                    _LanrTextBox.Focus();
                    // Example message arguments: the LANR label text without its mnemonic marker
                    // and the length 7.
                    throw new Exception(string.Format(SR.UM_Message_MustHaveXChars, GetCleanLabelText(_LanrLabel), _LanrLenght));
                }
                if (!IsLANRCodeLenghtCorrect())
                {
                    _LanrCodeTextBox.Focus();
                    throw new Exception(string.Format(SR.UM_Message_MustHaveXChars, GetCleanLabelText(_LanrCodeLabel), _LanrCodeLenght));
                }
                
                // Seven prefix digits plus two code digits give nine characters.
                string lanr = _LanrTextBox.Text + _LanrCodeTextBox.Text;
                string validLanrResultMessage;
                // On failure the validator's out message becomes the error text shown to the user.
                LANRValidationStatus validLanrResult = LANRValidator.ValidateLANR(lanr, out validLanrResultMessage);
                if (validLanrResult != LANRValidationStatus.LANRValid)
                {
                    // The status is a flag set. A bad code part moves focus to the code box; any
                    // other failure moves it to the LANR box.
                    if (validLanrResult.HasFlag(LANRValidationStatus.LANRValidationInvalidFGCode))
                    {
                        _LanrCodeTextBox.Focus();
                    }
                    else
                    {
                        _LanrTextBox.Focus();
                    }
                    throw new Exception(validLanrResultMessage);
                }

                // The "has no number" placeholder cannot be entered as a real LANR.
                if (IsLanrPseudo99(lanr))
                {
                    _LanrTextBox.Focus();
                    throw new Exception(SR.GUI_Message_LanrIsPseudo99);
                }

                // Duplicates are checked both in the working collection and in the list box.
                if (!_CareProviderNumbers.LanrCanBeAdded(lanr) || IsLanrInListBox(lanr))
                {
                    _LanrCodeTextBox.Focus();
                    throw new Exception(string.Format(SR.UM_MessageFieldExistsAlready, SR.UM_GUI_LANR));
                }
                CareProviderNumberData careProvNrData;
                // A number removed earlier is revived from the stored entry instead of being
                // created again, so it keeps its CareProviderNumberID and the ASV numbers linked
                // to that ID.
                if (_CareProviderNumbers.ContainsDeleted(lanr))
                {
                    careProvNrData = _CareProviderNumbers.Find(lanr);
                    careProvNrData.Deleted = false;
                }
                else
                {
                    careProvNrData = new CareProviderNumberData();
                    careProvNrData.LANR = lanr;
                }

                // The working collection is given the number as a string, while the list box gets
                // the data object, which keeps the ID of a revived entry.
                _CareProviderNumbers.Add(lanr);
                _LANRsListBox.Items.Add(careProvNrData);
                _LanrCodeTextBox.Text = string.Empty;
                // After the first number, the prefix is locked and only the code varies.
                // RemoveButtonClicked unlocks it once the list is empty.
                _LanrTextBox.ReadOnly = true;
                // New code digits can change the qualifications offered under "show only for
                // LANRs", so the list is rebuilt.
                UpdateCheckedListBox(_ShowSelectedRadioButton.Checked);
                // With a number listed, the list no longer needs to be marked as required.
                mandatoryFieldExtender.SetForceInput(_LANRsListBox, false);
            }
            catch (Exception ex)
            {
                // The catch also resets the mandatory marks before the error dialog opens.
                SetMandatoryField(false);
                MessageDialog.ShowError(ex.Message);
            }
            finally
            {
                SetMandatoryField(false);
            }
        }

        private void RemoveButtonClicked(object sender, EventArgs e)
        {
            // Asks for confirmation first. "No" leaves everything unchanged.
            if (MessageDialog.YesNo(this, SR.UM_Message_DeleteLANR) == DialogResult.No)
            {
                return;
            }

            if (_LANRsListBox.SelectedIndex > -1)
            {
                CareProviderNumberData itemToRemoveFromListBox =
                    (CareProviderNumberData) _LANRsListBox.Items[_LANRsListBox.SelectedIndex];
                int indexToRemove = _LANRsListBox.SelectedIndex;
                _LANRsListBox.Items.RemoveAt(indexToRemove);
                _CareProviderNumbers.Remove(itemToRemoveFromListBox);
                _LANRsListBox.Items.Remove(itemToRemoveFromListBox);
                // Reports the removal as a change, then rebuilds the qualifications, because the
                // LANR codes changed.
                LocalControlChanged(sender, e);
                UpdateCheckedListBox(_ShowSelectedRadioButton.Checked);
            }

            // Disabled until the user selects another number.
            _RemoveButton.Enabled = false;
            // Unlocks the prefix once the list is empty, so a different prefix can be entered.
            _LanrTextBox.ReadOnly = _LANRsListBox.Items.Count > 0;
        }

        private void FillLANRsListBox()
        {
            _LANRsListBox.Items.Clear();
            // Fills the list only when the provider has real numbers. Placeholder lists leave it
            // empty.
            if (_CareProvider != null && !_CareProvider.CareProviderNumbers.HasPseudoNumber && _CareProvider.CareProviderNumbers.Data.Count > 0)
            {
                for (int i = 0; i < _CareProvider.CareProviderNumbers.Data.Count; i++)
                {
                    if (!_CareProvider.CareProviderNumbers.Data[i].Deleted)
                    {
                        _LANRsListBox.Items.Add(_CareProvider.CareProviderNumbers.Data[i]);
                    }
                }

                // Puts the seven-digit prefix of the first listed number into the LANR box.
                // Example: "123456701" gives "1234567". The length test requires at least seven
                // characters before the Substring.
                if (_LANRsListBox.Items[0].ToString().Length > (_LanrLenght - 1))
                    _LanrTextBox.Text = _LANRsListBox.Items[0].ToString().Substring(0, _LanrLenght);

                // Called directly with null arguments so the Remove button and the ASV group match
                // the fresh list, which has no selection yet.
                this._LANRsListBox_SelectedIndexChanged(null, null);
            }            
        }

        private void FillCareProviderData()
        {
            if ((_LANRsListBox.Items.Count > 0))
            {
                _CareProviderNumbers.Items.Clear();
                for (int i = 0; i < _LANRsListBox.Items.Count; i++)
                {
                    _CareProviderNumbers.Data.Add((CareProviderNumberData)(_LANRsListBox.Items[i]));
                }
            }
        }

        /// <summary>
        /// Fills both colleague combos with the same candidates: every provider of the first
        /// organisation except the one being edited.
        /// </summary>
        private void FillCareproviderCombo()
        {
            cbCPID_VerantwortlicherFuerAIW.Items.Clear();
            // Only the first organisation's providers are offered.
            foreach (CareProvider cp in World.Instance.Organisations[0].CareProviders)
            {
                // The provider being edited is left out, so it cannot be chosen as its own
                // colleague. Only the first organisation's providers are offered.
                if (_CareProvider == null || cp.ID != _CareProvider.ID)
                {
                    this.cbCPID_VerantwortlicherFuerAIW.Items.Add(cp);
                }    
            }
            // With exactly one candidate it is preselected. With one or none, the combo is locked.
            if (this.cbCPID_VerantwortlicherFuerAIW.Items != null && this.cbCPID_VerantwortlicherFuerAIW.Items.Count <= 1)
            {
                if (this.cbCPID_VerantwortlicherFuerAIW.Items.Count == 1)
                {
                    this.cbCPID_VerantwortlicherFuerAIW.SelectedIndex = 0;
                }
                this.cbCPID_VerantwortlicherFuerAIW.Enabled = false;
            }
            
            cbCPID_VertretenerVonAIV.Items.Clear();
            foreach (CareProvider cp in World.Instance.Organisations[0].CareProviders)
            {
                if (this._CareProvider == null || cp.ID != this._CareProvider.ID)
                { 
                    this.cbCPID_VertretenerVonAIV.Items.Add(cp);
                }
            }
            // Same one-or-none rule as for the first combo.
            if (this.cbCPID_VertretenerVonAIV.Items != null && this.cbCPID_VertretenerVonAIV.Items.Count <= 1)
            {
                if (this.cbCPID_VertretenerVonAIV.Items.Count == 1)
                {
                    this.cbCPID_VertretenerVonAIV.SelectedIndex = 0;
                }
                this.cbCPID_VertretenerVonAIV.Enabled = false;
            }
        }

        /// <summary>
        /// Returns the two code digits of each listed number, in list order. Empty list gives an
        /// empty array.
        /// </summary>
        string[] GetLanrCodes()
        {
            var lanrCodes = new List<string>();

            if ((_LANRsListBox.Items.Count > 0))
            {
                for (int i = 0; i < _LANRsListBox.Items.Count; i++)
                {
                    // Takes the two code digits after the seven-digit prefix. Example: "123456701"
                    // gives "01". Each item's text must be at least nine characters long, or
                    // Substring throws.
                    lanrCodes.Add(_LANRsListBox.Items[i].ToString().Substring(_LanrLenght, _LanrCodeLenght));
                }
            }
            return lanrCodes.ToArray();
        }

        private bool IsLANRLenghtCorrect()
        {
            // Trim drops blanks left in optional mask positions. Example: five digits give length
            // 5, and the check fails.
            return (_LanrTextBox.Text.Trim().Length == _LanrLenght);
        }

        /// <summary>
        /// Same trim rule as the prefix check. Example: a single digit gives length 1 and fails.
        /// </summary>
        private bool IsLANRCodeLenghtCorrect()
        {
            return (_LanrCodeTextBox.Text.Trim().Length == _LanrCodeLenght);
        }

        /// <summary>
        /// Compares each listed item's display text with the entered nine-character string.
        /// </summary>
        private bool IsLanrInListBox(string lanr)
        {
            if (_LANRsListBox.Items.Count > 0)
            {
                for (int i = 0; i < _LANRsListBox.Items.Count; i++)
                {
                    if (_LANRsListBox.Items[i].ToString() == lanr)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Enables or disables the LANR entry controls, the Remove button and the ASV group for the
        /// current option and selection.
        /// </summary>
        private void EnableLanrFields(bool enable)
        {
            var disable = !enable;

            // Under the placeholder options the code box becomes read-only.
            _LanrCodeTextBox.ReadOnly = disable;
            // The prefix stays read-only while any number is listed.
            _LanrTextBox.ReadOnly = disable || _LANRsListBox.Items.Count > 0;
            _LANRsListBox.Enabled = enable;
            _AddButton.Enabled = enable;
            // Remove needs the LANR option and a selected number.
            _RemoveButton.Enabled = _LanrRadioButton.Checked && _LANRsListBox.SelectedItems.Count > 0;

            // ASV editing needs the LANR option and a selected number.
            gbASV.Enabled = _LanrRadioButton.Checked && _LANRsListBox.SelectedItems.Count > 0;
        }

        /// <summary>
        /// Marks the entry boxes as required, or clears the marks.
        /// </summary>
        private void SetMandatoryField(bool isMandatory)
        {            
            // The prefix box is marked only when no number is listed, since it is locked
            // otherwise.
            mandatoryFieldExtender.SetForceInput(_LanrTextBox, isMandatory && _LANRsListBox.Items.Count == 0);
            mandatoryFieldExtender.SetForceInput(_LanrCodeTextBox, isMandatory);
        }

        /// <summary>
        /// Keeps the Remove button and the ASV group in line with the current selection of numbers.
        /// </summary>
        private void _LANRsListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            _RemoveButton.Enabled = _LanrRadioButton.Checked && _LANRsListBox.SelectedItems.Count > 0;

            // The ASV group works on exactly one number. With none selected, the title is reset
            // and the group is disabled.
            if (_LANRsListBox.SelectedItems != null && _LANRsListBox.SelectedItems.Count == 1)
            {
                var careProvData = (CareProviderNumberData)this._LANRsListBox.SelectedItems[0];

                gbASV.Text = "ASV-Einstellungen für LANR " + careProvData.LANR;

                // Shows the ASV entries of the selected number before the group is enabled.
                LoadASVNumbersForLanr(careProvData);

                gbASV.Enabled = true;
            }
            else
            {
                gbASV.Text = "ASV-Einstellungen";
                gbASV.Enabled = false;
            }
        }

        /// <summary>
        /// Binds the ASV list box to the selected number's entries.
        /// </summary>
        private void LoadASVNumbersForLanr(CareProviderNumberData careProvNrData)
        {
            // Only LANRs that already have an ID show ASV numbers, and deleted entries are hidden.
            // A newly added LANR shows an empty list.
            if (careProvNrData.CareProviderNumberID > 0)
            {
                // Cleared before the new list is bound, so the list box rebinds even when the
                // contents are similar.
                _ASVNRsListBox.DataSource = null;

                // FindAll returns a new list. Entries are matched by the number's
                // CareProviderNumberID.
                List<CareProviderASVNumberData> col = this._CareProviderNumbers.ASVData.FindAll(
                    delegate(CareProviderASVNumberData asvd)
                    {
                        return asvd.CareProviderNumberID == careProvNrData.CareProviderNumberID && !asvd.Deleted;
                    });

                _ASVNRsListBox.DataSource = col;
            }
            else
            {
                _ASVNRsListBox.DataSource = null;
            }
        }

        /// <summary>
        /// Compares the full nine-character string with the "has no number" placeholder.
        /// </summary>
        private bool IsLanrPseudo99(string lanr)
        {
            return lanr == CareProviderNumberData.PhysicianHasNoNumber;
        }

        /// <summary>
        /// Wired to both LANR boxes. Any key other than a digit or backspace is swallowed.
        /// </summary>
        private void KeyPressOnlyDigits(object sender, KeyPressEventArgs e)
        {
            // Backspace is let through so digits can still be deleted.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '\b')            
                e.Handled = true;            
        }

        /// <summary>
        /// Adds an ASV team number with optional validity dates to the selected LANR, or updates
        /// the dates of an existing entry with the same team number. Errors are shown in a dialog.
        /// </summary>
        private void _AddASVButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (this._LANRsListBox.SelectedItem != null)
                {
                    // Only the first selected number is used.
                    var selectedLanr = (CareProviderNumberData)this._LANRsListBox.SelectedItems[0];

                    // The mask allows only digits, so a partly filled box fails this length test.
                    if (string.IsNullOrEmpty(_AsvNr_TextBox.Text) || _AsvNr_TextBox.Text.Length != 9)
                    {
                        _AsvNr_TextBox.Focus();
                        throw new Exception(string.Format(SR.UM_Message_MustHaveXChars, GetCleanLabelText(_ASVNrLabel), "9"));
                    }

                    var careProvASVNrData = CareProviderASVNumberData.Default;
                    careProvASVNrData.ASVTeamNumber = _AsvNr_TextBox.Text;
                    // Links the entry through the number's ID. A new LANR without an ID gets no
                    // visible list afterwards, because LoadASVNumbersForLanr shows entries only
                    // for IDs above zero.
                    careProvASVNrData.CareProviderNumberID = selectedLanr.CareProviderNumberID;


                    // MinValue stands for no date or an unparsable one, and leaves the field as
                    // the default entry has it.
                    DateTime dateFromValue = DateTime.MinValue;

                    if (dtpValidFrom.Value != null)
                        DateTime.TryParse(dtpValidFrom.Value.ToString(), out dateFromValue);

                    if (dateFromValue != DateTime.MinValue)
                        careProvASVNrData.ValidFrom = dateFromValue;


                    DateTime dateToValue = DateTime.MinValue;

                    if (dtpValidUntil.Value != null)
                        DateTime.TryParse(dtpValidUntil.Value.ToString(), out dateToValue);

                    if (dateToValue != DateTime.MinValue)
                        careProvASVNrData.ValidUntil = dateToValue;


                    // An entry with the same LANR ID and team number gets new dates instead of
                    // being added twice. Find returns a default entry when nothing matches.
                    var tmpCareProvNrData = this._CareProviderNumbers.ASVData.Find(
                                        delegate(CareProviderASVNumberData ecpand)
                                        {
                                            return ecpand.CareProviderNumberID == careProvASVNrData.CareProviderNumberID &&
                                                   string.Compare(ecpand.ASVTeamNumber, careProvASVNrData.ASVTeamNumber,
                                                                  StringComparison.InvariantCulture) == 0;
                                        });


                    // No match, so the new entry is appended. Otherwise only the dates are copied
                    // onto the match.
                    if (tmpCareProvNrData.IsDefaultOrEmpty)
                    {
                        this._CareProviderNumbers.ASVData.Add(careProvASVNrData);
                    }
                    else
                    {
                        tmpCareProvNrData.ValidUntil = careProvASVNrData.ValidUntil;
                        tmpCareProvNrData.ValidFrom = careProvASVNrData.ValidFrom;
                    }

                    // Clears the inputs for the next entry and then reloads the list of the same
                    // number.
                    this._AsvNr_TextBox.Text = string.Empty;
                    this.dtpValidFrom.Value = null;
                    this.dtpValidUntil.Value = null;

                    this.LoadASVNumbersForLanr(selectedLanr);
                    
                }
            }
            catch (Exception ex)
            {
                MessageDialog.ShowError(ex.Message);
            }
            finally
            {
                // Runs whether or not the add succeeded.
                this.LocalControlChanged(null, null);
            }
        }

        private void _ASVNRsListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Edit and Remove both need a selected ASV entry.
            _EditASVButton.Enabled = this._ASVNRsListBox.SelectedItem != null;
            _RemoveASVButton.Enabled = this._ASVNRsListBox.SelectedItem != null;
        }

        /// <summary>
        /// Marks the selected ASV entry as deleted and reloads the list of the selected number.
        /// </summary>
        private void _RemoveASVButton_Click(object sender, EventArgs e)
        {
            if (this._ASVNRsListBox.SelectedItem != null)
            {
                var careProvASVNrData = (CareProviderASVNumberData) this._ASVNRsListBox.SelectedItem;
                // The entry is flagged rather than removed from ASVData; the reload hides flagged
                // entries.
                careProvASVNrData.Deleted = true;

                if (this._LANRsListBox.SelectedItem != null)
                {
                    var selectedLanr = (CareProviderNumberData)this._LANRsListBox.SelectedItem;

                    // The reload hides the flagged entry.
                    LoadASVNumbersForLanr(selectedLanr);
                }

                this.LocalControlChanged(null, null);
            }
        }

        private void cbAIW_CheckedChanged(object sender, EventArgs e)
        {
            // The chained assignment gives the combo and its label the same enabled state. This
            // runs even before initialization, so loading sets the state too.
            this.cbCPID_VerantwortlicherFuerAIW.Enabled = this.lblCPID_VerantwortlicherFuerAIW.Enabled = this.cbAIW.Checked;

            if (PageWasInitialized)
            {
                // The detail values are copied into _CareProviderData on every change, and the
                // change is then reported.
                UpdateSonstigeAngaben();
                this.LocalControlChanged(sender, new EventArgs());
            }
        }

        private void tbBerufsbezeichnung_TextChanged(object sender, EventArgs e)
        {
            if (PageWasInitialized)
            {
                // Each edit of the job title is copied at once, so _CareProviderData holds the
                // current text.
                UpdateSonstigeAngaben();
                this.LocalControlChanged(sender, new EventArgs());
            }
        }

        private void cbCPID_VerantwortlicherFuerAIW_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (PageWasInitialized)
            {
                // Stores the newly selected colleague ID, or -1 when nothing is selected.
                UpdateSonstigeAngaben();
                this.LocalControlChanged(sender, new EventArgs());
            }
        }

        private void cbAIV_CheckedChanged(object sender, EventArgs e)
        {
            // Same enabling rule as for cbAIW, applied to the substitute combo and its label.
            this.cbCPID_VertretenerVonAIV.Enabled = this.lblCPID_VertretenerVonAIV.Enabled = this.cbAIV.Checked;

            if (PageWasInitialized)
            {
                UpdateSonstigeAngaben();
                this.LocalControlChanged(sender, new EventArgs());
            }
        }

        private void cbCPID_VertretenerVonAIV_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (PageWasInitialized)
            {
                // Stores the selected substituted colleague's ID, or -1 when nothing is selected.
                UpdateSonstigeAngaben();
                this.LocalControlChanged(sender, new EventArgs());
            }
        }

        
        #region Designer Code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit Dispose call. base.Dispose runs
            // in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this._LANRsGroupBox = new System.Windows.Forms.GroupBox();
            this.gbASV = new System.Windows.Forms.GroupBox();
            this._RemoveASVButton = new System.Windows.Forms.Button();
            this.dtpValidUntil = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dtpValidFrom = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._EditASVButton = new System.Windows.Forms.Button();
            this.lblValidUntil = new System.Windows.Forms.Label();
            this.lblValidFrom = new System.Windows.Forms.Label();
            this._AddASVButton = new System.Windows.Forms.Button();
            this._AsvNr_TextBox = new System.Windows.Forms.MaskedTextBox();
            this._ASVNrLabel = new System.Windows.Forms.Label();
            this.lblASVNumbers = new System.Windows.Forms.Label();
            this._ASVNRsListBox = new System.Windows.Forms.ListBox();
            this._LanrCodeInfoLabel = new System.Windows.Forms.Label();
            this._LanrInfoLabel = new System.Windows.Forms.Label();
            this._AddButton = new System.Windows.Forms.Button();
            this._RemoveButton = new System.Windows.Forms.Button();
            this._LanrCodeTextBox = new System.Windows.Forms.MaskedTextBox();
            this._LanrTextBox = new System.Windows.Forms.MaskedTextBox();
            this._LanrCodeLabel = new System.Windows.Forms.Label();
            this._LanrLabel = new System.Windows.Forms.Label();
            this._LANRsListBox = new System.Windows.Forms.ListBox();
            this._LanrNoNeedsRadioButton = new System.Windows.Forms.RadioButton();
            this._LanrNotExistsRadioButton = new System.Windows.Forms.RadioButton();
            this._LanrRadioButton = new System.Windows.Forms.RadioButton();
            this._FachgruppenGroupBox = new System.Windows.Forms.GroupBox();
            this._ShowOnlyForLANRsRadioButton = new System.Windows.Forms.RadioButton();
            this._ShowSelectedRadioButton = new System.Windows.Forms.RadioButton();
            this._ShowAllRadioButton = new System.Windows.Forms.RadioButton();
            this._AdditionalQualificationsCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.gbMisc = new System.Windows.Forms.GroupBox();
            this.cbCPID_VertretenerVonAIV = new System.Windows.Forms.ComboBox();
            this.lblCPID_VertretenerVonAIV = new System.Windows.Forms.Label();
            this.cbAIV = new System.Windows.Forms.CheckBox();
            this.cbCPID_VerantwortlicherFuerAIW = new System.Windows.Forms.ComboBox();
            this.lblCPID_VerantwortlicherFuerAIW = new System.Windows.Forms.Label();
            this.cbAIW = new System.Windows.Forms.CheckBox();
            this.tbBerufsbezeichnung = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this._LANRsGroupBox.SuspendLayout();
            this.gbASV.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpValidUntil)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpValidFrom)).BeginInit();
            this._FachgruppenGroupBox.SuspendLayout();
            this.gbMisc.SuspendLayout();
            this.SuspendLayout();
            // 
            // _LANRsGroupBox
            // 
            this._LANRsGroupBox.Controls.Add(this.gbASV);
            this._LANRsGroupBox.Controls.Add(this._LanrCodeInfoLabel);
            this._LANRsGroupBox.Controls.Add(this._LanrInfoLabel);
            this._LANRsGroupBox.Controls.Add(this._AddButton);
            this._LANRsGroupBox.Controls.Add(this._RemoveButton);
            this._LANRsGroupBox.Controls.Add(this._LanrCodeTextBox);
            this._LANRsGroupBox.Controls.Add(this._LanrTextBox);
            this._LANRsGroupBox.Controls.Add(this._LanrCodeLabel);
            this._LANRsGroupBox.Controls.Add(this._LanrLabel);
            this._LANRsGroupBox.Controls.Add(this._LANRsListBox);
            this._LANRsGroupBox.Controls.Add(this._LanrNoNeedsRadioButton);
            this._LANRsGroupBox.Controls.Add(this._LanrNotExistsRadioButton);
            this._LANRsGroupBox.Controls.Add(this._LanrRadioButton);
            this._LANRsGroupBox.Location = new System.Drawing.Point(14, 12);
            this._LANRsGroupBox.Name = "_LANRsGroupBox";
            this._LANRsGroupBox.Size = new System.Drawing.Size(701, 363);
            this._LANRsGroupBox.TabIndex = 0;
            this._LANRsGroupBox.TabStop = false;
            this._LANRsGroupBox.Text = "Lebenslange Arztnummer (LANR)";
            // 
            // gbASV
            // 
            this.gbASV.Controls.Add(this._RemoveASVButton);
            this.gbASV.Controls.Add(this.dtpValidUntil);
            this.gbASV.Controls.Add(this.dtpValidFrom);
            this.gbASV.Controls.Add(this._EditASVButton);
            this.gbASV.Controls.Add(this.lblValidUntil);
            this.gbASV.Controls.Add(this.lblValidFrom);
            this.gbASV.Controls.Add(this._AddASVButton);
            this.gbASV.Controls.Add(this._AsvNr_TextBox);
            this.gbASV.Controls.Add(this._ASVNrLabel);
            this.gbASV.Controls.Add(this.lblASVNumbers);
            this.gbASV.Controls.Add(this._ASVNRsListBox);
            this.gbASV.Location = new System.Drawing.Point(16, 184);
            this.gbASV.Name = "gbASV";
            this.gbASV.Size = new System.Drawing.Size(360, 173);
            this.gbASV.TabIndex = 12;
            this.gbASV.TabStop = false;
            this.gbASV.Text = "ASV-Einstellungen";
            // 
            // _RemoveASVButton
            // 
            this._RemoveASVButton.Enabled = false;
            this._RemoveASVButton.Location = new System.Drawing.Point(265, 54);
            this._RemoveASVButton.Name = "_RemoveASVButton";
            this._RemoveASVButton.Size = new System.Drawing.Size(89, 21);
            this._RemoveASVButton.TabIndex = 15;
            this._RemoveASVButton.Text = "Entfernen";
            this._RemoveASVButton.UseVisualStyleBackColor = true;
            this._RemoveASVButton.Click += new System.EventHandler(this._RemoveASVButton_Click);
            // 
            // dtpValidUntil
            // 
            this.mandatoryFieldExtender.SetDescription(this.dtpValidUntil, null);
            this.mandatoryFieldExtender.SetDescriptionControl(this.dtpValidUntil, null);
            this.mandatoryFieldExtender.SetForceInput(this.dtpValidUntil, false);
            this.dtpValidUntil.FormatProvider = new System.Globalization.CultureInfo("de-DE");
            this.mandatoryFieldExtender.SetIsMandatoryField(this.dtpValidUntil, false);
            this.dtpValidUntil.Location = new System.Drawing.Point(95, 140);
            this.dtpValidUntil.Name = "dtpValidUntil";
            this.dtpValidUntil.Size = new System.Drawing.Size(153, 21);
            this.mandatoryFieldExtender.SetSortIndex(this.dtpValidUntil, -1);
            this.dtpValidUntil.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.dtpValidUntil.TabIndex = 14;
            // 
            // dtpValidFrom
            // 
            this.mandatoryFieldExtender.SetDescription(this.dtpValidFrom, null);
            this.mandatoryFieldExtender.SetDescriptionControl(this.dtpValidFrom, null);
            this.mandatoryFieldExtender.SetForceInput(this.dtpValidFrom, false);
            this.dtpValidFrom.FormatProvider = new System.Globalization.CultureInfo("de-DE");
            this.mandatoryFieldExtender.SetIsMandatoryField(this.dtpValidFrom, false);
            this.dtpValidFrom.Location = new System.Drawing.Point(95, 114);
            this.dtpValidFrom.Name = "dtpValidFrom";
            this.dtpValidFrom.Size = new System.Drawing.Size(153, 21);
            this.mandatoryFieldExtender.SetSortIndex(this.dtpValidFrom, -1);
            this.dtpValidFrom.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.dtpValidFrom.TabIndex = 13;
            // 
            // _EditASVButton
            // 
            this._EditASVButton.Enabled = false;
            this._EditASVButton.Location = new System.Drawing.Point(265, 19);
            this._EditASVButton.Name = "_EditASVButton";
            this._EditASVButton.Size = new System.Drawing.Size(89, 21);
            this._EditASVButton.TabIndex = 13;
            this._EditASVButton.Text = "Bearbeiten";
            this._EditASVButton.UseVisualStyleBackColor = true;
            this._EditASVButton.Visible = false;
            // 
            // lblValidUntil
            // 
            this.lblValidUntil.AutoSize = true;
            this.lblValidUntil.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblValidUntil.Location = new System.Drawing.Point(11, 144);
            this.lblValidUntil.Name = "lblValidUntil";
            this.lblValidUntil.Size = new System.Drawing.Size(53, 13);
            this.lblValidUntil.TabIndex = 11;
            this.lblValidUntil.Text = "Gültig bis:";
            // 
            // lblValidFrom
            // 
            this.lblValidFrom.AutoSize = true;
            this.lblValidFrom.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblValidFrom.Location = new System.Drawing.Point(11, 118);
            this.lblValidFrom.Name = "lblValidFrom";
            this.lblValidFrom.Size = new System.Drawing.Size(52, 13);
            this.lblValidFrom.TabIndex = 9;
            this.lblValidFrom.Text = "Gültig ab:";
            // 
            // _AddASVButton
            // 
            this._AddASVButton.Location = new System.Drawing.Point(265, 87);
            this._AddASVButton.Name = "_AddASVButton";
            this._AddASVButton.Size = new System.Drawing.Size(89, 21);
            this._AddASVButton.TabIndex = 8;
            this._AddASVButton.Text = "Hinzufügen";
            this._AddASVButton.UseVisualStyleBackColor = true;
            this._AddASVButton.Click += new System.EventHandler(this._AddASVButton_Click);
            // 
            // _AsvNr_TextBox
            // 
            this.mandatoryFieldExtender.SetDescription(this._AsvNr_TextBox, null);
            this.mandatoryFieldExtender.SetDescriptionControl(this._AsvNr_TextBox, null);
            this.mandatoryFieldExtender.SetForceInput(this._AsvNr_TextBox, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this._AsvNr_TextBox, false);
            this._AsvNr_TextBox.Location = new System.Drawing.Point(95, 88);
            this._AsvNr_TextBox.Mask = "000000000";
            this._AsvNr_TextBox.Name = "_AsvNr_TextBox";
            this._AsvNr_TextBox.Size = new System.Drawing.Size(153, 20);
            this.mandatoryFieldExtender.SetSortIndex(this._AsvNr_TextBox, -1);
            this._AsvNr_TextBox.TabIndex = 5;
            // 
            // _ASVNrLabel
            // 
            this._ASVNrLabel.AutoSize = true;
            this._ASVNrLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ASVNrLabel.Location = new System.Drawing.Point(11, 91);
            this._ASVNrLabel.Name = "_ASVNrLabel";
            this._ASVNrLabel.Size = new System.Drawing.Size(73, 13);
            this._ASVNrLabel.TabIndex = 4;
            this._ASVNrLabel.Text = "ASV-Nummer:";
            // 
            // lblASVNumbers
            // 
            this.lblASVNumbers.Location = new System.Drawing.Point(11, 19);
            this.lblASVNumbers.Name = "lblASVNumbers";
            this.lblASVNumbers.Size = new System.Drawing.Size(71, 39);
            this.lblASVNumbers.TabIndex = 3;
            this.lblASVNumbers.Text = "Zugeordnete ASV-Team- Nummern:";
            // 
            // _ASVNRsListBox
            // 
            this.mandatoryFieldExtender.SetDescription(this._ASVNRsListBox, "LANR");
            this.mandatoryFieldExtender.SetDescriptionControl(this._ASVNRsListBox, this._LanrRadioButton);
            this.mandatoryFieldExtender.SetForceInput(this._ASVNRsListBox, false);
            this._ASVNRsListBox.FormattingEnabled = true;
            this.mandatoryFieldExtender.SetIsMandatoryField(this._ASVNRsListBox, true);
            this._ASVNRsListBox.Location = new System.Drawing.Point(95, 19);
            this._ASVNRsListBox.Name = "_ASVNRsListBox";
            this._ASVNRsListBox.Size = new System.Drawing.Size(153, 56);
            this.mandatoryFieldExtender.SetSortIndex(this._ASVNRsListBox, 0);
            this._ASVNRsListBox.TabIndex = 2;
            this._ASVNRsListBox.SelectedIndexChanged += new System.EventHandler(this._ASVNRsListBox_SelectedIndexChanged);
            // 
            // _LanrCodeInfoLabel
            // 
            this._LanrCodeInfoLabel.AutoSize = true;
            this._LanrCodeInfoLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this._LanrCodeInfoLabel.Location = new System.Drawing.Point(180, 136);
            this._LanrCodeInfoLabel.Name = "_LanrCodeInfoLabel";
            this._LanrCodeInfoLabel.Size = new System.Drawing.Size(51, 12);
            this._LanrCodeInfoLabel.TabIndex = 11;
            this._LanrCodeInfoLabel.Text = "(Stelle 8+9)";
            // 
            // _LanrInfoLabel
            // 
            this._LanrInfoLabel.AutoSize = true;
            this._LanrInfoLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this._LanrInfoLabel.Location = new System.Drawing.Point(38, 136);
            this._LanrInfoLabel.Name = "_LanrInfoLabel";
            this._LanrInfoLabel.Size = new System.Drawing.Size(49, 12);
            this._LanrInfoLabel.TabIndex = 10;
            this._LanrInfoLabel.Text = "(Stelle 1-7)";
            // 
            // _AddButton
            // 
            this._AddButton.Location = new System.Drawing.Point(283, 123);
            this._AddButton.Name = "_AddButton";
            this._AddButton.Size = new System.Drawing.Size(93, 21);
            this._AddButton.TabIndex = 7;
            this._AddButton.Text = "Hinzufügen";
            this._AddButton.UseVisualStyleBackColor = true;
            this._AddButton.Click += new System.EventHandler(this.AddButtonClicked);
            // 
            // _RemoveButton
            // 
            this._RemoveButton.Enabled = false;
            this._RemoveButton.Location = new System.Drawing.Point(283, 93);
            this._RemoveButton.Name = "_RemoveButton";
            this._RemoveButton.Size = new System.Drawing.Size(93, 21);
            this._RemoveButton.TabIndex = 6;
            this._RemoveButton.Text = "Entfernen";
            this._RemoveButton.UseVisualStyleBackColor = true;
            this._RemoveButton.Click += new System.EventHandler(this.RemoveButtonClicked);
            // 
            // _LanrCodeTextBox
            // 
            this.mandatoryFieldExtender.SetDescription(this._LanrCodeTextBox, "Code");
            this.mandatoryFieldExtender.SetDescriptionControl(this._LanrCodeTextBox, this._LanrCodeLabel);
            this.mandatoryFieldExtender.SetForceInput(this._LanrCodeTextBox, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this._LanrCodeTextBox, true);
            this._LanrCodeTextBox.Location = new System.Drawing.Point(231, 123);
            this._LanrCodeTextBox.Name = "_LanrCodeTextBox";
            this._LanrCodeTextBox.Size = new System.Drawing.Size(33, 20);
            this.mandatoryFieldExtender.SetSortIndex(this._LanrCodeTextBox, 0);
            this._LanrCodeTextBox.TabIndex = 5;
            this._LanrCodeTextBox.TextChanged += new System.EventHandler(this.LocalControlChanged);
            this._LanrCodeTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPressOnlyDigits);
            // 
            // _LanrTextBox
            // 
            this.mandatoryFieldExtender.SetDescription(this._LanrTextBox, "LANR");
            this.mandatoryFieldExtender.SetDescriptionControl(this._LanrTextBox, this._LanrLabel);
            this.mandatoryFieldExtender.SetForceInput(this._LanrTextBox, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this._LanrTextBox, true);
            this._LanrTextBox.Location = new System.Drawing.Point(89, 123);
            this._LanrTextBox.Name = "_LanrTextBox";
            this._LanrTextBox.Size = new System.Drawing.Size(80, 20);
            this.mandatoryFieldExtender.SetSortIndex(this._LanrTextBox, 0);
            this._LanrTextBox.TabIndex = 3;
            this._LanrTextBox.TextChanged += new System.EventHandler(this.LocalControlChanged);
            this._LanrTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPressOnlyDigits);
            // 
            // _LanrCodeLabel
            // 
            this._LanrCodeLabel.AutoSize = true;
            this._LanrCodeLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this._LanrCodeLabel.Location = new System.Drawing.Point(184, 123);
            this._LanrCodeLabel.Name = "_LanrCodeLabel";
            this._LanrCodeLabel.Size = new System.Drawing.Size(35, 13);
            this._LanrCodeLabel.TabIndex = 4;
            this._LanrCodeLabel.Text = "Code:";
            // 
            // _LanrLabel
            // 
            this._LanrLabel.AutoSize = true;
            this._LanrLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this._LanrLabel.Location = new System.Drawing.Point(41, 123);
            this._LanrLabel.Name = "_LanrLabel";
            this._LanrLabel.Size = new System.Drawing.Size(39, 13);
            this._LanrLabel.TabIndex = 2;
            this._LanrLabel.Text = "&LANR:";
            // 
            // _LANRsListBox
            // 
            this.mandatoryFieldExtender.SetDescription(this._LANRsListBox, "LANR");
            this.mandatoryFieldExtender.SetDescriptionControl(this._LANRsListBox, this._LanrRadioButton);
            this.mandatoryFieldExtender.SetForceInput(this._LANRsListBox, false);
            this._LANRsListBox.FormattingEnabled = true;
            this.mandatoryFieldExtender.SetIsMandatoryField(this._LANRsListBox, true);
            this._LANRsListBox.Location = new System.Drawing.Point(89, 19);
            this._LANRsListBox.Name = "_LANRsListBox";
            this._LANRsListBox.Size = new System.Drawing.Size(175, 95);
            this.mandatoryFieldExtender.SetSortIndex(this._LANRsListBox, 0);
            this._LANRsListBox.TabIndex = 1;
            this._LANRsListBox.SelectedIndexChanged += new System.EventHandler(this._LANRsListBox_SelectedIndexChanged);
            // 
            // _LanrNoNeedsRadioButton
            // 
            this._LanrNoNeedsRadioButton.AutoSize = true;
            this._LanrNoNeedsRadioButton.Location = new System.Drawing.Point(446, 19);
            this._LanrNoNeedsRadioButton.Name = "_LanrNoNeedsRadioButton";
            this._LanrNoNeedsRadioButton.Size = new System.Drawing.Size(227, 17);
            this._LanrNoNeedsRadioButton.TabIndex = 9;
            this._LanrNoNeedsRadioButton.Text = "LANR nicht benötigt, da Zulassung erlischt";
            this._LanrNoNeedsRadioButton.UseVisualStyleBackColor = true;
            this._LanrNoNeedsRadioButton.Visible = false;
            this._LanrNoNeedsRadioButton.CheckedChanged += new System.EventHandler(this.LocalControlChanged);
            this._LanrNoNeedsRadioButton.Click += new System.EventHandler(this.LanrRadioButtonsClicked);
            // 
            // _LanrNotExistsRadioButton
            // 
            this._LanrNotExistsRadioButton.Location = new System.Drawing.Point(16, 160);
            this._LanrNotExistsRadioButton.Name = "_LanrNotExistsRadioButton";
            this._LanrNotExistsRadioButton.Size = new System.Drawing.Size(297, 17);
            this._LanrNotExistsRadioButton.TabIndex = 8;
            this._LanrNotExistsRadioButton.Text = "LANR nicht vorhanden (Ersatzwert 999999900)";
            this._LanrNotExistsRadioButton.UseVisualStyleBackColor = true;
            this._LanrNotExistsRadioButton.CheckedChanged += new System.EventHandler(this.LocalControlChanged);
            this._LanrNotExistsRadioButton.Click += new System.EventHandler(this.LanrRadioButtonsClicked);
            // 
            // _LanrRadioButton
            // 
            this._LanrRadioButton.AutoSize = true;
            this._LanrRadioButton.Checked = true;
            this._LanrRadioButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this._LanrRadioButton.Location = new System.Drawing.Point(16, 19);
            this._LanrRadioButton.Name = "_LanrRadioButton";
            this._LanrRadioButton.Size = new System.Drawing.Size(54, 17);
            this._LanrRadioButton.TabIndex = 0;
            this._LanrRadioButton.TabStop = true;
            this._LanrRadioButton.Text = "LANR";
            this._LanrRadioButton.UseVisualStyleBackColor = true;
            this._LanrRadioButton.CheckedChanged += new System.EventHandler(this.LocalControlChanged);
            this._LanrRadioButton.Click += new System.EventHandler(this.LanrRadioButtonsClicked);
            // 
            // _FachgruppenGroupBox
            // 
            this._FachgruppenGroupBox.BackColor = System.Drawing.Color.Transparent;
            this._FachgruppenGroupBox.Controls.Add(this._ShowOnlyForLANRsRadioButton);
            this._FachgruppenGroupBox.Controls.Add(this._ShowSelectedRadioButton);
            this._FachgruppenGroupBox.Controls.Add(this._ShowAllRadioButton);
            this._FachgruppenGroupBox.Controls.Add(this._AdditionalQualificationsCheckedListBox);
            this._FachgruppenGroupBox.Location = new System.Drawing.Point(14, 381);
            this._FachgruppenGroupBox.Name = "_FachgruppenGroupBox";
            this._FachgruppenGroupBox.Size = new System.Drawing.Size(701, 147);
            this._FachgruppenGroupBox.TabIndex = 1;
            this._FachgruppenGroupBox.TabStop = false;
            this._FachgruppenGroupBox.Text = "Zusatzqualifikationen/Fachgruppen";
            // 
            // _ShowOnlyForLANRsRadioButton
            // 
            this._ShowOnlyForLANRsRadioButton.AutoSize = true;
            this._ShowOnlyForLANRsRadioButton.BackColor = System.Drawing.Color.Transparent;
            this._ShowOnlyForLANRsRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ShowOnlyForLANRsRadioButton.Location = new System.Drawing.Point(16, 71);
            this._ShowOnlyForLANRsRadioButton.Name = "_ShowOnlyForLANRsRadioButton";
            this._ShowOnlyForLANRsRadioButton.Size = new System.Drawing.Size(150, 17);
            this._ShowOnlyForLANRsRadioButton.TabIndex = 2;
            this._ShowOnlyForLANRsRadioButton.TabStop = true;
            this._ShowOnlyForLANRsRadioButton.Text = "LANR bezogene anzeigen";
            this._ShowOnlyForLANRsRadioButton.UseVisualStyleBackColor = false;
            this._ShowOnlyForLANRsRadioButton.Click += new System.EventHandler(this.FachGroupsRadioButtonClicked);
            // 
            // _ShowSelectedRadioButton
            // 
            this._ShowSelectedRadioButton.AutoSize = true;
            this._ShowSelectedRadioButton.BackColor = System.Drawing.Color.Transparent;
            this._ShowSelectedRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ShowSelectedRadioButton.Location = new System.Drawing.Point(16, 48);
            this._ShowSelectedRadioButton.Name = "_ShowSelectedRadioButton";
            this._ShowSelectedRadioButton.Size = new System.Drawing.Size(132, 17);
            this._ShowSelectedRadioButton.TabIndex = 1;
            this._ShowSelectedRadioButton.TabStop = true;
            this._ShowSelectedRadioButton.Text = "Ausgewählte anzeigen";
            this._ShowSelectedRadioButton.UseVisualStyleBackColor = false;
            this._ShowSelectedRadioButton.Click += new System.EventHandler(this.FachGroupsRadioButtonClicked);
            // 
            // _ShowAllRadioButton
            // 
            this._ShowAllRadioButton.AutoSize = true;
            this._ShowAllRadioButton.BackColor = System.Drawing.Color.Transparent;
            this._ShowAllRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ShowAllRadioButton.Location = new System.Drawing.Point(16, 25);
            this._ShowAllRadioButton.Name = "_ShowAllRadioButton";
            this._ShowAllRadioButton.Size = new System.Drawing.Size(88, 17);
            this._ShowAllRadioButton.TabIndex = 0;
            this._ShowAllRadioButton.TabStop = true;
            this._ShowAllRadioButton.Text = "A&lle anzeigen";
            this._ShowAllRadioButton.UseVisualStyleBackColor = false;
            this._ShowAllRadioButton.Click += new System.EventHandler(this.FachGroupsRadioButtonClicked);
            // 
            // _AdditionalQualificationsCheckedListBox
            // 
            this._AdditionalQualificationsCheckedListBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))));
            this._AdditionalQualificationsCheckedListBox.CheckOnClick = true;
            this.mandatoryFieldExtender.SetDescription(this._AdditionalQualificationsCheckedListBox, null);
            this.mandatoryFieldExtender.SetDescriptionControl(this._AdditionalQualificationsCheckedListBox, null);
            this.mandatoryFieldExtender.SetForceInput(this._AdditionalQualificationsCheckedListBox, false);
            this._AdditionalQualificationsCheckedListBox.FormattingEnabled = true;
            this.mandatoryFieldExtender.SetIsMandatoryField(this._AdditionalQualificationsCheckedListBox, false);
            this._AdditionalQualificationsCheckedListBox.Location = new System.Drawing.Point(214, 25);
            this._AdditionalQualificationsCheckedListBox.Name = "_AdditionalQualificationsCheckedListBox";
            this._AdditionalQualificationsCheckedListBox.Size = new System.Drawing.Size(459, 109);
            this.mandatoryFieldExtender.SetSortIndex(this._AdditionalQualificationsCheckedListBox, -1);
            this._AdditionalQualificationsCheckedListBox.TabIndex = 3;
            this._AdditionalQualificationsCheckedListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.ClbAdditionalQualifications_ItemCheck);
            // 
            // gbMisc
            // 
            this.gbMisc.Controls.Add(this.cbCPID_VertretenerVonAIV);
            this.gbMisc.Controls.Add(this.lblCPID_VertretenerVonAIV);
            this.gbMisc.Controls.Add(this.cbAIV);
            this.gbMisc.Controls.Add(this.cbCPID_VerantwortlicherFuerAIW);
            this.gbMisc.Controls.Add(this.lblCPID_VerantwortlicherFuerAIW);
            this.gbMisc.Controls.Add(this.cbAIW);
            this.gbMisc.Controls.Add(this.tbBerufsbezeichnung);
            this.gbMisc.Controls.Add(this.label1);
            this.gbMisc.Location = new System.Drawing.Point(14, 534);
            this.gbMisc.Name = "gbMisc";
            this.gbMisc.Size = new System.Drawing.Size(701, 160);
            this.gbMisc.TabIndex = 2;
            this.gbMisc.TabStop = false;
            this.gbMisc.Text = "Sonstige Angaben";
            // 
            // cbCPID_VertretenerVonAIV
            // 
            this.cbCPID_VertretenerVonAIV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.mandatoryFieldExtender.SetDescription(this.cbCPID_VertretenerVonAIV, null);
            this.mandatoryFieldExtender.SetDescriptionControl(this.cbCPID_VertretenerVonAIV, null);
            this.cbCPID_VertretenerVonAIV.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mandatoryFieldExtender.SetForceInput(this.cbCPID_VertretenerVonAIV, false);
            this.cbCPID_VertretenerVonAIV.FormattingEnabled = true;
            this.mandatoryFieldExtender.SetIsMandatoryField(this.cbCPID_VertretenerVonAIV, false);
            this.cbCPID_VertretenerVonAIV.Location = new System.Drawing.Point(222, 129);
            this.cbCPID_VertretenerVonAIV.Name = "cbCPID_VertretenerVonAIV";
            this.cbCPID_VertretenerVonAIV.Size = new System.Drawing.Size(451, 21);
            this.mandatoryFieldExtender.SetSortIndex(this.cbCPID_VertretenerVonAIV, -1);
            this.cbCPID_VertretenerVonAIV.TabIndex = 7;
            this.cbCPID_VertretenerVonAIV.SelectedIndexChanged += new System.EventHandler(this.cbCPID_VertretenerVonAIV_SelectedIndexChanged);
            // 
            // lblCPID_VertretenerVonAIV
            // 
            this.lblCPID_VertretenerVonAIV.AutoSize = true;
            this.lblCPID_VertretenerVonAIV.Location = new System.Drawing.Point(41, 132);
            this.lblCPID_VertretenerVonAIV.Name = "lblCPID_VertretenerVonAIV";
            this.lblCPID_VertretenerVonAIV.Size = new System.Drawing.Size(150, 13);
            this.lblCPID_VertretenerVonAIV.TabIndex = 6;
            this.lblCPID_VertretenerVonAIV.Text = "Falls ja, vertretener Behandler:";
            // 
            // cbAIV
            // 
            this.cbAIV.AutoSize = true;
            this.cbAIV.Location = new System.Drawing.Point(16, 107);
            this.cbAIV.Name = "cbAIV";
            this.cbAIV.Size = new System.Drawing.Size(245, 17);
            this.cbAIV.TabIndex = 5;
            this.cbAIV.Text = "Dieser Behandler arbeitet als Arzt in Vertretung";
            this.cbAIV.UseVisualStyleBackColor = true;
            this.cbAIV.CheckedChanged += new System.EventHandler(this.cbAIV_CheckedChanged);
            // 
            // cbCPID_VerantwortlicherFuerAIW
            // 
            this.cbCPID_VerantwortlicherFuerAIW.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.mandatoryFieldExtender.SetDescription(this.cbCPID_VerantwortlicherFuerAIW, null);
            this.mandatoryFieldExtender.SetDescriptionControl(this.cbCPID_VerantwortlicherFuerAIW, null);
            this.cbCPID_VerantwortlicherFuerAIW.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mandatoryFieldExtender.SetForceInput(this.cbCPID_VerantwortlicherFuerAIW, false);
            this.cbCPID_VerantwortlicherFuerAIW.FormattingEnabled = true;
            this.mandatoryFieldExtender.SetIsMandatoryField(this.cbCPID_VerantwortlicherFuerAIW, false);
            this.cbCPID_VerantwortlicherFuerAIW.Location = new System.Drawing.Point(222, 80);
            this.cbCPID_VerantwortlicherFuerAIW.Name = "cbCPID_VerantwortlicherFuerAIW";
            this.cbCPID_VerantwortlicherFuerAIW.Size = new System.Drawing.Size(451, 21);
            this.mandatoryFieldExtender.SetSortIndex(this.cbCPID_VerantwortlicherFuerAIW, -1);
            this.cbCPID_VerantwortlicherFuerAIW.TabIndex = 4;
            this.cbCPID_VerantwortlicherFuerAIW.SelectedIndexChanged += new System.EventHandler(this.cbCPID_VerantwortlicherFuerAIW_SelectedIndexChanged);
            // 
            // lblCPID_VerantwortlicherFuerAIW
            // 
            this.lblCPID_VerantwortlicherFuerAIW.AutoSize = true;
            this.lblCPID_VerantwortlicherFuerAIW.Location = new System.Drawing.Point(41, 83);
            this.lblCPID_VerantwortlicherFuerAIW.Name = "lblCPID_VerantwortlicherFuerAIW";
            this.lblCPID_VerantwortlicherFuerAIW.Size = new System.Drawing.Size(175, 13);
            this.lblCPID_VerantwortlicherFuerAIW.TabIndex = 3;
            this.lblCPID_VerantwortlicherFuerAIW.Text = "Falls ja: Verantwortlicher Behandler:";
            // 
            // cbAIW
            // 
            this.cbAIW.AutoSize = true;
            this.cbAIW.Location = new System.Drawing.Point(16, 58);
            this.cbAIW.Name = "cbAIW";
            this.cbAIW.Size = new System.Drawing.Size(348, 17);
            this.cbAIW.TabIndex = 2;
            this.cbAIW.Text = "Bei diesem Behandler handelt es sich um einen Arzt in Weiterbildung";
            this.cbAIW.UseVisualStyleBackColor = true;
            this.cbAIW.CheckedChanged += new System.EventHandler(this.cbAIW_CheckedChanged);
            // 
            // tbBerufsbezeichnung
            // 
            this.tbBerufsbezeichnung.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.mandatoryFieldExtender.SetDescription(this.tbBerufsbezeichnung, null);
            this.mandatoryFieldExtender.SetDescriptionControl(this.tbBerufsbezeichnung, null);
            this.mandatoryFieldExtender.SetForceInput(this.tbBerufsbezeichnung, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.tbBerufsbezeichnung, false);
            this.tbBerufsbezeichnung.Location = new System.Drawing.Point(166, 22);
            this.tbBerufsbezeichnung.Name = "tbBerufsbezeichnung";
            this.tbBerufsbezeichnung.Size = new System.Drawing.Size(507, 20);
            this.mandatoryFieldExtender.SetSortIndex(this.tbBerufsbezeichnung, -1);
            this.tbBerufsbezeichnung.TabIndex = 1;
            this.tbBerufsbezeichnung.TextChanged += new System.EventHandler(this.tbBerufsbezeichnung_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(147, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Berufsbezeichnung (optional):";
            // 
            // CareProviderLANRsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.gbMisc);
            this.Controls.Add(this._FachgruppenGroupBox);
            this.Controls.Add(this._LANRsGroupBox);
            this.Name = "CareProviderLANRsPage";
            this.Size = new System.Drawing.Size(771, 715);
            this._LANRsGroupBox.ResumeLayout(false);
            this._LANRsGroupBox.PerformLayout();
            this.gbASV.ResumeLayout(false);
            this.gbASV.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpValidUntil)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpValidFrom)).EndInit();
            this._FachgruppenGroupBox.ResumeLayout(false);
            this._FachgruppenGroupBox.PerformLayout();
            this.gbMisc.ResumeLayout(false);
            this.gbMisc.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion Vom Komponenten-Designer generierter Code

        #endregion Designer generated Code
    }
}

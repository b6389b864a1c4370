/*
 * Drives the medicament catalog search input: radio buttons pick a search domain, check boxes add
 * agent mono-search and rebate flags, and a combo box restricts the package size. Every domain or
 * check box change rebuilds the MedicamentSearchDomain flags stored in SearchTag, and the getters
 * here expose the rebate, doctor's sample and package size choices. Searches start from the
 * button, the drop-down menu or Enter on a radio button, and StartSearch hands them to the catalog
 * child window's presenter. InitializeAsync may run off the UI thread, so every control write is
 * marshalled through Invoke. ProcessSimpleSearch lets outside code preset the controls from a text
 * or a PackageDataRequest.
 */
using ServiceManager = Dorrezo.Common.Services.ServiceManager;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.Medication;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Medication.Facades;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.Legacy.Contract;
using Dorrezo.Evlerio.Win;
using Infragistics.Win;
using Dorrezo.Common;

using SearchType = SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.SearchType;
using Infragistics.Win.UltraWinToolbars;
using Dorrezo.Evlerio.Client;
using Dorrezo.Common.Diagnostics;
using Dorrezo.Common.Services;

namespace Dorrezo.Evlerio.Module.Medication.Search
{
	[ToolboxItem(false)]
	[SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable", Justification = "Disposing over explicit method.")]
	public partial class MedicamentSearchSimpleInputControl : SearchSimpleInputControl
	{
		/// <summary>
		/// Shared medication context that supplies the search options, the current patient and the
		/// rebating check.
		/// </summary>
		private CommonMedicationContext _Context;
		/// <summary>
		/// Created lazily by the PrescriptionFormularService property and released in Dispose.
		/// </summary>
		private PrescriptionFormularServiceFacade _PrescriptionFormularService;

		public MedicamentSearchSimpleInputControl()
		{
			// The context is fetched before InitializeComponent, so the initialization steps that
			// read its SearchOptions find it set.
			_Context = CommonMedicationContext.GetOrCreate();
			// The designer subscribes CheckedChanged before it sets radioButtonMedicament.Checked,
			// so RadioButtonSearchDomain_CheckedChanged already runs here and seeds SearchTag with
			// MedicamentName.
			InitializeComponent();
		}

		#region SetterMethoden

		private RadioButton radioButtonAgent;
		private RadioButton radioButtonSupplier;
		private RadioButton radioButtonMedicament;
		private GroupBox groupBox1;
		private FlowLayoutPanel flowLayoutPanelSearchDomains;
		private RadioButton radioButtonPCN;
		protected override void ButtonStartSimpleSearch_Click(object sender, EventArgs e)
		{
			// Same entry point as the drop-down button and Enter on a radio button.
			this.StartSearch(SearchType.Filter);
		}
		protected override void Dispose(bool disposing)
		{
			// Both references are dropped, so the lazy service property would build a new facade
			// if used after disposal.
			_Context = null;
			_PrescriptionFormularService = null;

			// components holds the ImageList created with it in InitializeComponent.
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}
		/// <summary>
		/// Asynchrone Initialisierung
		/// </summary>
		/// <param name="state">align object</param>
		protected override void InitializeAsync(object state)
		{
			// From a worker thread each step is marshalled separately, in the same order as the
			// direct path: package sizes first, then the rebate box, then the default search area.
			if (this.InvokeRequired)
			{
				Invoke(new InitializationStepDelegate(InitializePackageSizeSelection));
				Invoke(new InitializationStepDelegate(InitializeRebatesCheckBox));
				Invoke(new MethodInvoker(this.InitializeSearchArea));
				return;
			}

			InitializePackageSizeSelection();
			InitializeRebatesCheckBox();
			InitializeSearchArea();
		}
		protected void InitializeSearchArea()
		{
			// Falls back to default options when the context has none stored.
			SearchOptions searchOptions = _Context.SearchOptions ?? SearchOptions.CreateDefault();

			RadioButton rbToSelect;
			switch (searchOptions.DefaultCatalogSearchArea)
			{
				case CatalogSearchArea.Agents:
					rbToSelect = radioButtonAgent; break;
				case CatalogSearchArea.Medicaments:
					rbToSelect = radioButtonMedicament; break;
				case CatalogSearchArea.PCNs:
					rbToSelect = radioButtonPCN; break;
				case CatalogSearchArea.Suppliers:
					rbToSelect = radioButtonSupplier; break;
				// An unknown area leaves the current selection, which starts as the designer's
				// Medicament, and breaks into an attached debugger.
				default:
					Dorrezo.Common.Diagnostics.Log.Warn("no default search area?");
					if (System.Diagnostics.Debugger.IsAttached)
						System.Diagnostics.Debugger.Break();
					return;
			}
			if (rbToSelect == null)
			{
				return;
			}

			// Checking the button fires its CheckedChanged, so SearchTag is recomputed for the new
			// domain.
			if (rbToSelect.InvokeRequired)
			{
				rbToSelect.Invoke(new MethodInvoker(() => { rbToSelect.Checked = true; }));
				return;
			}
			
			rbToSelect.Checked = true;
		}
		/// <summary>
		/// verarbeitet eine Suche. der Parameter searchObject ist ein Suchtext oder eine PackageDataRequest
		/// </summary>
		/// <param name="searchObject">object</param>
		protected internal override void ProcessSimpleSearch(object searchObject)
		{
			string searchString = searchObject as string;
			// A plain text search always forces the Medicament domain before the base class
			// handles the text.
			if (searchString != null)
			{
				// Wir setzen den Filter auf "Medikament"
				radioButtonMedicament.Checked = true;
				base.ProcessSimpleSearch(searchObject);
				return;
			}

			// Wenn ein Objekt aus einer Kassendatenlieferung gesucht wird, dann wird auch eine
			// "fertige" PackageDataRequest uebergeben, in der auch die Packungsgroesse enthalten ist.
			// Zuerst muß aber der passende Radio-Button gesetzt werden
			PackageDataRequest so = searchObject as PackageDataRequest;
			// Objects that are neither a string nor a PackageDataRequest are ignored.
			if (so == null)
			{
				return;
			}
			// Packungsgroesse uebernehmen

            var sizes = so.Filter.Items.GetItemsByTypes(SearchFilterItemType.PackageSize);
			// Only the first PackageSize filter item is used, and only when PackageSize.IsDefined
			// accepts it. It is upper-cased to match the combo box keys, for example "n2" selects
			// the "N2" entry.
			if (sizes != null && sizes.Count > 0)
			{
				SearchFilterItem sfi = sizes[0];
				if (!string.IsNullOrEmpty(sfi.Value) && PackageSize.IsDefined(sfi.Value))
				{
                    this.SetListControlSelectedValue(this.comboBoxPackageSizes, sfi.Value.ToUpper());
				}
			}

			// Nun den passenden Radiobutton finden. Wir pruefen nach den im Filter enthaltenen Werten
			// und nicht nach dem SearchArea, da in
			// Kassendatenlieferung keine SearchArea gesetzt wird.
			RadioButton[] rbs = new RadioButton[] {radioButtonAgent, radioButtonMedicament, radioButtonPCN};
            // Parallel to rbs by index. The first type that has a filter item wins in the order
            // agent, medicament, PCN. Supplier is not probed.
            SearchFilterItemType[] sfts = new SearchFilterItemType[] { SearchFilterItemType.SearchAgent, SearchFilterItemType.Medicament, SearchFilterItemType.PCN };
            
            // On a match the domain button and the search text are set from the first item, and
            // the whole request, package size included, is passed to the presenter.
            for (int i = 0; i < 3; i++)
			{
				// Wir suchen nach einem Filter for die angegebene SearchArea.
                var items = so.Filter.Items.GetItemsByTypes(sfts[i]);
				if (items != null && items.Count >= 1)
				{
                    this.SetRadioButtonChecked(rbs[i], true);
                    this.SetControlText(this.textBoxSimpleSearchInput, items[0].Value);
                    MedicamentSearchChildWindowCatalog c = this.SearchInputControl.SearchChildWindow as MedicamentSearchChildWindowCatalog;
					if (c == null || c.Presenter == null)
					{
						return;
					}
					c.Presenter.ExecuteFilterSearch(so);
					return;
				}
			}

			// Without a domain filter item, a single PCN or a PCN list still triggers the request
			// search, with the radio buttons left unchanged.
			if (!string.IsNullOrEmpty(so.Pcn) || so.Pcns.Count > 0)
			{
				MedicamentSearchChildWindowCatalog c = this.SearchInputControl.SearchChildWindow as MedicamentSearchChildWindowCatalog;
				if (c == null || c.Presenter == null)
				{
					return;
				}
				c.Presenter.ExecuteFilterSearch(so);
				return;
			}
			// Gleiches gilt fuer uebergebene Namen im Fall von "RequestType == Drugstore".
			if (so.RequestType == PackagaDataRequestType.Drugstore && !string.IsNullOrEmpty(so.Name))
			{
				MedicamentSearchChildWindowCatalog c = this.SearchInputControl.SearchChildWindow as MedicamentSearchChildWindowCatalog;
				if (c == null || c.Presenter == null)
				{
					return;
				}
				c.Presenter.ExecuteFilterSearch(so);
				return;
			}

		}
        /// <summary>
        /// Null controls are skipped. Off the UI thread the method calls itself again through
        /// Invoke on that control's thread.
        /// </summary>
        protected void SetControlText(Control control, string text)
        {
            if (control == null)
            {
                return;
            }
            if (control.InvokeRequired)
            {
                control.Invoke(new SetControlTextDelegate(this.SetControlText), new object[] { control, text });
                return;
            }

            control.Text = text;
        }
        /// <summary>
        /// Same marshalling pattern as SetControlText. Here it is used to select a package size by
        /// its key.
        /// </summary>
        protected void SetListControlSelectedValue(ListControl lc, object value)
        {
            if (lc == null)
            {
                return;
            }
            if (lc.InvokeRequired)
            {
                lc.Invoke(new SetListControlSelectedValueDelegate(this.SetListControlSelectedValue), new object[] { lc, value });
                return;
            }

            lc.SelectedValue = value;
        }
        /// <summary>
        /// Same marshalling pattern. Checking a domain button this way still fires the domain
        /// handler on the UI thread.
        /// </summary>
        protected void SetRadioButtonChecked(RadioButton rb, bool isChecked)
        {
            if (rb == null)
            {
                return;
            }
            if (rb.InvokeRequired)
            {
                rb.Invoke(new SetRadioButtonCheckedDelegate(this.SetRadioButtonChecked), new object[] { rb, isChecked });
                return;
            }

            rb.Checked = isChecked;
        }
		/// <summary>
		/// Überschreiben des Ultratoolbar Events, damit die Suche nicht ausgeführt wird.
		/// </summary>
		protected override void UltraToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
		{
			// Die Basisklasse sollte aufgerufen werden, um einen evtl. Menuefehler auszubessern
			base.UltraToolbarsManager_ToolClick(sender, e);

			// The keys match the tools added to the SearchMenu popup in InitializeComponent. Any
			// other key gets only the base handling.
			switch (e.Tool.Key)
			{
				case "ButtonToolHausliste":
					StartSearch(SearchType.Hausliste);
					break;
				case "ButtonToolPatientPackages":
					StartSearch(SearchType.PatientenPackages);
					break;
			}
		}
		#endregion

        /// <summary>
        /// Reads the box directly with no Invoke, so call it on the UI thread.
        /// </summary>
        internal bool GetRebatesAllowed()
        {
            return this.checkBoxShowRebates.Checked;
        }

		internal bool GetIncludeDoctorsSample()
		{
			// A hidden doctor's-sample box counts as unchecked whatever its Checked state.
			if (!cbAerzteMuster.Visible)
				return false;

			return cbAerzteMuster.Checked;

		}

        internal string GetSelectedPackageSize()
        {
            if (null == this.comboBoxPackageSizes)
            {
                return null;
            }
            // Marshals to the combo box thread and returns the result from there.
            if (this.comboBoxPackageSizes.InvokeRequired)
            {
                return (string)this.comboBoxPackageSizes.Invoke(new GetSelectedPackageSizeDelegate(this.GetSelectedPackageSize));
            }

            // The combo box is disabled while the PCN domain is checked, so a PCN search reports
            // no size. The "all packages" entry yields an empty string, not null.
            return this.comboBoxPackageSizes.Enabled ? this.comboBoxPackageSizes.SelectedValue as string : null;
        }


        /// <summary>
        /// Gets / sets the type with which the last side was trigger
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal SearchType LastSelectedSearchType { get; set; }

        /// <summary>
        /// If SearchTag holds no domain flags yet, the domain handler runs first so the current
        /// radio button state is included before the rebate flag is changed.
        /// </summary>
        private void CheckBoxShowRebates_CheckedChanged(object sender, EventArgs e)
        {
            if (!(this.SearchTag is MedicamentSearchDomain))
            {
                this.RadioButtonSearchDomain_CheckedChanged(sender, e);
            }
            if (!(this.SearchTag is MedicamentSearchDomain))
            {
                this.SearchTag = MedicamentSearchDomain.None;
            }

            // Only the ShowRebatesInformation bit changes. The domain bits already in SearchTag
            // are kept.
            if (checkBoxShowRebates.Checked)
            {
                this.SearchTag = (MedicamentSearchDomain)this.SearchTag | MedicamentSearchDomain.ShowRebatesInformation;
            }
            else
            {
                this.SearchTag = (MedicamentSearchDomain)this.SearchTag & ~MedicamentSearchDomain.ShowRebatesInformation;
            }
        }
        private void DropDownButtonSearch_Click(object sender, EventArgs e)
        {
            this.StartSearch(SearchType.Filter);
        }
        /// <summary>
        /// Initialisiert die Liste für die Packungsgrößen
        /// </summary>
        private void InitializePackageSizeSelection()
        {
            // Capacity 7 is the "all packages" entry plus the six package sizes added below.
            List<KeyValuePair<string, string>> allSizes = new List<KeyValuePair<string, string>>(7);
            // The empty key stands for no size restriction. Its display text comes from
            // SR.MedicationSearch_AllPackages.
            allSizes.Add(new KeyValuePair<string, string>(string.Empty, SR.MedicationSearch_AllPackages));

            string[] packageSizes = new string[] { PackageSize.N1, PackageSize.N2, PackageSize.N3, PackageSize.NB, PackageSize.NT, PackageSize.A };
            foreach (string ps in packageSizes)
            {
                allSizes.Add(new KeyValuePair<string, string>(ps, ps));
            }

            // The default comes from the stored options, or from the defaults when none are
            // stored.
            this.InitializePackageSizeSelection(allSizes, (_Context.SearchOptions ?? SearchOptions.CreateDefault()).DefaultPackageSize);
        }
        private void InitializePackageSizeSelection(List<KeyValuePair<string, string>> allSizes, string defaultPackageSize)
        {
            if (this.comboBoxPackageSizes.InvokeRequired)
            {
                this.comboBoxPackageSizes.Invoke(new InitializePackageSizeSelectionDelegate(this.InitializePackageSizeSelection), new object[] { allSizes, defaultPackageSize });
                return;
            }

            // Einzelne Packungsgrößen und leere Packungsgröße (für alle Packungen) hinzufügen
            this.comboBoxPackageSizes.DataSource = allSizes;
            // Entries show the pair's Value and select by its Key, so SelectedValue is the size
            // code or empty.
            this.comboBoxPackageSizes.DisplayMember = "Value";
            this.comboBoxPackageSizes.ValueMember = "Key";

            // Eingestellte Packungsgröße aus Medikationsoptionen auf ausgewählt setzen
            if (defaultPackageSize == SR.MedicationSearch_AllPackages)
            {
                // The options may hold the display text of the "all" entry, which is mapped to its
                // empty key.
                this.comboBoxPackageSizes.SelectedValue = string.Empty;
                return;
            }
            this.comboBoxPackageSizes.SelectedValue = defaultPackageSize;
        }
        private void InitializeRebatesCheckBox()
        {
            // With no current patient, or when rebating is not possible for the patient, the
            // rebate box is removed from the group box and unchecked, and the domain panel fills
            // the freed space.
            if (this._Context.CurrentPatient == null || !this._Context.CheckRebatingPossibleForPatient)
            {
                // Only the first removal returns early. Once the box has no parent, later calls
                // fall through and set Checked from the prescription check below.
                if (this.checkBoxShowRebates.Parent != null)
                {
                    if (this.checkBoxShowRebates.InvokeRequired)
                    {
                        this.checkBoxShowRebates.Invoke(
                            new MethodInvoker(() => { this.checkBoxShowRebates.Parent = null; this.checkBoxShowRebates.Checked = false; }));
                    } 
                    else
                    {
                        this.checkBoxShowRebates.Parent = null;
                        this.checkBoxShowRebates.Checked = false;
                    }

                    if (this.flowLayoutPanelSearchDomains.InvokeRequired)
                    {
                        this.flowLayoutPanelSearchDomains.Invoke(
                            new MethodInvoker(() => { this.flowLayoutPanelSearchDomains.Dock = DockStyle.Fill; }));
                    } 
                    else
                    {
                        this.flowLayoutPanelSearchDomains.Dock = DockStyle.Fill;
                    }
                    return;
                }
            }

            // The box starts checked unless CheckIsNonGkvPrescriptionOpen reports an open non-GKV
            // prescription.
            this.InitializeRebatesCheckBox(!this.PrescriptionFormularService.CheckIsNonGkvPrescriptionOpen());
        }
        private void InitializeRebatesCheckBox(bool isChecked)
        {
            if (this.checkBoxShowRebates.InvokeRequired)
            {
                checkBoxShowRebates.Invoke(
                    new InitializeRebatesCheckBoxDelegate(this.InitializeRebatesCheckBox),
                    new object[] { isChecked });
                return;
            }

            // A changed value raises CheckedChanged, which updates the rebate flag in SearchTag.
            checkBoxShowRebates.Checked = isChecked;
        }
        private void RadioButton_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on any domain radio button or on the rebate check box starts a filter search.
            // Other keys are ignored.
            if (e.KeyCode != Keys.Enter)
            {
                return;
            }

            this.StartSearch(SearchType.Filter);
        }
        /// <summary>
        /// radioButtonPCN has no subscription here. Checking it unchecks the previous button, whose
        /// handler then recomputes the flags with PCN checked.
        /// </summary>
        private void RadioButtonSearchDomain_CheckedChanged(object sender, EventArgs e)
        {
            if (!(this.SearchTag is MedicamentSearchDomain))
            {
                this.SearchTag = MedicamentSearchDomain.None;
            }

            // Bits outside the five domain flags, such as ShowRebatesInformation, pass through
            // unchanged.
            MedicamentSearchDomain meds = (MedicamentSearchDomain)this.SearchTag;

            //Zuerst alle Flags löschen und dann erst wieder setzen, auch wenn die flags jetzt nochmal extra behandelt werden.
            meds |= MedicamentSearchDomain.MedicamentName;
            meds |= MedicamentSearchDomain.SupplierName;
            meds |= MedicamentSearchDomain.AgentName;
            meds |= MedicamentSearchDomain.AgentNameMonosuche;
            meds |= MedicamentSearchDomain.PCN;

            // ORing each flag and then XORing it removes it whatever its earlier state. For
            // example, MedicamentName ends up cleared whether it was set before or not.
            meds ^= MedicamentSearchDomain.MedicamentName;
            meds ^= MedicamentSearchDomain.SupplierName;
            meds ^= MedicamentSearchDomain.AgentName;
            meds ^= MedicamentSearchDomain.AgentNameMonosuche;
            meds ^= MedicamentSearchDomain.PCN;

            if (this.radioButtonMedicament.Checked)
            {
                meds |= MedicamentSearchDomain.MedicamentName;
            }

            if (this.radioButtonSupplier.Checked)
            {
                meds |= MedicamentSearchDomain.SupplierName;
            }

            // An agent search sets exactly one agent flag, the mono-search one when that box is
            // checked.
            if (this.radioButtonAgent.Checked)
            {
                if (cbWirkstoffMonosuche.Checked)
                    meds |= MedicamentSearchDomain.AgentNameMonosuche;
                else
                    meds |= MedicamentSearchDomain.AgentName;
            }

            if (this.radioButtonPCN.Checked)
            {
                meds |= MedicamentSearchDomain.PCN;
            }
            
            this.SearchTag = meds;
            // A PCN search ignores package sizes, so the combo box is disabled, and
            // GetSelectedPackageSize then returns null.
            this.comboBoxPackageSizes.Enabled = !this.radioButtonPCN.Checked;
            // The mono-search box only makes sense for agent searches. Its handler returns early
            // while it is disabled.
            cbWirkstoffMonosuche.Enabled = this.radioButtonAgent.Checked;
        }
        private void StartSearch(SearchType searchType)
        {
            // Recorded before validation, so a search that is then refused still updates the last
            // type.
            this.LastSelectedSearchType = searchType;
            // Example: "Ibu* 400" becomes "ibu%%400". Spaces and asterisks turn into % wildcards
            // and umlauts are spelled out.
            string searchString = this.textBoxSimpleSearchInput.Text.ToLower()
                .Replace(' ', '%')
                .Replace('*', '%')
                .Replace("ä", "ae")
                .Replace("ö", "oe")
                .Replace("ü", "ue");
            // Drops every character that is not a digit, a letter or %. For example "ß" or "-"
            // disappear.
            searchString = System.Text.RegularExpressions.Regex.Replace(searchString, "[^0-9a-zA-Z%]", string.Empty);

            MedicamentSearchDomain meds;
            if (this.SearchTag != null && this.SearchTag is MedicamentSearchDomain)
            {
                meds = (MedicamentSearchDomain)this.SearchTag;
            }
            else
            {
                meds = MedicamentSearchDomain.None;
            }

            int searchInt;
            // The search is refused when the text is not 8 characters long or does not parse as
            // an int.
            if (meds.HasFlag(MedicamentSearchDomain.PCN) && (searchString.Trim().Length != 8 || !int.TryParse(searchString.Trim(), out searchInt)))
            {
                MessageDialog.Show(this, SR.MedicationSearch_InvalidPCN);
                return;
            }

            // Without a catalog child window or its presenter, the search ends silently.
            MedicamentSearchChildWindowCatalog childWindow = this.SearchInputControl.SearchChildWindow as MedicamentSearchChildWindowCatalog;
            if (childWindow == null || childWindow.Presenter == null)
            {
                return;
            }

            // ExecuteFilterSearch is called without arguments, unlike the PackageDataRequest path
            // in ProcessSimpleSearch.
            childWindow.Presenter.ExecuteFilterSearch();
        }

        private PrescriptionFormularServiceFacade PrescriptionFormularService
        {
            get
            {
                // Built on first access from the layout manager and three services resolved
                // through ServiceManager, then reused.
                if (this._PrescriptionFormularService == null)
                {
                    this._PrescriptionFormularService = new PrescriptionFormularServiceFacade(
                        AppRuntime.LayoutManager,
                        ServiceManager.GetService<IPrescriptionFormularService>(),
                        ServiceManager.GetService<IMedicationService>(),
                        ServiceManager.GetService<IFormInfoService>());
                }

                return this._PrescriptionFormularService;
            }
        }


        private void cbWirkstoffMonosuche_CheckedChanged(object sender, EventArgs e)
        {
            // The box is enabled only while the agent button is checked, so changes made in any
            // other domain leave SearchTag alone.
            if (!cbWirkstoffMonosuche.Enabled)
            {
                return;
            }

            if (!(this.SearchTag is MedicamentSearchDomain))
            {
                this.SearchTag = MedicamentSearchDomain.None;
            }

            MedicamentSearchDomain meds = (MedicamentSearchDomain)this.SearchTag;

            //Zuerst alle Flags löschen und dann erst wieder setzen, auch wenn die flags jetzt nochmal extra behandelt werden.
            meds |= MedicamentSearchDomain.AgentNameMonosuche;
            meds |= MedicamentSearchDomain.AgentName;
            // Same OR-then-XOR pattern: both agent flags are always cleared first and then the
            // matching one is set again only when the agent domain is active.
            meds ^= MedicamentSearchDomain.AgentNameMonosuche;
            meds ^= MedicamentSearchDomain.AgentName;

            // This switches between AgentName and AgentNameMonosuche without a full domain
            // rebuild. Other domain and rebate bits are kept.
            if (this.radioButtonAgent.Checked)
            {
                if (cbWirkstoffMonosuche.Checked)
                    meds |= MedicamentSearchDomain.AgentNameMonosuche;
                else
                    meds |= MedicamentSearchDomain.AgentName;
            }
            
            this.SearchTag = meds;
        }
    }
}

/*
 * A Windows Forms options page that serves as the view for several option groups at once: search,
 * statistics, prescription, taking plan, S3C and data-source information. For each group, a Load
 * method copies an options object into the controls. The matching Get method starts from that
 * type's CreateDefault result and overwrites fields from the controls, so a control left without a
 * valid selection yields the default value. The constructor must bind the combo boxes to key/label
 * arrays before any Load runs, because Load selects entries by their key. The nested
 * ShowAutIdemCheckBox sends one kind of check change to the presenter instead of raising its
 * normal event.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using Dorrezo.Evlerio.Module.Medication.Presenter;
using Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract;
using Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using Dorrezo.Common.Services;
using Dorrezo.Common;
using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Security.S3C;

namespace Dorrezo.Evlerio.Module.Medication
{
	internal partial class MedicationOptionsControl:
		UserControl,
		IMedicationOptionsView,
		IMedicationSearchOptionsView,
		ISearchOptionsLookup,
		IMedicationStatisticsOptionsView,
        IStatisticsOptionsLookup,
        IMedicamentTakingPlanOptionsView,
        ITakingPlanOptionsLookup,
        IS3COptionsView,
        IS3COptionsLookup,
        IPrescriptionOptionsLookup,
        IDataSourceInformationView,
        IDataSourceInformationLookup
	{
		#region Private Variables
		/// <summary>
		/// Holds RemovePackageSizeFilterIfEmptyResult between ISearchOptionsLookup.Load and Get,
		/// since no control edits it. Get writes back whatever Load stored, or false if Load never
		/// ran.
		/// </summary>
		private bool _SearchOptionsRemovePackageSizeFilterIfEmptyResult;
        #endregion
		
		#region Constructors & Destructors
		
		public MedicationOptionsControl()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			// In design mode the constructor stops here, skipping the data binding and the
			// AppRuntime.FeatureProvider lookup below.
			if (this.DesignMode)
			{
                return;
			}

            // Each pair maps a SearchView value to its localized label. Both patient-view combo
            // boxes receive these pairs, and the array order is the order shown in the drop-down.
            KeyValuePair<SearchView, string>[] availableViews = new KeyValuePair<SearchView, string>[]
        {
            new KeyValuePair<SearchView, string>(SearchView.Catalog, SR.SearchOptions_CatalogView),
            new KeyValuePair<SearchView, string>(SearchView.PatientSearch, SR.SearchOptions_PatientSearchView),
            new KeyValuePair<SearchView, string>(SearchView.PracticeSearch, SR.SearchOptions_PracticsSearchView)
        };
            ComboBox[] combos = new ComboBox[] { comboBoxKnownPatientSearchView, comboBoxUnknownPatientSearchView };
            foreach (var combo in combos)
                AssignDataSourceToComboBox(combo, availableViews);

            var patientViewFocuses = new KeyValuePair<PatientSearchViewFocus, string>[]
        {
            new KeyValuePair<PatientSearchViewFocus, string>(PatientSearchViewFocus.PreviousMedications, SR.CatalogNode_PrevMedications),
            new KeyValuePair<PatientSearchViewFocus, string>(PatientSearchViewFocus.NonMedications, SR.CatalogNode_PrevNonMedications),
            new KeyValuePair<PatientSearchViewFocus, string>(PatientSearchViewFocus.PreviousPrescriptions, SR.CatalogNode_PrevPrescriptions),
            new KeyValuePair<PatientSearchViewFocus, string>(PatientSearchViewFocus.ContinuousMedications, SR.CatalogNode_ContMedication)
        };
            // The focus combo box yields a PatientSearchViewFocus as its SelectedValue, which Get
            // reads back.
            AssignDataSourceToComboBox(comboBoxFocusPatientBasedSearch, patientViewFocuses);

            var catalogSearchAreas = new KeyValuePair<CatalogSearchArea, string>[]
        {
            new KeyValuePair<CatalogSearchArea, string>(CatalogSearchArea.Medicaments, SR.Medicament),
            new KeyValuePair<CatalogSearchArea, string>(CatalogSearchArea.Producers, SR.Producers),
            new KeyValuePair<CatalogSearchArea, string>(CatalogSearchArea.ActiveIngredients, SR.ActiveIngredient),
            new KeyValuePair<CatalogSearchArea, string>(CatalogSearchArea.PCN, SR.PCN)
        };
            AssignDataSourceToComboBox(comboBoxCatalogSearchArea, catalogSearchAreas);

            // The aut-idem group is hidden in every case, but checkBoxInitAutIdem still enables or
            // disables its radio buttons through CheckBoxInitAutIdem_CheckedChanged.
            gbAutIdem.Visible = false;
            // When the licence function is present, the check box is detached from its group box
            // and so is not shown. Load and Get still set and read its Checked value through the
            // field.
            if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.k69031))
                this.checkBoxShowAutIdemQuestion.Parent = null;

            // The list starts with the localized all-packages entry, followed by the package
            // sizes. It uses plain Items rather than a data source, so Load and Get work with
            // SelectedItem instead of SelectedValue.
            PackageAmountCB.Items.Add(SR.MedicationSearch_AllPackages);
            PackageAmountCB.Items.AddRange(PackageSize.GetAll());

		}

        /// <summary>
        /// True only when a feature provider exists and its client type is AdHoc or ADT. A null
        /// provider gives false.
        /// </summary>
        protected bool IsHausarztPlus
        {
            get
            {
                var af = AppRuntime.FeatureProvider;
                return af != null && (af.ClientType == AppClientType.AdHoc || af.ClientType == AppClientType.ADT);
            }
        }

        /// <summary>
        /// Binds a combo box to key/label pairs. DisplayMember "Value" shows the label, and
        /// ValueMember "Key" makes SelectedValue return the key. For example, picking the Producers
        /// label gives SelectedValue CatalogSearchArea.Producers.
        /// </summary>
        protected void AssignDataSourceToComboBox<T>(ComboBox cb, KeyValuePair<T, string>[] keyValuePairs)
        {

            Guard.ArgumentNotNull(cb, "cb");
            Guard.ArgumentNotNull(keyValuePairs, "keyValuePairs");

            // Each combo box gets its own copy of the array. Two controls bound to the same list
            // object in one BindingContext share a current position, so without the copy the
            // known- and unknown-patient boxes would always show the same selection.
            cb.DataSource = (KeyValuePair<T, string>[])keyValuePairs.Clone();
            cb.DisplayMember = "Value";
            cb.ValueMember = "Key";
        }

        private void CheckBoxInitAutIdem_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons are enabled only while checkBoxInitAutIdem is checked.
            radioButtonAutIdemRebatedForPatient.Enabled = radioButtonAlwaysAutIdem.Enabled = checkBoxInitAutIdem.Checked;
        }

        #endregion

        #region Public Variables
        /// <summary>
        /// Handed to checkBoxShowAutIdemQuestion by IPrescriptionOptionsLookup.Load, so it should
        /// be set before that Load runs. Otherwise the check box receives null and never calls the
        /// presenter.
        /// </summary>
        protected internal MedicationOptionsPresenter Presenter { get; set; }

        /// <summary>
        /// This and the properties below return the control itself, typed as one of its interfaces,
        /// so each option group talks to the same object through a narrower view.
        /// </summary>
        public IMedicationSearchOptionsView SearchOptionsView
        {
            get { return this;}
        }

        public IMedicationStatisticsOptionsView StatisticsOptionsView
        {
            get { return this; }
        }

        public IMedicamentTakingPlanOptionsView TakingPlanOptionsView
        {
            get { return this; }
        }

        public IDataSourceInformationView DataSourceInformationView
        {
            get { return this; }
        }

        public IPrescriptionOptionsLookup PrescriptionOptionsView
        {
            get { return this; }
        }
        #endregion

        #region Properties

        #region Interface ISearchOptionsLookup

        #region Implementation of ISearchOptionsLookup
        void ISearchOptionsLookup.Load(SearchOptions item)
        {
            // A null item falls back to the default search options.
            SearchOptions searchOptions = item != null ? item : SearchOptions.CreateDefault();
            // SelectedValue is matched against the Key of the bound pairs, so the enum value
            // selects its labelled entry.
            comboBoxKnownPatientSearchView.SelectedValue = searchOptions.KnownPatientDefaultView;
            comboBoxUnknownPatientSearchView.SelectedValue = searchOptions.UnknownPatientDefaultView;
            PackageAmountCB.SelectedItem = searchOptions.DefaultPackageSize;
            comboBoxFocusPatientBasedSearch.SelectedValue = searchOptions.DefaultPatientBasedSearchFocus;
            comboBoxCatalogSearchArea.SelectedValue = searchOptions.DefaultCatalogSearchArea;
            checkBoxShowRemovePackageSizeSearchFilterQuestion.Checked = searchOptions.ShowRemovePackageSizeFilterQuestion;
            // There is no control for this value, so it is kept in the field for Get.
            _SearchOptionsRemovePackageSizeFilterIfEmptyResult = searchOptions.RemovePackageSizeFilterIfEmptyResult;
            checkBoxSortRebatedPackagesToFrontInMedicationSearch.Checked = searchOptions.SortRebatedPackagesToFront;

            // Each Load ends by focusing the frequent-packages box, so whichever Load runs last
            // leaves the focus there.
            maskedTextBoxFrequentPackagesCount.Focus();
        }

        SearchOptions ISearchOptionsLookup.Get()
        {
            // Every field starts at its default and is replaced only when the control holds a
            // value of the expected type. For example, with no known-patient selection,
            // SelectedValue is null, the is-SearchView test fails, and the default view is kept.
            SearchOptions searchOptions = SearchOptions.CreateDefault();

            searchOptions.KnownPatientDefaultView = (comboBoxKnownPatientSearchView.SelectedValue is SearchView) ? (SearchView)comboBoxKnownPatientSearchView.SelectedValue : searchOptions.KnownPatientDefaultView;
            searchOptions.UnknownPatientDefaultView = (comboBoxUnknownPatientSearchView.SelectedValue is SearchView) ? (SearchView)comboBoxUnknownPatientSearchView.SelectedValue : searchOptions.UnknownPatientDefaultView;
            // A selected package-size entry is taken only if it is a string; any other item type
            // leaves the default package size.
            searchOptions.DefaultPackageSize = (PackageAmountCB.SelectedItem is string) ? PackageAmountCB.SelectedItem.ToString() : searchOptions.DefaultPackageSize;
            searchOptions.DefaultPatientBasedSearchFocus = (comboBoxFocusPatientBasedSearch.SelectedValue is PatientSearchViewFocus) ? (PatientSearchViewFocus)comboBoxFocusPatientBasedSearch.SelectedValue : searchOptions.DefaultPatientBasedSearchFocus;
            searchOptions.DefaultCatalogSearchArea = (comboBoxCatalogSearchArea.SelectedValue is CatalogSearchArea) ? (CatalogSearchArea)comboBoxCatalogSearchArea.SelectedValue : searchOptions.DefaultCatalogSearchArea;
            searchOptions.ShowRemovePackageSizeFilterQuestion = checkBoxShowRemovePackageSizeSearchFilterQuestion.Checked;
            searchOptions.SortRebatedPackagesToFront = checkBoxSortRebatedPackagesToFrontInMedicationSearch.Checked;
            searchOptions.RemovePackageSizeFilterIfEmptyResult = _SearchOptionsRemovePackageSizeFilterIfEmptyResult;

            return searchOptions;
        }

        #endregion

		#region Implementation of IMedicationSearchOptionsView
		bool IMedicationSearchOptionsView.SetSortRebatedPackagesToFrontAllowed
		{
			set
			{
				// This only hides or shows the check box. Get still reads its Checked state while
				// it is hidden.
				checkBoxSortRebatedPackagesToFrontInMedicationSearch.Visible = value;
			}
		}

		#endregion

		#endregion

		#region Interface IStatisticsOptionsLookup

		#region Implementation of IStatisticsOptionsLookup
		StatisticsOptions IStatisticsOptionsLookup.Get()
		{
            StatisticsOptions statisticsOptions = StatisticsOptions.CreateDefault();
            Int32 countParser;
            // Empty, non-numeric or out-of-range text fails TryParse and yields 0. For example,
            // "25" gives 25, while "" gives 0.
            statisticsOptions.FrequentPackagesCount = Int32.TryParse(maskedTextBoxFrequentPackagesCount.Text ?? string.Empty, out countParser) ? countParser : 0;
            return statisticsOptions;
		}

		/// <summary>
		/// Throws on a null item. A count of 0 is shown as an empty box, and Get turns empty text
		/// back into 0, so 0 survives a Load/Get round trip.
		/// </summary>
		void IStatisticsOptionsLookup.Load(StatisticsOptions item)
        {
            if (item == null)
                throw new ArgumentNullException("item");

            if (this.maskedTextBoxFrequentPackagesCount == null)
                return;

            maskedTextBoxFrequentPackagesCount.Text = item.FrequentPackagesCount == 0 ? string.Empty : item.FrequentPackagesCount.ToString();
            maskedTextBoxFrequentPackagesCount.Focus();
		}
		#endregion

		#endregion

		#region Interface IPrescriptionOptionsLookup

		#region Implementation of IPrescriptionOptionsLookup
		PrescriptionOptions IPrescriptionOptionsLookup.Get()
		{
			PrescriptionOptions prescriptionOptions = PrescriptionOptions.CreateDefault();
			// The check box is inverted: checked means the question is not shown. So
			// ShowAutIdemQuestion true corresponds to an unchecked box.
			prescriptionOptions.ShowAutIdemQuestion = !checkBoxShowAutIdemQuestion.Checked;

			return prescriptionOptions;
		}

		void IPrescriptionOptionsLookup.Load(PrescriptionOptions item)
		{
			PrescriptionOptions prescriptionOptions = item ?? PrescriptionOptions.CreateDefault();
			// Warnings are switched off while Checked is set from the options. This keeps the
			// programmatic change from reaching the presenter as a user request; they are switched
			// back on straight after.
			checkBoxShowAutIdemQuestion.WarningEnabled = false;
			checkBoxShowAutIdemQuestion.Checked = !prescriptionOptions.ShowAutIdemQuestion;
			checkBoxShowAutIdemQuestion.WarningEnabled = true;
			checkBoxShowAutIdemQuestion.Presenter = Presenter;

			maskedTextBoxFrequentPackagesCount.Focus();
		}
		#endregion

		#endregion

		#region Interface ITakingPlanOptionsLookup

		#region Implementation of ITakingPlanOptionsLookup
		TakingPlanOptions ITakingPlanOptionsLookup.Get()
		{
            // The two check box values are passed in the same order that Load reads them back:
            // AdoptPermanentMedication, then AdoptPrescriptionMedication.
            return new TakingPlanOptions(checkBoxPermanentmedication.Checked, checkBoxIdenticalCreationDate.Checked);
		}

		void ITakingPlanOptionsLookup.Load(TakingPlanOptions item)
		{
            Guard.ArgumentNotNull(item, "item");

			checkBoxPermanentmedication.Checked = item.AdoptPermanentMedication;
			checkBoxIdenticalCreationDate.Checked = item.AdoptPrescriptionMedication;
			
            maskedTextBoxFrequentPackagesCount.Focus();
		}
		#endregion

		#endregion

        #region Interface IS3COptionsLookup

        #region Implementation of IS3COptionsView
        public IS3COptionsView S3COptionsView
        {
            get { return this; }
        }

        #endregion

        #region Implementation of IS3COptionsLookup
		S3COptions IS3COptionsLookup.Get()
		{
			S3COptions s3COptions = S3COptions.CreateDefault();
			// Maps cbAMFarbCheck to ColorCheck and cbAMAutIdem to AutIdem; Load applies the
			// reverse mapping.
			s3COptions.ColorCheck = this.cbAMFarbCheck.Checked;
			s3COptions.AutIdem = this.cbAMAutIdem.Checked;
			return s3COptions;
		}

		/// <summary>
        /// Load method for the S3C Options.
		/// </summary>
		/// <param name="item">The <see cref="S3COptions"/> to load.</param>
		void IS3COptionsLookup.Load(S3COptions item)
		{
            if (item == null)
                throw new ArgumentNullException("item");

			cbAMFarbCheck.Checked = item.ColorCheck;
			cbAMAutIdem.Checked = item.AutIdem;
		}
		#endregion

        #endregion

        #region Interface IDataSourceInformationLookup
        void IDataSourceInformationLookup.Load(DataSourceInformation item)
        {
            // The version label falls back to a fixed not-available text when the item is null or
            // its version is empty. The date labels are left empty when their date is missing;
            // otherwise dates are written as day.month.year, e.g. 05.03.2021.
            labelGALRAVIOVersion.Text = item != null && !string.IsNullOrEmpty(item.CatalogVersion) ? item.CatalogVersion : "Information nicht verfügbar";
            labelLastPackagesUpdate.Text = (item == null || !item.LastPackagesUpdate.HasValue) ? string.Empty : item.LastPackagesUpdate.Value.ToString("dd.MM.yyyy");
            labelLastPricesUpdate.Text = (item == null || !item.LastPricesUpdate.HasValue) ? string.Empty : item.LastPricesUpdate.Value.ToString("dd.MM.yyyy");
            // The catalog service is queried on every Load, and its metadata decides which of
            // three states the lblARVDBDate label takes.
            DataSourceInformation metaData = ServiceManager.GetService<ICatalogsService>().GetGALRAVIOMetaData();

            if (metaData.LastPackagesUpdate.HasValue)
            {
                // When both the metadata and the item have a packages date, the label shows the
                // item's date as plain text and is not clickable.
                if (item != null && item.LastPackagesUpdate.HasValue)
                {
                    this.lblARVDBDate.Text = item.LastPackagesUpdate.Value.ToString("dd.MM.yyyy");
                    this.lblARVDBDate.Tag = null;
                    this.lblARVDBDate.ForeColor = Color.Black;
                    this.lblARVDBDate.Font = new Font(this.lblARVDBDate.Font, FontStyle.Regular);
                    this.lblARVDBDate.Cursor = Cursors.Default;
                    // Removing a handler that is not attached does nothing. Removing it here
                    // clears any link set up by an earlier Load.
                    this.lblARVDBDate.Click -= new EventHandler(this.ShowMetaDataResponse);
                }
                else
                {
                    // The metadata has a date but the item does not. The label is styled as a
                    // link, keeps the metadata in Tag for ShowMetaDataResponse, and becomes
                    // clickable.
                    this.lblARVDBDate.Text = "Information nicht verfügbar";
                    this.lblARVDBDate.Tag = metaData;
                    this.lblARVDBDate.ForeColor = Color.Blue;
                    this.lblARVDBDate.Font = new Font(this.lblARVDBDate.Font, FontStyle.Underline);
                    this.lblARVDBDate.Cursor = Cursors.Hand;
                    // The handler is removed before it is added, so repeated Loads leave at most
                    // one subscription and a click shows one message box.
                    this.lblARVDBDate.Click -= new EventHandler(this.ShowMetaDataResponse);
                    this.lblARVDBDate.Click += new EventHandler(this.ShowMetaDataResponse);
                }
            }
            else
            {
                // Without a metadata date the label shows the not-available text, clears its Tag,
                // and drops the click handler.
                this.lblARVDBDate.Text = "Information nicht verfügbar";
                this.lblARVDBDate.Tag = null;
                this.lblARVDBDate.ForeColor = Color.Black;
                this.lblARVDBDate.Font = new Font(this.lblARVDBDate.Font, FontStyle.Regular);
                this.lblARVDBDate.Cursor = Cursors.Default;
                this.lblARVDBDate.Click -= new EventHandler(this.ShowMetaDataResponse);
            }
        }

        void IDataSourceInformationLookup.LoadAMTS(DataSourceInformation item)
        {
            // Same fallback rules as the catalog labels, but with no metadata lookup and no
            // clickable state.
            labelAMTSVersion.Text = item != null && !string.IsNullOrEmpty(item.CatalogVersion) ? item.CatalogVersion : "Information nicht verfügbar";
            labelLastAMTSUpdate.Text = (item == null || !item.LastPackagesUpdate.HasValue) ? string.Empty : item.LastPackagesUpdate.Value.ToString("dd.MM.yyyy");
        }

        /// <summary>
        /// Runs when the link-styled lblARVDBDate label is clicked.
        /// </summary>
        private void ShowMetaDataResponse(object sender, EventArgs e)
        {
            if (sender is Label && ((Label)sender).Tag != null)
            {
                // A message appears only when Tag holds an AVWGVersionInfo; any other Tag content
                // makes the click do nothing.
                AVWGVersionInfo avwgVersionInfo = ((Label)sender).Tag as AVWGVersionInfo;
                if (avwgVersionInfo != null)
                {
                    // Builds a header line, then one "Name: value" line for each of the eight
                    // version fields, and shows the result in an information message box.
                    StringBuilder stringBuilder = new StringBuilder("Versions-Response:");
                    stringBuilder.AppendLine();
                    stringBuilder.Append("DatabaseVersion: ");
                    stringBuilder.AppendLine(avwgVersionInfo.DatabaseVersion);
                    stringBuilder.Append("DatabaseVersionMinor: ");
                    stringBuilder.AppendLine(avwgVersionInfo.DatabaseVersionMinor);
                    stringBuilder.Append("DatabaseVersionAll: ");
                    stringBuilder.AppendLine(avwgVersionInfo.DatabaseVersionAll);
                    stringBuilder.Append("ServiceVersion: ");
                    stringBuilder.AppendLine(avwgVersionInfo.ServiceVersion);
                    stringBuilder.Append("ServiceVersionMinor: ");
                    stringBuilder.AppendLine(avwgVersionInfo.ServiceVersionMinor);
                    stringBuilder.Append("ServiceVersionAll: ");
                    stringBuilder.AppendLine(avwgVersionInfo.ServiceVersionAll);
                    stringBuilder.Append("DatabaseDrugDate: ");
                    stringBuilder.AppendLine(avwgVersionInfo.DatabaseDrugDate);
                    stringBuilder.Append("DatabaseARVDate: ");
                    stringBuilder.AppendLine(avwgVersionInfo.DatabaseARVDate);
                    MessageBox.Show(stringBuilder.ToString(), "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        #endregion
        #endregion

		/// <summary>
		/// Sets the Focus of Controls.
		/// </summary>
		private void MedicationOptionsControl_Load(object sender, EventArgs e)
		{
            // Gives the frequent-packages box the initial focus when the control loads.
            maskedTextBoxFrequentPackagesCount.Select();
		}
		/// <summary>
		/// When WarningEnabled is set, a presenter is attached and the box becomes checked, the
		/// presenter's change request is called instead of base.OnCheckedChanged. In that case the
		/// CheckedChanged event is not raised. Unchecking, or any case without warnings or a
		/// presenter, raises the event normally.
		/// </summary>
		private class ShowAutIdemCheckBox : System.Windows.Forms.CheckBox
		{
            protected override void OnCheckedChanged(EventArgs e)
			{
                if (WarningEnabled && this.Presenter != null && Checked)
                    this.Presenter.OnShowAutIdemQuestionChangeRequested();
                else
                    base.OnCheckedChanged(e);
			}

            /// <summary>
            /// Both properties default to false and null. Until they are set, as
            /// IPrescriptionOptionsLookup.Load does for checkBoxShowAutIdemQuestion, the box
            /// behaves like a plain check box.
            /// </summary>
            internal bool WarningEnabled { get; set; }
            internal MedicationOptionsPresenter Presenter { get; set; }

            protected override void Dispose(bool disposing)
            {
                    // Drops the presenter reference so a disposed check box no longer holds on to
                    // it.
                    Presenter = null;
                    base.Dispose(disposing);
            }
		}
	}
}
